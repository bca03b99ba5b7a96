using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgenerartodossobres : GXProcedure
   {
      public prcgenerartodossobres( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId )
      {
         throw new NotImplementedException("prcgenerartodossobres: issue 3 (sign invoices, DGI envelopes)");
      }
   }

}
