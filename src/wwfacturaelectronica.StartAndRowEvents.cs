/*
 * Runs the start, filter, and per-row action events of a web list of electronic invoice headers,
 * plus the routines that keep its filters and page in the session. The start event checks
 * authorization and loads each row's icon images. It then restores the filters either from
 * web-session keys set elsewhere or from defaults, and finally calls S112 and S122. The filter
 * click re-reads the page size, runs S132, saves the grid state through S142, and switches columns
 * and buttons between external vouchers and issued ones. The row events act on the current row's
 * key (A1EmpresaId, A2FEFechaAlta, A3FECabId), either by redirecting to another page or by calling
 * a processing procedure chosen by the row's two-letter status.
 */
using System;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.Programs;
namespace GeneXus.Programs
{
	public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Start event. It sets up controls and filters before the grid loads, then stores the
		/// transaction context (S112) and restores the saved grid state (S122).
		/// </summary>
		protected void E181F2( )
		{
			/* Start Routine */
         bttButtonfirmar_Visible = 0;
         // The hidden state of the sign button must also be pushed to the client; setting the
         // field alone would not update the rendered page.
         AssignProp("", false, bttButtonfirmar_Internalname, "Visible", StringUtil.LTrimStr( bttButtonfirmar_Visible, 5, 0), true);
         // The authorization check is keyed by the program name.
         new isauthorized(context ).execute(  AV101Pgmname, out  AV5IsAuthorized) ;
         if ( ! AV5IsAuthorized )
         {
            // An unauthorized user gets a redirect to the not-authorized page, with the program
            // name URL-encoded as its query. The routine does not return here, so the rest of the
            // start logic still runs in that request.
            context.wjLoc = formatLink("notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV101Pgmname));
            context.wjLocDisableFrm = 1;
         }
         // Each image variable is set twice: once as the theme image path, and once as a URL in
         // its _GXI twin, which the grid uses to render the icon.
         AV83DownloadACKCfe = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV102Downloadackcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV84DownloadACKSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV103Downloadacksobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV97DownloadSobreEEACKCfe = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV104Downloadsobreeeackcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         AV98DownloadSobreEEACKSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV105Downloadsobreeeacksobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         new loadcontext(context ).execute( out  AV6Context) ;
         // The company id comes from the loaded context object rather than from the request.
         AV31empresaID = AV6Context.gxTpr_Empresaid;
         // Ten rows per page and "N" for the only-with-errors filter are the defaults. They are
         // overwritten below when the session holds saved filters.
         AV75filasX = 10;
         AV74SoloConError = "N";
         AssignAttri("", false, "AV74SoloConError", AV74SoloConError);
         AV81DownloadSobre = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV106Downloadsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownloadsobre_Tooltiptext = "Descargar sobre original como fue a DGI";
         AV82DownloadSobreEE = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV107Downloadsobreee_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownloadsobreee_Tooltiptext = "Descargar sobre original Entre Empresas";
         // A non-blank FECINI session value is taken as proof that a full set of filter values was
         // stored in the web session. Every other key is then read without its own check.
         AV66FechaTxt = AV67WebSessionWWFacElec.Get("FECINI");
         if ( StringUtil.StrCmp(StringUtil.Trim( AV66FechaTxt), "") != 0 )
         {
            // Numeric session values are parsed with "." as the decimal separator and then
            // narrowed by casting to the variable's type.
            AV65CompExt = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("COMPEXT"), "."));
            // The date texts are converted with date format 2 and shown back on screen as
            // 99/99/99.
            AV26FEFechaAltaIni = context.localUtil.CToD( AV66FechaTxt, 2);
            AssignAttri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
            AV27FEFechaAltaFin = context.localUtil.CToD( AV67WebSessionWWFacElec.Get("FECFIN"), 2);
            AssignAttri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
            AV80FECabIdFiltro = (long)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("FECABID"), "."));
            AssignAttri("", false, "AV80FECabIdFiltro", StringUtil.LTrimStr( AV80FECabIdFiltro, 15, 0));
            // Only the first two characters of the stored status are passed to the conversion
            // procedure. The same cut is made for the between-companies status below.
            new convcharadominiochar(context ).execute(  StringUtil.Substring( AV67WebSessionWWFacElec.Get("ESTADO"), 1, 2), out  AV18FECabEstadoFactura) ;
            AssignAttri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
            new convcharadominiochar(context ).execute(  StringUtil.Substring( AV67WebSessionWWFacElec.Get("ESTADOEE"), 1, 2), out  AV57FEEstadoEntreEmpresas) ;
            AssignAttri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
            AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("TIPOCFE"), "."));
            AssignAttri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrimStr( AV14FEIDDocTipoCFE, 3, 0));
            AV16FEIDDocNro = (int)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("IDDOCNRO"), "."));
            AssignAttri("", false, "AV16FEIDDocNro", StringUtil.LTrimStr( AV16FEIDDocNro, 7, 0));
            AV17FEIDDocSerie = AV67WebSessionWWFacElec.Get("IDDOCSERIE");
            AssignAttri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
            AV42SucursalCodDgiSuc = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("CODSUCDGI"), "."));
            AssignAttri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrimStr( AV42SucursalCodDgiSuc, 4, 0));
            AV56FERespuestaConfirmada = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("RESPCONFIRMADA"), "."));
            AssignAttri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
            AV74SoloConError = AV67WebSessionWWFacElec.Get("SOLOCONERROR");
            AssignAttri("", false, "AV74SoloConError", AV74SoloConError);
            AV75filasX = (short)(NumberUtil.Val( AV67WebSessionWWFacElec.Get("FILAS"), "."));
         }
         else
         {
            // Default period: the date is reset to midnight and shifted back by 1296000 seconds,
            // which is 15 × 86400, so the default range starts 15 days before today and ends
            // today.
            AV26FEFechaAltaIni = DateTimeUtil.ResetTime( DateTimeUtil.TAdd( DateTimeUtil.ResetTime( Gx_date), -1296000));
            AssignAttri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
            AV27FEFechaAltaFin = Gx_date;
            AssignAttri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
            // Zero in the voucher-type and branch filters means no restriction. The branch combo
            // gets a matching "0" entry below.
            AV14FEIDDocTipoCFE = 0;
            AssignAttri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrimStr( AV14FEIDDocTipoCFE, 3, 0));
            AV42SucursalCodDgiSuc = 0;
            AssignAttri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrimStr( AV42SucursalCodDgiSuc, 4, 0));
         }
         edtavImprimir_Tooltiptext = "Imprimir";
         // The grid page size and the on-screen rows field take the same value, so a later filter
         // click (E111F2) starts from what was loaded here.
         subGrid_Rows = AV75filasX;
         AV73filas = AV75filasX;
         AssignAttri("", false, "AV73filas", StringUtil.LTrimStr( AV73filas, 3, 0));
         AV35sincronizar = context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( ));
         AV109Sincronizar_GXI = GXDbFile.PathToUrl( context.GetImagePath( "051d8fda-83eb-4fd6-aa91-d1fd973772f7", "", context.GetTheme( )));
         edtavEnviarpdf_Tooltiptext = "Enviar comprobante PDF por correo";
         AV95enviarPDF = context.GetImagePath( "6574a067-9d83-4984-bc8d-3ebf6f8ad198", "", context.GetTheme( ));
         AV110Enviarpdf_GXI = GXDbFile.PathToUrl( context.GetImagePath( "6574a067-9d83-4984-bc8d-3ebf6f8ad198", "", context.GetTheme( )));
         AV59download = context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( ));
         AV111Download_GXI = GXDbFile.PathToUrl( context.GetImagePath( "d2edc97d-28a1-42b1-bc49-da6d6495f3d7", "", context.GetTheme( )));
         edtavDownload_Tooltiptext = "Descargar XML del comprobante";
         AV15Display = context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( ));
         AV112Display_GXI = GXDbFile.PathToUrl( context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( )));
         edtavDisplay_Tooltiptext = "Visualizar";
         AV19GenerarCFE = context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( ));
         AV113Generarcfe_GXI = GXDbFile.PathToUrl( context.GetImagePath( "83337a41-4b1c-40fe-aab3-8f288eed5bd9", "", context.GetTheme( )));
         edtavGenerarcfe_Tooltiptext = "";
         AV23Imprimir = context.GetImagePath( "3bb1812a-d93f-4650-86cc-ec2a360ed29c", "", context.GetTheme( ));
         AV114Imprimir_GXI = GXDbFile.PathToUrl( context.GetImagePath( "3bb1812a-d93f-4650-86cc-ec2a360ed29c", "", context.GetTheme( )));
         edtavImprimir_Tooltiptext = "Imprimir Comprobante";
         AV20GenerarSobre = context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( ));
         AV115Generarsobre_GXI = GXDbFile.PathToUrl( context.GetImagePath( "94964a22-b71d-4203-af9c-49f80f6d8a05", "", context.GetTheme( )));
         edtavGenerarsobre_Tooltiptext = "";
         // Adds the "all branches" choice with value 0 to the branch list, matching the 0 default
         // set above.
         dynavSucursalcoddgisuc.addItem("0", "* Todas", 0);
         Form.Caption = "Comprobante Fiscales";
         AssignProp("", false, "FORM", "Caption", Form.Caption, true);
         // S112 and S122 run in this order. Each is followed by a returnInSub check so that a
         // sub-routine can end the event early.
         S112 ();
         if (returnInSub) return;
         S122 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Filter button event. It applies the rows value the user typed, then runs S132, and after
      /// it S142, so the saved state records the page and filters current at this click.
      /// </summary>
      protected void E111F2( )
      {
         /* Ffiltros_Click Routine */
         subGrid_Rows = AV73filas;
         S132 ();
         if (returnInSub) return;
         S142 ();
         if (returnInSub) return;
         // The flag read here after S132 chooses between two column layouts. External vouchers
         // show the issuer RUC and name, the answer-confirmed filter, and the two accept buttons.
         // Otherwise the rows show the receiver columns, the mail, query, CFE and envelope
         // actions, and the status column.
         if ( AV32ComprobantesExternos )
         {
            edtavEnviarcorreo_Visible = 0;
            edtavConsultarenvio_Visible = 0;
            edtavGenerarcfe_Visible = 0;
            edtavGenerarsobre_Visible = 0;
            cmbFECabEstadoFactura.Visible = 0;
            lblTextyarespondida_Visible = 1;
            // Stand-alone controls (labels, combos and buttons) also get AssignProp so the client
            // sees the change. The grid column flags take effect when the grid is rendered again.
            AssignProp("", false, lblTextyarespondida_Internalname, "Visible", StringUtil.LTrimStr( lblTextyarespondida_Visible, 5, 0), true);
            cmbavFerespuestaconfirmada.Visible = 1;
            AssignProp("", false, cmbavFerespuestaconfirmada_Internalname, "Visible", StringUtil.LTrimStr( cmbavFerespuestaconfirmada.Visible, 5, 0), true);
            edtFEEMIRUCEmisor_Visible = 1;
            edtFEEMIRznSoc_Visible = 1;
            edtFERECDocRecep_Visible = 0;
            edtFERECRznSocRecep_Visible = 0;
            bttAcepcomprobantessinerror_Visible = 1;
            AssignProp("", false, bttAcepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrimStr( bttAcepcomprobantessinerror_Visible, 5, 0), true);
            bttAceptatodosloscomprobantes_Visible = 1;
            AssignProp("", false, bttAceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrimStr( bttAceptatodosloscomprobantes_Visible, 5, 0), true);
         }
         else
         {
            lblTextyarespondida_Visible = 0;
            AssignProp("", false, lblTextyarespondida_Internalname, "Visible", StringUtil.LTrimStr( lblTextyarespondida_Visible, 5, 0), true);
            cmbavFerespuestaconfirmada.Visible = 0;
            AssignProp("", false, cmbavFerespuestaconfirmada_Internalname, "Visible", StringUtil.LTrimStr( cmbavFerespuestaconfirmada.Visible, 5, 0), true);
            edtavEnviarcorreo_Visible = 1;
            edtavConsultarenvio_Visible = 1;
            edtavGenerarcfe_Visible = 1;
            edtavGenerarsobre_Visible = 1;
            cmbFECabEstadoFactura.Visible = 1;
            edtFEEMIRUCEmisor_Visible = 0;
            edtFEEMIRznSoc_Visible = 0;
            edtFERECDocRecep_Visible = 1;
            edtFERECRznSocRecep_Visible = 1;
            bttAcepcomprobantessinerror_Visible = 0;
            AssignProp("", false, bttAcepcomprobantessinerror_Internalname, "Visible", StringUtil.LTrimStr( bttAcepcomprobantessinerror_Visible, 5, 0), true);
            bttAceptatodosloscomprobantes_Visible = 0;
            AssignProp("", false, bttAceptatodosloscomprobantes_Internalname, "Visible", StringUtil.LTrimStr( bttAceptatodosloscomprobantes_Visible, 5, 0), true);
         }
      }

      /// <summary>
      /// Row action "ConsultarEstado1". It runs S132 first, then builds the row key as three
      /// URL-encoded values joined by commas, with the date in parameter format.
      /// </summary>
      protected void E191F2( )
      {
         /* 'ConsultarEstado1' Routine */
         S132 ();
         if (returnInSub) return;
         if ( ! AV32ComprobantesExternos )
         {
            // Vouchers issued by the company go to the session status query page. External
            // vouchers go to the accept page with the same key.
            context.wjLoc = formatLink("consultacomprobantesession.aspx") + "?" + UrlEncode(""+A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode(""+A3FECabId);
            context.wjLocDisableFrm = 1;
         }
         else
         {
            context.wjLoc = formatLink("aceptarcomprobantew.aspx") + "?" + UrlEncode(""+A1EmpresaId) + "," + UrlEncode(DateTimeUtil.FormatDateParm(A2FEFechaAlta)) + "," + UrlEncode(""+A3FECabId);
            context.wjLocDisableFrm = 1;
         }
      }

      /// <summary>
      /// Row action "GenerarCFE". It writes a debug trace, then processes the row's voucher by its
      /// full key and puts the resulting status in AV28outFECabEstadoFactura.
      /// </summary>
      protected void E201F2( )
      {
         /* 'GenerarCFE' Routine */
         new prcdebug(context ).execute(  "INVOCANDO FIRMADOR") ;
         new procesarcfe(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  AV28outFECabEstadoFactura) ;
      }

      /// <summary>
      /// Row action "GenerarSobre". It picks the step from the row's invoice status. Any status
      /// other than FS, PS or CT does nothing.
      /// </summary>
      protected void E211F2( )
      {
         /* 'GenerarSobre' Routine */
         if ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 )
         {
            // For FS, a new envelope is created for the row, its id is returned in AV22sobreId,
            // and the data stores are committed. The other two branches do not commit here.
            new prcgenerarsobre(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  AV22sobreId) ;
            context.CommitDataStores("WWFacturaElectronica");
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 )
         {
            // For PS, the envelope already linked to the row (A157SobreId) is sent. For CT,
            // pending envelopes are queried for that same id.
            new prcenviarsobre(context ).execute(  A1EmpresaId,  A157SobreId) ;
         }
         else if ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 )
         {
            new prcconsultarsobrespendientes(context ).execute(  A1EmpresaId,  A157SobreId) ;
         }
      }

      /// <summary>
      /// Row action "GenerarSobreEE". It works like GenerarSobre but uses the between-companies
      /// status and envelope id. Only FS and PS trigger a call.
      /// </summary>
      protected void E221F2( )
      {
         /* 'GenerarSobreEE' Routine */
         if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "FS") == 0 )
         {
            // FS creates the between-companies envelope for the row and commits. PS passes the
            // existing envelope (A236SobreEEId) to the outbox procedure.
            new prcgenerarsobreee(context ).execute(  A1EmpresaId,  A2FEFechaAlta,  A3FECabId, out  AV51sobreEEId) ;
            context.CommitDataStores("WWFacturaElectronica");
         }
         else if ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PS") == 0 )
         {
            new prcgenerarbandejasalida(context ).execute(  A1EmpresaId,  A236SobreEEId) ;
         }
      }

      /// <summary>
      /// Restores the grid state saved by S142, but only on GET requests, so postbacks keep the
      /// filters currently on screen.
      /// </summary>
      protected void S122( )
      {
         if ( StringUtil.StrCmp(AV8HTTPRequest.Method, "GET") == 0 )
         {
            // The state is kept as XML under the program name plus "GridState".
            AV9GridState.FromXml(AV7Session.Get(AV101Pgmname+"GridState"), "");
            // Filter values are read by 1-based position: 1 type, 2 number, 3 series, 4 status.
            // Fewer than four stored values leaves all four filters unchanged.
            if ( AV9GridState.gxTpr_Filtervalues.Count >= 4 )
            {
               AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( AV9GridState.gxTpr_Filtervalues.Item(1).gxTpr_Value, "."));
               AssignAttri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrimStr( AV14FEIDDocTipoCFE, 3, 0));
               AV16FEIDDocNro = (int)(NumberUtil.Val( AV9GridState.gxTpr_Filtervalues.Item(2).gxTpr_Value, "."));
               AssignAttri("", false, "AV16FEIDDocNro", StringUtil.LTrimStr( AV16FEIDDocNro, 7, 0));
               AV17FEIDDocSerie = AV9GridState.gxTpr_Filtervalues.Item(3).gxTpr_Value;
               AssignAttri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
               AV18FECabEstadoFactura = AV9GridState.gxTpr_Filtervalues.Item(4).gxTpr_Value;
               AssignAttri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
            }
            // A saved page beyond the current page count goes to the last page instead. For
            // example, saved page 5 with 3 pages goes to page 3. When the page count is 0, the
            // saved page is used as is.
            if ( AV9GridState.gxTpr_Currentpage > 0 )
            {
               AV11GridPageCount = subGrid_Pagecount();
               if ( ( AV11GridPageCount > 0 ) && ( AV11GridPageCount < AV9GridState.gxTpr_Currentpage ) )
               {
                  subgrid_gotopage( AV11GridPageCount) ;
               }
               else
               {
                  subgrid_gotopage( AV9GridState.gxTpr_Currentpage) ;
               }
            }
         }
      }

      /// <summary>
      /// Saves the grid's current page and the four filters to the session. The order of the
      /// additions below must stay the same as the positions S122 reads back.
      /// </summary>
      protected void S142( )
      {
         /* 'SAVEGRIDSTATE' Routine */
         AV9GridState.FromXml(AV7Session.Get(AV101Pgmname+"GridState"), "");
         // The stored XML is loaded first, so other fields in the state are kept. Only the page
         // and the filter list are replaced.
         AV9GridState.gxTpr_Currentpage = (short)(subGrid_Currentpage());
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV9GridState", AV9GridState);
         AV9GridState.gxTpr_Filtervalues.Clear();
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         // Numbers are stored as fixed-width text (3 digits for type, 7 for number). S122 parses
         // them back with NumberUtil.Val.
         AV10GridStateFilterValue.gxTpr_Value = StringUtil.Str( AV14FEIDDocTipoCFE, 3, 0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         // A new filter-value object is made for each entry, so the four list items are separate
         // instances.
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = StringUtil.Str( AV16FEIDDocNro, 7, 0);
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = AV17FEIDDocSerie;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV10GridStateFilterValue.gxTpr_Value = AV18FECabEstadoFactura;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV10GridStateFilterValue", AV10GridStateFilterValue);
         AV9GridState.gxTpr_Filtervalues.Add(AV10GridStateFilterValue, 0);
         AV7Session.Set(AV101Pgmname+"GridState", AV9GridState.ToXml(false, true, "GridState", "cfe.invoices.example"));
      }

      /// <summary>
      /// Builds a transaction context and stores it as XML under the session key "TrnContext".
      /// </summary>
      protected void S112( )
      {
         /* 'TRNCONTEXT' Routine */
         AV12TrnContext = new SdtTransactionContext(context);
         // The caller name, the delete flag, and the return URL, made from the script name and the
         // query string, are all written into the context. Each change is also sent to the Ajax
         // response.
         AV12TrnContext.gxTpr_Callerobject = AV101Pgmname;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV12TrnContext.gxTpr_Callerondelete = true;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV12TrnContext.gxTpr_Callerurl = AV8HTTPRequest.ScriptName+"?"+AV8HTTPRequest.QueryString;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         // The context names "FacturaElectronica" as its transaction.
         AV12TrnContext.gxTpr_Transactionname = "FacturaElectronica";
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV12TrnContext", AV12TrnContext);
         AV7Session.Set("TrnContext", AV12TrnContext.ToXml(false, true, "TransactionContext", "cfe.invoices.example"));
      }

	}
}
