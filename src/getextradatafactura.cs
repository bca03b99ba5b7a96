using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class getextradatafactura : GXProcedure
   {
      public getextradatafactura( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out SdtWSUpgradeFacturaExtraData aP3_ExtraData )
      {
         throw new NotImplementedException("getextradatafactura: issue 7 (synchronisation)");
      }
   }

}
