using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class procesoaceptarcomprobantesee : GXProcedure
   {
      public procesoaceptarcomprobantesee( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref long aP0_EmpresaId, ref DateTime aP1_FEFechaAlta, ref long aP2_FECabId )
      {
         throw new NotImplementedException("procesoaceptarcomprobantesee: issue 4 (inter-company envelopes, received vouchers)");
      }
   }

}
