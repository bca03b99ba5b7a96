/*
 * Sets up the filter and grid-row dropdowns of the electronic-invoice list page and fills the
 * branch dropdown from the database. PA1F2 runs its setup once per page instance: it makes sure
 * the GX_SESSION_ID cookie exists and reads GXKey from it, loads fixed code/label lists into the
 * filter combos and into the per-row grid combos, and then pushes each normalized filter value to
 * the client. The branch list is built by GXDLVvSUCURSALCODDGISUC_data1F2 into two parallel lists
 * of codes and descriptions. GXDLVvSUCURSALCODDGISUC1F2 writes those lists as a JavaScript array
 * for Ajax refreshes, and GXVvSUCURSALCODDGISUC_html1F2 loads them into the server-side combo.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Encryption;
using GeneXus.Metadata;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
   /// <summary>
   /// One-time page setup guarded by nDonePA, which is set to 1 at the end so later calls on the
   /// same instance skip all the item loading.
   /// </summary>
   protected void PA1F2( )
   {
      if ( nDonePA == 0 )
      {
         // When the request has no GX_SESSION_ID cookie, or it is blank after right-trimming, a
         // new one is written. Its value is the encryption key encrypted with the server key, so
         // the decrypt below can recover it with that same server key.
         if ( StringUtil.StrCmp(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID")), "") == 0 )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0) ;
         }
         // GXKey is whatever decrypting the request's GX_SESSION_ID cookie with the server key
         // yields.
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         cmbavFeiddoctipocfe.Name = "vFEIDDOCTIPOCFE" ;
         cmbavFeiddoctipocfe.WebTags = "" ;
         // The filter list opens with an "all" entry whose code is 0 formatted to width 3 and
         // trimmed, so Str gives "  0" and the value becomes "0". The per-row combo further down
         // has no such entry.
         cmbavFeiddoctipocfe.addItem(StringUtil.Trim( StringUtil.Str( 0, 3, 0)), "(Todos)", 0);
         cmbavFeiddoctipocfe.addItem("101", "Ticket", 0);
         cmbavFeiddoctipocfe.addItem("102", "NC Ticket", 0);
         cmbavFeiddoctipocfe.addItem("103", "ND Ticket", 0);
         cmbavFeiddoctipocfe.addItem("111", "Factura", 0);
         cmbavFeiddoctipocfe.addItem("112", "NC Factura", 0);
         cmbavFeiddoctipocfe.addItem("113", "ND Factura", 0);
         cmbavFeiddoctipocfe.addItem("181", "Remito", 0);
         cmbavFeiddoctipocfe.addItem("182", "Resguardo", 0);
         cmbavFeiddoctipocfe.addItem("201", "Ticket (cont)", 0);
         cmbavFeiddoctipocfe.addItem("202", "NC Ticket (cont)", 0);
         cmbavFeiddoctipocfe.addItem("203", "ND Ticket (cont)", 0);
         cmbavFeiddoctipocfe.addItem("211", "Factura (cont)", 0);
         cmbavFeiddoctipocfe.addItem("212", "NC Factura (cont)", 0);
         cmbavFeiddoctipocfe.addItem("213", "ND Factura (cont)", 0);
         cmbavFeiddoctipocfe.addItem("281", "Remito (Cont)", 0);
         cmbavFeiddoctipocfe.addItem("282", "Resguardo (Cont)", 0);
         cmbavFeiddoctipocfe.addItem("121", "Factura Exportación", 0);
         cmbavFeiddoctipocfe.addItem("122", "NC Factura Exportación", 0);
         cmbavFeiddoctipocfe.addItem("123", "ND Factura Exportación", 0);
         cmbavFeiddoctipocfe.addItem("124", "Remito Exportación", 0);
         cmbavFeiddoctipocfe.addItem("221", "Factura Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("222", "NC Factura Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("223", "ND Factura Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("224", "Remito Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("131", "Ticket CA", 0);
         cmbavFeiddoctipocfe.addItem("132", "NC Ticket CA", 0);
         cmbavFeiddoctipocfe.addItem("133", "ND Ticket CA", 0);
         cmbavFeiddoctipocfe.addItem("141", "Factura CA", 0);
         cmbavFeiddoctipocfe.addItem("142", "NC Factura CA", 0);
         cmbavFeiddoctipocfe.addItem("143", "ND Factura CA", 0);
         // After loading, the current filter value goes through the same width-3 formatting, for
         // example 111 becomes "111". It is checked with getValidValue against the loaded codes
         // and parsed back to a short before being sent to the client.
         if ( cmbavFeiddoctipocfe.ItemCount > 0 )
         {
            AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbavFeiddoctipocfe.getValidValue(StringUtil.Trim( StringUtil.Str( AV14FEIDDocTipoCFE, 3, 0))), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( AV14FEIDDocTipoCFE, 3, 0)));
         }
         cmbavComprobantesexternos.Name = "vCOMPROBANTESEXTERNOS" ;
         cmbavComprobantesexternos.WebTags = "" ;
         // The boolean filter stores its items as BoolToStr text, so the value round-trips through
         // StrToBool below.
         cmbavComprobantesexternos.addItem(StringUtil.BoolToStr( false), "No", 0);
         cmbavComprobantesexternos.addItem(StringUtil.BoolToStr( true), "Si", 0);
         if ( cmbavComprobantesexternos.ItemCount > 0 )
         {
            AV32ComprobantesExternos = StringUtil.StrToBool( cmbavComprobantesexternos.getValidValue(StringUtil.BoolToStr( AV32ComprobantesExternos)));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         }
         cmbavFerespuestaconfirmada.Name = "vFERESPUESTACONFIRMADA" ;
         cmbavFerespuestaconfirmada.WebTags = "" ;
         // Here the "all" entry is 0 at width 1. Codes 1 and 2 are single digits, so the width-1
         // formatting below never truncates them.
         cmbavFerespuestaconfirmada.addItem(StringUtil.Trim( StringUtil.Str( 0, 1, 0)), "Todos", 0);
         cmbavFerespuestaconfirmada.addItem("1", "Si", 0);
         cmbavFerespuestaconfirmada.addItem("2", "No", 0);
         if ( cmbavFerespuestaconfirmada.ItemCount > 0 )
         {
            AV56FERespuestaConfirmada = (short)(NumberUtil.Val( cmbavFerespuestaconfirmada.getValidValue(StringUtil.Trim( StringUtil.Str( AV56FERespuestaConfirmada, 1, 0))), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
         }
         // Only the name and tags are set here; the branch combo's items come from
         // GXVvSUCURSALCODDGISUC_html1F2 or the Ajax loader, not from this method.
         dynavSucursalcoddgisuc.Name = "vSUCURSALCODDGISUC" ;
         dynavSucursalcoddgisuc.WebTags = "" ;
         cmbavFecabestadofactura.Name = "vFECABESTADOFACTURA" ;
         cmbavFecabestadofactura.WebTags = "" ;
         // An empty code acts as the no-filter entry for the status filter. The grid-row status
         // combo further down omits it.
         cmbavFecabestadofactura.addItem("", "", 0);
         cmbavFecabestadofactura.addItem("PF", "Pendiente de Firma", 0);
         cmbavFecabestadofactura.addItem("FS", "Fuera de Sobre", 0);
         cmbavFecabestadofactura.addItem("PS", "Pendiente en Sobre", 0);
         cmbavFecabestadofactura.addItem("CT", "Consulta Token", 0);
         cmbavFecabestadofactura.addItem("AE", "Comprobante Aceptado", 0);
         cmbavFecabestadofactura.addItem("CE", "Comprobante Observado", 0);
         cmbavFecabestadofactura.addItem("BE", "Comprobante Rechazado", 0);
         cmbavFecabestadofactura.addItem("BS", "Sobre Rechazado", 0);
         cmbavFecabestadofactura.addItem("ER", "Error", 0);
         cmbavFecabestadofactura.addItem("SL", "Solucionado", 0);
         cmbavFecabestadofactura.addItem("CA", "Contigencia Anulada", 0);
         if ( cmbavFecabestadofactura.ItemCount > 0 )
         {
            AV18FECabEstadoFactura = cmbavFecabestadofactura.getValidValue(AV18FECabEstadoFactura);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         }
         chkavSoloconerror.Name = "vSOLOCONERROR" ;
         chkavSoloconerror.WebTags = "" ;
         chkavSoloconerror.Caption = "Solo con error";
         // The caption is also pushed to the client as a property, because assigning it on the
         // server control alone does not reach an Ajax response.
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavSoloconerror_Internalname, "Caption", chkavSoloconerror.Caption);
         chkavSoloconerror.CheckedValue = "N";
         cmbavFeestadoentreempresas.Name = "vFEESTADOENTREEMPRESAS" ;
         cmbavFeestadoentreempresas.WebTags = "" ;
         cmbavFeestadoentreempresas.addItem("", "", 0);
         cmbavFeestadoentreempresas.addItem("NA", "No Aplica", 0);
         cmbavFeestadoentreempresas.addItem("FS", "Fuera de Sobre", 0);
         cmbavFeestadoentreempresas.addItem("PS", "Pendiente En Sobre", 0);
         cmbavFeestadoentreempresas.addItem("PE", "Pendiente Respuesta Email", 0);
         cmbavFeestadoentreempresas.addItem("AE", "Comprobante Aceptado", 0);
         cmbavFeestadoentreempresas.addItem("BE", "Comprobante Rechazado", 0);
         cmbavFeestadoentreempresas.addItem("BS", "Sobre Rechazado", 0);
         if ( cmbavFeestadoentreempresas.ItemCount > 0 )
         {
            AV57FEEstadoEntreEmpresas = cmbavFeestadoentreempresas.getValidValue(AV57FEEstadoEntreEmpresas);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         }
         // Grid-row controls get names built from the row suffix sGXsfl_109_idx, so each row's
         // control has its own name, e.g. "vERROR_" followed by the suffix.
         GXCCtl = "vERROR_" + sGXsfl_109_idx;
         chkavError.Name = GXCCtl;
         chkavError.WebTags = "";
         chkavError.Caption = "";
         chkavError.CheckedValue = "false";
         GXCCtl = "FERESPUESTACONFIRMADA_" + sGXsfl_109_idx;
         chkFERespuestaConfirmada.Name = GXCCtl;
         chkFERespuestaConfirmada.WebTags = "";
         chkFERespuestaConfirmada.Caption = "";
         chkFERespuestaConfirmada.CheckedValue = "false";
         GXCCtl = "FEIDDOCTIPOCFE_" + sGXsfl_109_idx;
         cmbFEIDDocTipoCFE.Name = GXCCtl;
         cmbFEIDDocTipoCFE.WebTags = "";
         cmbFEIDDocTipoCFE.addItem("101", "Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("102", "NC Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("103", "ND Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("111", "Factura", 0);
         cmbFEIDDocTipoCFE.addItem("112", "NC Factura", 0);
         cmbFEIDDocTipoCFE.addItem("113", "ND Factura", 0);
         cmbFEIDDocTipoCFE.addItem("181", "Remito", 0);
         cmbFEIDDocTipoCFE.addItem("182", "Resguardo", 0);
         cmbFEIDDocTipoCFE.addItem("201", "Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("202", "NC Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("203", "ND Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("211", "Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("212", "NC Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("213", "ND Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("281", "Remito (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("282", "Resguardo (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("121", "Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("122", "NC Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("123", "ND Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("124", "Remito Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("221", "Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("222", "NC Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("223", "ND Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("224", "Remito Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("131", "Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("132", "NC Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("133", "ND Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("141", "Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("142", "NC Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("143", "ND Factura CA", 0);
         // Row values are normalized against the row combo's list, which lacks the 0 "all" entry.
         // The flag n4FEIDDocTipoCFE is cleared once a value has been assigned.
         if ( cmbFEIDDocTipoCFE.ItemCount > 0 )
         {
            A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbFEIDDocTipoCFE.getValidValue(StringUtil.Trim( StringUtil.Str( A4FEIDDocTipoCFE, 3, 0))), "."));
            n4FEIDDocTipoCFE = false;
         }
         GXCCtl = "FECABESTADOFACTURA_" + sGXsfl_109_idx;
         cmbFECabEstadoFactura.Name = GXCCtl;
         cmbFECabEstadoFactura.WebTags = "";
         cmbFECabEstadoFactura.addItem("PF", "Pendiente de Firma", 0);
         cmbFECabEstadoFactura.addItem("FS", "Fuera de Sobre", 0);
         cmbFECabEstadoFactura.addItem("PS", "Pendiente en Sobre", 0);
         cmbFECabEstadoFactura.addItem("CT", "Consulta Token", 0);
         cmbFECabEstadoFactura.addItem("AE", "Comprobante Aceptado", 0);
         cmbFECabEstadoFactura.addItem("CE", "Comprobante Observado", 0);
         cmbFECabEstadoFactura.addItem("BE", "Comprobante Rechazado", 0);
         cmbFECabEstadoFactura.addItem("BS", "Sobre Rechazado", 0);
         cmbFECabEstadoFactura.addItem("ER", "Error", 0);
         cmbFECabEstadoFactura.addItem("SL", "Solucionado", 0);
         cmbFECabEstadoFactura.addItem("CA", "Contigencia Anulada", 0);
         // Same normalization for the row status. Since the row list has no empty entry, unlike
         // the filter list, the row value is checked only against the real status codes.
         if ( cmbFECabEstadoFactura.ItemCount > 0 )
         {
            A103FECabEstadoFactura = cmbFECabEstadoFactura.getValidValue(A103FECabEstadoFactura);
            n103FECabEstadoFactura = false;
         }
         GXCCtl = "FEESTADOENTREEMPRESAS_" + sGXsfl_109_idx;
         cmbFEEstadoEntreEmpresas.Name = GXCCtl;
         cmbFEEstadoEntreEmpresas.WebTags = "";
         cmbFEEstadoEntreEmpresas.addItem("", "", 0);
         cmbFEEstadoEntreEmpresas.addItem("NA", "No Aplica", 0);
         cmbFEEstadoEntreEmpresas.addItem("FS", "Fuera de Sobre", 0);
         cmbFEEstadoEntreEmpresas.addItem("PS", "Pendiente En Sobre", 0);
         cmbFEEstadoEntreEmpresas.addItem("PE", "Pendiente Respuesta Email", 0);
         cmbFEEstadoEntreEmpresas.addItem("AE", "Comprobante Aceptado", 0);
         cmbFEEstadoEntreEmpresas.addItem("BE", "Comprobante Rechazado", 0);
         cmbFEEstadoEntreEmpresas.addItem("BS", "Sobre Rechazado", 0);
         // This row combo does keep the empty entry, matching the filter combo for the same field.
         if ( cmbFEEstadoEntreEmpresas.ItemCount > 0 )
         {
            A232FEEstadoEntreEmpresas = cmbFEEstadoEntreEmpresas.getValidValue(A232FEEstadoEntreEmpresas);
            n232FEEstadoEntreEmpresas = false;
         }
         GXCCtl = "FECABSUPERATOPE_" + sGXsfl_109_idx;
         chkFECabSuperaTope.Name = GXCCtl;
         chkFECabSuperaTope.WebTags = "";
         chkFECabSuperaTope.Caption = "";
         // The row checkbox counts as checked when its value is "0". The other row checkboxes use
         // "false" and the filter checkbox uses "N".
         chkFECabSuperaTope.CheckedValue = "0";
         // Initial focus goes to the document-type filter only on a full page request, so Ajax
         // round trips do not move the user's focus.
         if ( ! context.isAjaxRequest( ) )
         {
            GX_FocusControl = cmbavFeiddoctipocfe_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
         }
         nDonePA = 1;
      }
   }

   protected  void dynload_actions( )
   {
   }

   /// <summary>
   /// Writes the branch list as JavaScript source for an Ajax refresh of the dropdown. Full page
   /// requests also get a Cache-Control max-age=0 header.
   /// </summary>
   protected void GXDLVvSUCURSALCODDGISUC1F2( SdtContext AV6Context )
   {
      if ( ! context.isAjaxRequest( ) )
      {
         context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
      }
      context.GX_webresponse.AddString("(new Array( new Array(");
      // The data method fills the parallel 1-based lists gxdynajaxctrlcodr and gxdynajaxctrldescr.
      // Item i of one list pairs with item i of the other.
      GXDLVvSUCURSALCODDGISUC_data1F2( AV6Context) ;
      gxdynajaxindex = 1;
      while ( ( gxdynajaxindex <= gxdynajaxctrlcodr.Count ) )
      {
         // Each pair is emitted as {c:"code",d:"description"} with both strings JS-escaped. It is
         // prefixed by gxwrpcisep, which becomes "," after the first entry so later entries are
         // comma separated.
         context.GX_webresponse.AddString(gxwrpcisep+"{c:\""+GXUtil.EncodeJSConstant( ((String)gxdynajaxctrlcodr.Item(gxdynajaxindex)))+"\",d:\""+GXUtil.EncodeJSConstant( ((String)gxdynajaxctrldescr.Item(gxdynajaxindex)))+"\"}");
         gxdynajaxindex = gxdynajaxindex+1;
         gxwrpcisep = ",";
      }
      context.GX_webresponse.AddString(")");
      // When no codes were collected, ",101" is appended after the inner array before the outer
      // one is closed.
      if ( gxdynajaxctrlcodr.Count == 0 )
      {
         context.GX_webresponse.AddString(",101");
      }
      context.GX_webresponse.AddString("))");
   }

   /// <summary>
   /// Rebuilds the server-side branch combo from the same data lists used by the Ajax loader,
   /// clearing any previous items first.
   /// </summary>
   protected void GXVvSUCURSALCODDGISUC_html1F2( SdtContext AV6Context )
   {
      short gxdynajaxvalue ;
      GXDLVvSUCURSALCODDGISUC_data1F2( AV6Context) ;
      gxdynajaxindex = 1;
      dynavSucursalcoddgisuc.removeAllItems();
      while ( ( gxdynajaxindex <= gxdynajaxctrlcodr.Count ) )
      {
         // Codes are parsed to a short and reformatted at width 4 and trimmed, so "12" stays "12".
         // This keeps the item values in the same form as the current-value lookup below.
         gxdynajaxvalue = (short)(NumberUtil.Val( ((String)gxdynajaxctrlcodr.Item(gxdynajaxindex)), "."));
         dynavSucursalcoddgisuc.addItem(StringUtil.Trim( StringUtil.Str( gxdynajaxvalue, 4, 0)), ((String)gxdynajaxctrldescr.Item(gxdynajaxindex)), 0);
         gxdynajaxindex = gxdynajaxindex+1;
      }
      // The selected branch is normalized against the fresh list and sent to the client. With the
      // "Todas" entry always added first, a value of 0 maps to that entry.
      if ( dynavSucursalcoddgisuc.ItemCount > 0 )
      {
         AV42SucursalCodDgiSuc = (short)(NumberUtil.Val( dynavSucursalcoddgisuc.getValidValue(StringUtil.Trim( StringUtil.Str( AV42SucursalCodDgiSuc, 4, 0))), "."));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( AV42SucursalCodDgiSuc, 4, 0)));
      }
   }

   /// <summary>
   /// Builds the branch code and description lists. It starts with code "0" labelled "Todas", then
   /// appends one pair per row returned by cursor 0 for the company id taken from the context.
   /// </summary>
   protected void GXDLVvSUCURSALCODDGISUC_data1F2( SdtContext AV6Context )
   {
      gxdynajaxctrlcodr.Clear();
      gxdynajaxctrldescr.Clear();
      gxdynajaxctrlcodr.Add(StringUtil.Str( 0, 1, 0));
      gxdynajaxctrldescr.Add("Todas");
      /* Using cursor H001F2 */
      pr_default.execute(0, new Object[] {AV6Context.gxTpr_Empresaid});
      // Rows are read until the cursor status equals 101. Each row's code is written with NToC at
      // width 4, no decimals and "." as separator, then left-trimmed; the name is right-trimmed.
      while ( (pr_default.getStatus(0) != 101) )
      {
         gxdynajaxctrlcodr.Add(StringUtil.LTrim( StringUtil.NToC( H001F2_A320SucursalCodDgiSuc[0], 4, 0, ".", "")));
         gxdynajaxctrldescr.Add(StringUtil.RTrim( H001F2_A317SucursalNombre[0]));
         pr_default.readNext(0);
      }
      // The cursor is closed after the loop so the next call can execute it again with a new
      // company id.
      pr_default.close(0);
   }

   }

}
