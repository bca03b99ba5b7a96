using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcfirmartodoscomprobantes : GXProcedure
   {
      public prcfirmartodoscomprobantes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId )
      {
         throw new NotImplementedException("prcfirmartodoscomprobantes: issue 3 (sign invoices, DGI envelopes)");
      }
   }

}
