/*
 * Handles the grid action that accepts each posted invoice row whose error text is blank. For each
 * row the client posted, it rebuilds that row's control names from the zero-padded row number and
 * reads every column of the row from the request into the page's fields. When FEError is blank, it
 * runs prcborrarmotivos and then procesoaceptarcomprobantesee on the row's key. Afterwards it
 * points the control names at row 0001 if no row was read, and requests an Ajax refresh so the
 * grid shows the new states.
 */
using System;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Programs;

namespace GeneXus.Programs {
	public partial class wwfacturaelectronica : GeneXus.Http.GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		protected void E131F2( )
		{
			// nRC_Grid is the row count the client posts in the hidden nRC_Grid field. If it
			// parses to 0, the loop does not run.
			nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
			nGXsfl_109_fel_idx = 0;
			while ( nGXsfl_109_fel_idx < nRC_Grid )
			{
				// The row index normally advances by one. On the last page it returns to 1 when
				// the next value would exceed the records-per-page count. The loop stops once the
				// index reaches nRC_Grid; for example, nRC_Grid 3 visits rows 1, 2 and 3.
				nGXsfl_109_fel_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_109_fel_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_109_fel_idx+1));
				// The suffix is the index left-padded with zeros to four characters. For example,
				// 7 becomes 0007, giving names such as FEERROR_0007 that must match the names the
				// grid rendered.
				sGXsfl_109_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_109_fel_idx, 4, 0), 4, "0");
				// Every control name has to be refreshed before the reads below, because cgiGet
				// looks each value up by these names.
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
				// After these reads the page fields hold the current row's values. Only FEError
				// and the three key parts decide what happens to the row.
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
				// EmpresaId and FECabId, together with FEFechaAlta read further down, form the key
				// passed to both procedures.
				A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
				A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
				cmbFEIDDocTipoCFE.Name = cmbFEIDDocTipoCFE_Internalname;
				cmbFEIDDocTipoCFE.CurrentValue = cgiGet( cmbFEIDDocTipoCFE_Internalname);
				// The type combo's value is parsed with '.' as the decimal point into a short.
				A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbFEIDDocTipoCFE_Internalname), "."));
				n4FEIDDocTipoCFE = false;
				A6FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtFEIDDocNro_Internalname), ",", "."));
				n6FEIDDocNro = false;
				A5FEIDDocSerie = cgiGet( edtFEIDDocSerie_Internalname);
				n5FEIDDocSerie = false;
				// Both dates in the row are converted with the same date-format code, so the
				// posted text must follow the format the grid printed.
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
				// The checkbox counts as checked only when its posted value is exactly the string
				// 1. Any other value gives 0.
				A225FECabSuperaTope = (short)(StringUtil.StrCmp(cgiGet( chkFECabSuperaTope_Internalname), "1")==0 ? 1 : 0);
				n225FECabSuperaTope = false;
				AV35sincronizar = cgiGet( edtavSincronizar_Internalname);
				// FEFechaAlta is the last key part read, and it is read before the calls below,
				// which need all three parts.
				A2FEFechaAlta = context.localUtil.CToD( cgiGet( edtFEFechaAlta_Internalname), 2);
				AV92SubFEFacturaIDUnico = cgiGet( edtavSubfefacturaidunico_Internalname);
				AV95enviarPDF = cgiGet( edtavEnviarpdf_Internalname);
				// Blank means empty or only trailing spaces after RTrim, so an FEError of three
				// spaces still lets the row be accepted. Rows with any error text are left as they
				// are.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) || String.IsNullOrEmpty(StringUtil.RTrim( A154FEError)) )
				{
					// Stored reasons are cleared before acceptance. If this call throws, the
					// acceptance below does not run for the row.
					new prcborrarmotivos(context ).execute( ref  A1EmpresaId, ref  A2FEFechaAlta, ref  A3FECabId);
					// Acceptance sets FEEstadoEntreEmpresas to AE and FERespuestaConfirmada to
					// true. The key is passed by ref and comes back unchanged.
					new procesoaceptarcomprobantesee(context ).execute( ref  A1EmpresaId, ref  A2FEFechaAlta, ref  A3FECabId);
				}
			}
			// An index still at 0 means no row was read. The control names are then pointed at row
			// 0001, so later code that uses them addresses the first grid row.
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
			// The row index is left at 1 whether or not any rows were read.
			nGXsfl_109_fel_idx = 1;
			// The refresh reloads the grid so the changed acceptance states appear.
			context.DoAjaxRefresh();
		}

	}
}
