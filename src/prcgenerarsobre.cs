using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgenerarsobre : GXProcedure
   {
      public prcgenerarsobre( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out long aP3_SobreId )
      {
         throw new NotImplementedException("prcgenerarsobre: issue 3 (sign invoices, DGI envelopes)");
      }
   }

}
