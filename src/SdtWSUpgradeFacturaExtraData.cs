using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtWSUpgradeFacturaExtraData : GxUserType
   {
      public SdtWSUpgradeFacturaExtraData( IGxContext context ) : base(context)
      {
      }
   }

}
