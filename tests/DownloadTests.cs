/*
 * Tests the row buttons that answer with another response: a download, an envelope page or a PDF.
 * The constructor seeds invoice 1 with envelope 5, inter-company envelope 6 and stored XML, and
 * invoice 2 with none. Both are dated today, so they are the list's rows 0001 and 0002. Click
 * posts a row event and follows the redirect it gives.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Cfe.Tests
{
   // The row buttons that leave the list: downloads, envelope views and the printed invoice.
   public class DownloadTests
   {
      public DownloadTests( )
      {
         Site.Reset();
         Site.Invoice(1, 0, "FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FECabEstadoFactura, FEXMLFirmadoSinSobre, SobreId, SobreEEId, FEHash, FETOTMntTotal, FEEstadoEntreEmpresas",
            (short)111, "A", 4321, "CT", "<CFE>1</CFE>", 5L, 6L, "h4sh", 1220.5m, "PE");
         Site.Invoice(2, 0);
         // Values go in column order; the XML values are what each download must return.
         Site.Sql("INSERT INTO Sobre VALUES (1, 5, now(), now(), '<Sobre/>', 'TOK5', '<ACKSobre/>', '<ACKCFE/>', 'CT')");
         Site.Sql("INSERT INTO SobreEE VALUES (1, 6, now(), '<SobreEE/>', '<ACKSobreEE/>', '<ACKCFEEE/>', 'PE')");
      }

      // Clicks the row's button on the list and follows the redirect.
      static Site Click( string evt, string row = "0001" )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         page.Post(evt, row);
         // The download or page checked is the response to the redirect target, not to the post.
         return page.Get(page.Location.OriginalString);
      }

      [Theory]
      [InlineData("vDOWNLOAD", "cfe1.xml", "<CFE>1</CFE>")]
      [InlineData("vDOWNLOADSOBRE", "sobre5.xml", "<Sobre/>")]
      [InlineData("vDOWNLOADACKSOBRE", "acksobre5.xml", "<ACKSobre/>")]
      [InlineData("vDOWNLOADACKCFE", "ackcfesobre5.xml", "<ACKCFE/>")]
      [InlineData("vDOWNLOADSOBREEE", "sobreee6.xml", "<SobreEE/>")]
      [InlineData("vDOWNLOADSOBREEEACKSOBRE", "acksobreee6.xml", "<ACKSobreEE/>")]
      [InlineData("vDOWNLOADSOBREEEACKCFE", "ackcfesobreee6.xml", "<ACKCFEEE/>")]
      public void EachDownloadSendsItsStoredXmlAsAFile( string evt, string file, string xml )
      {
         Site page = Click(evt);
         Assert.Equal(xml, page.Html);
         Assert.Equal("attachment", page.Headers.ContentDisposition.DispositionType);
         // The file name keeps its quotes as sent in the header. The number in it is the invoice,
         // envelope or inter-company envelope id: 1, 5 or 6.
         Assert.Equal("\"" + file + "\"", page.Headers.ContentDisposition.FileName);
      }

      [Fact]
      public void ADownloadWithNothingStoredSaysSo( )
      {
         Site page = Click("vDOWNLOAD", "0002");
         // Invoice 2 has no signed XML, so the page answers with a message and no attachment.
         Assert.Null(page.Headers.ContentDisposition);
         Assert.Contains("No hay XML guardado todav", page.Html);
      }

      [Fact]
      public void TheEnvelopeShowsItsStateTokenAndInvoices( )
      {
         Site page = Click("SOBREID");
         Assert.Contains("<th>Estado</th><td>CT</td>", page.Html);
         Assert.Contains("<th>Token</th><td>TOK5</td>", page.Html);
         Assert.Contains("<td>1</td><td>111</td><td>A</td><td>4321</td><td>CT</td>", page.Html);
         // The envelope page lists only invoices in envelope 5, so invoice 2 is absent.
         Assert.DoesNotContain("<td>2</td>", page.Html);
      }

      [Fact]
      public void TheInterCompanyEnvelopeShowsItsStateAndInvoices( )
      {
         Site page = Click("SOBREEEID");
         Assert.Contains("<h1>Sobre entre empresas 6</h1>", page.Html);
         Assert.Contains("<th>Estado</th><td>PE</td>", page.Html);
         Assert.Contains("<td>1</td><td>111</td><td>A</td><td>4321</td><td>PE</td>", page.Html);
      }

      [Fact]
      public void ThePrintLinkSendsAndWritesTheInvoiceAsPdf( )
      {
         // Deleting the file first lets the final check prove that this request wrote it.
         File.Delete("/tmp/cfe-logs/fact1.pdf");
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         // The link is read from the list's HTML, and HtmlDecode turns entities in the href back
         // into a usable URL.
         page.Get(HttpUtility.HtmlDecode(Regex.Match(page.Html, "href=\"(arcomprobantecfe\\.aspx\\?1,[^\"]*)\"").Groups[1].Value));
         Assert.Equal("application/pdf", page.Headers.ContentType.MediaType);
         Assert.StartsWith("%PDF", page.Html);
         Assert.Contains("Nro 4321", page.Html);
         // 1220.5 is printed with a dot for thousands and a comma for decimals.
         Assert.Contains("(Total 1.220,50)", page.Html);
         Assert.Contains("h4sh", page.Html);
         Assert.True(File.Exists("/tmp/cfe-logs/fact1.pdf"));
      }
   }
}
