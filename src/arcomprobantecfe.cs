/*
 * Builds a one-page PDF of an invoice from a single database row and returns it as the response.
 * webExecute reads the key, the output path and the hash from the query, then runs the one cursor.
 * If a row is found, it draws fixed text lines through Linea, which moves down a shared vertical
 * position, while Importe formats the amounts. The document is saved to disk first, and the saved
 * file is then written to the response. initialize must run before the cursor, because it creates
 * the 22 buffers that getResults fills by position.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
namespace GeneXus.Programs {
   public class arcomprobantecfe : GXHttpHandler
   {
      // Fonts come with the PDF package (no system fonts needed), once for the process.
      static arcomprobantecfe( )
      {
         GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
      }

      public arcomprobantecfe( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      /// <summary>
      /// The invoice as a PDF (parameters: company, date, id, PDF name, hash): written to the PDF
      /// name and sent as the answer. The text is kept readable (WinAnsi, content uncompressed).
      /// </summary>
      public override void webExecute( )
      {
         // Query parameters come in a fixed order: company, date, id, PDF path, hash; reordering
         // the link breaks the read.
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.CToDParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV11NomPdf = GetNextPar( );
         AV12FEHash = GetNextPar( );
         initialize();
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         // In the not-found branch, the cursor and the connections are closed here and the method
         // returns before any PDF object is created.
         if ( (pr_default.getStatus(0) == 101) )
         {
            pr_default.close(0);
            GxWebStd.gx_page_start( context, "Comprobante");
            context.WriteHtmlText( "<p>No existe el comprobante.</p></body></html>") ;
            context.CloseConnections();
            return  ;
         }
         AV13Document = new PdfDocument();
         AV13Document.Options.CompressContentStreams = false;
         // Everything is drawn on this single page; nothing adds a second one.
         AV14Graphics = XGraphics.FromPdfPage( AV13Document.AddPage());
         // One 10-point regular font is used for every line; WinAnsi encoding covers accented
         // labels such as "mínima" and "Código".
         AV15Font = new XFont("Arial", 10, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
         // Drawing starts at Y = 50 and each Linea call adds 16. The sixteen calls below place the
         // last line (the code) at 50 + 15 × 16 = 290 and leave AV16Y at 306.
         AV16Y = 50;
         // The issue date is formatted by DToC with "/" as separator; the type, series and number
         // are concatenated as they come.
         Linea( "CFE tipo " + P000B2_A4FEIDDocTipoCFE[0] + "   Serie " + StringUtil.Trim( P000B2_A5FEIDDocSerie[0]) + "   Nro " + P000B2_A6FEIDDocNro[0] + "   Fecha " + context.localUtil.DToC( P000B2_A7FEIDDocFchEmis[0], 2, "/"));
         // An empty call still moves Y down 16, leaving a blank line.
         Linea( "");
         Linea( "Emisor: " + P000B2_A15FEEMIRznSoc[0] + "   RUT " + P000B2_A14FEEMIRUCEmisor[0]);
         Linea( P000B2_A22FEEMIDomFiscal[0] + "  " + P000B2_A23FEEMICiudad[0] + "  " + P000B2_A24FEEMIDepartamento[0]);
         Linea( "");
         Linea( "Receptor: " + P000B2_A28FERECRznSocRecep[0] + "   Documento " + P000B2_A27FERECDocRecep[0]);
         Linea( P000B2_A29FERECDirRecep[0] + "  " + P000B2_A30FERECCiudadRecep[0] + "  " + P000B2_A296FERECPaisRecep[0]);
         Linea( "");
         Linea( "Moneda " + P000B2_A34FETOTTpoMoneda[0]);
         // Every amount passes through Importe, so all of them share one format.
         Linea( "No gravado " + Importe( P000B2_A36FETOTMntNoGrv[0]));
         Linea( "Neto IVA tasa mínima " + Importe( P000B2_A40FETOTMntNetoIvaTasaMin[0]) + "   IVA " + Importe( P000B2_A45FETOTMntIVATasaMin[0]));
         Linea( "Neto IVA tasa básica " + Importe( P000B2_A41FETOTMntNetoIVATasaBasica[0]) + "   IVA " + Importe( P000B2_A46FETOTMntIVATasaBasica[0]));
         Linea( "Total " + Importe( P000B2_A48FETOTMntTotal[0]));
         Linea( "A pagar " + Importe( P000B2_A55FETOTMntPagar[0]));
         Linea( "");
         // The security code printed here is the hash taken from the query, not a value from the
         // row.
         Linea( "Código de seguridad: " + AV12FEHash);
         pr_default.close(0);
         // The folder of the output path is created if needed; a relative path resolves against
         // the process's current directory through GetFullPath.
         Directory.CreateDirectory( Path.GetDirectoryName( Path.GetFullPath( AV11NomPdf)));
         // Save must finish before WriteFile below, which sends the file from disk rather than
         // from memory.
         AV13Document.Save( AV11NomPdf);
         context.HttpContext.Response.ContentType = "application/pdf";
         // Only the file part of the path goes into the header; "inline" asks the browser to
         // display the PDF rather than download it.
         context.GX_webresponse.AppendHeader( "Content-Disposition", "inline; filename=\"" + Path.GetFileName( AV11NomPdf) + "\"");
         context.HttpContext.Response.WriteFile( AV11NomPdf);
         context.CloseConnections();
      }

      /// <summary>
      /// Draws the text at x = 50 on the current Y, then moves Y down 16 points; it does no
      /// wrapping and no page break.
      /// </summary>
      void Linea( string text )
      {
         AV14Graphics.DrawString( text, AV15Font, XBrushes.Black, 50, AV16Y);
         AV16Y = AV16Y+16;
      }

      /// <summary>
      /// Formats an amount with 18 positions and 2 decimals, passing "," and "." as the separator
      /// strings, then trims the padding.
      /// </summary>
      static string Importe( decimal value )
      {
         return StringUtil.Trim( StringUtil.NToC( value, 18, 2, ",", "."));
      }

      public override void initialize( )
      {
         P000B2_A4FEIDDocTipoCFE = new short[1] ;
         P000B2_A5FEIDDocSerie = new string[] {""} ;
         P000B2_A6FEIDDocNro = new int[1] ;
         P000B2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P000B2_A14FEEMIRUCEmisor = new long[1] ;
         P000B2_A15FEEMIRznSoc = new string[] {""} ;
         P000B2_A22FEEMIDomFiscal = new string[] {""} ;
         P000B2_A23FEEMICiudad = new string[] {""} ;
         P000B2_A24FEEMIDepartamento = new string[] {""} ;
         P000B2_A27FERECDocRecep = new string[] {""} ;
         P000B2_A28FERECRznSocRecep = new string[] {""} ;
         P000B2_A29FERECDirRecep = new string[] {""} ;
         P000B2_A30FERECCiudadRecep = new string[] {""} ;
         P000B2_A296FERECPaisRecep = new string[] {""} ;
         P000B2_A34FETOTTpoMoneda = new string[] {""} ;
         P000B2_A36FETOTMntNoGrv = new decimal[1] ;
         P000B2_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P000B2_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P000B2_A45FETOTMntIVATasaMin = new decimal[1] ;
         P000B2_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P000B2_A48FETOTMntTotal = new decimal[1] ;
         P000B2_A55FETOTMntPagar = new decimal[1] ;
         // The 22 arrays are listed in SELECT column order, which getResults relies on when it
         // fills them by index.
         pr_default = new DataStoreProvider(context, new arcomprobantecfe__default(),
            new Object[][] {
                new Object[] {
               P000B2_A4FEIDDocTipoCFE, P000B2_A5FEIDDocSerie, P000B2_A6FEIDDocNro, P000B2_A7FEIDDocFchEmis, P000B2_A14FEEMIRUCEmisor, P000B2_A15FEEMIRznSoc, P000B2_A22FEEMIDomFiscal, P000B2_A23FEEMICiudad, P000B2_A24FEEMIDepartamento, P000B2_A27FERECDocRecep, P000B2_A28FERECRznSocRecep, P000B2_A29FERECDirRecep, P000B2_A30FERECCiudadRecep, P000B2_A296FERECPaisRecep, P000B2_A34FETOTTpoMoneda, P000B2_A36FETOTMntNoGrv, P000B2_A40FETOTMntNetoIvaTasaMin, P000B2_A41FETOTMntNetoIVATasaBasica, P000B2_A45FETOTMntIVATasaMin, P000B2_A46FETOTMntIVATasaBasica, P000B2_A48FETOTMntTotal, P000B2_A55FETOTMntPagar
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private string AV11NomPdf ;
      private string AV12FEHash ;
      private PdfDocument AV13Document ;
      private XGraphics AV14Graphics ;
      private XFont AV15Font ;
      /// <summary>
      /// Vertical drawing position shared by webExecute and Linea; it is reset to 50 before the
      /// first line of each request.
      /// </summary>
      private double AV16Y ;
      private IDataStoreProvider pr_default ;
      private short[] P000B2_A4FEIDDocTipoCFE ;
      private string[] P000B2_A5FEIDDocSerie ;
      private int[] P000B2_A6FEIDDocNro ;
      private DateTime[] P000B2_A7FEIDDocFchEmis ;
      private long[] P000B2_A14FEEMIRUCEmisor ;
      private string[] P000B2_A15FEEMIRznSoc ;
      private string[] P000B2_A22FEEMIDomFiscal ;
      private string[] P000B2_A23FEEMICiudad ;
      private string[] P000B2_A24FEEMIDepartamento ;
      private string[] P000B2_A27FERECDocRecep ;
      private string[] P000B2_A28FERECRznSocRecep ;
      private string[] P000B2_A29FERECDirRecep ;
      private string[] P000B2_A30FERECCiudadRecep ;
      private string[] P000B2_A296FERECPaisRecep ;
      private string[] P000B2_A34FETOTTpoMoneda ;
      private decimal[] P000B2_A36FETOTMntNoGrv ;
      private decimal[] P000B2_A40FETOTMntNetoIvaTasaMin ;
      private decimal[] P000B2_A41FETOTMntNetoIVATasaBasica ;
      private decimal[] P000B2_A45FETOTMntIVATasaMin ;
      private decimal[] P000B2_A46FETOTMntIVATasaBasica ;
      private decimal[] P000B2_A48FETOTMntTotal ;
      private decimal[] P000B2_A55FETOTMntPagar ;
   }

   public class arcomprobantecfe__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P000B2", "SELECT FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEEMIRUCEmisor, FEEMIRznSoc, FEEMIDomFiscal, FEEMICiudad, FEEMIDepartamento, FERECDocRecep, FERECRznSocRecep, FERECDirRecep, FERECCiudadRecep, FERECPaisRecep, FETOTTpoMoneda, FETOTMntNoGrv, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntTotal, FETOTMntPagar FROM FacturaElectronica WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// Columns 1 to 5 have distinct types and are mapped one by one. Columns 6 to 15 are all text
      /// and columns 16 to 22 are all amounts, so two loops fill them.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((short[]) buf[0])[0] = rslt.getShort(1) ;
         ((string[]) buf[1])[0] = rslt.getString(2) ;
         ((int[]) buf[2])[0] = rslt.getInt(3) ;
         ((DateTime[]) buf[3])[0] = rslt.getDateTime(4) ;
         ((long[]) buf[4])[0] = rslt.getLong(5) ;
         // Buffer i takes column i + 1: for example, buffer 5, the issuer name, takes column 6,
         // and buffer 14, the currency, takes column 15.
         for ( int i = 5 ; i < 15 ; i++ )
         {
            ((string[]) buf[i])[0] = rslt.getString(i+1) ;
         }
         // Buffers 15 to 21 take decimal columns 16 to 22; buffer 21 holds the amount to pay.
         for ( int i = 15 ; i < 22 ; i++ )
         {
            ((decimal[]) buf[i])[0] = rslt.getDecimal(i+1) ;
         }
      }

   }

}
