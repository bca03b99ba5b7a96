// Stand-in for the DGI's CFE reception web service, which can't be reached here. It listens on the
// address given as its argument (run.sh: http://127.0.0.1:8091/) and answers two posted messages,
// deciding from what it receives:
// - an envelope (EnvioCFE): rejected (ACKSobre, Estado BS, with reasons) when it is not well formed
//   or its Caratula's CantCFE is not its number of CFE; else accepted (AS) with a token and the time
//   from which to query. Each CFE is judged then: rejected (BE) when its XML signature does not
//   verify with the certificate of its KeyInfo, when its emitter RUC is not the envelope's, or when
//   an e-Factura has no receiver document; observed (CE) when its total is not the sum of its
//   amounts; else accepted (AE).
// - a query (ConsultaEstado with the Token): those results (ACKCFE), once the query time has come.
// The tokens are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

class Dgi
{
   static readonly Dictionary<string, Tuple<DateTime, XElement[]>> recibidos = new Dictionary<string, Tuple<DateTime, XElement[]>>();
   static XmlNamespaceManager nm = new XmlNamespaceManager(new NameTable());

   static void Main( string[] args )
   {
      nm.AddNamespace("d", "http://cfe.dgi.gub.uy");
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add(args[0]);
      listener.Start();
      while ( true )
      {
         HttpListenerContext c = listener.GetContext();
         XElement answer;
         try
         {
            answer = Answer(new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd());
         }
         catch ( Exception e )
         {
            answer = new XElement("ACKSobre", new XElement("Estado", "BS"), new XElement("Motivo", "S01 " + e.Message));
         }
         byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
         c.Response.ContentType = "text/xml; charset=utf-8";
         c.Response.OutputStream.Write(bytes, 0, bytes.Length);
         c.Response.Close();
      }
   }

   static XElement Answer( string body )
   {
      XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
      doc.LoadXml(body);
      XmlElement root = doc.DocumentElement;
      if ( root.LocalName == "ConsultaEstado" )
      {
         string token = root.InnerText.Trim();
         if ( ! recibidos.ContainsKey(token) )
         {
            return new XElement("ACKCFE", new XElement("Estado", "BS"), new XElement("Motivo", "Token " + token + " desconocido"));
         }
         if ( DateTime.Now < recibidos[token].Item1 )
         {
            return new XElement("ACKCFE", new XElement("Estado", "EP"), new XElement("Motivo", "En proceso, consulte a partir de " + recibidos[token].Item1.ToString("s")));
         }
         return new XElement("ACKCFE", new XElement("Estado", "AS"), recibidos[token].Item2);
      }
      List<XmlElement> cfes = root.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "CFE").ToList();
      string cant = root.SelectSingleNode("d:Caratula/d:CantCFE", nm)?.InnerText ?? "";
      if ( root.LocalName != "EnvioCFE" || cfes.Count == 0 || cant != cfes.Count.ToString() )
      {
         return new XElement("ACKSobre", new XElement("Estado", "BS"), new XElement("Motivo", "S03 El sobre no es un EnvioCFE cuya Caratula cuente sus CFE (CantCFE " + cant + ", CFE " + cfes.Count + ")"));
      }
      string ruc = root.SelectSingleNode("d:Caratula/d:RUCEmisor", nm)?.InnerText ?? "";
      string nuevo = Guid.NewGuid().ToString("N");
      DateTime desde = DateTime.Now.AddSeconds(2);
      recibidos[nuevo] = Tuple.Create(desde, cfes.Select((cfe, i) => Judge(cfe, i + 1, ruc)).ToArray());
      return new XElement("ACKSobre", new XElement("Estado", "AS"), new XElement("Token", nuevo), new XElement("Fechahora", desde.ToString("yyyy-MM-ddTHH:mm:ss")));
   }

   static XElement Judge( XmlElement element, int ordinal, string ruc )
   {
      XmlDocument cfe = new XmlDocument { PreserveWhitespace = true };
      cfe.LoadXml(element.OuterXml);
      Func<string, string> v = name => cfe.SelectSingleNode("//d:" + name, nm)?.InnerText ?? "";
      Func<string, decimal> n = name => v(name) == "" ? 0 : decimal.Parse(v(name), System.Globalization.CultureInfo.InvariantCulture);
      List<string> motivos = new List<string>();
      XmlElement signature = (XmlElement)cfe.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
      bool valid = false;
      if ( signature != null )
      {
         SignedXml signed = new SignedXml(cfe);
         signed.LoadXml(signature);
         X509Certificate2 cert = signed.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(k => k.Certificates.OfType<X509Certificate2>()).FirstOrDefault();
         valid = cert != null && signed.CheckSignature(cert, true);
      }
      if ( ! valid )
      {
         motivos.Add("E02 Firma electrónica no es válida");
      }
      if ( v("RUCEmisor") != ruc )
      {
         motivos.Add("E03 RUC emisor " + v("RUCEmisor") + " no es el del sobre " + ruc);
      }
      if ( n("TipoCFE") % 100 >= 11 && n("TipoCFE") % 100 <= 13 && v("DocRecep") == "" )
      {
         motivos.Add("E04 e-Factura sin documento del receptor");
      }
      string estado = motivos.Count > 0 ? "BE" : "AE";
      decimal suma = new[] {"MntNoGrv", "MntNetoIvaTasaMin", "MntNetoIVATasaBasica", "MntIVATasaMin", "MntIVATasaBasica"}.Sum(n);
      if ( estado == "AE" && n("MntTotal") != suma )
      {
         estado = "CE";
         motivos.Add("Total " + v("MntTotal") + " no es la suma de los montos " + suma);
      }
      return new XElement("ACKCFE_Det", new XElement("Nro_ordinal", ordinal), new XElement("TipoCFE", v("TipoCFE")), new XElement("Serie", v("Serie")), new XElement("NroCFE", v("Nro")), new XElement("Estado", estado), motivos.Select(m => new XElement("Motivo", m)));
   }
}
