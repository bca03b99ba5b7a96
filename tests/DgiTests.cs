/*
 * Exercises the DGI steps through the invoice list's actions and checks the database afterwards.
 * Invoice seeds an e-Factura the DGI service accepts. Act loads a fresh list and posts a page or
 * row event, and Get reads one column of the invoice joined to its envelope. The row action
 * vGENERARSOBRE advances by state: a signed invoice is enveloped (PS), an enveloped one is sent
 * (CT) and a sent one is queried. Sent and QueryUntilAnswered therefore just repeat it.
 */
using System;
using System.Threading;
using Npgsql;
using Xunit;

namespace Cfe.Tests
{
   // Signing, DGI envelopes, sending and querying (the DGI stand-in), through the list's actions.
   public class DgiTests
   {
      public DgiTests( )
      {
         Site.Reset();
      }

      // An e-Factura the DGI stand-in accepts: the company's RUC, a receiver, total = sum of amounts.
      static void Invoice( long id, string estado )
      {
         Site.Invoice(id, 0, "FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEEMIRUCEmisor, FERECDocRecep, FETOTMntNetoIVATasaBasica, FETOTMntIVATasaBasica, FETOTMntTotal, FECabEstadoFactura", (short)111, "A", (int)id, 210000000012L, "219999990011", 100m, 22m, 122m, estado);
      }

      // Posts a page event, or a row event on the invoice's row, on a freshly drawn list.
      static Site Act( string evt, long id = 0 )
      {
         Site page = new Site().Get("wwfacturaelectronica.aspx");
         // The row number is the invoice's position in the list plus one, padded to four digits,
         // so the first row is 0001. An id of 0 posts a page event with no row.
         return page.Post(evt, id == 0 ? "" : (Array.IndexOf(page.Ids(), id) + 1).ToString("D4"));
      }

      static string Get( string column, long id )
      {
         using ( NpgsqlConnection connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("CFE_CONNECTION")) )
         {
            connection.Open();
            // The column text is spliced into the SQL, so callers qualify ambiguous names as in
            // F.SobreId. The left join keeps invoices that have no envelope.
            NpgsqlCommand command = new NpgsqlCommand("SELECT " + column + " FROM FacturaElectronica F LEFT JOIN Sobre S ON S.EmpresaId = F.EmpresaId AND S.SobreId = F.SobreId WHERE FECabId = @p0", connection);
            command.Parameters.AddWithValue("p0", id);
            // A NULL column or a missing row comes back as an empty string, which the tests
            // compare against.
            return Convert.ToString(command.ExecuteScalar());
         }
      }

      // Signs, envelopes and sends the invoice: state CT.
      static void Sent( long id )
      {
         // Starts at PF, then is signed to FS, enveloped to PS and sent to CT by the repeated row
         // action.
         Invoice(id, "PF");
         Act("vGENERARCFE", id);
         Act("vGENERARSOBRE", id);
         Act("vGENERARSOBRE", id);
      }

      static Site QueryUntilAnswered( long id )
      {
         Site page = null;
         // Polls at most ten times, a second apart, while the invoice is still CT. If it is not CT
         // at the start, no event is posted and null is returned.
         for ( int i = 0; i < 10 && Get("FECabEstadoFactura", id) == "CT"; i++ )
         {
            Thread.Sleep(1000);
            page = Act("vGENERARSOBRE", id);
         }
         return page;
      }

      [Fact]
      public void SignsOneInvoice( )
      {
         Invoice(1, "PF");
         Site page = Act("vGENERARCFE", 1);
         Assert.Equal("FS", Get("FECabEstadoFactura", 1));
         Assert.Contains("<MntTotal>122.00</MntTotal>", Get("FEXMLFirmadoSinSobre", 1));
         // The stored hash must be the digest written into the signed XML.
         Assert.Contains("<DigestValue>" + Get("FEHash", 1) + "</DigestValue>", Get("FEXMLFirmadoSinSobre", 1));
         Assert.NotEqual("", Get("FECabTmstFirma", 1));
         Assert.Contains("title=\"Comprobante Correcto pendiente de envio a DGI\"", page.Html);
         Assert.Contains("<eFact>", Get("FEXMLFirmadoSinSobre", 1));
         // An export invoice gets the export element.
         Invoice(2, "PF");
         // Changing the type to 121 after seeding makes signing produce the export element
         // instead.
         Site.Sql("UPDATE FacturaElectronica SET FEIDDocTipoCFE = 121 WHERE FECabId = 2");
         Act("vGENERARCFE", 2);
         Assert.Contains("<eFact_Exp>", Get("FEXMLFirmadoSinSobre", 2));
      }

