/*
 * Renders one envelope as an HTML page: a header table with its state and dates, then a table of
 * the invoices it holds. The envelope id comes from the first request parameter and the company
 * from the loaded context. The data store has cursors in pairs, header then invoices, that share
 * one set of buffers. AV11Cursor picks the pair, so the derived class only changes the flag given
 * to the protected constructor.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class wwsobre : GXDataArea
   {
      public wwsobre( ) : this(false)
      {
      }

      protected wwsobre( bool aP0_EntreEmpresas )
      {
         context = new GxContext( );
         IsMain = true;
         this.AV8EntreEmpresas = aP0_EntreEmpresas;
      }

      /// <summary>
      /// The envelope of the context's company (parameter: its id) with its state, dates and
      /// token, and the invoices it holds. The inter-company envelope reads cursors 2 and 3.
      /// </summary>
      public override void webExecute( )
      {
         AV9SobreId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         new loadcontext(context ).execute( out  AV10Context) ;
         // Must run before any cursor executes, since it creates pr_default and the buffers; the
         // context loaded just before supplies the company id for both queries.
         initialize();
         // 0 picks the plain header cursor, 2 the inter-company one; the invoice cursor is always
         // the next index.
         AV11Cursor = (AV8EntreEmpresas ? 2 : 0);
         // Example: id 42 on the inter-company page gives the title Sobre entre empresas 42.
         AV12Titulo = (AV8EntreEmpresas ? "Sobre entre empresas " : "Sobre ") + StringUtil.LTrimStr( AV9SobreId, 15, 0);
         GxWebStd.set_html_headers( context, 0, "", "");
         GxWebStd.gx_page_start( context, AV12Titulo);
         context.WriteHtmlText( "<h1>" + AV12Titulo + "</h1>") ;
         // Status 101 is taken as no row; only the first row is shown, as the cursor is closed
         // without reading further.
         pr_default.execute(AV11Cursor, new Object[] {AV10Context.gxTpr_Empresaid, AV9SobreId});
         if ( (pr_default.getStatus(AV11Cursor) != 101) )
         {
            context.WriteHtmlText( "<table id=\"SOBRE\">") ;
            GxWebStd.gx_label_row( context, "Estado", P000A2_Estado[0]);
            GxWebStd.gx_label_row( context, "Fecha", context.localUtil.TToC( P000A2_FechaHora[0], 8, 5, 0, 3, "/", ":", " "));
            // The inter-company header query selects NULL for these two columns, so these rows are
            // left out rather than shown empty.
            if ( ! AV8EntreEmpresas )
            {
               GxWebStd.gx_label_row( context, "Consultar desde", context.localUtil.TToC( P000A2_ConsultaFechaHora[0], 8, 5, 0, 3, "/", ":", " "));
               GxWebStd.gx_label_row( context, "Token", P000A2_Token[0]);
            }
            context.WriteHtmlText( "</table>") ;
         }
         else
         {
            context.WriteHtmlText( "<p>No existe el sobre.</p>") ;
         }
         pr_default.close(AV11Cursor);
         context.WriteHtmlText( "<table id=\"FACTURAS\"><tr><th>Fecha</th><th>Id</th><th>Tipo</th><th>Serie</th><th>Número</th><th>Estado</th><th>Error</th></tr>") ;
         // Runs even when the envelope was not found, which then leaves the invoice table with
         // only its heading row.
         pr_default.execute(AV11Cursor+1, new Object[] {AV10Context.gxTpr_Empresaid, AV9SobreId});
         while ( (pr_default.getStatus(AV11Cursor+1) != 101) )
         {
            context.WriteHtmlText( "<tr><td>" + context.localUtil.DToC( P000A3_A2FEFechaAlta[0], 2, "/") + "</td><td>" + P000A3_A3FECabId[0] + "</td><td>" + P000A3_A4FEIDDocTipoCFE[0] + "</td><td>" + HttpUtility.HtmlEncode( P000A3_A5FEIDDocSerie[0]) + "</td><td>" + P000A3_A6FEIDDocNro[0] + "</td><td>" + HttpUtility.HtmlEncode( P000A3_Estado[0]) + "</td><td>" + HttpUtility.HtmlEncode( P000A3_A154FEError[0]) + "</td></tr>") ;
            // Each readNext refills the same buffers, so the row must be written before advancing;
            // the loop ends when the status turns 101.
            pr_default.readNext(AV11Cursor+1);
         }
         pr_default.close(AV11Cursor+1);
         context.WriteHtmlText( "</table></body></html>") ;
         context.CloseConnections();
      }

      public override void initialize( )
      {
         P000A2_Estado = new string[] {""} ;
         P000A2_FechaHora = new DateTime[] {DateTime.MinValue} ;
         P000A2_ConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         P000A2_Token = new string[] {""} ;
         P000A3_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P000A3_A3FECabId = new long[1] ;
         P000A3_A4FEIDDocTipoCFE = new short[1] ;
         P000A3_A5FEIDDocSerie = new string[] {""} ;
         P000A3_A6FEIDDocNro = new int[1] ;
         P000A3_Estado = new string[] {""} ;
         P000A3_A154FEError = new string[] {""} ;
         // Buffer order must match getResults: sobre serves cursors 0 and 2, facturas serves 1 and
         // 3, and both pairs fill the same arrays.
         Object[] sobre = new Object[] {P000A2_Estado, P000A2_FechaHora, P000A2_ConsultaFechaHora, P000A2_Token};
         Object[] facturas = new Object[] {P000A3_A2FEFechaAlta, P000A3_A3FECabId, P000A3_A4FEIDDocTipoCFE, P000A3_A5FEIDDocSerie, P000A3_A6FEIDDocNro, P000A3_Estado, P000A3_A154FEError};
         pr_default = new DataStoreProvider(context, new wwsobre__default(),
            new Object[][] {sobre, facturas, sobre, facturas}
         );
      }

      private bool AV8EntreEmpresas ;
      private long AV9SobreId ;
      private SdtContext AV10Context ;
      private int AV11Cursor ;
      private string AV12Titulo ;
      private IDataStoreProvider pr_default ;
      private string[] P000A2_Estado ;
      private DateTime[] P000A2_FechaHora ;
      private DateTime[] P000A2_ConsultaFechaHora ;
      private string[] P000A2_Token ;
      private DateTime[] P000A3_A2FEFechaAlta ;
      private long[] P000A3_A3FECabId ;
      private short[] P000A3_A4FEIDDocTipoCFE ;
      private string[] P000A3_A5FEIDDocSerie ;
      private int[] P000A3_A6FEIDDocNro ;
      private string[] P000A3_Estado ;
      private string[] P000A3_A154FEError ;
   }

   /// <summary>
   /// The envelope for the receiving company, with the invoices it holds.
   /// </summary>
   public class wwsobreee : wwsobre
   {
      public wwsobreee( ) : base(true)
      {
      }
   }

   public class wwsobre__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P000A2", "SELECT SobreEstado, SobreFechaHora, SobreConsultaFechaHora, SobreToken FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new ForEachCursor("P000A3", "SELECT FEFechaAlta, FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FECabEstadoFactura, FEError FROM FacturaElectronica WHERE EmpresaId = ? AND SobreId = ? ORDER BY FEFechaAlta, FECabId")
            ,new ForEachCursor("P000A4", "SELECT SobreEEEstado, SobreEEFechaHora, NULL, NULL FROM SobreEE WHERE EmpresaId = ? AND SobreEEId = ?")
            ,new ForEachCursor("P000A5", "SELECT FEFechaAlta, FECabId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEEstadoEntreEmpresas, FEError FROM FacturaElectronica WHERE EmpresaId = ? AND SobreEEId = ? ORDER BY FEFechaAlta, FECabId")
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getString(1) ;
                  ((DateTime[]) buf[1])[0] = rslt.getDateTime(2) ;
                  ((DateTime[]) buf[2])[0] = rslt.getDateTime(3) ;
                  ((string[]) buf[3])[0] = rslt.getString(4) ;
                  return;
               // Cursors 1 and 3, and any other index, are read as invoice rows.
               default :
                  ((DateTime[]) buf[0])[0] = rslt.getDateTime(1) ;
                  ((long[]) buf[1])[0] = rslt.getLong(2) ;
                  ((short[]) buf[2])[0] = rslt.getShort(3) ;
                  ((string[]) buf[3])[0] = rslt.getString(4) ;
                  ((int[]) buf[4])[0] = rslt.getInt(5) ;
                  ((string[]) buf[5])[0] = rslt.getString(6) ;
                  ((string[]) buf[6])[0] = rslt.getString(7) ;
                  return;
         }
      }

   }

}
