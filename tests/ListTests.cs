/*
 * Each test seeds FacturaElectronica rows through Site.Invoice, opens the invoice list page in a
 * fresh Site browser, and checks the rendered HTML, the grid ids or the redirect. xUnit builds a
 * new instance per test, so the constructor's Site.Reset empties the invoice tables before every
 * test, and the ids seen in the grid are exactly the ones inserted there. The authorization test
 * deletes a ProgramaAutorizado row and puts it back afterwards, which relies on tests not running
 * in parallel.
 */
using System.Linq;
using System.Net;
using Xunit;

namespace Cfe.Tests
{
   public class ListTests
   {
      public ListTests( )
      {
         Site.Reset();
      }

      [Fact]
      public void OpensWithTheLast15DaysIconsAndBranches( )
      {
         Site.Invoice(1, 0, "FEIDDocTipoCFE, FECabEstadoFactura, FEHash", (short)111, "PF", "abc");
         Site.Invoice(2, 3, "FEIDDocTipoCFE, FECabEstadoFactura, FEError", (short)211, "ER", "Falta RUC");
         // This invoice is twenty days old, so it falls outside the last-15-days window and must
         // not appear among the Ids below.
         Site.Invoice(3, 20);
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         Assert.Equal(new long[] {2, 1}, page.Ids());
         Assert.Contains("title=\"Comprobante pendiente de Firma\"", page.Html);
         Assert.Contains("title=\"Error en Comprobante, comunicarse con soporte\"", page.Html);
         Assert.Contains("alt=\"Falta RUC\"", page.Html);
         Assert.Contains("arcomprobantecfe.aspx?1,", page.Html);
         // The hash "abc" stored for invoice 1 is expected right after its PDF path, inside the
         // same attribute value.
         Assert.Contains("%2ffact1.pdf,abc\"", page.Html);
         // Reset does not touch branch data, so this option must already exist in the test
         // database.
         Assert.Contains("<option value=\"2\">Sucursal Norte</option>", page.Html);
      }

      [Fact]
      public void ReceivedVouchersSwitchColumnsAndShowTheirState( )
      {
         Site.Invoice(1, 0, "FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEEMIRUCEmisor, FETOTMntTotal, FEFacturaEsExterna, FEEMIRznSoc", (short)111, "B", 7, 219999990011L, 300m, (short)1, "Proveedor SA");
         // Invoice 3 below has no FEFacturaEsExterna value, so the received view is expected to
         // list only invoices 1 and 2.
         Site.Invoice(2, 0, "FEFacturaEsExterna, FEEMIRznSoc", (short)1, "Otro SA");
         Site.Invoice(3, 0, "FERECRznSocRecep", "Cliente propio");
         // This row repeats invoice 1's type, series, number, RUC and total, and its last value
         // "AE" is what row 0001's state field must show. Invoice 2 has no CFERec row, so its
         // state is expected as "NR".
         Site.Sql("INSERT INTO CFERec VALUES (1, 1, 111, 'B', 7, 219999990011, 300, 'AE')");
         Site page = new Site().Get("wwfacturaelectronica.aspx?true");
         Assert.Equal(new long[] {1, 2}, page.Ids());
         Assert.Contains("<td>Proveedor SA</td>", page.Html);
         Assert.DoesNotContain("<th>Receptor</th>", page.Html);
         Assert.Contains("name=\"vCFERECESTADO_0001\" value=\"AE\"", page.Html);
         Assert.Contains("name=\"vCFERECESTADO_0002\" value=\"NR\"", page.Html);
         Assert.Contains("Aceptar sin Error", page.Html);
         page.Post("BTNCONSULTARCOMPROBANTE");
         Assert.Equal(new long[] {1, 2}, page.Ids());
      }

      [Fact]
      public void ARowEventReadsItsRowFromThePost( )
      {
         Site.Invoice(1, 0);
         Site.Invoice(2, 0, "SobreId", 44L);
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         // The row number goes in _EventRowId. The expected address carries company 1, today's
         // date and invoice 2, so row 0002 must be read from the post.
         page.Post("vDOWNLOAD", "0002");
         Assert.Equal("/adownloadcfe.aspx?1," + System.DateTime.Today.ToString("yyyyMMdd") + ",2", page.Location.OriginalString);
         // Post builds its form from the current Html, which after the redirect is not the list
         // page, so the list is fetched again first.
         page.Get("wwfacturaelectronica.aspx").Post("SOBREID", "0002");
         Assert.Equal("/wwsobre.aspx?44", page.Location.OriginalString);
      }

      [Fact]
      public void AProgramNotAuthorizedGoesToNotAuthorized( )
      {
         Site.Sql("DELETE FROM ProgramaAutorizado");
         try
         {
            Site page = new Site().Get("wwfacturaelectronica.aspx");
            // Site does not follow redirects, so the 302 and its Location can be checked directly.
            Assert.Equal(HttpStatusCode.Found, page.Status);
            Assert.Equal("/notauthorized.aspx?WWFacturaElectronica", page.Location.OriginalString);
            Assert.Contains("no puede abrirse", new Site().Get(page.Location.OriginalString).Html);
         }
         finally
         {
            // The row is put back even when an assertion fails, because the other tests need the
            // page authorized.
            Site.Sql("INSERT INTO ProgramaAutorizado VALUES ('WWFacturaElectronica')");
         }
      }
   }
}
