/*
 * Tests exporting the list to a spreadsheet. A post of EXPORT or BUTTON2 redirects to an xlsx file
 * under /export, and Sheet downloads it and reads its first worksheet into rows of cell values.
 * Three invoices are seeded, two of them in series B, the second with receiver and tax amounts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Xunit;

namespace Cfe.Tests
{
   public class ExportTests
   {
      public ExportTests( )
      {
         Site.Reset();
         Site.Invoice(1, 0, "FEIDDocSerie, FEIDDocNro", "A", 100);
         Site.Invoice(2, 0, "FEIDDocSerie, FEIDDocNro, FERECRznSocRecep, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntTotal", "B", 101, "Cliente Dos", 100m, 200m, 10m, 44m, 354m);
         Site.Invoice(3, 0, "FEIDDocSerie, FEIDDocNro", "B", 102);
      }

      // The cell values of each row of the file that the page redirected to.
      static List<string[]> Sheet( Site page )
      {
         Assert.Matches("^/export/.+\\.xlsx$", page.Location.OriginalString);
         // The redirect is resolved against CFE_URL, or against the local default when that is
         // unset.
         byte[] file = new WebClient().DownloadData(new Uri(new Uri(Environment.GetEnvironmentVariable("CFE_URL") ?? "http://127.0.0.1:8081/"), page.Location));
         using ( ZipArchive zip = new ZipArchive(new MemoryStream(file)) )
         {
            XNamespace x = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            XDocument sheet = XDocument.Load(zip.GetEntry("xl/worksheets/sheet1.xml").Open());
            // A cell without a value element reads as an empty string; row 0 is the header.
            return sheet.Descendants(x + "row").Select(r => r.Elements(x + "c").Select(c => (string)c.Element(x + "v") ?? "").ToArray()).ToList();
         }
      }

      [Fact]
      public void ExportsEveryPageOfTheFilteredList( )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         page.Post("BTNCONSULTARCOMPROBANTE", "", "vFEIDDOCSERIE", "B", "vFILAS", "1");
         // One row per page shows only invoice 2, yet the export below holds both series B
         // invoices, so the export ignores paging.
         Assert.Equal(new long[] {2}, page.Ids());
         List<string[]> rows = Sheet(page.Post("EXPORT"));
         Assert.Equal(new[] {"Alta", "Id", "Tipo", "Serie", "Número", "Emisión", "Doc. receptor", "Receptor", "Moneda", "Total a pagar", "Estado", "Estado entre empresas", "Apta resumen", "Sobre", "Sobre EE", "Supera tope", "Respondida", "Error"}, rows[0]);
         Assert.Equal(new[] {"2", "3"}, rows.Skip(1).Select(r => r[1]));
         Assert.Equal(new[] {"B", "101", "Cliente Dos"}, new[] {rows[1][3], rows[1][4], rows[1][7]});
      }

      [Fact]
      public void ExportsTheTaxAmounts( )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         // The filter field is posted with the button, so the sheet holds the header and invoice 2
         // alone.
         List<string[]> rows = Sheet(page.Post("BUTTON2", "", "vFECABIDFILTRO", "2"));
         Assert.Equal(2, rows.Count);
         Assert.Equal(new[] {"Razón social", "Moneda", "Neto IVA tasa mínima", "Neto IVA tasa básica", "IVA tasa mínima", "IVA tasa básica", "Total"}, rows[0].Skip(7));
         // Amounts come as 100.00 and so on; stripping .00 compares them as whole numbers, and the
         // currency cell is empty.
         Assert.Equal(new[] {"Cliente Dos", "", "100", "200", "10", "44", "354"}, rows[1].Skip(7).Select(v => v.Replace(".00", "")));
      }

      [Fact]
      public void AnExportWithNoRowsShowsItsMessage( )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         page.Post("EXPORT", "", "vFEIDDOCSERIE", "Z");
         // Nothing matches series Z, so there is no redirect and the list shows the message.
         Assert.Null(page.Location);
         Assert.Contains("<div class=\"ErrorViewer\">No hay comprobantes para exportar</div>", page.Html);
      }
   }
}
