/*
 * Produces the HTML for the invoice list page. WB1F0 writes the outer document, the grid with
 * optional paging buttons, the message list and the hidden fields. The filter panel in
 * wb_table2_8_1F2 labels each filter and shows its current AV-prefixed value. sendrow_1092 builds
 * one grid row from the A-prefixed record fields and the AV-prefixed icon values, then advances
 * the row index. SubsflControlProps_1092 renames every per-row control with the new suffix. Row
 * sending and renaming therefore alternate: each row is named by the previous call's suffix.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Renders the page once the grid rows are sent: title, filters and buttons, the grid with
      /// its paging, the messages and the hidden values that STRUP1F0 reads back on the next post.
      /// </summary>
      protected void WB1F0( )
      {
         // Headers are set before any text is written.
         GxWebStd.set_html_headers( context, 0, "", "");
         // The caption is HTML-encoded, so markup in Form.Caption is shown as text.
         context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>"+System.Web.HttpUtility.HtmlEncode( Form.Caption)+"</title></head><body>") ;
         // The form posts back to the same page, with the external-documents filter written into
         // the query string as the text from StringUtil.BoolToStr.
         context.WriteHtmlText( "<form id=\"MAINFORM\" method=\"post\" action=\"wwfacturaelectronica.aspx?"+StringUtil.BoolToStr( AV32ComprobantesExternos)+"\">") ;
         // Writes the first layout table by passing true. The cell and row tags written next
         // continue that table's markup.
         wb_table1_2_1F2( true) ;
         context.WriteHtmlText( "</td></tr><tr><td>") ;
         // The export image and the "Exportar IVA" button share one cell and are written on every
         // render.
         GxWebStd.gx_bitmap( context, imgExport_Internalname, context.GetImagePath( "EXPORT", "", context.GetTheme( )), "Exportar", "EXPORT");
         GxWebStd.gx_button_ctrl( context, bttButton2_Internalname, "Exportar IVA", 1);
         context.WriteHtmlText( "</td></tr><tr><td>") ;
         // GridContainer.ToHtml emits every row that sendrow_1092 added to the container during
         // RF1F2.
         context.WriteHtmlText( GridContainer.ToHtml( subGrid_Internalname, subGrid_Class)) ;
         // Paging buttons appear only when subGrid_Rows is positive. At 0, RF1F2 fetches without a
         // page limit, so there is nothing to page through.
         if ( subGrid_Rows > 0 )
         {
            GxWebStd.gx_button_ctrl( context, "GRID_FIRSTPAGE", "|<", 1);
            GxWebStd.gx_button_ctrl( context, "GRID_PREVPAGE", "<", 1);
            // The page number from subGrid_Currentpage is written with LTrimStr length 6.
            context.WriteHtmlText( " Página "+StringUtil.LTrimStr( subGrid_Currentpage( ), 6, 0)+" ") ;
            GxWebStd.gx_button_ctrl( context, "GRID_NEXTPAGE", ">", 1);
            GxWebStd.gx_button_ctrl( context, "GRID_LASTPAGE", ">|", 1);
         }
         context.WriteHtmlText( "</td></tr></tbody></table>") ;
         // Messages are 1-based, from 1 to GX_msglist.Count inclusive. Each one is HTML-encoded
         // into its own div, and none is written when the list is empty.
         for ( idxLst = 1 ; idxLst <= context.GX_msglist.Count ; idxLst++ )
         {
            context.WriteHtmlText( "<div class=\"ErrorViewer\">"+System.Web.HttpUtility.HtmlEncode( context.GX_msglist.getItemText(idxLst))+"</div>") ;
         }
         // The number of rows sent is posted back as nRC_Grid, using length 4 in LTrimStr.
         GxWebStd.gx_hidden_field( context, "nRC_Grid", StringUtil.LTrimStr( GridContainer.RowCount, 4, 0));
         // The company id is posted back in a hidden field alongside the visible filters.
         GxWebStd.gx_hidden_field( context, "vEMPRESAID", StringUtil.LTrimStr( AV31empresaID, 15, 0));
         // The paging position, end-of-data flag and page size are posted back, so the next
         // request can continue from the same page.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrimStr( GRID_nFirstRecordOnPage, 15, 0));
         GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrimStr( GRID_nEOF, 1, 0));
         // GRID_Rows carries subGrid_Rows, the same value that decides above whether paging
         // buttons appear.
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrimStr( subGrid_Rows, 4, 0));
         // Each GXH_ field holds a filter value as rendered, formatted like its visible control:
         // numbers via LTrimStr, dates via "99/99/99".
         GxWebStd.gx_hidden_field( context, "GXH_vFEIDDOCTIPOCFE", StringUtil.LTrimStr( AV14FEIDDocTipoCFE, 3, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEIDDOCNRO", StringUtil.LTrimStr( AV16FEIDDocNro, 7, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEIDDOCSERIE", AV17FEIDDocSerie);
         // Dates use the two-digit "99/99/99" picture, the same picture the filter edits use.
         GxWebStd.gx_hidden_field( context, "GXH_vFEFECHAALTAINI", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         GxWebStd.gx_hidden_field( context, "GXH_vFEFECHAALTAFIN", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         GxWebStd.gx_hidden_field( context, "GXH_vFERESPUESTACONFIRMADA", StringUtil.LTrimStr( AV56FERespuestaConfirmada, 1, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFERECRZNSOCRECEP", AV25FERecRznSocRecep);
         GxWebStd.gx_hidden_field( context, "GXH_vFEEMIRZNSOC", AV79FEEmiRznSoc);
         GxWebStd.gx_hidden_field( context, "GXH_vFERECDOCRECEP", AV78FERECDOCRECEP);
         GxWebStd.gx_hidden_field( context, "GXH_vSUCURSALCODDGISUC", StringUtil.LTrimStr( AV42SucursalCodDgiSuc, 4, 0));
         GxWebStd.gx_hidden_field( context, "GXH_vFEFACTURAIDUNICO", AV58FEFacturaIDUnico);
         GxWebStd.gx_hidden_field( context, "GXH_vFEADENDA", AV91FEAdenda);
         GxWebStd.gx_hidden_field( context, "GXH_vFECABESTADOFACTURA", AV18FECabEstadoFactura);
         // Some filters, such as this flag and the state codes, are written as their stored values
         // without formatting.
         GxWebStd.gx_hidden_field( context, "GXH_vSOLOCONERROR", AV74SoloConError);
         GxWebStd.gx_hidden_field( context, "GXH_vFEESTADOENTREEMPRESAS", AV57FEEstadoEntreEmpresas);
         GxWebStd.gx_hidden_field( context, "GXH_vFECABIDFILTRO", StringUtil.LTrimStr( AV80FECabIdFiltro, 15, 0));
         // _EventRowId is always written empty here.
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
         // The form, body and document are closed last, after all hidden fields.
         context.WriteHtmlText( "</form></body></html>") ;
      }

      /// <summary>
      /// Writes the search panel: a label and an input for each filter, then the action buttons.
      /// Nothing is written when wbgen is false.
      /// </summary>
      protected void wb_table2_8_1F2( bool wbgen )
      {
         // All output depends on wbgen. With false, the method writes nothing.
         if ( wbgen )
         {
            // The panel is a table with class "TableSearch". Each filter occupies one row: the
            // label in the first cell, the control in the second.
            GxWebStd.gx_table_start( context, tblTablesearch_Internalname, tblTablesearch_Internalname, "", "TableSearch", 0, "", "", 0, 0, "", "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe_Internalname, "Tipo de CFE", "", "", lblFiltertextfeiddoctipocfe_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // Combobox values are passed as trimmed text, for example type code 101 as "101". The
            // text must match an item key of cmbavFeiddoctipocfe for that item to show as
            // selected.
            GxWebStd.gx_combobox_ctrl1( context, cmbavFeiddoctipocfe, StringUtil.Trim( StringUtil.Str( AV14FEIDDocTipoCFE, 3, 0)));
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddocnro_Internalname, "Número", "", "", lblFiltertextfeiddocnro_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // Numeric filters are shown through LTrimStr with their field length, 7 for the
            // document number, with no padding.
            GxWebStd.gx_single_line_edit( context, edtavFeiddocnro_Internalname, StringUtil.LTrimStr( AV16FEIDDocNro, 7, 0), 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddocserie_Internalname, "Serie", "", "", lblFiltertextfeiddocserie_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFeiddocserie_Internalname, AV17FEIDDocSerie, 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe2_Internalname, "Fecha de alta (desde, hasta)", "", "", lblFiltertextfeiddoctipocfe2_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // Both ends of the creation-date range share one cell and both use the "99/99/99"
            // picture.
            GxWebStd.gx_single_line_edit( context, edtavFefechaaltaini_Internalname, context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"), 1, 1);
            GxWebStd.gx_single_line_edit( context, edtavFefechaaltafin_Internalname, context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"), 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddocnro2_Internalname, "Comprobantes externos", "", "", lblFiltertextfeiddocnro2_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // The external-documents combo receives the boolean as text from StringUtil.BoolToStr,
            // the same conversion used in the form action.
            GxWebStd.gx_combobox_ctrl1( context, cmbavComprobantesexternos, StringUtil.BoolToStr( AV32ComprobantesExternos));
            // This label's visibility comes from lblTextyarespondida_Visible, unlike the other
            // labels, which pass a fixed 1.
            GxWebStd.gx_label_ctrl( context, lblTextyarespondida_Internalname, "Ya respondida", "", "", lblTextyarespondida_Jsonclick, "", "", "TextBlock", 0, "", lblTextyarespondida_Visible, 1, 0, "HLP_WWFacturaElectronica.htm");
            // The answered filter is written as a single digit through Str with length 1.
            GxWebStd.gx_combobox_ctrl1( context, cmbavFerespuestaconfirmada, StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe3_Internalname, "Receptor", "", "", lblFiltertextfeiddoctipocfe3_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFerecrznsocrecep_Internalname, AV25FERecRznSocRecep, 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe6_Internalname, "Emisor", "", "", lblFiltertextfeiddoctipocfe6_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFeemirznsoc_Internalname, AV79FEEmiRznSoc, 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe7_Internalname, "Documento del receptor", "", "", lblFiltertextfeiddoctipocfe7_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFerecdocrecep_Internalname, AV78FERECDOCRECEP, 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe4_Internalname, "Sucursal", "", "", lblFiltertextfeiddoctipocfe4_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // The branch combo gets the branch code as trimmed text of up to 4 digits.
            GxWebStd.gx_combobox_ctrl1( context, dynavSucursalcoddgisuc, StringUtil.Trim( StringUtil.Str( AV42SucursalCodDgiSuc, 4, 0)));
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe5_Internalname, "Id único", "", "", lblFiltertextfeiddoctipocfe5_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFefacturaidunico_Internalname, AV58FEFacturaIDUnico, 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfeiddoctipocfe8_Internalname, "Adenda", "", "", lblFiltertextfeiddoctipocfe8_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_single_line_edit( context, edtavFeadenda_Internalname, AV91FEAdenda, 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfecabestadofactura4_Internalname, "Estado", "", "", lblFiltertextfecabestadofactura4_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // The state combo, the errors-only checkbox and an image share one cell.
            GxWebStd.gx_combobox_ctrl1( context, cmbavFecabestadofactura, AV18FECabEstadoFactura);
            // The checkbox is rendered as checked by comparing AV74SoloConError with "S".
            GxWebStd.gx_checkbox_ctrl( context, chkavSoloconerror, "S", AV74SoloConError);
            GxWebStd.gx_bitmap( context, imgImage1_Internalname, context.GetImagePath( "IMAGE1", "", context.GetTheme( )), "", "");
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfecabestadofactura2_Internalname, "Estado entre empresas", "", "", lblFiltertextfecabestadofactura2_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            GxWebStd.gx_combobox_ctrl1( context, cmbavFeestadoentreempresas, AV57FEEstadoEntreEmpresas);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfecabestadofactura5_Internalname, "Id", "", "", lblFiltertextfecabestadofactura5_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // The id filter is shown with up to 15 digits, the same length WB1F0 uses for its
            // hidden copy.
            GxWebStd.gx_single_line_edit( context, edtavFecabidfiltro_Internalname, StringUtil.LTrimStr( AV80FECabIdFiltro, 15, 0), 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td>") ;
            GxWebStd.gx_label_ctrl( context, lblFiltertextfecabestadofactura3_Internalname, "Filas por página", "", "", lblFiltertextfecabestadofactura3_Jsonclick, "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td><td>") ;
            // The rows-per-page value AV73filas is shown with up to 3 digits.
            GxWebStd.gx_single_line_edit( context, edtavFilas_Internalname, StringUtil.LTrimStr( AV73filas, 3, 0), 1, 1);
            context.WriteHtmlText( "</td></tr>") ;
            context.WriteHtmlText( "<tr><td colspan=\"2\">") ;
            // "Generar Sobres" and "Consultar" are always visible.
            GxWebStd.gx_button_ctrl( context, bttButton1_Internalname, "Generar Sobres", 1);
            GxWebStd.gx_button_ctrl( context, bttBtnconsultarcomprobante_Internalname, "Consultar", 1);
            // The sign and accept buttons take their visibility from the fields passed to them, so
            // whatever sets those fields controls whether they appear.
            GxWebStd.gx_button_ctrl( context, bttButtonfirmar_Internalname, "Firmar todos", bttButtonfirmar_Visible);
            GxWebStd.gx_button_ctrl( context, bttAceptatodosloscomprobantes_Internalname, "Aceptar Todos", bttAceptatodosloscomprobantes_Visible);
            GxWebStd.gx_button_ctrl( context, bttAcepcomprobantessinerror_Internalname, "Aceptar sin Error", bttAcepcomprobantessinerror_Visible);
            context.WriteHtmlText( "</td></tr></tbody></table>") ;
         }
      }

      /// <summary>
      /// Sends one grid row: every cell is posted back under its row name, so that the row events
      /// and E131F2/E141F2 can read the row. Then the row index moves on.
      /// </summary>
      protected void sendrow_1092( )
      {
         // A new GXWebRow is built for every call, so no cell carries over from the previous row.
         GridRow = new GXWebRow();
         // The warning icon's tooltip is the record's error text A154FEError.
         GridRow.AddBitmap( "", edtavWarning_Internalname, AV33Warning, A154FEError, edtavWarning_Visible, "", "", "");
         GridRow.AddBitmap( "", edtavConsultarenvio_Internalname, AV93ConsultarEnvio, "Consultar", edtavConsultarenvio_Visible, "vCONSULTARENVIO", "", "");
         // For edit cells, the first text argument is the value posted back and the second is the
         // text shown. Here the two are the same error text.
         GridRow.AddEdit( "Error", edtFEError_Internalname, A154FEError, A154FEError, 1, "");
         // The error checkbox posts its value as text from StringUtil.BoolToStr.
         GridRow.AddEdit( "", chkavError_Internalname, StringUtil.BoolToStr( AV34error), "", chkavError.Visible, "");
         GridRow.AddBitmap( "", edtavEnviarcorreo_Internalname, AV24enviarCorreo, edtavEnviarcorreo_Tooltiptext, edtavEnviarcorreo_Visible, "vENVIARCORREO", "", "");
         GridRow.AddBitmap( "", edtavImprimir_Internalname, AV23Imprimir, edtavImprimir_Tooltiptext, 1, "", edtavImprimir_Link, edtavImprimir_Linktarget);
         GridRow.AddBitmap( "", edtavDisplay_Internalname, AV15Display, edtavDisplay_Tooltiptext, edtavDisplay_Visible, "", "", "");
         GridRow.AddBitmap( "", edtavEliminar_Internalname, AV96Eliminar, edtavEliminar_Tooltiptext, edtavEliminar_Visible, "vELIMINAR", "", "");
         // The answered flag posts its boolean text but displays "Sí" or "No".
         GridRow.AddEdit( "Respondida", chkFERespuestaConfirmada_Internalname, StringUtil.BoolToStr( A384FERespuestaConfirmada), (A384FERespuestaConfirmada ? "Sí" : "No"), 1, "");
         GridRow.AddBitmap( "", edtavGenerarcfe_Internalname, AV19GenerarCFE, edtavGenerarcfe_Tooltiptext, edtavGenerarcfe_Visible, "vGENERARCFE", "", "");
         GridRow.AddBitmap( "", edtavGenerarsobre_Internalname, AV20GenerarSobre, edtavGenerarsobre_Tooltiptext, edtavGenerarsobre_Visible, "vGENERARSOBRE", "", "");
         GridRow.AddBitmap( "", edtavDownload_Internalname, AV59download, edtavDownload_Tooltiptext, edtavDownload_Visible, "vDOWNLOAD", "", "");
         // The company id is posted but has visibility 0, so the row carries it without showing
         // it.
         GridRow.AddEdit( "Empresa", edtEmpresaId_Internalname, StringUtil.LTrimStr( A1EmpresaId, 15, 0), "", 0, "");
         GridRow.AddEdit( "Id", edtFECabId_Internalname, StringUtil.LTrimStr( A3FECabId, 15, 0), StringUtil.LTrimStr( A3FECabId, 15, 0), 1, "");
         // The CFE type posts its trimmed numeric code, and the shown text is the combo's
         // description for that code.
         GridRow.AddEdit( "Tipo", cmbFEIDDocTipoCFE_Internalname, StringUtil.Trim( StringUtil.Str( A4FEIDDocTipoCFE, 3, 0)), cmbFEIDDocTipoCFE.Description( StringUtil.Trim( StringUtil.Str( A4FEIDDocTipoCFE, 3, 0))), 1, "");
         GridRow.AddEdit( "Número", edtFEIDDocNro_Internalname, StringUtil.LTrimStr( A6FEIDDocNro, 7, 0), StringUtil.LTrimStr( A6FEIDDocNro, 7, 0), 1, "");
         GridRow.AddEdit( "Serie", edtFEIDDocSerie_Internalname, A5FEIDDocSerie, A5FEIDDocSerie, 1, "");
         GridRow.AddEdit( "Emisión", edtFEIDDocFchEmis_Internalname, context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"), context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"), 1, "");
         GridRow.AddEdit( "RUC emisor", edtFEEMIRUCEmisor_Internalname, StringUtil.LTrimStr( A14FEEMIRUCEmisor, 12, 0), StringUtil.LTrimStr( A14FEEMIRUCEmisor, 12, 0), edtFEEMIRUCEmisor_Visible, "");
         GridRow.AddEdit( "Emisor", edtFEEMIRznSoc_Internalname, A15FEEMIRznSoc, A15FEEMIRznSoc, edtFEEMIRznSoc_Visible, "");
         GridRow.AddEdit( "Doc. receptor", edtFERECDocRecep_Internalname, A27FERECDocRecep, A27FERECDocRecep, edtFERECDocRecep_Visible, "");
         GridRow.AddEdit( "Receptor", edtFERECRznSocRecep_Internalname, A28FERECRznSocRecep, A28FERECRznSocRecep, edtFERECRznSocRecep_Visible, "");
         GridRow.AddEdit( "Moneda", edtFETOTTpoMoneda_Internalname, A34FETOTTpoMoneda, A34FETOTTpoMoneda, 1, "");
         // Both texts use NToC with length 18 and 2 decimals and "," as the decimal mark. Only the
         // shown text passes "." as the last argument, which the posted value leaves empty.
         GridRow.AddEdit( "Total a pagar", edtFETOTMntPagar_Internalname, StringUtil.LTrim( StringUtil.NToC( A55FETOTMntPagar, 18, 2, ",", "")), StringUtil.LTrim( StringUtil.NToC( A55FETOTMntPagar, 18, 2, ",", ".")), 1, "");
         // The state cell follows the combo's own visibility and shows the description for the
         // stored code.
         GridRow.AddEdit( "Estado", cmbFECabEstadoFactura_Internalname, A103FECabEstadoFactura, cmbFECabEstadoFactura.Description( A103FECabEstadoFactura), cmbFECabEstadoFactura.Visible, "");
         GridRow.AddEdit( "Estado recibido", edtavCferecestado_Internalname, AV94CFERecEstado, AV94CFERecEstado, edtavCferecestado_Visible, "");
         GridRow.AddEdit( "Estado entre empresas", cmbFEEstadoEntreEmpresas_Internalname, A232FEEstadoEntreEmpresas, cmbFEEstadoEntreEmpresas.Description( A232FEEstadoEntreEmpresas), 1, "");
         GridRow.AddEdit( "Apta resumen", edtFECabAptaResumen_Internalname, StringUtil.LTrimStr( A224FECabAptaResumen, 1, 0), StringUtil.LTrimStr( A224FECabAptaResumen, 1, 0), 1, "");
         // The envelope id cell is tagged "SOBREID", and the shared-envelope id below is tagged
         // "SOBREEEID".
         GridRow.AddEdit( "Sobre", edtSobreId_Internalname, StringUtil.LTrimStr( A157SobreId, 15, 0), StringUtil.LTrimStr( A157SobreId, 15, 0), 1, "SOBREID");
         GridRow.AddBitmap( "", edtavDownloadsobre_Internalname, AV81DownloadSobre, edtavDownloadsobre_Tooltiptext, edtavDownloadsobre_Visible, "vDOWNLOADSOBRE", "", "");
         GridRow.AddBitmap( "", edtavDownloadackcfe_Internalname, AV83DownloadACKCfe, "Descargar respuesta de DGI a los CFE", edtavDownloadackcfe_Visible, "vDOWNLOADACKCFE", "", "");
         GridRow.AddBitmap( "", edtavDownloadacksobre_Internalname, AV84DownloadACKSobre, "Descargar respuesta de DGI al sobre", edtavDownloadacksobre_Visible, "vDOWNLOADACKSOBRE", "", "");
         GridRow.AddEdit( "Sobre EE", edtSobreEEId_Internalname, StringUtil.LTrimStr( A236SobreEEId, 15, 0), StringUtil.LTrimStr( A236SobreEEId, 15, 0), 1, "SOBREEEID");
         GridRow.AddBitmap( "", edtavDownloadsobreee_Internalname, AV82DownloadSobreEE, edtavDownloadsobreee_Tooltiptext, edtavDownloadsobreee_Visible, "vDOWNLOADSOBREEE", "", "");
         GridRow.AddBitmap( "", edtavDownloadsobreeeackcfe_Internalname, AV97DownloadSobreEEACKCfe, "Descargar respuesta a los CFE Entre Empresas", edtavDownloadsobreeeackcfe_Visible, "vDOWNLOADSOBREEEACKCFE", "", "");
         GridRow.AddBitmap( "", edtavDownloadsobreeeacksobre_Internalname, AV98DownloadSobreEEACKSobre, "Descargar respuesta al sobre Entre Empresas", edtavDownloadsobreeeacksobre_Visible, "vDOWNLOADSOBREEEACKSOBRE", "", "");
         // The unique id is posted with visibility 0 and no shown text.
         GridRow.AddEdit( "", edtFEFacturaIdUnico_Internalname, A321FEFacturaIdUnico, "", 0, "");
         // The over-limit flag is numeric: exactly 1 shows "Sí", and any other value shows "No".
         GridRow.AddEdit( "Supera tope", chkFECabSuperaTope_Internalname, StringUtil.LTrimStr( A225FECabSuperaTope, 1, 0), (A225FECabSuperaTope==1 ? "Sí" : "No"), 1, "");
         GridRow.AddBitmap( "", edtavSincronizar_Internalname, AV35sincronizar, "Sincronizar", edtavSincronizar_Visible, "vSINCRONIZAR", "", "");
         GridRow.AddEdit( "Alta", edtFEFechaAlta_Internalname, context.localUtil.Format(A2FEFechaAlta, "99/99/99"), context.localUtil.Format(A2FEFechaAlta, "99/99/99"), 1, "");
         GridRow.AddEdit( "Id único", edtavSubfefacturaidunico_Internalname, AV92SubFEFacturaIDUnico, AV92SubFEFacturaIDUnico, edtavSubfefacturaidunico_Visible, "");
         GridRow.AddBitmap( "", edtavEnviarpdf_Internalname, AV95enviarPDF, edtavEnviarpdf_Tooltiptext, edtavEnviarpdf_Visible, "", "", "");
         // The row is added to the container that WB1F0 later writes through ToHtml.
         GridContainer.AddRow(GridRow);
         // Advances the index, wrapping on the last page. With 10 rows per page on the last page,
         // index 10 becomes 1 instead of 11. On any other page, 10 becomes 11.
         nGXsfl_109_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_109_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_109_idx+1));
         // The suffix is rebuilt from the new index, so index 11 becomes "0011".
         sGXsfl_109_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_109_idx, 4, 0), 4, "0");
         // Controls are renamed right away, so the next row's cells use the new suffix.
         SubsflControlProps_1092( ) ;
      }

      /// <summary>
      /// Gives each per-row control its column prefix plus the current sGXsfl_109_idx suffix, so
      /// the caller must update the suffix first. The list matches the names RF1F2 builds, and all
      /// of them must stay in step.
      /// </summary>
      protected void SubsflControlProps_1092( )
      {
         // With suffix "0003", for example, this gives "vWARNING_0003". The other columns follow
         // the same pattern.
         edtavWarning_Internalname = "vWARNING_"+sGXsfl_109_idx;
         edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_109_idx;
         edtFEError_Internalname = "FEERROR_"+sGXsfl_109_idx;
         chkavError_Internalname = "vERROR_"+sGXsfl_109_idx;
         edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_109_idx;
         edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_109_idx;
         edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_109_idx;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_109_idx;
         chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_109_idx;
         edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_109_idx;
         edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_109_idx;
         edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_109_idx;
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_109_idx;
         edtFECabId_Internalname = "FECABID_"+sGXsfl_109_idx;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_109_idx;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_109_idx;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_109_idx;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_109_idx;
         edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_109_idx;
         edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_109_idx;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_109_idx;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_109_idx;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_109_idx;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_109_idx;
         cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_109_idx;
         edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_109_idx;
         cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_109_idx;
         edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_109_idx;
         edtSobreId_Internalname = "SOBREID_"+sGXsfl_109_idx;
         edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_109_idx;
         edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_109_idx;
         edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_109_idx;
         edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_109_idx;
         edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_109_idx;
         edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_109_idx;
         edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_109_idx;
         edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_109_idx;
         chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_109_idx;
         edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_109_idx;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_109_idx;
         edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_109_idx;
         edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_109_idx;
      }

   }

}
