/*
 * Drives the invoice business component without the web page. Load opens the component on a new
 * context with the key company, today's date and invoice id. Check runs its validation and joins
 * the messages. Each test resets the data and seeds rows through Site first.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Cfe.Tests
{
   // The FacturaElectronica business component, driven with a context of its own on the test database.
   public class BusinessComponentTests
   {
      public BusinessComponentTests( )
      {
         Site.Reset();
      }

      static facturaelectronica_bc Load( long empresaId, long id )
      {
         facturaelectronica_bc bc = new facturaelectronica_bc(new GxContext());
         // Seeding with a non-zero second argument to Site.Invoice leaves no row under today's
         // date, so the load falls into insert mode.
         bc.LoadKey(new object[] {empresaId, DateTime.Today, id});
         return bc;
      }

      static string Check( long empresaId, long id )
      {
         facturaelectronica_bc bc = Load(empresaId, id);
         bc.Check();
         msglist messages = bc.GetMessages();
         string text = "";
         for ( int i = 1; i <= messages.Count; i++ )
         {
            // Items are numbered from 1 and each ends with a newline, so no messages give an empty
            // string.
            text += messages.getItemText(i) + "\n";
         }
         return text;
      }

      [Fact]
      public void AnExistingInvoiceLoadsForUpdate( )
      {
         Site.Invoice(1, 0);
         Assert.Equal("UPD", Load(1, 1).GetMode());
      }

      [Fact]
      public void AMissingInvoiceLoadsForInsert( )
      {
         Site.Invoice(1, 1);
         Assert.Equal("INS", Load(1, 1).GetMode());
      }

      [Fact]
      public void ACheckReportsEachBrokenRule( )
      {
         // Envelopes 44 and 45 have no rows, and 110, XX and ZZ lie outside their ranges, so each
         // of the five rules reports once, in this order.
         Site.Invoice(1, 0, "SobreId, SobreEEId, FEIDDocTipoCFE, FECabEstadoFactura, FEEstadoEntreEmpresas", 44L, 45L, (short)110, "XX", "ZZ");
         Assert.Equal("No existe 'Sobre'.\nNo existe 'Sobre EE'.\nCampo Tipo CFE fuera de rango\nCampo Estado Factura fuera de rango\nCampo Estado Entre Empresas fuera de rango\n", Check(1, 1));
         Assert.Equal("No existe 'Empresa'.\n", Check(9, 1));
      }

      [Fact]
      public void ACheckOfAnInvoiceThatKeepsTheRulesReportsNone( )
      {
         Site.Sql("INSERT INTO Sobre (EmpresaId, SobreId) VALUES (1, 44); INSERT INTO SobreEE (EmpresaId, SobreEEId) VALUES (1, 45)");
         Site.Invoice(1, 0, "SobreId, SobreEEId, FEIDDocTipoCFE, FECabEstadoFactura, FEEstadoEntreEmpresas", 44L, 45L, (short)111, "PS", "PE");
         Assert.Equal("", Check(1, 1));
      }
   }
}
