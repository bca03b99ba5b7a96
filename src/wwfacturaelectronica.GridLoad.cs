/*
 * Works out how each row of the invoice grid looks, and holds the grid's other handlers. For the
 * current row (the A-prefixed attributes), E231F2 picks the image and tooltip for each action
 * column from the error text, the document type and two status codes. It then builds a print link,
 * looks up a received-document status if the external flag is on, and sends the row only if it
 * falls on the current page. E121F2, E241F2 and E251F2 run a batch procedure, call two web-service
 * objects, and redirect to a download page. S132 writes the current filter values into a web
 * session under fixed keys. Images, tooltips and flags are class fields, so a value that no branch
 * sets keeps whatever an earlier row left there.
 */
using System;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public partial class wwfacturaelectronica : GXDataArea, IRequiresSessionState
   {
      private void E231F2( )
      {
         // Each row starts from the default warning image with AV34error false. Each image is
         // stored twice, as a path and as a URL (the _GXI field), and the two are kept in step
         // throughout. Error text that is non-empty after right-trimming switches the row to the
         // other image and sets the flag.
         AV33Warning = context.GetImagePath( "9784d812-9421-46ac-b184-6ae232539adc", "", context.GetTheme( ));
         AV116Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "9784d812-9421-46ac-b184-6ae232539adc", "", context.GetTheme( )));
         AV34error = false;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) )
         {
            AV33Warning = context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( ));
            AV116Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( )));
            AV34error = true;
         }
         // The threshold is strict: document type 201 gets the delete image and the "Eliminar"
         // tooltip, while 200 gets the other image and an empty tooltip.
         if ( A4FEIDDocTipoCFE > 200 )
         {
            AV96Eliminar = context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( ));
            AV117Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7695fe89-52c9-4b7e-871e-0e11548f823e", "", context.GetTheme( )));
            edtavEliminar_Tooltiptext = "Eliminar";
         }
         else
         {
            AV96Eliminar = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
            AV117Eliminar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
            edtavEliminar_Tooltiptext = "";
         }
         // StringUtil.Substring counts from position 1, so this takes at most the first 20
         // characters of the unique invoice id.
         AV92SubFEFacturaIDUnico = StringUtil.Substring( A321FEFacturaIdUnico, 1, 20);
         // Each branch of this chain sets both generate images and both tooltips. A status code
         // that matches no branch sets neither, so those fields keep the values left by the
         // previous row handled.
         if ( StringUtil.StrCmp(A103FECabEstadoFactura, "ER") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Error en Comprobante, comunicarse con soporte";
            edtavGenerarsobre_Tooltiptext = "Error en Comprobante no puede generar Sobre";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto y/o Aceptado por DGI";
            edtavGenerarsobre_Tooltiptext = "Sobre Aceptado por la DGI";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CE") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "52dc0d98-8361-450f-b8d4-5a58276d968b", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "52dc0d98-8361-450f-b8d4-5a58276d968b", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "1089bc0f-80fb-4451-a03c-f836c78b2ee2", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Aceptado por DGI con Observaciones";
            edtavGenerarsobre_Tooltiptext = "Sobre Aceptado por la DGI";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de consulta a DGI";
            AV20GenerarSobre = context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( )));
            // Only the CT tooltip adds a date-time, formatted by TToC with "/" between date parts
            // and ":" between time parts.
            edtavGenerarsobre_Tooltiptext = "Sobre pendiente de consulta a DGI, envia la Consulta a DGI a partir de la fecha/Hora " + context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " ");
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de envio a DGI";
            edtavGenerarsobre_Tooltiptext = "Sobre pendiente de envio a DGI, envia el Sobre a DGI";
         }
         else if ( ( StringUtil.StrCmp(A103FECabEstadoFactura, "PF") == 0 ) || String.IsNullOrEmpty(StringUtil.RTrim( A103FECabEstadoFactura)) )
         {
            AV19GenerarCFE = context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "779d5d4a-6328-4b7d-ab82-507ce632f6d9", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante pendiente de Firma";
            edtavGenerarsobre_Tooltiptext = "Opción no habilitada, debe generar el comprobante";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de envio a DGI";
            edtavGenerarsobre_Tooltiptext = "Genera el sobre conteniendo el comprobante";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 )
         {
            // BE also replaces the warning image with the one used for non-empty error text. It
            // leaves AV34error unchanged, so the image and the flag can differ for BE rows.
            AV33Warning = context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( ));
            AV116Warning_GXI = GXDbFile.PathToUrl( context.GetImagePath( "c06665f7-6aa4-46a0-80ae-c5788ff3ba92", "", context.GetTheme( )));
            AV19GenerarCFE = context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "7f157b68-a042-4781-9e0b-bea474093620", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "7f157b68-a042-4781-9e0b-bea474093620", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Rechazado, comunicarse con soporte";
            edtavGenerarsobre_Tooltiptext = "comprobante rechazado, debe comunicarse con soporte";
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 )
         {
            AV19GenerarCFE = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            AV20GenerarSobre = context.GetImagePath( "788df95e-f1b1-41dc-96ba-fae3164a3251", "", context.GetTheme( ));
            AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "788df95e-f1b1-41dc-96ba-fae3164a3251", "", context.GetTheme( )));
            edtavGenerarcfe_Tooltiptext = "Comprobante Correcto pendiente de envio a DGI";
            edtavGenerarsobre_Tooltiptext = "Sobre con error de formato, debe comunicarse con Soporte";
         }
         // Both generate columns are enabled again for every row, whatever the status.
         edtavGenerarcfe_Enabled = 1;
         edtavGenerarsobre_Enabled = 1;
         // Six statuses get the query image: CT, PS, FS, BE, BS and AE. ER, CE, PF, blank and any
         // other code get the image that is also used for a non-deletable row.
         if ( ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 ) || ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 ) )
         {
            AV93ConsultarEnvio = context.GetImagePath( "3a67eaf2-201d-440b-add1-e3921729c10d", "", context.GetTheme( ));
            AV118Consultarenvio_GXI = GXDbFile.PathToUrl( context.GetImagePath( "3a67eaf2-201d-440b-add1-e3921729c10d", "", context.GetTheme( )));
         }
         else
         {
            AV93ConsultarEnvio = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
            AV118Consultarenvio_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
         }
         // The inter-company status has its own chain, with a final else. Any code other than FS,
         // PS, BE, AE or PE clears the tooltip and uses the same image as the non-query case
         // above.
         if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "FS") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( ));
            AV119Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Generar sobre a Entre Empresas";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PS") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
            AV119Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Enviar Sobre Entre Empresas a Bandeja de Salida";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "BE") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( ));
            AV119Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "179e4185-0a92-41e0-8e32-42a4c9b78a6f", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Factura Entre Empresas Rechazada";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "AE") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( ));
            AV119Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "342fe000-44bb-4655-abdb-81df712493dd", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Factura Entre Empresas Aceptada";
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PE") == 0 )
         {
            AV24enviarCorreo = context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( ));
            AV119Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "b496a226-8620-42bd-b069-a0117abe2300", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "Esperando respuesta desde el Emisor via E-Mail";
         }
         else
         {
            AV24enviarCorreo = context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( ));
            AV119Enviarcorreo_GXI = GXDbFile.PathToUrl( context.GetImagePath( "13d28f37-c579-4dd9-a404-ba51ab71d1e3", "", context.GetTheme( )));
            edtavEnviarcorreo_Tooltiptext = "";
         }
         // The print link opens in a new browser window.
         edtavImprimir_Linktarget = "_BLANK";
         // The "LOGS" parameter gives the folder for the PDF name. Str pads the id to 15
         // characters and Trim removes the padding. For example, a parameter "LOGDIR/ " and id 123
         // give "LOGDIR/fact123.pdf".
         new prcgetparm(context ).execute(  "LOGS", out  AV76nompdf) ;
         AV76nompdf = StringUtil.Trim( AV76nompdf) + "fact" + StringUtil.Trim( StringUtil.Str( A3FECabId, 15, 0)) + ".pdf";
         // The query string is positional and comma-separated: company, registration date, header
         // id, PDF name, then hash. Each value is URL-encoded separately, so commas inside a value
         // do not break the list.
         edtavImprimir_Link = formatLink("arcomprobantecfe.aspx") + "?" + UrlEncode("" + A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" + A3FECabId) + "," + UrlEncode(StringUtil.RTrim(AV76nompdf)) + "," + UrlEncode(StringUtil.RTrim(A231FEHash));
         // Runs only when external documents are shown. Cursor 4 is keyed on company, document
         // type, series, number, emitter RUC and total. Each nullable value is preceded by its
         // n-flag.
         if ( AV32ComprobantesExternos )
         {
            AV94CFERecEstado = "";
            edtavCferecestado_Visible = 1;
            AV120GXLvl327 = 0;
            pr_default.execute(4, new Object[] {A1EmpresaId, n4FEIDDocTipoCFE, A4FEIDDocTipoCFE, n5FEIDDocSerie, A5FEIDDocSerie, n6FEIDDocNro, A6FEIDDocNro, n14FEEMIRUCEmisor, A14FEEMIRUCEmisor, n48FETOTMntTotal, A48FETOTMntTotal});
            // The loop body ends in break, so at most one row is read. Its fields are copied into
            // attributes and pushed to the Ajax response, and AV120GXLvl327 is set to 1. If status
            // 101 comes back at once, the flag stays 0.
            while ( (pr_default.getStatus(4) != 101) )
            {
               A487CFERecTipoCFE = H001F6_A487CFERecTipoCFE[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A487CFERecTipoCFE", StringUtil.LTrim( StringUtil.Str( A487CFERecTipoCFE, 4, 0)));
               A477CFERecSerie = H001F6_A477CFERecSerie[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A477CFERecSerie", A477CFERecSerie);
               A478CFERecNro = H001F6_A478CFERecNro[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A478CFERecNro", StringUtil.LTrim( StringUtil.Str( A478CFERecNro, 18, 0)));
               A479CFERecRUCEmisor = H001F6_A479CFERecRUCEmisor[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A479CFERecRUCEmisor", StringUtil.LTrim( StringUtil.Str( A479CFERecRUCEmisor, 12, 0)));
               A483CFERecMontoTotal = H001F6_A483CFERecMontoTotal[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A483CFERecMontoTotal", StringUtil.LTrim( StringUtil.Str( A483CFERecMontoTotal, 18, 2)));
               A485CFERecEstado = H001F6_A485CFERecEstado[0];
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A485CFERecEstado", A485CFERecEstado);
               AV120GXLvl327 = 1;
               AV94CFERecEstado = A485CFERecEstado;
               break;
            }
            // The cursor is closed whether or not a row was found, so it can run again for the
            // next grid row.
            pr_default.close(4);
            // No matching row gives the status "NR" instead of leaving it empty.
            if ( AV120GXLvl327 == 0 )
            {
               AV94CFERecEstado = "NR";
            }
         }
         else
         {
            // Without the external flag, the column is hidden and its value cleared, so no stale
            // value from an earlier row is shown.
            AV94CFERecEstado = "";
            edtavCferecestado_Visible = 0;
         }
         // A row is sent if this is the last page, if paging is off (zero rows), or if its index
         // falls in the current page. For example, with the page starting at 20 and 10 records per
         // page, records 20 through 29 are sent.
         if ( ( subGrid_Islastpage == 1 ) || ( subGrid_Rows == 0 ) || ( ( GRID_nCurrentRecord >= GRID_nFirstRecordOnPage ) && ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) )
         {
            sendrow_1092( ) ;
         }
         // The counter goes up for every row, sent or not, so later rows are compared against
         // their true position.
         GRID_nCurrentRecord = GRID_nCurrentRecord+1;
      }

      protected void E121F2( )
      {
         // The company id comes from AV6Context. Afterwards the whole context SDT is assigned to
         // the Ajax response, so the client gets any change the procedure made.
         new prcgenerartodossobres(context ).execute(  AV6Context.gxTpr_Empresaid) ;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV6Context", AV6Context);
      }

      protected void E241F2( )
      {
         // The date is passed with its time reset to midnight. Both the message and the exists
         // flag come back by reference.
         AV70WSExisteFactura.execute(A1EmpresaId, DateTimeUtil.ResetTime( A2FEFechaAlta ), A321FEFacturaIdUnico, ref  AV40SincErrorMsg, ref  AV44Existe);
         // Only a found invoice goes on. Otherwise nothing more happens, and AV40SincErrorMsg
         // keeps whatever the first call set.
         if ( AV44Existe )
         {
            // The extra data is fetched with the full registration date, while the upgrade call
            // below uses the date reset to midnight. Both calls go back to the same service
            // message variable, and the result goes into AV39sincOk.
            new getextradatafactura(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  AV68extraData) ;
            AV69sobre.Load(AV31empresaID, AV22sobreId);
            AV71WSUpgradeFactura.execute(A1EmpresaId, DateTimeUtil.ResetTime( A2FEFechaAlta ), A321FEFacturaIdUnico, AV68extraData, ref  AV40SincErrorMsg, ref  AV39sincOk);
         }
      }

      protected void E251F2( )
      {
         // The redirect takes its company from AV31empresaID rather than the row's A1EmpresaId.
         // The date and header id still come from the current row, in the positional comma format.
         context.wjLoc = formatLink("adownloadcfe.aspx") + "?" + UrlEncode("" + AV31empresaID) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode("" + A3FECabId);
         // Setting wjLocDisableFrm to 0 goes with the redirect set in wjLoc just above.
         context.wjLocDisableFrm = 0;
      }

      protected void S132( )
      {
         // Dates are stored with DToC using "/" as the separator. Each value is stored as a string
         // under a fixed key, so whatever reads the session back must use the same keys and parse
         // the same formats.
         AV67WebSessionWWFacElec.Set("FECINI", context.localUtil.DToC( AV26FEFechaAltaIni, 2, "/"));
         AV67WebSessionWWFacElec.Set("FECFIN", context.localUtil.DToC( AV27FEFechaAltaFin, 2, "/"));
         // Str pads numbers to a fixed width (15 here, and 3, 7, 1, 4 and 3 below), so a reader
         // may need to trim the stored value before converting it.
         AV67WebSessionWWFacElec.Set("FECABID", StringUtil.Str( AV80FECabIdFiltro, 15, 0));
         // The flag is stored as "1" or "0" rather than as a boolean.
         if ( AV32ComprobantesExternos )
         {
            AV67WebSessionWWFacElec.Set("COMPEXT", "1");
         }
         else
         {
            AV67WebSessionWWFacElec.Set("COMPEXT", "0");
         }
         AV67WebSessionWWFacElec.Set("ESTADO", AV18FECabEstadoFactura);
         AV67WebSessionWWFacElec.Set("ESTADOEE", AV57FEEstadoEntreEmpresas);
         AV67WebSessionWWFacElec.Set("TIPOCFE", StringUtil.Str( AV14FEIDDocTipoCFE, 3, 0));
         AV67WebSessionWWFacElec.Set("IDDOCNRO", StringUtil.Str( AV16FEIDDocNro, 7, 0));
         AV67WebSessionWWFacElec.Set("IDDOCSERIE", AV17FEIDDocSerie);
         AV67WebSessionWWFacElec.Set("RESPCONFIRMADA", StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
         AV67WebSessionWWFacElec.Set("CODSUCDGI", StringUtil.Str( AV42SucursalCodDgiSuc, 4, 0));
         // This value and both status filters are stored without padding, unlike the numeric
         // filters.
         AV67WebSessionWWFacElec.Set("SOLOCONERROR", AV74SoloConError);
         AV67WebSessionWWFacElec.Set("FILAS", StringUtil.Str( AV73filas, 3, 0));
      }
   }
}
