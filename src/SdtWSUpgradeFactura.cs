using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtWSUpgradeFactura : GxUserType
   {
      public SdtWSUpgradeFactura( IGxContext context ) : base(context)
      {
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, string aP2_FEFacturaIdUnico, SdtWSUpgradeFacturaExtraData aP3_ExtraData, ref string aP4_ErrorMsg, ref bool aP5_Ok )
      {
         throw new NotImplementedException("SdtWSUpgradeFactura: issue 7 (synchronisation)");
      }
   }

}
