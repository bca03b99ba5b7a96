using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prceliminarcontingencia : GXProcedure
   {
      public prceliminarcontingencia( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, long aP1_FECabId, DateTime aP2_FEFechaAlta )
      {
         throw new NotImplementedException("prceliminarcontingencia: issue 4 (inter-company envelopes, received vouchers)");
      }
   }

}
