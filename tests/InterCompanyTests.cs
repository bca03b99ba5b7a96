/*
 * Tests the inter-company actions of the list: building and queueing the envelope for the
 * receiving company, accepting received vouchers, cancelling contingency invoices and opening the
 * pages of a row. Value reads one scalar from the database. Received seeds an external invoice
 * awaiting an answer, with or without an error. The list opened with ?true is the one used here
 * for received vouchers.
 */
using System;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace Cfe.Tests
{
   // Inter-company envelopes, received vouchers and contingencies, through the list page.
   public class InterCompanyTests
   {
      /// <summary>
      /// Dates in redirect keys use yyyyMMdd form.
      /// </summary>
      static readonly string today = DateTime.Today.ToString("yyyyMMdd");

      public InterCompanyTests( )
      {
         Site.Reset();
      }

      static string Value( string sql )
      {
         using ( NpgsqlConnection connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("CFE_CONNECTION")) )
         {
            connection.Open();
            return Convert.ToString(new NpgsqlCommand(sql, connection).ExecuteScalar());
         }
      }

      static void Received( long id, string error )
      {
         Site.Invoice(id, 0, "FEFacturaEsExterna, FEEstadoEntreEmpresas, FERespuestaConfirmada, FEError, FEEMIRznSoc", (short)1, "PE", false, error, "Proveedor SA");
      }

      [Fact]
      public void EnvelopeForTheReceivingCompany( )
      {
         Site.Invoice(1, 0, "FEEstadoEntreEmpresas, FEXMLFirmadoSinSobre, FERECDocRecep, FEEMIRUCEmisor", "FS", "<CFE><X509Certificate>QUJD</X509Certificate></CFE>", "219999990011", 210000000012L);
         // On an FS invoice the action builds inter-company envelope 1 and sets PS.
         new Site().Get("wwfacturaelectronica.aspx").Post("vENVIARCORREO", "0001");
         Assert.Equal("1 PS", Value("SELECT SobreEEId || ' ' || FEEstadoEntreEmpresas FROM FacturaElectronica"));
         XElement envelope = XElement.Parse(Value("SELECT SobreEEXML FROM SobreEE WHERE EmpresaId = 1 AND SobreEEId = 1"));
         XNamespace dgi = "http://cfe.dgi.gub.uy";
         Assert.Equal("219999990011", envelope.Element(dgi + "Caratula").Element(dgi + "RutReceptor").Value);
         Assert.Equal("QUJD", envelope.Element(dgi + "Caratula").Element(dgi + "X509Certificate").Value);
         // The certificate is copied from the signed CFE into the cover, and the CFE itself goes
         // without a namespace under CFE_Adenda.
         Assert.Equal("QUJD", envelope.Element(dgi + "CFE_Adenda").Element("CFE").Value);
      }

      [Fact]
      public void QueueTheEnvelope( )
      {
         Site.Invoice(1, 0, "FEEstadoEntreEmpresas, SobreEEId, FECorreoReceptor", "PS", 3L, "compras@cliente.uy");
         // The same action on a PS invoice that has an envelope queues it in the outbox for the
         // receiver's address and sets PE.
         new Site().Get("wwfacturaelectronica.aspx").Post("vENVIARCORREO", "0001");
         Assert.Equal("1 3 compras@cliente.uy", Value("SELECT EmpresaId || ' ' || SobreEEId || ' ' || BandejaSalidaPara FROM BandejaSalida"));
         Assert.Equal("PE", Value("SELECT FEEstadoEntreEmpresas FROM FacturaElectronica"));
      }

      [Fact]
      public void AcceptReceivedVouchersWithoutError( )
      {
         Received(1, "");
         Received(2, "Monto no coincide");
         new Site().Get("wwfacturaelectronica.aspx?true").Post("ACEPCOMPROBANTESSINERROR");
         // Only invoice 1, which has no error, becomes AE and confirmed; the trailing space is its
         // empty error.
         Assert.Equal("1 AE true ,2 PE false Monto no coincide", Value("SELECT string_agg(FECabId || ' ' || FEEstadoEntreEmpresas || ' ' || FERespuestaConfirmada || ' ' || FEError, ',' ORDER BY FECabId) FROM FacturaElectronica"));
      }

      [Fact]
      public void AcceptAllClearsTheReasonsOfAnErroneousOne( )
      {
         Received(1, "");
         Received(2, "Monto no coincide");
         new Site().Get("wwfacturaelectronica.aspx?true").Post("ACEPTATODOSLOSCOMPROBANTES");
         // Accept all confirms both invoices and empties invoice 2's error.
         Assert.Equal("1 AE true ,2 AE true ", Value("SELECT string_agg(FECabId || ' ' || FEEstadoEntreEmpresas || ' ' || FERespuestaConfirmada || ' ' || FEError, ',' ORDER BY FECabId) FROM FacturaElectronica"));
      }

      [Fact]
      public void CancelAContingencyInvoiceOnly( )
      {
         Site.Invoice(1, 0, "FEIDDocTipoCFE, FECabEstadoFactura", (short)211, "ER");
         Site.Invoice(2, 0, "FEIDDocTipoCFE, FECabEstadoFactura", (short)111, "ER");
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         // Post returns the page, so the second delete goes to the redrawn list; only the type 211
         // invoice becomes CA.
         page.Post("vELIMINAR", "0001").Post("vELIMINAR", "0002");
         Assert.Equal("1 CA,2 ER", Value("SELECT string_agg(FECabId || ' ' || FECabEstadoFactura, ',' ORDER BY FECabId) FROM FacturaElectronica"));
      }

      [Fact]
      public void OpenBothPagesFromARowAndAcceptFromTheSecond( )
      {
         Site.Invoice(1, 0, "FECabEstadoFactura, FEError, SobreId", "BE", "Firma no valida", 7L);
         Site.Sql("INSERT INTO Sobre (EmpresaId, SobreId, SobreXML) VALUES (1, 7, '<EnvioCFE/>')");
         Received(2, "");
         Site page = new Site().Get("wwfacturaelectronica.aspx").Post("vCONSULTARENVIO", "0001");
         // On the plain list row 0001 is invoice 1, and the key is company, today and invoice id.
         Assert.Equal("/consultacomprobantesession.aspx?1," + today + ",1", page.Location.OriginalString);
         page.Get(page.Location.OriginalString);
         Assert.Contains("<td>BE</td>", page.Html);
         Assert.Contains("<td>Firma no valida</td>", page.Html);
         // The envelope XML is shown escaped.
         Assert.Contains("&lt;EnvioCFE/&gt;", page.Html);
         page.Get("wwfacturaelectronica.aspx?true").Post("vCONSULTARENVIO", "0001");
         // In the ?true list the first row is the received invoice 2, which leads to the accept
         // page instead.
         Assert.Equal("/aceptarcomprobantew.aspx?1," + today + ",2", page.Location.OriginalString);
         page.Get(page.Location.OriginalString).Post("ACEPTAR");
         Assert.Contains("<td>AE</td>", page.Html);
         Assert.Equal("AE true", Value("SELECT FEEstadoEntreEmpresas || ' ' || FERespuestaConfirmada FROM FacturaElectronica WHERE FECabId = 2"));
      }
   }
}
