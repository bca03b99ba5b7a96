using System;
using System.Net;
using System.Text;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace GeneXus.Programs {
   /// <summary>
   /// Client of the remote installation's service that tells whether it holds an invoice.
   /// </summary>
   public class SdtWSExisteFactura : GxUserType
   {
      public SdtWSExisteFactura( IGxContext context ) : base(context)
      {
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, string aP2_FEFacturaIdUnico, ref string aP3_ErrorMsg, ref bool aP4_Existe )
      {
         XElement AV8Response = Call(context, "WSExisteFactura.Execute", ref aP3_ErrorMsg, Key(aP0_EmpresaId, aP1_FEFechaAlta, aP2_FEFacturaIdUnico));
         aP4_Existe = (AV8Response != null) && (bool)AV8Response.Element("Existe");
      }

      // The invoice's key as the services take it: company, date (year-month-day), unique id.
      internal static XElement[] Key( long empresaId, DateTime feFechaAlta, string feFacturaIdUnico )
      {
         return new XElement[] {new XElement("Empresaid", empresaId), new XElement("Fefechaalta", feFechaAlta.ToString("yyyy-MM-dd")), new XElement("Fefacturaidunico", feFacturaIdUnico)};
      }

      // Posts method(parms) in a SOAP envelope to the URL of the SINCURL parameter. Gives the
      // answer's element (methodResponse) with its error text in errorMsg; when the service
      // cannot be reached, null and the reason.
      internal static XElement Call( IGxContext context, string method, ref string errorMsg, params object[] parms )
      {
         string AV9Url;
         new prcgetparm(context ).execute(  "SINCURL", out  AV9Url) ;
         XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
         XElement AV10Request = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", new XElement(method, parms)));
         try
         {
            using ( WebClient AV11Client = new WebClient() )
            {
               AV11Client.Encoding = Encoding.UTF8;
               AV11Client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
               AV11Client.Headers["SOAPAction"] = method;
               XElement AV8Response = XElement.Parse(AV11Client.UploadString(StringUtil.Trim( AV9Url), AV10Request.ToString())).Element(soap + "Body").Element(method + "Response");
               errorMsg = (string)AV8Response.Element("Errormsg");
               return AV8Response;
            }
         }
         catch ( WebException e )
         {
            errorMsg = e.Message;
            return null;
         }
      }
   }

}
