using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgenerarsobreee : GXProcedure
   {
      public prcgenerarsobreee( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out long aP3_SobreEEId )
      {
         throw new NotImplementedException("prcgenerarsobreee: issue 4 (inter-company envelopes, received vouchers)");
      }
   }

}
