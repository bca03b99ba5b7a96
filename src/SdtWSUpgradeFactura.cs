/*
 * Sends an invoice's key and its extra data to the remote service through the SOAP helpers of
 * SdtWSExisteFactura, and reports whether the answer says Ok.
 */
using System;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   /// <summary>
   /// Client of the remote installation's service that takes an invoice's extra data.
   /// </summary>
   public class SdtWSUpgradeFactura : GxUserType
   {
      public SdtWSUpgradeFactura( IGxContext context ) : base(context)
      {
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, string aP2_FEFacturaIdUnico, SdtWSUpgradeFacturaExtraData aP3_ExtraData, ref string aP4_ErrorMsg, ref bool aP5_Ok )
      {
         // The extra data is serialized under an Extradata element and placed after the three key
         // elements, so the request body holds company, date, id and then Extradata.
         XElement AV8Response = SdtWSExisteFactura.Call(context, "WSUpgradeFactura.Execute", ref aP4_ErrorMsg, SdtWSExisteFactura.Key(aP0_EmpresaId, aP1_FEFechaAlta, aP2_FEFacturaIdUnico), XElement.Parse(aP3_ExtraData.ToXml(false, false, "Extradata", "")));
         // When the service cannot be reached, the response is null, so Ok becomes false and the
         // reason is left in the error text.
         aP5_Ok = (AV8Response != null) && (bool)AV8Response.Element("Ok");
      }
   }

}
