using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class procesarcfe : GXProcedure
   {
      public procesarcfe( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out string aP3_FECabEstadoFactura )
      {
         throw new NotImplementedException("procesarcfe: issue 3 (sign invoices, DGI envelopes)");
      }
   }

}
