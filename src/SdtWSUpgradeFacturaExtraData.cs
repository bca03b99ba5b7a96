/*
 * Carries the extra data sent with an invoice upgrade: a header state, an envelope id, a hash and
 * a signed XML, serialized by ToXml in SdtWSUpgradeFactura.
 */
using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtWSUpgradeFacturaExtraData : GxUserType
   {
      public SdtWSUpgradeFacturaExtraData( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Fecabestadofactura { get; set; } = "";
      public long gxTpr_Sobreid { get; set; }
      public string gxTpr_Fehash { get; set; } = "";
      public string gxTpr_Fexmlfirmadosinsobre { get; set; } = "";
   }

}
