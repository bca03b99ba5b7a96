/*
 * Sets up the page's control identifiers, default control state and teardown.
 * init_default_properties assigns the internal name that each filter, label, button, table and the
 * grid use as their request and Ajax key. initialize_properties calls it first and then sets the
 * starting visibility, enablement, tooltips and grid styling. cleanup flushes output and closes
 * cursors, and closes the connections only when this object is the main program.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using System.ServiceModel;

namespace GeneXus.Programs {
	public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
/// <summary>
/// These internal names are the keys that STRUP1F0 reads with cgiGet and uses as message targets,
/// so renaming one here breaks the matching read of the posted value.
/// </summary>
protected void init_default_properties( )
{
	lblTitletext_Internalname = "TITLETEXT";
	lblFiltertextfeiddoctipocfe_Internalname = "FILTERTEXTFEIDDOCTIPOCFE";
	// Filter variables use a "v" prefix with the upper-case variable name, for example
	// vFEIDDOCTIPOCFE, while labels and buttons use their plain control names.
	cmbavFeiddoctipocfe_Internalname = "vFEIDDOCTIPOCFE";
	lblFiltertextfeiddocnro_Internalname = "FILTERTEXTFEIDDOCNRO";
	edtavFeiddocnro_Internalname = "vFEIDDOCNRO";
	lblFiltertextfeiddocserie_Internalname = "FILTERTEXTFEIDDOCSERIE";
	edtavFeiddocserie_Internalname = "vFEIDDOCSERIE";
	lblFiltertextfeiddoctipocfe2_Internalname = "FILTERTEXTFEIDDOCTIPOCFE2";
	edtavFefechaaltaini_Internalname = "vFEFECHAALTAINI";
	edtavFefechaaltafin_Internalname = "vFEFECHAALTAFIN";
	lblFiltertextfeiddocnro2_Internalname = "FILTERTEXTFEIDDOCNRO2";
	cmbavComprobantesexternos_Internalname = "vCOMPROBANTESEXTERNOS";
	lblTextyarespondida_Internalname = "TEXTYARESPONDIDA";
	cmbavFerespuestaconfirmada_Internalname = "vFERESPUESTACONFIRMADA";
	lblFiltertextfeiddoctipocfe3_Internalname = "FILTERTEXTFEIDDOCTIPOCFE3";
	edtavFerecrznsocrecep_Internalname = "vFERECRZNSOCRECEP";
	lblFiltertextfeiddoctipocfe6_Internalname = "FILTERTEXTFEIDDOCTIPOCFE6";
	edtavFeemirznsoc_Internalname = "vFEEMIRZNSOC";
	lblFiltertextfeiddoctipocfe7_Internalname = "FILTERTEXTFEIDDOCTIPOCFE7";
	edtavFerecdocrecep_Internalname = "vFERECDOCRECEP";
	lblFiltertextfeiddoctipocfe4_Internalname = "FILTERTEXTFEIDDOCTIPOCFE4";
	dynavSucursalcoddgisuc_Internalname = "vSUCURSALCODDGISUC";
	lblFiltertextfeiddoctipocfe5_Internalname = "FILTERTEXTFEIDDOCTIPOCFE5";
	edtavFefacturaidunico_Internalname = "vFEFACTURAIDUNICO";
	lblFiltertextfeiddoctipocfe8_Internalname = "FILTERTEXTFEIDDOCTIPOCFE8";
	edtavFeadenda_Internalname = "vFEADENDA";
	lblFiltertextfecabestadofactura4_Internalname = "FILTERTEXTFECABESTADOFACTURA4";
	cmbavFecabestadofactura_Internalname = "vFECABESTADOFACTURA";
	chkavSoloconerror_Internalname = "vSOLOCONERROR";
	imgImage1_Internalname = "IMAGE1";
	lblFiltertextfecabestadofactura2_Internalname = "FILTERTEXTFECABESTADOFACTURA2";
	cmbavFeestadoentreempresas_Internalname = "vFEESTADOENTREEMPRESAS";
	lblFiltertextfecabestadofactura5_Internalname = "FILTERTEXTFECABESTADOFACTURA5";
	edtavFecabidfiltro_Internalname = "vFECABIDFILTRO";
	lblFiltertextfecabestadofactura3_Internalname = "FILTERTEXTFECABESTADOFACTURA3";
	edtavFilas_Internalname = "vFILAS";
	bttButton1_Internalname = "BUTTON1";
	bttBtnconsultarcomprobante_Internalname = "BTNCONSULTARCOMPROBANTE";
	bttButtonfirmar_Internalname = "BUTTONFIRMAR";
	bttAceptatodosloscomprobantes_Internalname = "ACEPTATODOSLOSCOMPROBANTES";
	bttAcepcomprobantessinerror_Internalname = "ACEPCOMPROBANTESSINERROR";
	tblTablesearch_Internalname = "TABLESEARCH";
	imgExport_Internalname = "EXPORT";
	bttButton2_Internalname = "BUTTON2";
	tblTable_Internalname = "TABLE";
	Form.Internalname = "FORM";
	// The grid's internal name GRID is also the prefix of the hidden paging fields
	// GRID_nFirstRecordOnPage, GRID_nEOF and GRID_Rows that are read on a POST.
	subGrid_Internalname = "GRID";
}
/// <summary>
/// Sets the defaults before any request values are applied. The names must be assigned first
/// because later code refers to controls by these internal names.
/// </summary>
public override void initialize_properties( )
{
	init_default_properties( ) ;
	edtavEnviarpdf_Jsonclick = "";
	// Visible -1 is used for grid columns and 1 or 0 for the form controls, so the two kinds of
	// control are set with different values.
	edtavEnviarpdf_Visible = -1;
	edtavEnviarpdf_Enabled = 1;
	edtavSubfefacturaidunico_Jsonclick = "";
	edtavSubfefacturaidunico_Visible = -1;
	edtFEFechaAlta_Jsonclick = "";
	edtavSincronizar_Jsonclick = "";
	edtavSincronizar_Visible = -1;
	edtavSincronizar_Enabled = 1;
	edtFEFacturaIdUnico_Jsonclick = "";
	edtavDownloadsobreeeacksobre_Jsonclick = "";
	edtavDownloadsobreeeacksobre_Visible = -1;
	edtavDownloadsobreeeacksobre_Enabled = 1;
	edtavDownloadsobreeeackcfe_Jsonclick = "";
	edtavDownloadsobreeeackcfe_Visible = -1;
	edtavDownloadsobreeeackcfe_Enabled = 1;
	edtavDownloadsobreee_Jsonclick = "";
	edtavDownloadsobreee_Visible = -1;
	edtavDownloadsobreee_Enabled = 1;
	edtSobreEEId_Jsonclick = "";
	edtavDownloadacksobre_Jsonclick = "";
	edtavDownloadacksobre_Visible = -1;
	edtavDownloadacksobre_Enabled = 1;
	edtavDownloadackcfe_Jsonclick = "";
	edtavDownloadackcfe_Visible = -1;
	edtavDownloadackcfe_Enabled = 1;
	edtavDownloadsobre_Jsonclick = "";
	edtavDownloadsobre_Visible = -1;
	edtavDownloadsobre_Enabled = 1;
	edtSobreId_Jsonclick = "";
	edtFECabAptaResumen_Jsonclick = "";
	cmbFEEstadoEntreEmpresas_Jsonclick = "";
	edtavCferecestado_Jsonclick = "";
	cmbFECabEstadoFactura_Jsonclick = "";
	edtFETOTMntPagar_Jsonclick = "";
	edtFETOTTpoMoneda_Jsonclick = "";
	edtFERECRznSocRecep_Jsonclick = "";
	edtFERECDocRecep_Jsonclick = "";
	edtFEEMIRznSoc_Jsonclick = "";
	edtFEEMIRUCEmisor_Jsonclick = "";
	edtFEIDDocFchEmis_Jsonclick = "";
	edtFEIDDocSerie_Jsonclick = "";
	edtFEIDDocNro_Jsonclick = "";
	cmbFEIDDocTipoCFE_Jsonclick = "";
	edtFECabId_Jsonclick = "";
	edtEmpresaId_Jsonclick = "";
	edtavDownload_Jsonclick = "";
	edtavDownload_Visible = -1;
	edtavDownload_Enabled = 1;
	edtavGenerarsobre_Jsonclick = "";
	edtavGenerarcfe_Jsonclick = "";
	edtavEliminar_Jsonclick = "";
	edtavEliminar_Visible = -1;
	edtavEliminar_Enabled = 1;
	edtavDisplay_Jsonclick = "";
	edtavDisplay_Visible = -1;
	edtavDisplay_Enabled = 1;
	edtavEnviarcorreo_Jsonclick = "";
	edtavEnviarcorreo_Enabled = 1;
	// The error checkbox starts hidden, and STRUP1F0 also disables it on every request.
	chkavError.Visible = 0;
	edtFEError_Jsonclick = "";
	edtavConsultarenvio_Jsonclick = "";
	edtavConsultarenvio_Enabled = 1;
	edtavWarning_Jsonclick = "";
	edtavWarning_Visible = -1;
	edtavWarning_Enabled = 1;
	bttAcepcomprobantessinerror_Visible = 1;
	bttAceptatodosloscomprobantes_Visible = 1;
	bttButtonfirmar_Visible = 1;
	edtavFilas_Jsonclick = "";
	edtavFecabidfiltro_Jsonclick = "";
	cmbavFeestadoentreempresas_Jsonclick = "";
	cmbavFecabestadofactura_Jsonclick = "";
	edtavFeadenda_Jsonclick = "";
	edtavFefacturaidunico_Jsonclick = "";
	dynavSucursalcoddgisuc_Jsonclick = "";
	edtavFerecdocrecep_Jsonclick = "";
	edtavFeemirznsoc_Jsonclick = "";
	edtavFerecrznsocrecep_Jsonclick = "";
	cmbavFerespuestaconfirmada_Jsonclick = "";
	lblTextyarespondida_Visible = 1;
	cmbavComprobantesexternos_Jsonclick = "";
	// The external-receipts combo starts disabled, and STRUP1F0 disables it again and sends that
	// state to the Ajax response.
	cmbavComprobantesexternos.Enabled = 0;
	edtavFefechaaltafin_Jsonclick = "";
	edtavFefechaaltaini_Jsonclick = "";
	edtavFeiddocserie_Jsonclick = "";
	edtavFeiddocnro_Jsonclick = "";
	cmbavFeiddoctipocfe_Jsonclick = "";
	subGrid_Allowcollapsing = 0;
	subGrid_Allowselection = 0;
	edtavEnviarpdf_Tooltiptext = "";
	edtavSubfefacturaidunico_Enabled = 1;
	edtavDownloadsobreee_Tooltiptext = "";
	edtavDownloadsobre_Tooltiptext = "";
	edtavCferecestado_Enabled = 1;
	edtavDownload_Tooltiptext = "Descargar XML";
	edtavGenerarsobre_Tooltiptext = "";
	edtavGenerarsobre_Enabled = 1;
	edtavGenerarcfe_Tooltiptext = "";
	edtavGenerarcfe_Enabled = 1;
	edtavEliminar_Tooltiptext = "";
	edtavDisplay_Tooltiptext = "Visualizar";
	edtavImprimir_Tooltiptext = "";
	edtavImprimir_Linktarget = "";
	edtavImprimir_Link = "";
	edtavEnviarcorreo_Tooltiptext = "";
	chkavError.Enabled = 1;
	edtavCferecestado_Visible = -1;
	cmbFECabEstadoFactura.Visible = -1;
	edtFERECRznSocRecep_Visible = -1;
	edtFERECDocRecep_Visible = -1;
	edtFEEMIRznSoc_Visible = -1;
	edtFEEMIRUCEmisor_Visible = -1;
	edtavGenerarsobre_Visible = -1;
	edtavGenerarcfe_Visible = -1;
	edtavEnviarcorreo_Visible = -1;
	edtavConsultarenvio_Visible = -1;
	subGrid_Class = "Grid_WorkWith";
	subGrid_Backcolorstyle = 3;
	cmbavFerespuestaconfirmada.Visible = 1;
	chkavSoloconerror.Caption = "";
	// Rows 0 makes subGrid_Recordsperpage return -1 until a posted GRID_Rows value supplies a
	// positive page size.
	subGrid_Rows = 0;
	Form.Headerrawhtml = "";
	Form.Background = "";
	Form.Backcolor = 0x00FFFFFF;
	Form.Caption = "Work With Factura Electronica";
	// Sets the message list's display mode to 1, the same list to which the validation in STRUP1F0
	// adds its errors.
	context.GX_msglist.DisplayMode = 1;
}
/// <summary>
/// Tears down after a request: output is flushed before the cursors are closed.
/// </summary>
public void cleanup( )
{
	flushBuffer();
	CloseOpenCursors();
	// Only the main object closes the context's connections, so a page running inside another
	// object leaves them open for its caller.
	if (IsMain)
	{
		context.CloseConnections();
	}
}

protected void CloseOpenCursors()
{
}
}
}
