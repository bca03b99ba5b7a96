using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgenerarbandejasalida : GXProcedure
   {
      public prcgenerarbandejasalida( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, long aP1_SobreEEId )
      {
         throw new NotImplementedException("prcgenerarbandejasalida: issue 4 (inter-company envelopes, received vouchers)");
      }
   }

}
