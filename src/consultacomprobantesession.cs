/*
 * Renders a read-only page for one own invoice and its envelope from a single joined query. The
 * key is read from the query string in the order company, date, id. initialize prepares seven
 * one-slot buffers and the provider, and the cursor joins the invoice to its envelope so that one
 * row carries both. When no row matches, only a message and the back link are written.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class consultacomprobantesession : GXDataArea
   {
      public consultacomprobantesession( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      /// <summary>
      /// Shows an own invoice (company, date, id) with its state, its error and its envelope.
      /// </summary>
      public override void webExecute( )
      {
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.CToDParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         // Must run before the cursor, since it creates pr_default and the buffers the row is read
         // into.
         initialize();
         GxWebStd.set_html_headers( context, 0, "", "");
         GxWebStd.gx_page_start( context, "Consulta de comprobante");
         context.WriteHtmlText( "<h1>Consulta de comprobante</h1>") ;
         /* Using cursor H00012 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         // Any status other than 101 counts as a found row; only then is the table written.
         if ( (pr_default.getStatus(0) != 101) )
         {
            context.WriteHtmlText( "<table>") ;
            GxWebStd.gx_label_row( context, "Comprobante", H00012_A4FEIDDocTipoCFE[0]+" "+H00012_A5FEIDDocSerie[0]+" "+H00012_A6FEIDDocNro[0]);
            GxWebStd.gx_label_row( context, "Estado", H00012_A103FECabEstadoFactura[0]);
            GxWebStd.gx_label_row( context, "Error", H00012_A154FEError[0]);
            // The envelope id is printed with no decimals in up to 15 positions, left-trimmed.
            GxWebStd.gx_label_row( context, "Sobre", StringUtil.LTrimStr( H00012_A157SobreId[0], 15, 0));
            // HtmlEncode makes the envelope's XML tags show as text inside the pre block instead
            // of being read as markup by the browser.
            context.WriteHtmlText( "</table><pre id=\"SOBREXML\">"+HttpUtility.HtmlEncode( H00012_A200SobreXML[0])+"</pre>") ;
         }
         else
         {
            context.WriteHtmlText( "<p>No existe el comprobante.</p>") ;
         }
         pr_default.close(0);
         context.WriteHtmlText( "<p><a href=\"wwfacturaelectronica.aspx\">Volver</a></p></body></html>") ;
         context.CloseConnections();
      }

      public override void initialize( )
      {
         H00012_A4FEIDDocTipoCFE = new short[1] ;
         H00012_A5FEIDDocSerie = new string[] {""} ;
         H00012_A6FEIDDocNro = new int[1] ;
         H00012_A103FECabEstadoFactura = new string[] {""} ;
         H00012_A154FEError = new string[] {""} ;
         H00012_A157SobreId = new long[1] ;
         H00012_A200SobreXML = new string[] {""} ;
         // The seven arrays follow the SELECT's column order, which getResults uses to fill them
         // by index.
         pr_default = new DataStoreProvider(context, new consultacomprobantesession__default(),
            new Object[][] {
                new Object[] {
               H00012_A4FEIDDocTipoCFE, H00012_A5FEIDDocSerie, H00012_A6FEIDDocNro, H00012_A103FECabEstadoFactura, H00012_A154FEError, H00012_A157SobreId, H00012_A200SobreXML
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private IDataStoreProvider pr_default ;
      private short[] H00012_A4FEIDDocTipoCFE ;
      private string[] H00012_A5FEIDDocSerie ;
      private int[] H00012_A6FEIDDocNro ;
      private string[] H00012_A103FECabEstadoFactura ;
      private string[] H00012_A154FEError ;
      private long[] H00012_A157SobreId ;
      private string[] H00012_A200SobreXML ;
   }

   /// <summary>
   /// The cursor's LEFT JOIN keeps an invoice that has no matching envelope; the envelope's XML
   /// column is then empty of data.
   /// </summary>
   public class consultacomprobantesession__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("H00012", "SELECT T1.FEIDDocTipoCFE, T1.FEIDDocSerie, T1.FEIDDocNro, T1.FECabEstadoFactura, T1.FEError, T1.SobreId, T2.SobreXML FROM FacturaElectronica T1 LEFT JOIN Sobre T2 ON T2.EmpresaId = T1.EmpresaId AND T2.SobreId = T1.SobreId WHERE T1.EmpresaId = ? AND T1.FEFechaAlta = ? AND T1.FECabId = ?")
         };
      }

      /// <summary>
      /// Columns map by position into the buffers; column 7 is the joined envelope's XML and goes
      /// to buffer 6.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((short[]) buf[0])[0] = rslt.getShort(1) ;
         ((string[]) buf[1])[0] = rslt.getString(2) ;
         ((int[]) buf[2])[0] = rslt.getInt(3) ;
         ((string[]) buf[3])[0] = rslt.getString(4) ;
         ((string[]) buf[4])[0] = rslt.getString(5) ;
         ((long[]) buf[5])[0] = rslt.getLong(6) ;
         ((string[]) buf[6])[0] = rslt.getString(7) ;
      }

   }

}
