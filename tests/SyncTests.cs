/*
 * Each test writes a data file with a single factura, presses the sync button on grid row 0001,
 * and then inspects the file as the remote side left it, together with the sync.log lines added
 * during the request. The constructor resets the tables and inserts invoice 1 with unique id U-1
 * and the state, envelope, hash and signed XML values the remote is expected to receive.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Linq;
using Xunit;

namespace Cfe.Tests
{
   // "Sincronizar" of a row against the remote installation's stand-in, whose known invoices are
   // the <factura> elements of its data file (CFE_SYNC_FILE); it logs each call and its answer to
   // sync.log beside that file.
   public class SyncTests
   {
      readonly string file = Environment.GetEnvironmentVariable("CFE_SYNC_FILE");
      /// <summary>
      /// Holds the log lines written during the last Synchronise call.
      /// </summary>
      string[] calls;

      public SyncTests( )
      {
         Site.Reset();
         Site.Invoice(1, 0, "FEFacturaIdUnico, FECabEstadoFactura, SobreId, FEHash, FEXMLFirmadoSinSobre", "U-1", "PS", 44L, "h1", "<CFE>firmado</CFE>");
      }

      XElement Synchronise( string remoteId )
      {
         // Overwrites the data file with one factura for company 1 dated today. Passing "U-1"
         // matches the local invoice, while any other id does not.
         new XElement("facturas", new XElement("factura", new XAttribute("empresa", 1), new XAttribute("fecha", DateTime.Today.ToString("yyyy-MM-dd")), new XAttribute("id", remoteId))).Save(file);
         string log = Path.Combine(Path.GetDirectoryName(file), "sync.log");
         // The log must already exist, because FileInfo.Length throws for a missing file. Its
         // length marks where this call's lines begin.
         long before = new FileInfo(log).Length;
         Site page = new Site().Get("wwfacturaelectronica.aspx").Post("vSINCRONIZAR", "0001");
         byte[] bytes = File.ReadAllBytes(log);
         // Decodes only the bytes appended after `before`, one call per non-empty line.
         calls = System.Text.Encoding.UTF8.GetString(bytes, (int)before, bytes.Length - (int)before).Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
         Assert.Equal(HttpStatusCode.OK, page.Status);
         Assert.Equal(new long[] {1}, page.Ids());
         // Reloads the file, so anything the remote side wrote during the sync is visible to the
         // caller.
         return XElement.Load(file).Element("factura");
      }

      [Fact]
      public void AnInvoiceTheRemoteKnowsGetsItsExtraData( )
      {
         XElement extra = Synchronise("U-1").Element("Extradata");
         // The element names keep only the first letter of the FE column names capitalized.
         Assert.Equal("PS", (string)extra.Element("Fecabestadofactura"));
         Assert.Equal("44", (string)extra.Element("Sobreid"));
         Assert.Equal("h1", (string)extra.Element("Fehash"));
         Assert.Equal("<CFE>firmado</CFE>", (string)extra.Element("Fexmlfirmadosinsobre"));
      }

      [Fact]
      public void AnInvoiceTheRemoteDoesNotKnowSendsNothing( )
      {
         Assert.Null(Synchronise("U-2").Element("Extradata"));
         string today = DateTime.Today.ToString("yyyy-MM-dd");
         // Exactly one call is expected, and the remote's answer reports that U-1 of company 1
         // does not exist for today.
         Assert.StartsWith("WSExisteFactura.Execute 1 " + today + " U-1: La factura U-1 de la empresa 1 del " + today + " no existe", Assert.Single(calls));
      }
   }
}
