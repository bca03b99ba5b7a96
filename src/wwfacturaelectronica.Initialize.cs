/*
 * Prepares the invoice list page for a request by giving its fields their starting values, and
 * builds the data-store provider that the page's queries will use. Strings start as "", dates as
 * DateTime.MinValue, and web, session, grid and structured objects are created against the current
 * context. Each query's result buffers are created as small arrays and then handed to pr_default
 * in a fixed nested order. Because the provider receives those array objects, the buffers have to
 * exist before pr_default is built. Last, the current date and program name are set, the error
 * code is cleared, and four filter or column controls are disabled.
 */
using System;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using System.Xml.Serialization;
using GeneXus.WebControls;
using GeneXus.Http.Server;
using GeneXus.Data.NTier;
namespace GeneXus.Programs
{
   public partial class wwfacturaelectronica : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Overrides the GXDataArea setup hook. Strings get "" and dates get DateTime.MinValue
      /// instead of staying null, so string operations and date comparisons on these fields have a
      /// value to work on.
      /// </summary>
      public override void initialize( )
      {
         // The first web parameter and its backup copy both start empty, so they match until one
         // of them is assigned.
         gxfirstwebparm = "";
         gxfirstwebparm_bkp = "";
         // Unlike the plain resets around it, this line runs loadcontext against the current
         // context and keeps the object it returns. Setup therefore does real work here, and any
         // failure in that call is raised from initialize.
         AV6Context = new loadcontext(context).executeUdp( );
         AV20GenerarSobre = "";
         AV23Imprimir = "";
         AV19GenerarCFE = "";
         AV15Display = "";
         // The action variables for download, PDF sending, sync and the sobre and ACK downloads
         // all start empty. Their _GXI partners, further down, are cleared in a separate group.
         AV59download = "";
         AV95enviarPDF = "";
         AV35sincronizar = "";
         AV82DownloadSobreEE = "";
         AV81DownloadSobre = "";
         AV98DownloadSobreEEACKSobre = "";
         AV97DownloadSobreEEACKCfe = "";
         AV84DownloadACKSobre = "";
         AV83DownloadACKCfe = "";
         sDynURL = "";
         FormProcess = "";
         AV17FEIDDocSerie = "";
         // The two FEFechaAlta range bounds both start at DateTime.MinValue, the same unset value
         // every other date in this method gets.
         AV26FEFechaAltaIni = DateTime.MinValue;
         AV27FEFechaAltaFin = DateTime.MinValue;
         AV25FERecRznSocRecep = "";
         AV79FEEmiRznSoc = "";
         AV78FERECDOCRECEP = "";
         AV58FEFacturaIDUnico = "";
         AV91FEAdenda = "";
         AV18FECabEstadoFactura = "";
         AV74SoloConError = "";
         AV57FEEstadoEntreEmpresas = "";
         // Cleared here, then given the program's name near the end of the method, so it holds ""
         // only while setup is running.
         AV101Pgmname = "";
         A485CFERecEstado = "";
         A231FEHash = "";
         A199SobreConsultaFechaHora = DateTime.MinValue;
         GX_FocusControl = "";
         // A fresh web form object is created for each initialization.
         Form = new GXWebForm();
         sPrefix = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         // The internal names of the grid's edit, check and combo controls all start empty. There
         // are about forty of them, one per column or action cell.
         edtavWarning_Internalname = "";
         edtavConsultarenvio_Internalname = "";
         edtFEError_Internalname = "";
         chkavError_Internalname = "";
         edtavEnviarcorreo_Internalname = "";
         edtavImprimir_Internalname = "";
         edtavDisplay_Internalname = "";
         edtavEliminar_Internalname = "";
         chkFERespuestaConfirmada_Internalname = "";
         edtavGenerarcfe_Internalname = "";
         edtavGenerarsobre_Internalname = "";
         edtavDownload_Internalname = "";
         edtEmpresaId_Internalname = "";
         edtFECabId_Internalname = "";
         cmbFEIDDocTipoCFE_Internalname = "";
         edtFEIDDocNro_Internalname = "";
         edtFEIDDocSerie_Internalname = "";
         edtFEIDDocFchEmis_Internalname = "";
         edtFEEMIRUCEmisor_Internalname = "";
         edtFEEMIRznSoc_Internalname = "";
         edtFERECDocRecep_Internalname = "";
         edtFERECRznSocRecep_Internalname = "";
         edtFETOTTpoMoneda_Internalname = "";
         edtFETOTMntPagar_Internalname = "";
         cmbFECabEstadoFactura_Internalname = "";
         edtavCferecestado_Internalname = "";
         cmbFEEstadoEntreEmpresas_Internalname = "";
         edtFECabAptaResumen_Internalname = "";
         edtSobreId_Internalname = "";
         edtavDownloadsobre_Internalname = "";
         edtavDownloadackcfe_Internalname = "";
         edtavDownloadacksobre_Internalname = "";
         edtSobreEEId_Internalname = "";
         edtavDownloadsobreee_Internalname = "";
         edtavDownloadsobreeeackcfe_Internalname = "";
         edtavDownloadsobreeeacksobre_Internalname = "";
         edtFEFacturaIdUnico_Internalname = "";
         chkFECabSuperaTope_Internalname = "";
         edtavSincronizar_Internalname = "";
         edtFEFechaAlta_Internalname = "";
         edtavSubfefacturaidunico_Internalname = "";
         edtavEnviarpdf_Internalname = "";
         AV33Warning = "";
         AV93ConsultarEnvio = "";
         A154FEError = "";
         AV24enviarCorreo = "";
         AV96Eliminar = "";
         A5FEIDDocSerie = "";
         A7FEIDDocFchEmis = DateTime.MinValue;
         A15FEEMIRznSoc = "";
         A27FERECDocRecep = "";
         A28FERECRznSocRecep = "";
         A34FETOTTpoMoneda = "";
         A103FECabEstadoFactura = "";
         AV94CFERecEstado = "";
         A232FEEstadoEntreEmpresas = "";
         A321FEFacturaIdUnico = "";
         A2FEFechaAlta = DateTime.MinValue;
         AV92SubFEFacturaIDUnico = "";
         GXKey = "";
         GXCCtl = "";
         // The codes and descriptions for dynamic ajax controls are kept in two separate
         // collections, which start out empty.
         gxdynajaxctrlcodr = new GxStringCollection();
         gxdynajaxctrldescr = new GxStringCollection();
         gxwrpcisep = "";
         scmdbuf = "";
         // These are the four output buffers of the first query: branch id, DGI branch code,
         // branch name and company id. Each is a one-element array, so a fetched row's value is
         // written into element 0.
         H001F2_A51SucursalId = new short[1] ;
         H001F2_A320SucursalCodDgiSuc = new short[1] ;
         H001F2_A317SucursalNombre = new string[] {""} ;
         H001F2_A1EmpresaId = new long[1] ;
         // The grid container is created with the context and owns the grid rows rendered for the
         // page.
         GridContainer = new GXWebGrid( context);
         // The lV copies of the receiver name, adenda and issuer name filters are kept apart from
         // their AV sources, AV25, AV91 and AV79, and each starts empty.
         lV25FERecRznSocRecep = "";
         lV91FEAdenda = "";
         lV79FEEmiRznSoc = "";
         A179FEAdenda = "";
         // These are the buffers of the second query. The same 52 arrays are repeated for the
         // third query with the H001F4 prefix. Most columns pair a value array with an n-prefixed
         // bool array. EmpresaId, SobreConsultaFechaHora, FEFechaAlta and FECabId have no such
         // flag. Those 52 are 48 arrays in 24 pairs plus 4 without a flag.
         H001F3_A48FETOTMntTotal = new decimal[1] ;
         H001F3_n48FETOTMntTotal = new bool[] {false} ;
         H001F3_A14FEEMIRUCEmisor = new long[1] ;
         H001F3_n14FEEMIRUCEmisor = new bool[] {false} ;
         H001F3_A6FEIDDocNro = new int[1] ;
         H001F3_n6FEIDDocNro = new bool[] {false} ;
         H001F3_A5FEIDDocSerie = new string[] {""} ;
         H001F3_n5FEIDDocSerie = new bool[] {false} ;
         H001F3_A4FEIDDocTipoCFE = new short[1] ;
         H001F3_n4FEIDDocTipoCFE = new bool[] {false} ;
         H001F3_A1EmpresaId = new long[1] ;
         H001F3_A21FEEMICdgDGISucur = new short[1] ;
         H001F3_n21FEEMICdgDGISucur = new bool[] {false} ;
         H001F3_A310FEFacturaEsExterna = new short[1] ;
         H001F3_n310FEFacturaEsExterna = new bool[] {false} ;
         H001F3_A179FEAdenda = new string[] {""} ;
         H001F3_n179FEAdenda = new bool[] {false} ;
         H001F3_A199SobreConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         H001F3_A231FEHash = new string[] {""} ;
         H001F3_n231FEHash = new bool[] {false} ;
         H001F3_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         H001F3_A225FECabSuperaTope = new short[1] ;
         H001F3_n225FECabSuperaTope = new bool[] {false} ;
         H001F3_A321FEFacturaIdUnico = new string[] {""} ;
         H001F3_n321FEFacturaIdUnico = new bool[] {false} ;
         H001F3_A236SobreEEId = new long[1] ;
         H001F3_n236SobreEEId = new bool[] {false} ;
         H001F3_A157SobreId = new long[1] ;
         H001F3_n157SobreId = new bool[] {false} ;
         H001F3_A224FECabAptaResumen = new short[1] ;
         H001F3_n224FECabAptaResumen = new bool[] {false} ;
         H001F3_A232FEEstadoEntreEmpresas = new string[] {""} ;
         H001F3_n232FEEstadoEntreEmpresas = new bool[] {false} ;
         H001F3_A103FECabEstadoFactura = new string[] {""} ;
         H001F3_n103FECabEstadoFactura = new bool[] {false} ;
         H001F3_A55FETOTMntPagar = new decimal[1] ;
         H001F3_n55FETOTMntPagar = new bool[] {false} ;
         H001F3_A34FETOTTpoMoneda = new string[] {""} ;
         H001F3_n34FETOTTpoMoneda = new bool[] {false} ;
         H001F3_A28FERECRznSocRecep = new string[] {""} ;
         H001F3_n28FERECRznSocRecep = new bool[] {false} ;
         H001F3_A27FERECDocRecep = new string[] {""} ;
         H001F3_n27FERECDocRecep = new bool[] {false} ;
         H001F3_A15FEEMIRznSoc = new string[] {""} ;
         H001F3_n15FEEMIRznSoc = new bool[] {false} ;
         H001F3_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         H001F3_n7FEIDDocFchEmis = new bool[] {false} ;
         H001F3_A3FECabId = new long[1] ;
         // Here the value array itself is bool, so FERespuestaConfirmada has two bool arrays: the
         // value and its n flag.
         H001F3_A384FERespuestaConfirmada = new bool[] {false} ;
         H001F3_n384FERespuestaConfirmada = new bool[] {false} ;
         H001F3_A154FEError = new string[] {""} ;
         H001F3_n154FEError = new bool[] {false} ;
         // This set mirrors the H001F3 block column for column and in the same order. Both lists
         // are given to pr_default in that order, so a column added to one query needs a matching
         // entry in each list.
         H001F4_A48FETOTMntTotal = new decimal[1] ;
         H001F4_n48FETOTMntTotal = new bool[] {false} ;
         H001F4_A14FEEMIRUCEmisor = new long[1] ;
         H001F4_n14FEEMIRUCEmisor = new bool[] {false} ;
         H001F4_A6FEIDDocNro = new int[1] ;
         H001F4_n6FEIDDocNro = new bool[] {false} ;
         H001F4_A5FEIDDocSerie = new string[] {""} ;
         H001F4_n5FEIDDocSerie = new bool[] {false} ;
         H001F4_A4FEIDDocTipoCFE = new short[1] ;
         H001F4_n4FEIDDocTipoCFE = new bool[] {false} ;
         H001F4_A1EmpresaId = new long[1] ;
         H001F4_A21FEEMICdgDGISucur = new short[1] ;
         H001F4_n21FEEMICdgDGISucur = new bool[] {false} ;
         H001F4_A310FEFacturaEsExterna = new short[1] ;
         H001F4_n310FEFacturaEsExterna = new bool[] {false} ;
         H001F4_A179FEAdenda = new string[] {""} ;
         H001F4_n179FEAdenda = new bool[] {false} ;
         H001F4_A199SobreConsultaFechaHora = new DateTime[] {DateTime.MinValue} ;
         H001F4_A231FEHash = new string[] {""} ;
         H001F4_n231FEHash = new bool[] {false} ;
         H001F4_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         H001F4_A225FECabSuperaTope = new short[1] ;
         H001F4_n225FECabSuperaTope = new bool[] {false} ;
         H001F4_A321FEFacturaIdUnico = new string[] {""} ;
         H001F4_n321FEFacturaIdUnico = new bool[] {false} ;
         H001F4_A236SobreEEId = new long[1] ;
         H001F4_n236SobreEEId = new bool[] {false} ;
         H001F4_A157SobreId = new long[1] ;
         H001F4_n157SobreId = new bool[] {false} ;
         H001F4_A224FECabAptaResumen = new short[1] ;
         H001F4_n224FECabAptaResumen = new bool[] {false} ;
         H001F4_A232FEEstadoEntreEmpresas = new string[] {""} ;
         H001F4_n232FEEstadoEntreEmpresas = new bool[] {false} ;
         H001F4_A103FECabEstadoFactura = new string[] {""} ;
         H001F4_n103FECabEstadoFactura = new bool[] {false} ;
         H001F4_A55FETOTMntPagar = new decimal[1] ;
         H001F4_n55FETOTMntPagar = new bool[] {false} ;
         H001F4_A34FETOTTpoMoneda = new string[] {""} ;
         H001F4_n34FETOTTpoMoneda = new bool[] {false} ;
         H001F4_A28FERECRznSocRecep = new string[] {""} ;
         H001F4_n28FERECRznSocRecep = new bool[] {false} ;
         H001F4_A27FERECDocRecep = new string[] {""} ;
         H001F4_n27FERECDocRecep = new bool[] {false} ;
         H001F4_A15FEEMIRznSoc = new string[] {""} ;
         H001F4_n15FEEMIRznSoc = new bool[] {false} ;
         H001F4_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         H001F4_n7FEIDDocFchEmis = new bool[] {false} ;
         H001F4_A3FECabId = new long[1] ;
         H001F4_A384FERespuestaConfirmada = new bool[] {false} ;
         H001F4_n384FERespuestaConfirmada = new bool[] {false} ;
         H001F4_A154FEError = new string[] {""} ;
         H001F4_n154FEError = new bool[] {false} ;
         // This single int buffer receives the grid's record count from the fourth query.
         H001F5_AGRID_nRecordCount = new int[1] ;
         // Cleared here and then replaced with today's date near the end of the method.
         Gx_date = DateTime.MinValue;
         // The _GXI strings sit next to the image action variables and start empty, as their
         // partners do.
         AV102Downloadackcfe_GXI = "";
         AV103Downloadacksobre_GXI = "";
         AV104Downloadsobreeeackcfe_GXI = "";
         AV105Downloadsobreeeacksobre_GXI = "";
         AV106Downloadsobre_GXI = "";
         AV107Downloadsobreee_GXI = "";
         AV66FechaTxt = "";
         // This session and the one in AV7 below are both taken from context.GetSession.
         AV67WebSessionWWFacElec = context.GetSession();
         AV109Sincronizar_GXI = "";
         AV110Enviarpdf_GXI = "";
         AV111Download_GXI = "";
         AV112Display_GXI = "";
         AV113Generarcfe_GXI = "";
         AV114Imprimir_GXI = "";
         AV115Generarsobre_GXI = "";
         AV28outFECabEstadoFactura = "";
         // The HTTP request wrapper, grid state, grid filter value and transaction context are all
         // built against the same context. The grid state and filter value come from separate SDT
         // types.
         AV8HTTPRequest = new GxHttpRequest( context);
         AV9GridState = new SdtGridState(context);
         AV7Session = context.GetSession();
         AV10GridStateFilterValue = new SdtGridState_FilterValue(context);
         AV12TrnContext = new SdtTransactionContext(context);
         AV116Warning_GXI = "";
         AV117Eliminar_GXI = "";
         AV118Consultarenvio_GXI = "";
         AV119Enviarcorreo_GXI = "";
         AV76nompdf = "";
         // These are the seven buffers of the fifth query: company id, type, series, number, RUC,
         // total amount and state. Unlike H001F3, none of them has an n flag.
         H001F6_A1EmpresaId = new long[1] ;
         H001F6_A487CFERecTipoCFE = new short[1] ;
         H001F6_A477CFERecSerie = new string[] {""} ;
         H001F6_A478CFERecNro = new long[1] ;
         H001F6_A479CFERecRUCEmisor = new long[1] ;
         H001F6_A483CFERecMontoTotal = new decimal[1] ;
         H001F6_A485CFERecEstado = new string[] {""} ;
         // This is the page-level field for the series. It is separate from the
         // H001F6_A477CFERecSerie buffer that the fifth query fills.
         A477CFERecSerie = "";
         // The exists-check, extra-data, sobre and upgrade objects are created empty with the
         // context. They are ready before any event uses them.
         AV70WSExisteFactura = new SdtWSExisteFactura(context);
         AV40SincErrorMsg = "";
         AV68extraData = new SdtWSUpgradeFacturaExtraData(context);
         AV69sobre = new SdtSobre(context);
         AV71WSUpgradeFactura = new SdtWSUpgradeFactura(context);
         // The Excel file name and error message start empty. This keeps them separate from the
         // sync error text in AV40.
         AV89ExcelFilename = "";
         AV90ErrorMessage = "";
         sStyleString = "";
         ClassString = "";
         StyleString = "";
         // The Jsonclick strings for labels, images and buttons start empty. Each one is the
         // click-script text for its control.
         lblTitletext_Jsonclick = "";
         TempTags = "";
         imgExport_Jsonclick = "";
         bttButton2_Jsonclick = "";
         subGrid_Linesclass = "";
         // One grid column object is created here. It is reused as the holder when columns are
         // described.
         GridColumn = new GXWebColumn();
         lblFiltertextfeiddoctipocfe_Jsonclick = "";
         lblFiltertextfeiddocnro_Jsonclick = "";
         lblFiltertextfeiddocserie_Jsonclick = "";
         lblFiltertextfeiddoctipocfe2_Jsonclick = "";
         lblFiltertextfeiddocnro2_Jsonclick = "";
         lblTextyarespondida_Jsonclick = "";
         lblFiltertextfeiddoctipocfe3_Jsonclick = "";
         lblFiltertextfeiddoctipocfe6_Jsonclick = "";
         lblFiltertextfeiddoctipocfe7_Jsonclick = "";
         lblFiltertextfeiddoctipocfe4_Jsonclick = "";
         lblFiltertextfeiddoctipocfe5_Jsonclick = "";
         lblFiltertextfeiddoctipocfe8_Jsonclick = "";
         lblFiltertextfecabestadofactura4_Jsonclick = "";
         imgImage1_Jsonclick = "";
         lblFiltertextfecabestadofactura2_Jsonclick = "";
         lblFiltertextfecabestadofactura5_Jsonclick = "";
         lblFiltertextfecabestadofactura3_Jsonclick = "";
         bttButton1_Jsonclick = "";
         bttBtnconsultarcomprobante_Jsonclick = "";
         bttButtonfirmar_Jsonclick = "";
         bttAceptatodosloscomprobantes_Jsonclick = "";
         bttAcepcomprobantessinerror_Jsonclick = "";
         // Two separate message lists are created, so BackMsgLst and LclMsgLst can hold different
         // sets of messages.
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // A single row object is created for the grid.
         GridRow = new GXWebRow();
         ROClassString = "";
         // The outer array has five entries, one per query in order: F2, F3, F4, F5, F6. Each
         // inner array lists that query's buffers in column order, for example 4 buffers for F2
         // and 7 for F6. Arrays are reference types, so the provider keeps the very arrays
         // assigned above. If one of those fields were given a new array later, the provider would
         // keep filling the old one.
         pr_default = new DataStoreProvider(context, new wwfacturaelectronica__default(),
            new Object[][] {
                new Object[] {
               H001F2_A51SucursalId, H001F2_A320SucursalCodDgiSuc, H001F2_A317SucursalNombre, H001F2_A1EmpresaId
               }
               , new Object[] {
               H001F3_A48FETOTMntTotal, H001F3_n48FETOTMntTotal, H001F3_A14FEEMIRUCEmisor, H001F3_n14FEEMIRUCEmisor, H001F3_A6FEIDDocNro, H001F3_n6FEIDDocNro, H001F3_A5FEIDDocSerie, H001F3_n5FEIDDocSerie, H001F3_A4FEIDDocTipoCFE, H001F3_n4FEIDDocTipoCFE,
               H001F3_A1EmpresaId, H001F3_A21FEEMICdgDGISucur, H001F3_n21FEEMICdgDGISucur, H001F3_A310FEFacturaEsExterna, H001F3_n310FEFacturaEsExterna, H001F3_A179FEAdenda, H001F3_n179FEAdenda, H001F3_A199SobreConsultaFechaHora, H001F3_A231FEHash, H001F3_n231FEHash,
               H001F3_A2FEFechaAlta, H001F3_A225FECabSuperaTope, H001F3_n225FECabSuperaTope, H001F3_A321FEFacturaIdUnico, H001F3_n321FEFacturaIdUnico, H001F3_A236SobreEEId, H001F3_n236SobreEEId, H001F3_A157SobreId, H001F3_n157SobreId, H001F3_A224FECabAptaResumen,
               H001F3_n224FECabAptaResumen, H001F3_A232FEEstadoEntreEmpresas, H001F3_n232FEEstadoEntreEmpresas, H001F3_A103FECabEstadoFactura, H001F3_n103FECabEstadoFactura, H001F3_A55FETOTMntPagar, H001F3_n55FETOTMntPagar, H001F3_A34FETOTTpoMoneda, H001F3_n34FETOTTpoMoneda, H001F3_A28FERECRznSocRecep,
               H001F3_n28FERECRznSocRecep, H001F3_A27FERECDocRecep, H001F3_n27FERECDocRecep, H001F3_A15FEEMIRznSoc, H001F3_n15FEEMIRznSoc, H001F3_A7FEIDDocFchEmis, H001F3_n7FEIDDocFchEmis, H001F3_A3FECabId, H001F3_A384FERespuestaConfirmada, H001F3_n384FERespuestaConfirmada,
               H001F3_A154FEError, H001F3_n154FEError
               }
               , new Object[] {
               H001F4_A48FETOTMntTotal, H001F4_n48FETOTMntTotal, H001F4_A14FEEMIRUCEmisor, H001F4_n14FEEMIRUCEmisor, H001F4_A6FEIDDocNro, H001F4_n6FEIDDocNro, H001F4_A5FEIDDocSerie, H001F4_n5FEIDDocSerie, H001F4_A4FEIDDocTipoCFE, H001F4_n4FEIDDocTipoCFE,
               H001F4_A1EmpresaId, H001F4_A21FEEMICdgDGISucur, H001F4_n21FEEMICdgDGISucur, H001F4_A310FEFacturaEsExterna, H001F4_n310FEFacturaEsExterna, H001F4_A179FEAdenda, H001F4_n179FEAdenda, H001F4_A199SobreConsultaFechaHora, H001F4_A231FEHash, H001F4_n231FEHash,
               H001F4_A2FEFechaAlta, H001F4_A225FECabSuperaTope, H001F4_n225FECabSuperaTope, H001F4_A321FEFacturaIdUnico, H001F4_n321FEFacturaIdUnico, H001F4_A236SobreEEId, H001F4_n236SobreEEId, H001F4_A157SobreId, H001F4_n157SobreId, H001F4_A224FECabAptaResumen,
               H001F4_n224FECabAptaResumen, H001F4_A232FEEstadoEntreEmpresas, H001F4_n232FEEstadoEntreEmpresas, H001F4_A103FECabEstadoFactura, H001F4_n103FECabEstadoFactura, H001F4_A55FETOTMntPagar, H001F4_n55FETOTMntPagar, H001F4_A34FETOTTpoMoneda, H001F4_n34FETOTTpoMoneda, H001F4_A28FERECRznSocRecep,
               H001F4_n28FERECRznSocRecep, H001F4_A27FERECDocRecep, H001F4_n27FERECDocRecep, H001F4_A15FEEMIRznSoc, H001F4_n15FEEMIRznSoc, H001F4_A7FEIDDocFchEmis, H001F4_n7FEIDDocFchEmis, H001F4_A3FECabId, H001F4_A384FERespuestaConfirmada, H001F4_n384FERespuestaConfirmada,
               H001F4_A154FEError, H001F4_n154FEError
               }
               , new Object[] {
               H001F5_AGRID_nRecordCount
               }
               , new Object[] {
               H001F6_A1EmpresaId, H001F6_A487CFERecTipoCFE, H001F6_A477CFERecSerie, H001F6_A478CFERecNro, H001F6_A479CFERecRUCEmisor, H001F6_A483CFERecMontoTotal, H001F6_A485CFERecEstado
               }
            }
         );
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context);
         // Gx_date becomes today from the context's clock, replacing the MinValue set earlier. The
         // program name is stored as "WWFacturaElectronica".
         AV101Pgmname = "WWFacturaElectronica";
         Gx_date = DateTimeUtil.Today( context) ;
         AV101Pgmname = "WWFacturaElectronica";
         // The context's error code is reset to 0, so a value left by work done earlier in setup,
         // such as the loadcontext call, is cleared.
         context.Gx_err = 0;
         // The external-voucher combo, the error check box, and the CFERecEstado and
         // SubFEFacturaIDUnico edits are all set to Enabled = 0, so all four start out disabled.
         cmbavComprobantesexternos.Enabled = 0;
         chkavError.Enabled = 0;
         edtavCferecestado_Enabled = 0;
         edtavSubfefacturaidunico_Enabled = 0;
      }

   }
}
