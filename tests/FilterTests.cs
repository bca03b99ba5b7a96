/*
 * Tests the list's filters, paging and Ajax entries by posting field values with the search button
 * and reading the grid's invoice ids. FilterTests seeds two invoices that differ in every filtered
 * column. The second is dated before yesterday, as the date filters show, which lists it first.
 * PagingTests seeds twelve invoices, six in each of series A and B.
 */
using System;
using Xunit;

namespace Cfe.Tests
{
   public class FilterTests
   {
      public FilterTests( )
      {
         Site.Reset();
         const string columns = "FEIDDocTipoCFE, FEIDDocNro, FEIDDocSerie, FERECRznSocRecep, FERECDocRecep, FEEMICdgDGISucur, FEFacturaIdUnico, FEAdenda, FECabEstadoFactura, FEEstadoEntreEmpresas, FEError, FEEMIRznSoc";
         Site.Invoice(1, 0, columns, (short)111, 100, "A", "Cliente Uno", "211111110019", (short)1, "ID-1", "", "PF", "NA", "", "Empresa Demo");
         Site.Invoice(2, 3, columns, (short)211, 101, "B", "Otro Cliente", "212222220018", (short)2, "ID-2", "nota interna", "ER", "FS", "Falta RUC", "Empresa Demo Sur");
      }

      [Theory]
      [InlineData("vFEIDDOCTIPOCFE", "211", 2)]
      [InlineData("vFEIDDOCNRO", "100", 1)]
      [InlineData("vFEIDDOCSERIE", "B", 2)]
      [InlineData("vFEFECHAALTAINI", "yesterday", 1)]
      [InlineData("vFEFECHAALTAFIN", "yesterday", 2)]
      [InlineData("vFERECRZNSOCRECEP", "Otro", 2)]
      [InlineData("vFEEMIRZNSOC", "Empresa Demo S", 2)]
      [InlineData("vFERECDOCRECEP", "211111110019", 1)]
      [InlineData("vSUCURSALCODDGISUC", "2", 2)]
      [InlineData("vFEFACTURAIDUNICO", "ID-1", 1)]
      [InlineData("vFEADENDA", "nota", 2)]
      [InlineData("vFECABESTADOFACTURA", "PF", 1)]
      [InlineData("vFEESTADOENTREEMPRESAS", "FS", 2)]
      [InlineData("vSOLOCONERROR", "S", 2)]
      [InlineData("vFECABIDFILTRO", "1", 1)]
      [InlineData("vFILAS", "1", 2)]
      public void EachFilterSelectsItsInvoices( string field, string value, long id )
      {
         // Dates are entered as dd/MM/yy. From yesterday selects only today's invoice 1, and up to
         // yesterday selects only the older invoice 2.
         if ( value == "yesterday" )
         {
            value = DateTime.Today.AddDays(-1).ToString("dd/MM/yy");
         }
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         Assert.Equal(new long[] {2, 1}, page.Ids());
         // Each case posts one field, and partial text matches, as with Otro or nota. Empresa Demo
         // S excludes Empresa Demo, and vFILAS 1 keeps only the first row, invoice 2.
         page.Post("BTNCONSULTARCOMPROBANTE", "", field, value);
         Assert.Equal(new long[] {id}, page.Ids());
      }

      [Fact]
      public void ABadNumberOrDateShowsItsMessageAndKeepsTheList( )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         page.Post("BTNCONSULTARCOMPROBANTE", "", "vFEIDDOCNRO", "99999999");
         // The message arrives HTML-encoded, and the grid keeps its two rows rather than emptying.
         Assert.Contains("<div class=\"ErrorViewer\">N&#250;mero no v&#225;lido</div>", page.Html);
         Assert.Equal(new long[] {2, 1}, page.Ids());
         // 31 February is not a date.
         page.Post("BTNCONSULTARCOMPROBANTE", "", "vFEFECHAALTAINI", "31/02/26");
         Assert.Contains("Fecha no v&#225;lida en FEFecha Alta Ini", page.Html);
         Assert.Equal(new long[] {2, 1}, page.Ids());
      }
   }

   public class PagingTests
   {
      public PagingTests( )
      {
         Site.Reset();
         for ( long id = 1; id <= 12; id++ )
         {
            // Ids 1 to 6 get series A and ids 7 to 12 get series B.
            Site.Invoice(id, 0, "FEIDDocSerie", id <= 6 ? "A" : "B");
         }
      }

      [Fact]
      public void PagesThroughTheGridAndAFilterGoesBackToTheFirstPage( )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         page.Post("BTNCONSULTARCOMPROBANTE", "", "vFILAS", "5");
         Assert.Equal(new long[] {1, 2, 3, 4, 5}, page.Ids());
         Assert.Equal(new long[] {6, 7, 8, 9, 10}, page.Post("GRID_NEXTPAGE").Ids());
         Assert.Equal(new long[] {11, 12}, page.Post("GRID_NEXTPAGE").Ids());
         // A next page from the last page stays there.
         Assert.Equal(new long[] {11, 12}, page.Post("GRID_NEXTPAGE").Ids());
         Assert.Equal(new long[] {6, 7, 8, 9, 10}, page.Post("GRID_PREVPAGE").Ids());
         Assert.Equal(new long[] {1, 2, 3, 4, 5}, page.Post("GRID_FIRSTPAGE").Ids());
         Assert.Equal(new long[] {11, 12}, page.Post("GRID_LASTPAGE").Ids());
         // A new filter starts from the first page, giving the first five of series B.
         Assert.Equal(new long[] {7, 8, 9, 10, 11}, page.Post("BTNCONSULTARCOMPROBANTE", "", "vFEIDDOCSERIE", "B").Ids());
      }

      [Fact]
      public void ComingBackRestoresTheFiltersAndThePage( )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         page.Post("BTNCONSULTARCOMPROBANTE", "", "vFILAS", "2", "vFEIDDOCSERIE", "B");
         page.Post("GRID_NEXTPAGE");
         // With series B and two rows per page, the first page is 7 and 8 and the next is 9 and
         // 10. Loading the list again on the same Site keeps that page and the filter fields.
         Assert.Equal(new long[] {9, 10}, page.Get("wwfacturaelectronica.aspx").Ids());
         Assert.Equal("B", page.Fields()["vFEIDDOCSERIE"]);
         Assert.Equal("2", page.Fields()["vFILAS"]);
         // A new Site starts without them and shows ten rows.
         Assert.Equal(10, new Site().Get("wwfacturaelectronica.aspx").Ids().Length);
      }

      [Fact]
      public void TheAjaxEntriesAnswerTheBranchesAndNewRows( )
      {
         Site site = new Site().Get("wwfacturaelectronica.aspx?dyncall");
         Assert.Equal("(new Array( new Array({c:\"0\",d:\"Todas\"},{c:\"1\",d:\"Casa Central\"},{c:\"2\",d:\"Sucursal Norte\"})))", site.Html);
         // Asks the grid for new rows with arguments 3 and 2, and expects only rows named with
         // suffixes 0002 and 0003.
         site.Get("wwfacturaelectronica.aspx?gxajaxNewrow_Grid,3,2");
         Assert.Contains("name=\"FECABID_0002\"", site.Html);
         Assert.Contains("name=\"FECABID_0003\"", site.Html);
         Assert.DoesNotContain("_0001\"", site.Html);
      }
   }
}
