/*
 * Serves a web page that lists electronic invoice headers in a paged grid and runs the actions a
 * user triggers on the page or on a single row. Every request enters through webExecute, which
 * reads the first request parameter to pick a mode. "dyncall" answers the SucursalCodDgiSuc
 * dynamic combo, "gxajaxNewrow_Grid" renders one grid row, and any other value is read as the
 * ComprobantesExternos flag before page setup, event dispatch and refresh run. EVT1F2 maps the
 * posted event name to a handler; for a row event it first copies that row's posted key cells into
 * the A-prefixed fields the handlers share. The private fields hold control names, visibility and
 * enabled settings, filter values and the typed H001F arrays, all shared across these steps within
 * one request.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.XML;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState {
      /// <summary>
      /// Used when the page is the entry point. It owns a new GxContext, loads the data stores into
      /// it before the Default store is looked up, sets IsMain to true and applies the Classic
      /// theme. The other constructor reuses a caller's context instead.
      /// </summary>
      public wwfacturaelectronica( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Used when another object runs this page under its own context. The caller's context is
      /// kept as is, so no data stores are loaded and no theme is set here. IsMain is false, which
      /// separates this case from the standalone constructor.
      /// </summary>
      public wwfacturaelectronica( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Has an empty body, so calling it has no effect.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Runs the page with the flag passed by reference. The value is copied into
      /// AV32ComprobantesExternos before the run and copied back afterwards, so any change the run
      /// makes to that field reaches the caller. For example, passing true returns true unless the
      /// run reassigns the field.
      /// </summary>
      public void execute( ref bool aP0_ComprobantesExternos )
      {
         this.AV32ComprobantesExternos = aP0_ComprobantesExternos;
         executePrivate();
         aP0_ComprobantesExternos=this.AV32ComprobantesExternos;
      }

      /// <summary>
      /// Clears isStatic and then runs the same webExecute path that a web request takes, so
      /// execute and a direct request share one flow.
      /// </summary>
      void executePrivate( )
      {
         isStatic = false;
         webExecute();
      }

      /// <summary>
      /// Handles one request from start to end. Controls, state and properties are created and
      /// initialized before any parameter is read, because both Ajax branches below already use
      /// those fields. Each Ajax branch ends with cleanup and an early return, so only a full page
      /// request reaches PA1F2, event dispatch and Refresh.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
         initialize_properties();
         // GetNextPar consumes request parameters in order. This first call decides the mode, and
         // the grid branch's later calls read the second and third parameters.
         gxfirstwebparm = GetNextPar( );
         // Both Ajax branches switch to Ajax call mode and call GXStart before doing any work. The
         // "dyncall" branch only fills the SucursalCodDgiSuc dynamic combo, using AV6Context.
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            setAjaxCallMode();
            GXStart( ) ;
            GXDLVvSUCURSALCODDGISUC1F2( AV6Context) ;
            cleanup();
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewrow_Grid") == 0 )
         {
            setAjaxCallMode();
            // The row count and row index arrive as text. Val parses each one with "." as the
            // decimal separator, and the result is cast to short.
            nRC_Grid = (short)(NumberUtil.Val( GetNextPar( ), "."));
            nGXsfl_109_idx = (short)(NumberUtil.Val( GetNextPar( ), "."));
            // Builds the four-character row suffix used in the names of row controls. Example:
            // index 7 becomes "7" after LTrimStr and then "0007" after PadL with "0" to width 4.
            sGXsfl_109_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_109_idx, 4, 0), 4, "0");
            GXStart( ) ;
            // Renders a single new row. It passes the thirteen action cell values in the same
            // order as their field declarations further down.
            gxnrGrid_newrow( nRC_Grid, nGXsfl_109_idx, sGXsfl_109_idx, AV20GenerarSobre, AV23Imprimir, AV19GenerarCFE, AV15Display, AV59download, AV95enviarPDF, AV35sincronizar, AV82DownloadSobreEE, AV81DownloadSobre, AV98DownloadSobreEEACKSobre, AV97DownloadSobreEEACKCfe, AV84DownloadACKSobre, AV83DownloadACKCfe) ;
            cleanup();
            return  ;
         }
         // Any other first parameter is taken as the page parameter itself, and StrToBool turns it
         // into the ComprobantesExternos flag.
         AV32ComprobantesExternos = StringUtil.StrToBool( gxfirstwebparm);
         PA1F2( ) ;
         STRUP1F0( ) ;
         // Posted events are dispatched only when no redirect location is set in context.wjLoc
         // (checked after trimming) and wbErr was not raised during setup. Otherwise the request
         // goes straight to Refresh.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ! wbErr )
         {
            EVT1F2( ) ;
         }
         // Refresh runs whether or not any events were dispatched, so the page is rebuilt after a
         // handler has run as well as on a plain request.
         Refresh( ) ;
         cleanup();
      }

      /// <summary>
      /// Dispatches the posted event: _EventName names it and, for a grid row, _EventRowId holds
      /// the row suffix, whose posted values are read before the event runs.
      /// </summary>
      protected void EVT1F2( )
      {
         sEvt = cgiGet( "_EventName");
         EvtRowId = cgiGet( "_EventRowId");
         // Page-level buttons and grid paging commands are matched first. A request is treated as
         // a row event only when none of these names matches and a row id was posted.
         if ( StringUtil.StrCmp(sEvt, "BUTTON1") == 0 )
         {
            E121F2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "BUTTONFIRMAR") == 0 )
         {
            E151F2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "ACEPCOMPROBANTESSINERROR") == 0 )
         {
            E131F2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "ACEPTATODOSLOSCOMPROBANTES") == 0 )
         {
            E141F2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "EXPORT") == 0 )
         {
            E161F2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "BUTTON2") == 0 )
         {
            E171F2 ();
         }
         else if ( StringUtil.StrCmp(sEvt, "GRID_FIRSTPAGE") == 0 )
         {
            subgrid_firstpage( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "GRID_PREVPAGE") == 0 )
         {
            subgrid_previouspage( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "GRID_NEXTPAGE") == 0 )
         {
            subgrid_nextpage( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "GRID_LASTPAGE") == 0 )
         {
            subgrid_lastpage( ) ;
         }
         else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( EvtRowId)) )
         {
            // The row suffix is stored and SubsflControlProps_1092 is called before any posted
            // cell is read. The reads below look cells up through the *_Internalname fields.
            // Example: EvtRowId "0003" becomes the current suffix before the reads.
            sGXsfl_109_idx = EvtRowId;
            SubsflControlProps_1092( ) ;
            // Numeric cells pass through CToN with "," and "." as the separator arguments and are
            // then cast to the field's type. The type cell is read from its combo and parsed with
            // Val instead.
            A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
            A2FEFechaAlta = context.localUtil.CToD( cgiGet( edtFEFechaAlta_Internalname), 2);
            A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
            A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbFEIDDocTipoCFE_Internalname), "."));
            // Text cells such as the two status combos and FEFacturaIdUnico are stored exactly as
            // posted, with no trimming.
            A103FECabEstadoFactura = cgiGet( cmbFECabEstadoFactura_Internalname);
            A157SobreId = (long)(context.localUtil.CToN( cgiGet( edtSobreId_Internalname), ",", "."));
            A232FEEstadoEntreEmpresas = cgiGet( cmbFEEstadoEntreEmpresas_Internalname);
            A236SobreEEId = (long)(context.localUtil.CToN( cgiGet( edtSobreEEId_Internalname), ",", "."));
            A321FEFacturaIdUnico = cgiGet( edtFEFacturaIdUnico_Internalname);
            // An event name with no matching case is ignored. SOBREID and SOBREEEID are named
            // after grid columns, while every other case is named after a v-prefixed action cell.
            switch ( sEvt )
            {
               case "vCONSULTARENVIO" : E191F2 (); break;
               case "vGENERARCFE" : E201F2 (); break;
               case "vGENERARSOBRE" : E211F2 (); break;
               case "vENVIARCORREO" : E221F2 (); break;
               case "vSINCRONIZAR" : E241F2 (); break;
               case "vDOWNLOAD" : E251F2 (); break;
               case "SOBREID" : E261F2 (); break;
               case "vDOWNLOADSOBRE" : E271F2 (); break;
               case "vDOWNLOADACKSOBRE" : E281F2 (); break;
               case "vDOWNLOADACKCFE" : E291F2 (); break;
               case "SOBREEEID" : E301F2 (); break;
               case "vDOWNLOADSOBREEE" : E311F2 (); break;
               case "vDOWNLOADSOBREEEACKSOBRE" : E321F2 (); break;
               case "vDOWNLOADSOBREEEACKCFE" : E331F2 (); break;
               case "vELIMINAR" : E341F2 (); break;
            }
         }
      }

      /// <summary>
      /// Creates each of the 13 GXCombobox and GXCheckbox fields declared below, covering both the
      /// filter controls (cmbav, chkav, dynav) and the grid column controls. webExecute calls this
      /// first, so the later setup steps can fill these objects.
      /// </summary>
      override protected void createObjects( )
      {
         cmbavFeiddoctipocfe = new GXCombobox();
         cmbFEIDDocTipoCFE = new GXCombobox();
         cmbFECabEstadoFactura = new GXCombobox();
         cmbFEEstadoEntreEmpresas = new GXCombobox();
         dynavSucursalcoddgisuc = new GXCombobox();
         cmbavFecabestadofactura = new GXCombobox();
         cmbavFeestadoentreempresas = new GXCombobox();
         cmbavComprobantesexternos = new GXCombobox();
         cmbavFerespuestaconfirmada = new GXCombobox();
         chkavSoloconerror = new GXCheckbox();
         chkavError = new GXCheckbox();
         chkFERespuestaConfirmada = new GXCheckbox();
         chkFECabSuperaTope = new GXCheckbox();
      }

      private GXMasterPage MasterPageObj ;
      /// <summary>
      /// The Default data store. Both constructors set it, each from its own context.
      /// </summary>
      private IGxDataStore dsDefault ;
      private IGxSession AV67WebSessionWWFacElec ;
      private IGxSession AV7Session ;
      private GXCombobox cmbavFeiddoctipocfe ;
      private GXCombobox cmbavComprobantesexternos ;
      private GXCombobox cmbavFerespuestaconfirmada ;
      private GXCombobox dynavSucursalcoddgisuc ;
      private GXCombobox cmbavFecabestadofactura ;
      private GXCheckbox chkavSoloconerror ;
      private GXCombobox cmbavFeestadoentreempresas ;
      private GXCheckbox chkavError ;
      private GXCheckbox chkFERespuestaConfirmada ;
      private GXCombobox cmbFEIDDocTipoCFE ;
      private GXCombobox cmbFECabEstadoFactura ;
      private GXCombobox cmbFEEstadoEntreEmpresas ;
      private GXCheckbox chkFECabSuperaTope ;
      private short nGotPars ;
      private short GxWebError ;
      /// <summary>
      /// Row count taken from the second parameter of a grid new-row Ajax request.
      /// </summary>
      private short nRC_Grid ;
      private short initialized ;
      private short gxajaxcallmode ;
      private short AV14FEIDDocTipoCFE ;
      private short AV56FERespuestaConfirmada ;
      private short AV42SucursalCodDgiSuc ;
      private short GRID_nEOF ;
      private short subGrid_Rows ;
      private short wbEnd ;
      private short wbStart ;
      /// <summary>
      /// A-prefixed fields hold the column values of the current grid row. For a row event, EVT1F2
      /// fills the key fields from the posted row before it calls the handler.
      /// </summary>
      private short A4FEIDDocTipoCFE ;
      private short A224FECabAptaResumen ;
      private short A225FECabSuperaTope ;
      private short nDonePA ;
      private short gxcookieaux ;
      private short A310FEFacturaEsExterna ;
      private short A21FEEMICdgDGISucur ;
      private short AV73filas ;
      private short AV75filasX ;
      private short AV65CompExt ;
      private short AV120GXLvl327 ;
      private short A487CFERecTipoCFE ;
      private short subGrid_Backcolorstyle ;
      private short subGrid_Titlebackstyle ;
      private short subGrid_Allowselection ;
      private short subGrid_Allowhovering ;
      private short subGrid_Allowcollapsing ;
      private short subGrid_Collapsed ;
      private short nGXWrapped ;
      private short subGrid_Backstyle ;
      private int AV16FEIDDocNro ;
      private int GRID_nFirstRecordOnPage ;
      private int A6FEIDDocNro ;
      private int gxdynajaxindex ;
      private int subGrid_Islastpage ;
      private int GRID_nCurrentRecord ;
      private int GRID_nGridOutOfScope ;
      private int GRID_nRecordCount ;
      /// <summary>
      /// These int fields hold the visible and enabled settings of controls, one field per control
      /// and setting.
      /// </summary>
      private int edtavCferecestado_Enabled ;
      private int edtavSubfefacturaidunico_Enabled ;
      private int bttButtonfirmar_Visible ;
      private int edtavEnviarcorreo_Visible ;
      private int edtavConsultarenvio_Visible ;
      private int edtavGenerarcfe_Visible ;
      private int edtavGenerarsobre_Visible ;
      private int lblTextyarespondida_Visible ;
      private int edtFEEMIRUCEmisor_Visible ;
      private int edtFEEMIRznSoc_Visible ;
      private int edtFERECDocRecep_Visible ;
      private int edtFERECRznSocRecep_Visible ;
      private int bttAcepcomprobantessinerror_Visible ;
      private int bttAceptatodosloscomprobantes_Visible ;
      private int AV11GridPageCount ;
      private int edtavGenerarcfe_Enabled ;
      private int edtavGenerarsobre_Enabled ;
      private int edtavCferecestado_Visible ;
      private int subGrid_Titlebackcolor ;
      private int subGrid_Allbackcolor ;
      private int subGrid_Selectioncolor ;
      private int subGrid_Hoveringcolor ;
      private int idxLst ;
      private int subGrid_Backcolor ;
      private int edtavWarning_Enabled ;
      private int edtavWarning_Visible ;
      private int edtavConsultarenvio_Enabled ;
      private int edtavEnviarcorreo_Enabled ;
      private int edtavDisplay_Enabled ;
      private int edtavDisplay_Visible ;
      private int edtavEliminar_Enabled ;
      private int edtavEliminar_Visible ;
      private int edtavDownload_Enabled ;
      private int edtavDownload_Visible ;
      private int edtavDownloadsobre_Enabled ;
      private int edtavDownloadsobre_Visible ;
      private int edtavDownloadackcfe_Enabled ;
      private int edtavDownloadackcfe_Visible ;
      private int edtavDownloadacksobre_Enabled ;
      private int edtavDownloadacksobre_Visible ;
      private int edtavDownloadsobreee_Enabled ;
      private int edtavDownloadsobreee_Visible ;
      private int edtavDownloadsobreeeackcfe_Enabled ;
      private int edtavDownloadsobreeeackcfe_Visible ;
      private int edtavDownloadsobreeeacksobre_Enabled ;
      private int edtavDownloadsobreeeacksobre_Visible ;
      private int edtavSincronizar_Enabled ;
      private int edtavSincronizar_Visible ;
      private int edtavSubfefacturaidunico_Visible ;
      private int edtavEnviarpdf_Enabled ;
      private int edtavEnviarpdf_Visible ;
      private long AV80FECabIdFiltro ;
      private long AV31empresaID ;
      private long A1EmpresaId ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private long A157SobreId ;
      private long A236SobreEEId ;
      private long AV22sobreId ;
      private long AV51sobreEEId ;
      private long A478CFERecNro ;
      private long A479CFERecRUCEmisor ;
      private decimal A55FETOTMntPagar ;
      private decimal A48FETOTMntTotal ;
      private decimal A483CFERecMontoTotal ;
      /// <summary>
      /// The first request parameter. webExecute compares it with "dyncall" and "gxajaxNewrow_Grid"
      /// and otherwise converts it into AV32ComprobantesExternos.
      /// </summary>
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string edtavGenerarsobre_Tooltiptext ;
      private string edtavGenerarcfe_Tooltiptext ;
      private string edtavDisplay_Tooltiptext ;
      private string edtavDownload_Tooltiptext ;
      private string edtavEnviarpdf_Tooltiptext ;
      private string edtavImprimir_Tooltiptext ;
      private string edtavDownloadsobreee_Tooltiptext ;
      private string edtavDownloadsobre_Tooltiptext ;
      private string sDynURL ;
      private string FormProcess ;
      private string AV18FECabEstadoFactura ;
      private string AV74SoloConError ;
      private string AV57FEEstadoEntreEmpresas ;
      private string AV101Pgmname ;
      private string GX_FocusControl ;
      private string sPrefix ;
      private string sEvt ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string sEvtType ;
      /// <summary>
      /// Internal control names. The grid cell names are the keys that cgiGet uses in EVT1F2 to
      /// read a row's posted values.
      /// </summary>
      private string edtavWarning_Internalname ;
      private string edtavConsultarenvio_Internalname ;
      private string edtFEError_Internalname ;
      private string chkavError_Internalname ;
      private string edtavEnviarcorreo_Internalname ;
      private string edtavImprimir_Internalname ;
      private string edtavDisplay_Internalname ;
      private string edtavEliminar_Internalname ;
      private string chkFERespuestaConfirmada_Internalname ;
      private string edtavGenerarcfe_Internalname ;
      private string edtavGenerarsobre_Internalname ;
      private string edtavDownload_Internalname ;
      private string edtEmpresaId_Internalname ;
      private string edtFECabId_Internalname ;
      private string cmbFEIDDocTipoCFE_Internalname ;
      private string edtFEIDDocNro_Internalname ;
      private string edtFEIDDocSerie_Internalname ;
      private string edtFEIDDocFchEmis_Internalname ;
      private string edtFEEMIRUCEmisor_Internalname ;
      private string edtFEEMIRznSoc_Internalname ;
      private string edtFERECDocRecep_Internalname ;
      private string edtFERECRznSocRecep_Internalname ;
      private string edtFETOTTpoMoneda_Internalname ;
      private string edtFETOTMntPagar_Internalname ;
      private string cmbFECabEstadoFactura_Internalname ;
      private string edtavCferecestado_Internalname ;
      private string cmbFEEstadoEntreEmpresas_Internalname ;
      private string edtFECabAptaResumen_Internalname ;
      private string edtSobreId_Internalname ;
      private string edtavDownloadsobre_Internalname ;
      private string edtavDownloadackcfe_Internalname ;
      private string edtavDownloadacksobre_Internalname ;
      private string edtSobreEEId_Internalname ;
      private string edtavDownloadsobreee_Internalname ;
      private string edtavDownloadsobreeeackcfe_Internalname ;
      private string edtavDownloadsobreeeacksobre_Internalname ;
      private string edtFEFacturaIdUnico_Internalname ;
      private string chkFECabSuperaTope_Internalname ;
      private string edtavSincronizar_Internalname ;
      private string edtFEFechaAlta_Internalname ;
      private string edtavSubfefacturaidunico_Internalname ;
      private string edtavEnviarpdf_Internalname ;
      private string A103FECabEstadoFactura ;
      private string A232FEEstadoEntreEmpresas ;
      private string GXKey ;
      private string chkavSoloconerror_Internalname ;
      private string GXCCtl ;
      private string cmbavFeiddoctipocfe_Internalname ;
      private string gxwrpcisep ;
      private string scmdbuf ;
      private string cmbavComprobantesexternos_Internalname ;
      private string edtavFeiddocnro_Internalname ;
      private string edtavFeiddocserie_Internalname ;
      private string edtavFefechaaltaini_Internalname ;
      private string edtavFefechaaltafin_Internalname ;
      private string cmbavFerespuestaconfirmada_Internalname ;
      private string edtavFerecrznsocrecep_Internalname ;
      private string edtavFeemirznsoc_Internalname ;
      private string edtavFerecdocrecep_Internalname ;
      private string dynavSucursalcoddgisuc_Internalname ;
      private string edtavFefacturaidunico_Internalname ;
      private string edtavFeadenda_Internalname ;
      private string cmbavFecabestadofactura_Internalname ;
      private string cmbavFeestadoentreempresas_Internalname ;
      private string edtavFecabidfiltro_Internalname ;
      private string edtavFilas_Internalname ;
      private string bttButtonfirmar_Internalname ;
      private string AV66FechaTxt ;
      private string lblTextyarespondida_Internalname ;
      private string bttAcepcomprobantessinerror_Internalname ;
      private string bttAceptatodosloscomprobantes_Internalname ;
      private string AV28outFECabEstadoFactura ;
      private string edtavEliminar_Tooltiptext ;
      private string edtavEnviarcorreo_Tooltiptext ;
      private string edtavImprimir_Linktarget ;
      private string AV76nompdf ;
      private string edtavImprimir_Link ;
      private string sStyleString ;
      private string tblTable_Internalname ;
      private string ClassString ;
      private string StyleString ;
      private string lblTitletext_Internalname ;
      private string lblTitletext_Jsonclick ;
      private string TempTags ;
      private string imgExport_Internalname ;
      private string imgExport_Jsonclick ;
      private string bttButton2_Internalname ;
      private string bttButton2_Jsonclick ;
      private string subGrid_Internalname ;
      private string subGrid_Class ;
      private string subGrid_Linesclass ;
      private string tblTablesearch_Internalname ;
      private string lblFiltertextfeiddoctipocfe_Internalname ;
      private string lblFiltertextfeiddoctipocfe_Jsonclick ;
      private string cmbavFeiddoctipocfe_Jsonclick ;
      private string lblFiltertextfeiddocnro_Internalname ;
      private string lblFiltertextfeiddocnro_Jsonclick ;
      private string edtavFeiddocnro_Jsonclick ;
      private string lblFiltertextfeiddocserie_Internalname ;
      private string lblFiltertextfeiddocserie_Jsonclick ;
      private string edtavFeiddocserie_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe2_Internalname ;
      private string lblFiltertextfeiddoctipocfe2_Jsonclick ;
      private string edtavFefechaaltaini_Jsonclick ;
      private string edtavFefechaaltafin_Jsonclick ;
      private string lblFiltertextfeiddocnro2_Internalname ;
      private string lblFiltertextfeiddocnro2_Jsonclick ;
      private string cmbavComprobantesexternos_Jsonclick ;
      private string lblTextyarespondida_Jsonclick ;
      private string cmbavFerespuestaconfirmada_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe3_Internalname ;
      private string lblFiltertextfeiddoctipocfe3_Jsonclick ;
      private string edtavFerecrznsocrecep_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe6_Internalname ;
      private string lblFiltertextfeiddoctipocfe6_Jsonclick ;
      private string edtavFeemirznsoc_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe7_Internalname ;
      private string lblFiltertextfeiddoctipocfe7_Jsonclick ;
      private string edtavFerecdocrecep_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe4_Internalname ;
      private string lblFiltertextfeiddoctipocfe4_Jsonclick ;
      private string dynavSucursalcoddgisuc_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe5_Internalname ;
      private string lblFiltertextfeiddoctipocfe5_Jsonclick ;
      private string edtavFefacturaidunico_Jsonclick ;
      private string lblFiltertextfeiddoctipocfe8_Internalname ;
      private string lblFiltertextfeiddoctipocfe8_Jsonclick ;
      private string edtavFeadenda_Jsonclick ;
      private string lblFiltertextfecabestadofactura4_Internalname ;
      private string lblFiltertextfecabestadofactura4_Jsonclick ;
      private string cmbavFecabestadofactura_Jsonclick ;
      private string imgImage1_Internalname ;
      private string imgImage1_Jsonclick ;
      private string lblFiltertextfecabestadofactura2_Internalname ;
      private string lblFiltertextfecabestadofactura2_Jsonclick ;
      private string cmbavFeestadoentreempresas_Jsonclick ;
      private string lblFiltertextfecabestadofactura5_Internalname ;
      private string lblFiltertextfecabestadofactura5_Jsonclick ;
      private string edtavFecabidfiltro_Jsonclick ;
      private string lblFiltertextfecabestadofactura3_Internalname ;
      private string lblFiltertextfecabestadofactura3_Jsonclick ;
      private string edtavFilas_Jsonclick ;
      private string bttButton1_Internalname ;
      private string bttButton1_Jsonclick ;
      private string bttBtnconsultarcomprobante_Internalname ;
      private string bttBtnconsultarcomprobante_Jsonclick ;
      private string bttButtonfirmar_Jsonclick ;
      private string bttAceptatodosloscomprobantes_Jsonclick ;
      private string bttAcepcomprobantessinerror_Jsonclick ;
      private string edtavWarning_Jsonclick ;
      private string edtavConsultarenvio_Jsonclick ;
      private string ROClassString ;
      private string edtFEError_Jsonclick ;
      private string edtavEnviarcorreo_Jsonclick ;
      private string edtavDisplay_Jsonclick ;
      private string edtavEliminar_Jsonclick ;
      private string edtavGenerarcfe_Jsonclick ;
      private string edtavGenerarsobre_Jsonclick ;
      private string edtavDownload_Jsonclick ;
      private string edtEmpresaId_Jsonclick ;
      private string edtFECabId_Jsonclick ;
      private string cmbFEIDDocTipoCFE_Jsonclick ;
      private string edtFEIDDocNro_Jsonclick ;
      private string edtFEIDDocSerie_Jsonclick ;
      private string edtFEIDDocFchEmis_Jsonclick ;
      private string edtFEEMIRUCEmisor_Jsonclick ;
      private string edtFEEMIRznSoc_Jsonclick ;
      private string edtFERECDocRecep_Jsonclick ;
      private string edtFERECRznSocRecep_Jsonclick ;
      private string edtFETOTTpoMoneda_Jsonclick ;
      private string edtFETOTMntPagar_Jsonclick ;
      private string cmbFECabEstadoFactura_Jsonclick ;
      private string edtavCferecestado_Jsonclick ;
      private string cmbFEEstadoEntreEmpresas_Jsonclick ;
      private string edtFECabAptaResumen_Jsonclick ;
      private string edtSobreId_Jsonclick ;
      private string edtavDownloadsobre_Jsonclick ;
      private string edtavDownloadackcfe_Jsonclick ;
      private string edtavDownloadacksobre_Jsonclick ;
      private string edtSobreEEId_Jsonclick ;
      private string edtavDownloadsobreee_Jsonclick ;
      private string edtavDownloadsobreeeackcfe_Jsonclick ;
      private string edtavDownloadsobreeeacksobre_Jsonclick ;
      private string edtFEFacturaIdUnico_Jsonclick ;
      private string edtavSincronizar_Jsonclick ;
      private string edtFEFechaAlta_Jsonclick ;
      private string edtavSubfefacturaidunico_Jsonclick ;
      private string edtavEnviarpdf_Jsonclick ;
      private DateTime A199SobreConsultaFechaHora ;
      private DateTime AV26FEFechaAltaIni ;
      private DateTime AV27FEFechaAltaFin ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A2FEFechaAlta ;
      private DateTime Gx_date ;
      /// <summary>
      /// The page parameter. It is set from the first request parameter, or from execute's ref
      /// argument, which execute copies back to the caller after the run.
      /// </summary>
      private bool AV32ComprobantesExternos ;
      private bool wcpOAV32ComprobantesExternos ;
      private bool entryPointCalled ;
      private bool wbLoad ;
      private bool Rfr0gs ;
      /// <summary>
      /// webExecute checks this before dispatching events; when it is set, posted events are
      /// skipped and only Refresh runs.
      /// </summary>
      private bool wbErr ;
      /// <summary>
      /// Each n-prefixed flag pairs with the A field of the same number, in the same way that the
      /// H001F3 and H001F4 sets pair each value array with an n array.
      /// </summary>
      private bool n154FEError ;
      private bool AV34error ;
      private bool A384FERespuestaConfirmada ;
      private bool n384FERespuestaConfirmada ;
      private bool n4FEIDDocTipoCFE ;
      private bool n6FEIDDocNro ;
      private bool n5FEIDDocSerie ;
      private bool n7FEIDDocFchEmis ;
      private bool n14FEEMIRUCEmisor ;
      private bool n15FEEMIRznSoc ;
      private bool n27FERECDocRecep ;
      private bool n28FERECRznSocRecep ;
      private bool n34FETOTTpoMoneda ;
      private bool n55FETOTMntPagar ;
      private bool n103FECabEstadoFactura ;
      private bool n232FEEstadoEntreEmpresas ;
      private bool n224FECabAptaResumen ;
      private bool n157SobreId ;
      private bool n236SobreEEId ;
      private bool n321FEFacturaIdUnico ;
      private bool n225FECabSuperaTope ;
      private bool n48FETOTMntTotal ;
      private bool n21FEEMICdgDGISucur ;
      private bool n310FEFacturaEsExterna ;
      private bool n179FEAdenda ;
      private bool n231FEHash ;
      private bool returnInSub ;
      private bool AV5IsAuthorized ;
      private bool AV44Existe ;
      private bool AV39sincOk ;
      /// <summary>
      /// Each IsBlob flag pairs with the action cell value of the same name declared further down.
      /// </summary>
      private bool AV33Warning_IsBlob ;
      private bool AV93ConsultarEnvio_IsBlob ;
      private bool AV24enviarCorreo_IsBlob ;
      private bool AV23Imprimir_IsBlob ;
      private bool AV15Display_IsBlob ;
      private bool AV96Eliminar_IsBlob ;
      private bool AV19GenerarCFE_IsBlob ;
      private bool AV20GenerarSobre_IsBlob ;
      private bool AV59download_IsBlob ;
      private bool AV81DownloadSobre_IsBlob ;
      private bool AV83DownloadACKCfe_IsBlob ;
      private bool AV84DownloadACKSobre_IsBlob ;
      private bool AV82DownloadSobreEE_IsBlob ;
      private bool AV97DownloadSobreEEACKCfe_IsBlob ;
      private bool AV98DownloadSobreEEACKSobre_IsBlob ;
      private bool AV35sincronizar_IsBlob ;
      private bool AV95enviarPDF_IsBlob ;
      private string AV40SincErrorMsg ;
      private string AV17FEIDDocSerie ;
      private string AV25FERecRznSocRecep ;
      private string AV79FEEmiRznSoc ;
      private string AV78FERECDOCRECEP ;
      private string AV58FEFacturaIDUnico ;
      private string AV91FEAdenda ;
      private string A485CFERecEstado ;
      private string A231FEHash ;
      private string A154FEError ;
      private string A5FEIDDocSerie ;
      private string A15FEEMIRznSoc ;
      private string A27FERECDocRecep ;
      private string A28FERECRznSocRecep ;
      private string A34FETOTTpoMoneda ;
      private string AV94CFERecEstado ;
      private string A321FEFacturaIdUnico ;
      private string AV92SubFEFacturaIDUnico ;
      private string lV25FERecRznSocRecep ;
      private string lV91FEAdenda ;
      private string lV79FEEmiRznSoc ;
      private string A179FEAdenda ;
      /// <summary>
      /// _GXI strings, one for each action cell, named after the same cells as the IsBlob flags.
      /// </summary>
      private string AV102Downloadackcfe_GXI ;
      private string AV103Downloadacksobre_GXI ;
      private string AV104Downloadsobreeeackcfe_GXI ;
      private string AV105Downloadsobreeeacksobre_GXI ;
      private string AV106Downloadsobre_GXI ;
      private string AV107Downloadsobreee_GXI ;
      private string AV109Sincronizar_GXI ;
      private string AV110Enviarpdf_GXI ;
      private string AV111Download_GXI ;
      private string AV112Display_GXI ;
      private string AV113Generarcfe_GXI ;
      private string AV114Imprimir_GXI ;
      private string AV115Generarsobre_GXI ;
      private string AV116Warning_GXI ;
      private string AV117Eliminar_GXI ;
      private string AV118Consultarenvio_GXI ;
      private string AV119Enviarcorreo_GXI ;
      private string A477CFERecSerie ;
      private string AV89ExcelFilename ;
      private string AV90ErrorMessage ;
      /// <summary>
      /// Action cell values. The first thirteen are the arguments passed, in this order, to
      /// gxnrGrid_newrow in webExecute; the last four are not passed there.
      /// </summary>
      private string AV20GenerarSobre ;
      private string AV23Imprimir ;
      private string AV19GenerarCFE ;
      private string AV15Display ;
      private string AV59download ;
      private string AV95enviarPDF ;
      private string AV35sincronizar ;
      private string AV82DownloadSobreEE ;
      private string AV81DownloadSobre ;
      private string AV98DownloadSobreEEACKSobre ;
      private string AV97DownloadSobreEEACKCfe ;
      private string AV84DownloadACKSobre ;
      private string AV83DownloadACKCfe ;
      private string AV33Warning ;
      private string AV93ConsultarEnvio ;
      private string AV24enviarCorreo ;
      private string AV96Eliminar ;
      private GxStringCollection gxdynajaxctrlcodr ;
      private GxStringCollection gxdynajaxctrldescr ;
      private GXWebForm Form ;
      /// <summary>
      /// Grid container, current row and column objects used when building the grid.
      /// </summary>
      private GXWebGrid GridContainer ;
      private GXWebRow GridRow ;
      private GXWebColumn GridColumn ;
      private bool aP0_ComprobantesExternos ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Four arrays named after SucursalId, SucursalCodDgiSuc, SucursalNombre and EmpresaId.
      /// </summary>
      private short[] H001F2_A51SucursalId ;
      private short[] H001F2_A320SucursalCodDgiSuc ;
      private string[] H001F2_A317SucursalNombre ;
      private long[] H001F2_A1EmpresaId ;
      /// <summary>
      /// The H001F3 and H001F4 sets declare the same element names and types in the same order.
      /// Each named value array is followed by an n array where one is declared, so a change to one
      /// set has a matching slot in the other.
      /// </summary>
      private decimal[] H001F3_A48FETOTMntTotal ;
      private bool[] H001F3_n48FETOTMntTotal ;
      private long[] H001F3_A14FEEMIRUCEmisor ;
      private bool[] H001F3_n14FEEMIRUCEmisor ;
      private int[] H001F3_A6FEIDDocNro ;
      private bool[] H001F3_n6FEIDDocNro ;
      private string[] H001F3_A5FEIDDocSerie ;
      private bool[] H001F3_n5FEIDDocSerie ;
      private short[] H001F3_A4FEIDDocTipoCFE ;
      private bool[] H001F3_n4FEIDDocTipoCFE ;
      private long[] H001F3_A1EmpresaId ;
      private short[] H001F3_A21FEEMICdgDGISucur ;
      private bool[] H001F3_n21FEEMICdgDGISucur ;
      private short[] H001F3_A310FEFacturaEsExterna ;
      private bool[] H001F3_n310FEFacturaEsExterna ;
      private string[] H001F3_A179FEAdenda ;
      private bool[] H001F3_n179FEAdenda ;
      private DateTime[] H001F3_A199SobreConsultaFechaHora ;
      private string[] H001F3_A231FEHash ;
      private bool[] H001F3_n231FEHash ;
      private DateTime[] H001F3_A2FEFechaAlta ;
      private short[] H001F3_A225FECabSuperaTope ;
      private bool[] H001F3_n225FECabSuperaTope ;
      private string[] H001F3_A321FEFacturaIdUnico ;
      private bool[] H001F3_n321FEFacturaIdUnico ;
      private long[] H001F3_A236SobreEEId ;
      private bool[] H001F3_n236SobreEEId ;
      private long[] H001F3_A157SobreId ;
      private bool[] H001F3_n157SobreId ;
      private short[] H001F3_A224FECabAptaResumen ;
      private bool[] H001F3_n224FECabAptaResumen ;
      private string[] H001F3_A232FEEstadoEntreEmpresas ;
      private bool[] H001F3_n232FEEstadoEntreEmpresas ;
      private string[] H001F3_A103FECabEstadoFactura ;
      private bool[] H001F3_n103FECabEstadoFactura ;
      private decimal[] H001F3_A55FETOTMntPagar ;
      private bool[] H001F3_n55FETOTMntPagar ;
      private string[] H001F3_A34FETOTTpoMoneda ;
      private bool[] H001F3_n34FETOTTpoMoneda ;
      private string[] H001F3_A28FERECRznSocRecep ;
      private bool[] H001F3_n28FERECRznSocRecep ;
      private string[] H001F3_A27FERECDocRecep ;
      private bool[] H001F3_n27FERECDocRecep ;
      private string[] H001F3_A15FEEMIRznSoc ;
      private bool[] H001F3_n15FEEMIRznSoc ;
      private DateTime[] H001F3_A7FEIDDocFchEmis ;
      private bool[] H001F3_n7FEIDDocFchEmis ;
      private long[] H001F3_A3FECabId ;
      private bool[] H001F3_A384FERespuestaConfirmada ;
      private bool[] H001F3_n384FERespuestaConfirmada ;
      private string[] H001F3_A154FEError ;
      private bool[] H001F3_n154FEError ;
      private decimal[] H001F4_A48FETOTMntTotal ;
      private bool[] H001F4_n48FETOTMntTotal ;
      private long[] H001F4_A14FEEMIRUCEmisor ;
      private bool[] H001F4_n14FEEMIRUCEmisor ;
      private int[] H001F4_A6FEIDDocNro ;
      private bool[] H001F4_n6FEIDDocNro ;
      private string[] H001F4_A5FEIDDocSerie ;
      private bool[] H001F4_n5FEIDDocSerie ;
      private short[] H001F4_A4FEIDDocTipoCFE ;
      private bool[] H001F4_n4FEIDDocTipoCFE ;
      private long[] H001F4_A1EmpresaId ;
      private short[] H001F4_A21FEEMICdgDGISucur ;
      private bool[] H001F4_n21FEEMICdgDGISucur ;
      private short[] H001F4_A310FEFacturaEsExterna ;
      private bool[] H001F4_n310FEFacturaEsExterna ;
      private string[] H001F4_A179FEAdenda ;
      private bool[] H001F4_n179FEAdenda ;
      private DateTime[] H001F4_A199SobreConsultaFechaHora ;
      private string[] H001F4_A231FEHash ;
      private bool[] H001F4_n231FEHash ;
      private DateTime[] H001F4_A2FEFechaAlta ;
      private short[] H001F4_A225FECabSuperaTope ;
      private bool[] H001F4_n225FECabSuperaTope ;
      private string[] H001F4_A321FEFacturaIdUnico ;
      private bool[] H001F4_n321FEFacturaIdUnico ;
      private long[] H001F4_A236SobreEEId ;
      private bool[] H001F4_n236SobreEEId ;
      private long[] H001F4_A157SobreId ;
      private bool[] H001F4_n157SobreId ;
      private short[] H001F4_A224FECabAptaResumen ;
      private bool[] H001F4_n224FECabAptaResumen ;
      private string[] H001F4_A232FEEstadoEntreEmpresas ;
      private bool[] H001F4_n232FEEstadoEntreEmpresas ;
      private string[] H001F4_A103FECabEstadoFactura ;
      private bool[] H001F4_n103FECabEstadoFactura ;
      private decimal[] H001F4_A55FETOTMntPagar ;
      private bool[] H001F4_n55FETOTMntPagar ;
      private string[] H001F4_A34FETOTTpoMoneda ;
      private bool[] H001F4_n34FETOTTpoMoneda ;
      private string[] H001F4_A28FERECRznSocRecep ;
      private bool[] H001F4_n28FERECRznSocRecep ;
      private string[] H001F4_A27FERECDocRecep ;
      private bool[] H001F4_n27FERECDocRecep ;
      private string[] H001F4_A15FEEMIRznSoc ;
      private bool[] H001F4_n15FEEMIRznSoc ;
      private DateTime[] H001F4_A7FEIDDocFchEmis ;
      private bool[] H001F4_n7FEIDDocFchEmis ;
      private long[] H001F4_A3FECabId ;
      private bool[] H001F4_A384FERespuestaConfirmada ;
      private bool[] H001F4_n384FERespuestaConfirmada ;
      private string[] H001F4_A154FEError ;
      private bool[] H001F4_n154FEError ;
      /// <summary>
      /// A single-element set named after GRID_nRecordCount, the field holding the total record
      /// count used for paging.
      /// </summary>
      private int[] H001F5_AGRID_nRecordCount ;
      /// <summary>
      /// Arrays named after the CFERec fields: empresa id, type, series, number, issuer RUC, total
      /// amount and status.
      /// </summary>
      private long[] H001F6_A1EmpresaId ;
      private short[] H001F6_A487CFERecTipoCFE ;
      private string[] H001F6_A477CFERecSerie ;
      private long[] H001F6_A478CFERecNro ;
      private long[] H001F6_A479CFERecRUCEmisor ;
      private decimal[] H001F6_A483CFERecMontoTotal ;
      private string[] H001F6_A485CFERecEstado ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private SdtTransactionContext AV12TrnContext ;
      private SdtContext AV6Context ;
      private SdtGridState AV9GridState ;
      private SdtGridState_FilterValue AV10GridStateFilterValue ;
      private SdtWSExisteFactura AV70WSExisteFactura ;
      private SdtWSUpgradeFactura AV71WSUpgradeFactura ;
      private SdtWSUpgradeFacturaExtraData AV68extraData ;
      private SdtSobre AV69sobre ;
      private GxHttpRequest AV8HTTPRequest ;
      /// <summary>
      /// The row index starts at 1 and its text form at "0001", following the four-digit
      /// zero-padded format that webExecute builds; for example, index 12 pairs with "0012". The
      /// new-row branch overwrites both values, and the fel pair starts with the same values.
      /// </summary>
      private short nGXsfl_109_idx=1 ;
      private short nGXsfl_109_fel_idx=1 ;
      private string sGXsfl_109_idx="0001" ;
      private string sGXsfl_109_fel_idx="0001" ;
   }

}
