// Stand-in for the remote installation's synchronisation service: the SOAP-style services
// WSExisteFactura.Execute (does it hold the invoice?) and WSUpgradeFactura.Execute (store the
// invoice's extra data). Its invoices live in its own data file, read on every request:
//   <facturas><factura empresa="1" fecha="2026-08-01" id="UNICO-1"/></facturas>
// An upgrade puts the posted <Extradata> into the invoice's element. Each call and its error
// text (empty when the invoice is known) is written as a line to the standard output.
// Usage: mono sync.exe <port> <data file>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

class Program
{
   static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

   static void Main( string[] args )
   {
      string file = args[1];
      if ( ! File.Exists(file) )
      {
         new XElement("facturas").Save(file);
      }
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
      listener.Start();
      while ( true )
      {
         HttpListenerContext http = listener.GetContext();
         string answer;
         try
         {
            XElement call = XElement.Parse(new StreamReader(http.Request.InputStream, Encoding.UTF8).ReadToEnd()).Element(Soap + "Body").Elements().First();
            answer = Envelope(new XElement(call.Name + "Response", Answer(file, call)));
         }
         catch ( Exception e )
         {
            http.Response.StatusCode = 500;
            answer = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message)));
         }
         byte[] bytes = Encoding.UTF8.GetBytes(answer);
         http.Response.ContentType = "text/xml; charset=utf-8";
         http.Response.OutputStream.Write(bytes, 0, bytes.Length);
         http.Response.Close();
      }
   }

   static object[] Answer( string file, XElement call )
   {
      XElement data = XElement.Load(file);
      string empresa = (string)call.Element("Empresaid"), fecha = (string)call.Element("Fefechaalta"), id = (string)call.Element("Fefacturaidunico");
      XElement factura = data.Elements("factura").FirstOrDefault(f => (string)f.Attribute("empresa") == empresa && (string)f.Attribute("fecha") == fecha && (string)f.Attribute("id") == id);
      string error = factura == null ? "La factura " + id + " de la empresa " + empresa + " del " + fecha + " no existe en esta instalación" : "";
      Console.WriteLine(call.Name.LocalName + " " + empresa + " " + fecha + " " + id + ": " + error);
      switch ( call.Name.LocalName )
      {
         case "WSExisteFactura.Execute":
            return new object[] {new XElement("Errormsg", error), new XElement("Existe", factura != null)};
         case "WSUpgradeFactura.Execute":
            if ( factura != null )
            {
               factura.Elements("Extradata").Remove();
               factura.Add(call.Element("Extradata"));
               data.Save(file);
            }
            return new object[] {new XElement("Errormsg", error), new XElement("Ok", factura != null)};
      }
      throw new Exception("Servicio desconocido: " + call.Name.LocalName);
   }

   static string Envelope( XElement content )
   {
      return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content)).ToString();
   }
}
