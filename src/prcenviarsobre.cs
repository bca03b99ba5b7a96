using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcenviarsobre : GXProcedure
   {
      public prcenviarsobre( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, long aP1_SobreId )
      {
         throw new NotImplementedException("prcenviarsobre: issue 3 (sign invoices, DGI envelopes)");
      }
   }

}