      [Fact]
      public void AMissingCertificateLeavesTheErrorAndItsReason( )
      {
         Invoice(1, "PF");
         Site.Sql("UPDATE Empresa SET EmpresaCertificado = '.run/cert/none.pfx'");
         try
         {
            Site page = Act("vGENERARCFE", 1);
            Assert.Equal("ER", Get("FECabEstadoFactura", 1));
            Assert.StartsWith("No se pudo firmar el comprobante: ", Get("FEError", 1));
            Assert.Contains("title=\"Error en Comprobante, comunicarse con soporte\"", page.Html);
         }
         finally
         {
            // Puts the company's certificate back even when an assertion fails.
            Site.Sql("UPDATE Empresa SET EmpresaCertificado = '.run/cert/empresa1.pfx'");
         }
      }

      [Fact]
      public void SignsAllPending( )
      {
         Invoice(1, "PF");
         Invoice(2, "PF");
         Invoice(3, "AE");
         Act("BUTTONFIRMAR");
         Assert.Equal("FS", Get("FECabEstadoFactura", 1));
         Assert.Equal("FS", Get("FECabEstadoFactura", 2));
         // Invoice 3 is already AE, so signing all pending leaves it without a hash.
         Assert.Equal("", Get("FEHash", 3));
      }

      [Fact]
      public void EnvelopesOne( )
      {
         Invoice(1, "PF");
         Act("vGENERARCFE", 1);
         Site page = Act("vGENERARSOBRE", 1);
         Assert.Equal("PS", Get("FECabEstadoFactura", 1));
         Assert.Contains("<CantCFE>1</CantCFE>", Get("SobreXML", 1));
         Assert.EndsWith("</Caratula>" + Get("FEXMLFirmadoSinSobre", 1) + "</EnvioCFE>", Get("SobreXML", 1));
         Assert.Contains("title=\"Sobre pendiente de envio a DGI, envia el Sobre a DGI\"", page.Html);
      }

      [Fact]
      public void EnvelopesAll( )
      {
         // Invoice 1 starts signed and invoice 2 gets signed here; enveloping all then gives each
         // its own envelope.
         Invoice(1, "FS");
         Invoice(2, "PF");
         Act("BUTTONFIRMAR");
         Act("BUTTON1");
         Assert.Equal("PS PS", Get("FECabEstadoFactura", 1) + " " + Get("FECabEstadoFactura", 2));
         Assert.NotEqual(Get("F.SobreId", 1), Get("F.SobreId", 2));
      }

      [Fact]
      public void Sends( )
      {
         Sent(1);
         Assert.Equal("CT", Get("FECabEstadoFactura", 1));
         Assert.Contains("<Estado>AS</Estado>", Get("SobreACKSobre", 1));
         Assert.NotEqual("", Get("SobreToken", 1));
         // The freshly drawn list shows today's date in dd/MM/yy form.
         Assert.Contains("a partir de la fecha/Hora " + DateTime.Today.ToString("dd/MM/yy"), new Site().Get("wwfacturaelectronica.aspx").Html);
      }

      [Fact]
      public void QueriesUntilAccepted( )
      {
         Sent(1);
         Site page = QueryUntilAnswered(1);
         Assert.Equal("AE", Get("FECabEstadoFactura", 1));
         Assert.Contains("<Estado>AE</Estado>", Get("SobreACKCFE", 1));
         Assert.Contains("title=\"Comprobante Correcto y/o Aceptado por DGI\"", page.Html);
      }

      [Fact]
      public void ARejectedEnvelopeAndARejectedCfeShowStateIconAndReason( )
      {
         Invoice(1, "PF");
         Invoice(2, "PF");
         Act("BUTTONFIRMAR");
         // Lowering the total in invoice 2's signed XML after signing breaks its signature, so the
         // answer for it is E02.
         Site.Sql("UPDATE FacturaElectronica SET FEXMLFirmadoSinSobre = replace(FEXMLFirmadoSinSobre, '<MntTotal>122.00', '<MntTotal>1.00') WHERE FECabId = 2");
         Act("BUTTON1");
         // Invoice 1's envelope now declares two CFEs while holding one, so it is rejected as
         // badly formed (BS).
         Site.Sql("UPDATE Sobre SET SobreXML = replace(SobreXML, '<CantCFE>1', '<CantCFE>2') WHERE SobreId = (SELECT SobreId FROM FacturaElectronica WHERE FECabId = 1)");
         // Both invoices are PS here, so these posts send both envelopes.
         Act("vGENERARSOBRE", 1);
         Act("vGENERARSOBRE", 2);
         Site page = QueryUntilAnswered(2);
         Assert.Equal("BS", Get("FECabEstadoFactura", 1));
         Assert.Contains("(CantCFE 2, CFE 1)", Get("FEError", 1));
         Assert.Contains("blank.gif?788df95e-f1b1-41dc-96ba-fae3164a3251", page.Html);
         Assert.Contains("title=\"Sobre con error de formato, debe comunicarse con Soporte\"", page.Html);
         Assert.Equal("BE", Get("FECabEstadoFactura", 2));
         Assert.Equal("E02 Firma electrónica no es válida", Get("FEError", 2));
         Assert.Contains("alt=\"E02 Firma electrónica no es válida\"", page.Html);
         Assert.Contains("blank.gif?7f157b68-a042-4781-9e0b-bea474093620", page.Html);
      }
   }
}
