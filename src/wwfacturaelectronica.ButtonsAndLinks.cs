/*
 * Event handlers behind the invoice list's bulk actions, row links and exports, plus the top of
 * its page layout. E141F2 walks the posted grid rows like E131F2, but it accepts every row and
 * clears reasons only on rows that carry an error. The row-link handlers build a URL from a target
 * page, the company in AV31empresaID and the row's envelope id, then set it on the context for the
 * client to navigate to. E151F2 signs the company's invoices, while E161F2 and E171F2 run two
 * exports with the current filters, send the filters back and open the produced file. E341F2 calls
 * prceliminarcontingencia for rows whose type is above 200.
 */
using System;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Configuration;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      protected void E141F2( )
      {
         // The control names and reads in this handler mirror E131F2, so both must change together
         // when a grid column is added or renamed.
         nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
         nGXsfl_109_fel_idx = 0;
         while ( nGXsfl_109_fel_idx < nRC_Grid )
         {
            // Same index rule as in E131F2: on the last page the index returns to 1 once it would
            // pass the page size; otherwise rows are visited as 1, 2 and so on until the index
            // reaches nRC_Grid.
            nGXsfl_109_fel_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_109_fel_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_109_fel_idx+1));
            // Four-digit zero padding, for example row 12 becoming 0012, must match the suffixes
            // the grid rendered.
            sGXsfl_109_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_109_fel_idx, 4, 0), 4, "0");
            edtavWarning_Internalname = "vWARNING_"+sGXsfl_109_fel_idx;
            edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_109_fel_idx;
            edtFEError_Internalname = "FEERROR_"+sGXsfl_109_fel_idx;
            chkavError_Internalname = "vERROR_"+sGXsfl_109_fel_idx;
            edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_109_fel_idx;
            edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_109_fel_idx;
            edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_109_fel_idx;
            edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_109_fel_idx;
            chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_109_fel_idx;
            edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_109_fel_idx;
            edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_109_fel_idx;
            edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_109_fel_idx;
            edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_109_fel_idx;
            edtFECabId_Internalname = "FECABID_"+sGXsfl_109_fel_idx;
            cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_109_fel_idx;
            edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_109_fel_idx;
            edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_109_fel_idx;
            edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_109_fel_idx;
            edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_109_fel_idx;
            edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_109_fel_idx;
            edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_109_fel_idx;
            edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_109_fel_idx;
            edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_109_fel_idx;
            edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_109_fel_idx;
            cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_109_fel_idx;
            edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_109_fel_idx;
            cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_109_fel_idx;
            edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_109_fel_idx;
            edtSobreId_Internalname = "SOBREID_"+sGXsfl_109_fel_idx;
            edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_109_fel_idx;
            edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_109_fel_idx;
            edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_109_fel_idx;
            edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_109_fel_idx;
            edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_109_fel_idx;
            edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_109_fel_idx;
            edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_109_fel_idx;
            edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_109_fel_idx;
            chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_109_fel_idx;
            edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_109_fel_idx;
            edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_109_fel_idx;
            edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_109_fel_idx;
            edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_109_fel_idx;
            // Every column of the current row is read into the page fields. FEError and the three
            // key parts drive the calls below.
            AV33Warning = cgiGet( edtavWarning_Internalname);
            AV93ConsultarEnvio = cgiGet( edtavConsultarenvio_Internalname);
            A154FEError = cgiGet( edtFEError_Internalname);
            n154FEError = false;
            AV34error = StringUtil.StrToBool( cgiGet( chkavError_Internalname));
            AV24enviarCorreo = cgiGet( edtavEnviarcorreo_Internalname);
            AV23Imprimir = cgiGet( edtavImprimir_Internalname);
            AV15Display = cgiGet( edtavDisplay_Internalname);
            AV96Eliminar = cgiGet( edtavEliminar_Internalname);
            A384FERespuestaConfirmada = StringUtil.StrToBool( cgiGet( chkFERespuestaConfirmada_Internalname));
            n384FERespuestaConfirmada = false;
            AV19GenerarCFE = cgiGet( edtavGenerarcfe_Internalname);
            AV20GenerarSobre = cgiGet( edtavGenerarsobre_Internalname);
            AV59download = cgiGet( edtavDownload_Internalname);
            // EmpresaId and FECabId, together with FEFechaAlta read later, identify the row for
            // both procedures.
            A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
            A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
            cmbFEIDDocTipoCFE.Name = cmbFEIDDocTipoCFE_Internalname;
            cmbFEIDDocTipoCFE.CurrentValue = cgiGet( cmbFEIDDocTipoCFE_Internalname);
            A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbFEIDDocTipoCFE_Internalname), "."));
            n4FEIDDocTipoCFE = false;
            A6FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtFEIDDocNro_Internalname), ",", "."));
            n6FEIDDocNro = false;
            A5FEIDDocSerie = cgiGet( edtFEIDDocSerie_Internalname);
            n5FEIDDocSerie = false;
            A7FEIDDocFchEmis = context.localUtil.CToD( cgiGet( edtFEIDDocFchEmis_Internalname), 2);
            n7FEIDDocFchEmis = false;
            A14FEEMIRUCEmisor = (long)(context.localUtil.CToN( cgiGet( edtFEEMIRUCEmisor_Internalname), ",", "."));
            n14FEEMIRUCEmisor = false;
            A15FEEMIRznSoc = cgiGet( edtFEEMIRznSoc_Internalname);
            n15FEEMIRznSoc = false;
            A27FERECDocRecep = cgiGet( edtFERECDocRecep_Internalname);
            n27FERECDocRecep = false;
            A28FERECRznSocRecep = cgiGet( edtFERECRznSocRecep_Internalname);
            n28FERECRznSocRecep = false;
            A34FETOTTpoMoneda = cgiGet( edtFETOTTpoMoneda_Internalname);
            n34FETOTTpoMoneda = false;
            A55FETOTMntPagar = context.localUtil.CToN( cgiGet( edtFETOTMntPagar_Internalname), ",", ".");
            n55FETOTMntPagar = false;
            cmbFECabEstadoFactura.Name = cmbFECabEstadoFactura_Internalname;
            cmbFECabEstadoFactura.CurrentValue = cgiGet( cmbFECabEstadoFactura_Internalname);
            A103FECabEstadoFactura = cgiGet( cmbFECabEstadoFactura_Internalname);
            n103FECabEstadoFactura = false;
            AV94CFERecEstado = cgiGet( edtavCferecestado_Internalname);
            cmbFEEstadoEntreEmpresas.Name = cmbFEEstadoEntreEmpresas_Internalname;
            cmbFEEstadoEntreEmpresas.CurrentValue = cgiGet( cmbFEEstadoEntreEmpresas_Internalname);
            A232FEEstadoEntreEmpresas = cgiGet( cmbFEEstadoEntreEmpresas_Internalname);
            n232FEEstadoEntreEmpresas = false;
            A224FECabAptaResumen = (short)(context.localUtil.CToN( cgiGet( edtFECabAptaResumen_Internalname), ",", "."));
            n224FECabAptaResumen = false;
            A157SobreId = (long)(context.localUtil.CToN( cgiGet( edtSobreId_Internalname), ",", "."));
            n157SobreId = false;
            AV81DownloadSobre = cgiGet( edtavDownloadsobre_Internalname);
            AV83DownloadACKCfe = cgiGet( edtavDownloadackcfe_Internalname);
            AV84DownloadACKSobre = cgiGet( edtavDownloadacksobre_Internalname);
            A236SobreEEId = (long)(context.localUtil.CToN( cgiGet( edtSobreEEId_Internalname), ",", "."));
            n236SobreEEId = false;
            AV82DownloadSobreEE = cgiGet( edtavDownloadsobreee_Internalname);
            AV97DownloadSobreEEACKCfe = cgiGet( edtavDownloadsobreeeackcfe_Internalname);
            AV98DownloadSobreEEACKSobre = cgiGet( edtavDownloadsobreeeacksobre_Internalname);
            A321FEFacturaIdUnico = cgiGet( edtFEFacturaIdUnico_Internalname);
            n321FEFacturaIdUnico = false;
            // Only the exact posted value 1 counts as checked; any other value gives 0.
            A225FECabSuperaTope = (short)(StringUtil.StrCmp(cgiGet( chkFECabSuperaTope_Internalname), "1")==0 ? 1 : 0);
            n225FECabSuperaTope = false;
            AV35sincronizar = cgiGet( edtavSincronizar_Internalname);
            // FEFechaAlta is read before the calls, which need all three key parts.
            A2FEFechaAlta = context.localUtil.CToD( cgiGet( edtFEFechaAlta_Internalname), 2);
            AV92SubFEFacturaIDUnico = cgiGet( edtavSubfefacturaidunico_Internalname);
            AV95enviarPDF = cgiGet( edtavEnviarpdf_Internalname);
            // Reasons are cleared only when FEError still has text after RTrim. A row whose error
            // is only spaces skips this step.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) )
               {
                  new prcborrarmotivos(context ).execute( ref  A1EmpresaId, ref  A2FEFechaAlta, ref  A3FECabId) ;
               }
            }
            // Unlike E131F2, acceptance runs for every posted row, with or without error text. It
            // sets FEEstadoEntreEmpresas to AE and FERespuestaConfirmada to true.
            new procesoaceptarcomprobantesee(context ).execute( ref  A1EmpresaId, ref  A2FEFechaAlta, ref  A3FECabId) ;
         }
         // When no row was read, the names are reset to row 0001 so later code that uses them
         // targets the first grid row.
         if ( nGXsfl_109_fel_idx == 0 )
         {
            nGXsfl_109_idx = 1;
            sGXsfl_109_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_109_idx, 4, 0), 4, "0");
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
         nGXsfl_109_fel_idx = 1;
         // The Ajax refresh redraws the grid with the accepted states.
         context.DoAjaxRefresh();
      }

      /// <summary>
      /// Opens the envelope list for this row's SobreId, passing only the encoded id; for example,
      /// 42 gives wwsobre.aspx?42 after formatLink. wjLocDisableFrm is 1 here and in the wwsobreee
      /// link, and 0 in the download links.
      /// </summary>
      protected void E261F2( )
      {
         context.wjLoc = formatLink("wwsobre.aspx") + "?" + UrlEncode("" +A157SobreId) ;
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// The download URL is set only when the row has a SobreId other than 0; otherwise no
      /// navigation happens. The query is the company and the id separated by a comma, so company 5
      /// and envelope 42 give adownloadsobre.aspx?5,42.
      /// </summary>
      protected void E271F2( )
      {
         if ( ! (0==A157SobreId) )
         {
            context.wjLoc = formatLink("adownloadsobre.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode("" +A157SobreId);
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// Builds the envelope acknowledgement download URL in the same company,id form. There is no
      /// test on SobreId, so a row with SobreId 0 sends 0 as the id.
      /// </summary>
      protected void E281F2( )
      {
         context.wjLoc = formatLink("adownloadacksobre.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode("" +A157SobreId);
         context.wjLocDisableFrm = 0;
      }

      /// <summary>
      /// Same shape as E281F2, for the CFE acknowledgement of the envelope. It also runs when
      /// SobreId is 0.
      /// </summary>
      protected void E291F2( )
      {
         context.wjLoc = formatLink("adownloadackcfesobre.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode("" +A157SobreId);
         context.wjLocDisableFrm = 0;
      }

      /// <summary>
      /// Opens the wwsobreee list with only the row's SobreEEId, and only when that id is not 0.
      /// </summary>
      protected void E301F2( )
      {
         if ( ! (0==A236SobreEEId) || ! (0==A236SobreEEId) )
         {
            context.wjLoc = formatLink("wwsobreee.aspx") + "?" + UrlEncode("" +A236SobreEEId) ;
            context.wjLocDisableFrm = 1;
         }
      }

      /// <summary>
      /// Downloads the SobreEE envelope in company,id form; for example, company 5 and SobreEEId 7
      /// give adownloadsobreee.aspx?5,7. A row with SobreEEId 0 sets no URL.
      /// </summary>
      protected void E311F2( )
      {
         if ( ! (0==A236SobreEEId) )
         {
            context.wjLoc = formatLink("adownloadsobreee.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode("" +A236SobreEEId);
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// Acknowledgement download for the SobreEE envelope, set only when SobreEEId is not 0.
      /// </summary>
      protected void E321F2( )
      {
         if ( ! (0==A236SobreEEId) || ! (0==A236SobreEEId) )
         {
            context.wjLoc = formatLink("adownloadacksobreee.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode("" +A236SobreEEId);
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// CFE acknowledgement download for the SobreEE envelope, with the same non-zero condition on
      /// SobreEEId.
      /// </summary>
      protected void E331F2( )
      {
         if ( ! (0==A236SobreEEId) || ! (0==A236SobreEEId) )
         {
            context.wjLoc = formatLink("adownloadackcfesobreee.aspx") + "?" + UrlEncode("" +AV31empresaID) + "," + UrlEncode("" +A236SobreEEId);
            context.wjLocDisableFrm = 0;
         }
      }

      /// <summary>
      /// Passes only AV31empresaID to prcfirmartodoscomprobantes. This handler sets no refresh,
      /// navigation or message itself.
      /// </summary>
      protected void E151F2( )
      {
         /* 'FirmarTodos' Routine */
         new prcfirmartodoscomprobantes(context ).execute(  AV31empresaID) ;
      }

      /// <summary>
      /// Runs the invoice export with every current filter value. Because all filters are passed by
      /// ref, each value that comes back is sent to the client. The handler then opens the produced
      /// file or shows the returned error.
      /// </summary>
      protected void E161F2( )
      {
         new exportwwfacturaelectronica(context ).execute( ref  AV31empresaID, ref  AV18FECabEstadoFactura, ref  AV79FEEmiRznSoc, ref  AV57FEEstadoEntreEmpresas, ref  AV58FEFacturaIDUnico, ref  AV27FEFechaAltaFin, ref  AV26FEFechaAltaIni, ref  AV16FEIDDocNro, ref  AV17FEIDDocSerie, ref  AV14FEIDDocTipoCFE, ref  AV78FERECDOCRECEP, ref  AV25FERecRznSocRecep, ref  AV42SucursalCodDgiSuc, ref  AV80FECabIdFiltro, ref  AV74SoloConError, ref  AV56FERespuestaConfirmada, ref  AV32ComprobantesExternos, out  AV89ExcelFilename, out  AV90ErrorMessage) ;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
         // Both dates are sent back formatted with the 99/99/99 picture, two digits per part.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         // Numbers are sent as left-trimmed text with the picture's length and no decimals; for
         // example, AV16FEIDDocNro 123 is sent as 123. The CFE type uses length 3, the branch code
         // 4 and the header id 15.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrimStr( AV16FEIDDocNro, 7, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrimStr( AV14FEIDDocTipoCFE, 3, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrimStr( AV42SucursalCodDgiSuc, 4, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrimStr( AV80FECabIdFiltro, 15, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         // AV56FERespuestaConfirmada is sent as a one-character number such as 1, and
         // AV32ComprobantesExternos as a boolean string.
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         // A non-empty file name means the export produced a file, and the page navigates to it
         // through formatLink.
         if ( StringUtil.StrCmp(AV89ExcelFilename, "") != 0 )
         {
            context.wjLoc = formatLink(AV89ExcelFilename) ;
            context.wjLocDisableFrm = 0;
         }
         else
         {
            // When no file name came back, the procedure's error message is added to the page's
            // message list instead.
            GX_msglist.addItem(AV90ErrorMessage);
         }
      }

      /// <summary>
      /// Same flow as E161F2 but with exportwwfacturaiva. Both handlers pass and send back the same
      /// filter list, so they must be changed together.
      /// </summary>
      protected void E171F2( )
      {
         new exportwwfacturaiva(context ).execute( ref  AV31empresaID, ref  AV18FECabEstadoFactura, ref  AV79FEEmiRznSoc, ref  AV57FEEstadoEntreEmpresas, ref  AV58FEFacturaIDUnico, ref  AV27FEFechaAltaFin, ref  AV26FEFechaAltaIni, ref  AV16FEIDDocNro, ref  AV17FEIDDocSerie, ref  AV14FEIDDocTipoCFE, ref  AV78FERECDOCRECEP, ref  AV25FERecRznSocRecep, ref  AV42SucursalCodDgiSuc, ref  AV80FECabIdFiltro, ref  AV74SoloConError, ref  AV56FERespuestaConfirmada, ref  AV32ComprobantesExternos, out  AV89ExcelFilename, out  AV90ErrorMessage) ;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrimStr( AV16FEIDDocNro, 7, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrimStr( AV14FEIDDocTipoCFE, 3, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrimStr( AV42SucursalCodDgiSuc, 4, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrimStr( AV80FECabIdFiltro, 15, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
         // Navigates to the produced file only when a name came back; otherwise the returned error
         // message is shown.
         if ( StringUtil.StrCmp(AV89ExcelFilename, "") != 0 )
         {
            context.wjLoc = formatLink(AV89ExcelFilename) ;
            context.wjLocDisableFrm = 0;
         }
         else
         {
            GX_msglist.addItem(AV90ErrorMessage);
         }
      }

      /// <summary>
      /// Acts only on rows whose type is above 200; for example, 211 qualifies and 111 does not.
      /// Other rows are left untouched.
      /// </summary>
      protected void E341F2( )
      {
         if ( A4FEIDDocTipoCFE > 200 )
         {
            // The arguments go by value in the order company, header id, registration date, unlike
            // the ref key calls elsewhere on this page.
            new prceliminarcontingencia(context ).execute(  A1EmpresaId,  A3FECabId,  A2FEFechaAlta) ;
         }
      }

      /// <summary>
      /// When wbgen is true, writes the outer layout table: a title row with the label, then a
      /// second row whose 422px-high cell holds the nested table drawn by wb_table2_8_1F2. When
      /// wbgen is false nothing is written here, but wb_table2_8_1F2 is still called, with false.
      /// </summary>
      protected void wb_table1_2_1F2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable_Internalname, tblTable_Internalname, "", "ViewTable", 0, "", "", 0, 0, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td class=\"SubTitle\" >") ;
            /* Text block  */
            ClassString = "";
            StyleString = "";
            // The label text and the help file name are fixed strings, and StyleString and
            // ClassString are both empty when the label is written.
            GxWebStd.gx_label_ctrl( context, lblTitletext_Internalname, "Comprobante Fiscales", "", "", lblTitletext_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_WWFacturaElectronica.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td style=\"height:422px\">") ;
            wb_table2_8_1F2( true) ;
         }
         else
         {
            wb_table2_8_1F2( false) ;
         }
      }
   }
}
