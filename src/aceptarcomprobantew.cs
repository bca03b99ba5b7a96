/*
 * Renders a page for one received voucher and, when the request carries the ACEPTAR event, runs
 * the accept process before reading the voucher. initialize builds the one-slot buffers and the
 * provider, and a single cursor reads the issuer, document numbers, total, inter-company state and
 * confirmation flag. Because the process runs before the read, the page shows the values as they
 * are after accepting. The form posts back to this same page with the same query, so the key
 * survives the round trip.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class aceptarcomprobantew : GXDataArea
   {
      public aceptarcomprobantew( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      /// <summary>
      /// Shows a received voucher (company, date, id) with a button that accepts it.
      /// </summary>
      public override void webExecute( )
      {
         // The raw query is kept so the form's action can repeat it; the three parameters are then
         // taken in order by GetNextPar.
         gxparms = StringUtil.Trim( context.HttpContext.Request.Url.Query);
         AV8EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         AV9FEFechaAlta = DateTimeUtil.CToDParm( GetNextPar( ));
         AV10FECabId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         // Must run before the process and the cursor, since it creates pr_default and the buffers
         // the cursor fills.
         initialize();
         // Only a request whose _EventName field equals ACEPTAR runs the process; any other
         // request just displays the voucher.
         if ( StringUtil.StrCmp(cgiGet( "_EventName"), "ACEPTAR") == 0 )
         {
            // The key is passed by ref, so the cursor below reads with whatever values the process
            // leaves in it.
            new procesoaceptarcomprobantesee(context ).execute( ref  AV8EmpresaId, ref  AV9FEFechaAlta, ref  AV10FECabId) ;
         }
         GxWebStd.set_html_headers( context, 0, "", "");
         GxWebStd.gx_page_start( context, "Aceptar comprobante");
         context.WriteHtmlText( "<h1>Aceptar comprobante</h1>") ;
         // The query is attribute-encoded before it goes into the action URL, so a post keeps the
         // same company, date and id.
         context.WriteHtmlText( "<form id=\"MAINFORM\" method=\"post\" action=\"aceptarcomprobantew.aspx"+HttpUtility.HtmlAttributeEncode( gxparms)+"\">") ;
         /* Using cursor H00022 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         // Any status other than 101 counts as a found row; only then are the fields and the
         // button written.
         if ( (pr_default.getStatus(0) != 101) )
         {
            context.WriteHtmlText( "<table>") ;
            GxWebStd.gx_label_row( context, "Emisor", H00022_A15FEEMIRznSoc[0]+" ("+H00022_A14FEEMIRUCEmisor[0]+")");
            GxWebStd.gx_label_row( context, "Comprobante", H00022_A4FEIDDocTipoCFE[0]+" "+H00022_A5FEIDDocSerie[0]+" "+H00022_A6FEIDDocNro[0]);
            // The total is formatted with 18 positions and 2 decimals, then left-trimmed.
            GxWebStd.gx_label_row( context, "Total", StringUtil.LTrimStr( H00022_A48FETOTMntTotal[0], 18, 2));
            GxWebStd.gx_label_row( context, "Estado entre empresas", H00022_A232FEEstadoEntreEmpresas[0]);
            // The confirmation flag is shown as Sí or No instead of a raw boolean.
            GxWebStd.gx_label_row( context, "Respuesta confirmada", (H00022_A384FERespuestaConfirmada[0] ? "Sí" : "No"));
            context.WriteHtmlText( "</table>") ;
            // The button is drawn only for an existing voucher, so a missing one offers nothing to
            // accept.
            GxWebStd.gx_button_ctrl( context, "ACEPTAR", "Aceptar", 1);
         }
         else
         {
            context.WriteHtmlText( "<p>No existe el comprobante.</p>") ;
         }
         pr_default.close(0);
         context.WriteHtmlText( "</form><p><a href=\"wwfacturaelectronica.aspx?true\">Volver</a></p></body></html>") ;
         context.CloseConnections();
      }

      /// <summary>
      /// The eight arrays must be listed to the provider in the same order as the SELECT columns
      /// and the buffer indexes in getResults.
      /// </summary>
      public override void initialize( )
      {
         H00022_A15FEEMIRznSoc = new string[] {""} ;
         H00022_A14FEEMIRUCEmisor = new long[1] ;
         H00022_A4FEIDDocTipoCFE = new short[1] ;
         H00022_A5FEIDDocSerie = new string[] {""} ;
         H00022_A6FEIDDocNro = new int[1] ;
         H00022_A48FETOTMntTotal = new decimal[1] ;
         H00022_A232FEEstadoEntreEmpresas = new string[] {""} ;
         H00022_A384FERespuestaConfirmada = new bool[1] ;
         pr_default = new DataStoreProvider(context, new aceptarcomprobantew__default(),
            new Object[][] {
                new Object[] {
               H00022_A15FEEMIRznSoc, H00022_A14FEEMIRUCEmisor, H00022_A4FEIDDocTipoCFE, H00022_A5FEIDDocSerie, H00022_A6FEIDDocNro, H00022_A48FETOTMntTotal, H00022_A232FEEstadoEntreEmpresas, H00022_A384FERespuestaConfirmada
               }
            }
         );
      }

      private string gxparms ;
      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private IDataStoreProvider pr_default ;
      private string[] H00022_A15FEEMIRznSoc ;
      private long[] H00022_A14FEEMIRUCEmisor ;
      private short[] H00022_A4FEIDDocTipoCFE ;
      private string[] H00022_A5FEIDDocSerie ;
      private int[] H00022_A6FEIDDocNro ;
      private decimal[] H00022_A48FETOTMntTotal ;
      private string[] H00022_A232FEEstadoEntreEmpresas ;
      private bool[] H00022_A384FERespuestaConfirmada ;
   }

   /// <summary>
   /// Defines the one cursor and maps its eight columns by position into the eight buffers; the
   /// SELECT list, this mapping and the array list in initialize must all agree.
   /// </summary>
   public class aceptarcomprobantew__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("H00022", "SELECT FEEMIRznSoc, FEEMIRUCEmisor, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FETOTMntTotal, FEEstadoEntreEmpresas, FERespuestaConfirmada FROM FacturaElectronica WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
         ((short[]) buf[2])[0] = rslt.getShort(3) ;
         ((string[]) buf[3])[0] = rslt.getString(4) ;
         ((int[]) buf[4])[0] = rslt.getInt(5) ;
         ((decimal[]) buf[5])[0] = rslt.getDecimal(6) ;
         ((string[]) buf[6])[0] = rslt.getString(7) ;
         ((bool[]) buf[7])[0] = rslt.getBool(8) ;
      }

   }

}
