/*
 * Loads one page of the invoice grid and then writes the page. RF1F2 sets the grid container's
 * properties and names the first row's controls, then runs E111F2. Unless context.wjLoc holds a
 * location or nUserReturn is 1, it queries cursor 1 with the AV-prefixed filter values. Each
 * fetched row is copied into the A-prefixed fields and passed to E231F2, until the cursor ends or
 * the page is full. If records were counted but the row index never left 1, paging is reset to the
 * first page and the same query runs again through cursor 2. Finally WB1F0 renders the HTML.
 */
using GeneXus.Utils;

namespace GeneXus.Programs
{
    public partial class wwfacturaelectronica : GeneXus.Http.GXDataArea, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Fills the grid for the current page. The paging fields GRID_nFirstRecordOnPage,
        /// GRID_nCurrentRecord, GRID_nGridOutOfScope and subGrid_Rows must already hold their
        /// values. The AV-prefixed filters must also be set, because every pass both reads and
        /// changes the paging fields.
        /// </summary>
        protected void RF1F2()
        {
            // Container properties are set before any row exists, so that GridContainer.ToHtml in
            // WB1F0 emits them with the rows.
            GridContainer.AddObjectProperty("GridName", "Grid");
            GridContainer.AddObjectProperty("CmpContext", "");
            GridContainer.AddObjectProperty("InMasterPage", "false");
            // The page size comes from subGrid_Recordsperpage(), the same value the fetch loops
            // below use for their stop test. Changing one without the other would make the
            // container and the loop disagree on how many rows a page holds.
            GridContainer.PageSize = subGrid_Recordsperpage();
            // wbStart and wbEnd bracket the grid load. They are set to the same value before and
            // after the rows are fetched.
            wbStart = 109;
            // Row numbering starts at 1 for every refresh. sendrow_1092 later advances it after
            // each row.
            nGXsfl_109_idx = 1;
            // Builds the zero-padded four-character row suffix. For example, index 1 becomes "1"
            // through Str and LTrim, then "0001" through PadL.
            sGXsfl_109_idx = GeneXus.Utils.StringUtil.PadL(GeneXus.Utils.StringUtil.LTrim(GeneXus.Utils.StringUtil.Str(nGXsfl_109_idx, 4, 0)), 4, "0");
            // Every per-row control name is its column prefix plus the row suffix, so the first
            // row's warning cell is named "vWARNING_0001". The list matches
            // SubsflControlProps_1092 and must be edited in all three places whenever a column is
            // added or renamed.
            edtavWarning_Internalname = "vWARNING_" + sGXsfl_109_idx;
            edtavConsultarenvio_Internalname = "vCONSULTARENVIO_" + sGXsfl_109_idx;
            edtFEError_Internalname = "FEERROR_" + sGXsfl_109_idx;
            chkavError_Internalname = "vERROR_" + sGXsfl_109_idx;
            edtavEnviarcorreo_Internalname = "vENVIARCORREO_" + sGXsfl_109_idx;
            edtavImprimir_Internalname = "vIMPRIMIR_" + sGXsfl_109_idx;
            edtavDisplay_Internalname = "vDISPLAY_" + sGXsfl_109_idx;
            edtavEliminar_Internalname = "vELIMINAR_" + sGXsfl_109_idx;
            chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_" + sGXsfl_109_idx;
            edtavGenerarcfe_Internalname = "vGENERARCFE_" + sGXsfl_109_idx;
            edtavGenerarsobre_Internalname = "vGENERARSOBRE_" + sGXsfl_109_idx;
            edtavDownload_Internalname = "vDOWNLOAD_" + sGXsfl_109_idx;
            edtEmpresaId_Internalname = "EMPRESAID_" + sGXsfl_109_idx;
            edtFECabId_Internalname = "FECABID_" + sGXsfl_109_idx;
            cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_" + sGXsfl_109_idx;
            edtFEIDDocNro_Internalname = "FEIDDOCNRO_" + sGXsfl_109_idx;
            edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_" + sGXsfl_109_idx;
            edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_" + sGXsfl_109_idx;
            edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_" + sGXsfl_109_idx;
            edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_" + sGXsfl_109_idx;
            edtFERECDocRecep_Internalname = "FERECDOCRECEP_" + sGXsfl_109_idx;
            edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_" + sGXsfl_109_idx;
            edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_" + sGXsfl_109_idx;
            edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_" + sGXsfl_109_idx;
            cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_" + sGXsfl_109_idx;
            edtavCferecestado_Internalname = "vCFERECESTADO_" + sGXsfl_109_idx;
            cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_" + sGXsfl_109_idx;
            edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_" + sGXsfl_109_idx;
            edtSobreId_Internalname = "SOBREID_" + sGXsfl_109_idx;
            edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_" + sGXsfl_109_idx;
            edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_" + sGXsfl_109_idx;
            edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_" + sGXsfl_109_idx;
            edtSobreEEId_Internalname = "SOBREEEID_" + sGXsfl_109_idx;
            edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_" + sGXsfl_109_idx;
            edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_" + sGXsfl_109_idx;
            edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_" + sGXsfl_109_idx;
            edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_" + sGXsfl_109_idx;
            chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_" + sGXsfl_109_idx;
            edtavSincronizar_Internalname = "vSINCRONIZAR_" + sGXsfl_109_idx;
            edtFEFechaAlta_Internalname = "FEFECHAALTA_" + sGXsfl_109_idx;
            edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_" + sGXsfl_109_idx;
            edtavEnviarpdf_Internalname = "vENVIARPDF_" + sGXsfl_109_idx;
            // E111F2 runs before the query guard is tested. It therefore runs even on a pass that
            // skips the query and rendering.
            E111F2 ();
            // The guard skips querying and rendering entirely when context.wjLoc holds a non-blank
            // location or context.nUserReturn equals 1.
            if ( (string.IsNullOrEmpty(GeneXus.Utils.StringUtil.RTrim( context.wjLoc ))) && ( context.nUserReturn != 1 ) )
            {
               // The names are rebuilt from sGXsfl_109_idx after E111F2 has run, so they match the
               // index value current at this point.
               edtavWarning_Internalname = "vWARNING_" + sGXsfl_109_idx;
               edtavConsultarenvio_Internalname = "vCONSULTARENVIO_" + sGXsfl_109_idx;
               edtFEError_Internalname = "FEERROR_" + sGXsfl_109_idx;
               chkavError_Internalname = "vERROR_" + sGXsfl_109_idx;
               edtavEnviarcorreo_Internalname = "vENVIARCORREO_" + sGXsfl_109_idx;
               edtavImprimir_Internalname = "vIMPRIMIR_" + sGXsfl_109_idx;
               edtavDisplay_Internalname = "vDISPLAY_" + sGXsfl_109_idx;
               edtavEliminar_Internalname = "vELIMINAR_" + sGXsfl_109_idx;
               chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_" + sGXsfl_109_idx;
               edtavGenerarcfe_Internalname = "vGENERARCFE_" + sGXsfl_109_idx;
               edtavGenerarsobre_Internalname = "vGENERARSOBRE_" + sGXsfl_109_idx;
               edtavDownload_Internalname = "vDOWNLOAD_" + sGXsfl_109_idx;
               edtEmpresaId_Internalname = "EMPRESAID_" + sGXsfl_109_idx;
               edtFECabId_Internalname = "FECABID_" + sGXsfl_109_idx;
               cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_" + sGXsfl_109_idx;
               edtFEIDDocNro_Internalname = "FEIDDOCNRO_" + sGXsfl_109_idx;
               edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_" + sGXsfl_109_idx;
               edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_" + sGXsfl_109_idx;
               edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_" + sGXsfl_109_idx;
               edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_" + sGXsfl_109_idx;
               edtFERECDocRecep_Internalname = "FERECDOCRECEP_" + sGXsfl_109_idx;
               edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_" + sGXsfl_109_idx;
               edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_" + sGXsfl_109_idx;
               edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_" + sGXsfl_109_idx;
               cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_" + sGXsfl_109_idx;
               edtavCferecestado_Internalname = "vCFERECESTADO_" + sGXsfl_109_idx;
               cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_" + sGXsfl_109_idx;
               edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_" + sGXsfl_109_idx;
               edtSobreId_Internalname = "SOBREID_" + sGXsfl_109_idx;
               edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_" + sGXsfl_109_idx;
               edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_" + sGXsfl_109_idx;
               edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_" + sGXsfl_109_idx;
               edtSobreEEId_Internalname = "SOBREEEID_" + sGXsfl_109_idx;
               edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_" + sGXsfl_109_idx;
               edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_" + sGXsfl_109_idx;
               edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_" + sGXsfl_109_idx;
               edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_" + sGXsfl_109_idx;
               chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_" + sGXsfl_109_idx;
               edtavSincronizar_Internalname = "vSINCRONIZAR_" + sGXsfl_109_idx;
               edtFEFechaAlta_Internalname = "FEFECHAALTA_" + sGXsfl_109_idx;
               edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_" + sGXsfl_109_idx;
               edtavEnviarpdf_Internalname = "vENVIARPDF_" + sGXsfl_109_idx;
               // Hands cursor 1 the filter values and the record fields before execution. The
               // parallel integer array is passed unchanged, and its entries are kept exactly as
               // they stand.
               pr_default.dynParam(1, new object[]{ new object[]{AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, AV91FEAdenda, AV79FEEmiRznSoc, AV32ComprobantesExternos, AV42SucursalCodDgiSuc, AV56FERespuestaConfirmada, A4FEIDDocTipoCFE, A3FECabId, A6FEIDDocNro, A5FEIDDocSerie, A103FECabEstadoFactura, A232FEEstadoEntreEmpresas, A321FEFacturaIdUnico, A179FEAdenda, A15FEEMIRznSoc, A310FEFacturaEsExterna, A21FEEMICdgDGISucur, A384FERespuestaConfirmada, A28FERECRznSocRecep, AV25FERecRznSocRecep, A27FERECDocRecep, AV78FERECDOCRECEP, A14FEEMIRUCEmisor, AV74SoloConError, AV31empresaID, AV27FEFechaAltaFin, A1EmpresaId, A7FEIDDocFchEmis, AV26FEFechaAltaIni},
                                                      new int[]{2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 2, 2, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 2, 10, 2, 10, 10, 10, 7, 10, 7, 7, 10, 7, 4, 10, 7, 4, 8, 4, 8, 10, 8}
                                                      });
               // The trimmed receiver-name filter is padded with '%' to 150 characters, for
               // example "ABC" followed by 147 '%'. The padded copy, not AV25FERecRznSocRecep
               // itself, is what goes to the cursor as a pattern.
               lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
               // Sends the unpadded filter value back in the AJAX response, so the client keeps
               // what the user typed rather than the '%' pattern.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
               lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
               // The addenda filter is padded the same way but to 20000 characters, so an empty
               // filter becomes a string made only of '%'.
               lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
               // The issuer-name filter uses the same 150-character '%' padding as the receiver
               // name.
               lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
               /* Using cursor H001F3 */
               pr_default.execute(1, new object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV42SucursalCodDgiSuc});
               // The index is reset just before the fetch loop, so the first fetched row gets
               // suffix "0001" whatever E111F2 left in the index.
               nGXsfl_109_idx = 1;
               // GRID_nEOF is cleared before reading and only set again from the cursor status
               // after the loop.
               GRID_nEOF = 0 ;
               // Keeps reading while cursor 1 has not reported status 101 and either paging is off
               // (subGrid_Rows is 0) or the page is not yet full. For example, with the first
               // record at 20 and 10 rows per page, the loop stops once GRID_nCurrentRecord
               // reaches 30.
               while ( (pr_default.getStatus(1) != 101) && ( ((subGrid_Rows == 0) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) ) )
               {
                  // Each cursor column buffer holds the current record at index 0, so every field
                  // is read from [0] after each execute or readNext.
                  A48FETOTMntTotal = H001F3_A48FETOTMntTotal[0];
                  // A few fetched values are also pushed into the AJAX response as formatted text.
                  // The total, for example, uses Str with length 18 and 2 decimals, then LTrim.
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A48FETOTMntTotal", GeneXus.Utils.StringUtil.LTrim( GeneXus.Utils.StringUtil.Str( A48FETOTMntTotal, 18, 2)));
                  // Each n-prefixed field holds the null flag for the matching value. Value and
                  // flag are copied together, so code reading the value can tell a stored null
                  // from an empty or zero value.
                  n48FETOTMntTotal = H001F3_n48FETOTMntTotal[0];
                  A14FEEMIRUCEmisor = H001F3_A14FEEMIRUCEmisor[0];
                  n14FEEMIRUCEmisor = H001F3_n14FEEMIRUCEmisor[0];
                  A6FEIDDocNro = H001F3_A6FEIDDocNro[0];
                  n6FEIDDocNro = H001F3_n6FEIDDocNro[0];
                  A5FEIDDocSerie = H001F3_A5FEIDDocSerie[0];
                  n5FEIDDocSerie = H001F3_n5FEIDDocSerie[0];
                  A4FEIDDocTipoCFE = H001F3_A4FEIDDocTipoCFE[0];
                  n4FEIDDocTipoCFE = H001F3_n4FEIDDocTipoCFE[0];
                  // EmpresaId, FEFechaAlta, FECabId and SobreConsultaFechaHora are copied without
                  // a null flag, because the cursor supplies none for them here.
                  A1EmpresaId = H001F3_A1EmpresaId[0];
                  A21FEEMICdgDGISucur = H001F3_A21FEEMICdgDGISucur[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A21FEEMICdgDGISucur", GeneXus.Utils.StringUtil.LTrim( GeneXus.Utils.StringUtil.Str( A21FEEMICdgDGISucur, 4, 0)));
                  n21FEEMICdgDGISucur = H001F3_n21FEEMICdgDGISucur[0];
                  A310FEFacturaEsExterna = H001F3_A310FEFacturaEsExterna[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A310FEFacturaEsExterna", GeneXus.Utils.StringUtil.Str( A310FEFacturaEsExterna, 1, 0));
                  n310FEFacturaEsExterna = H001F3_n310FEFacturaEsExterna[0];
                  A179FEAdenda = H001F3_A179FEAdenda[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A179FEAdenda", A179FEAdenda);
                  n179FEAdenda = H001F3_n179FEAdenda[0];
                  // The timestamp is formatted through TToC with "/" as the date separator and ":"
                  // as the time separator before being sent to the client.
                  A199SobreConsultaFechaHora = H001F3_A199SobreConsultaFechaHora[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
                  A231FEHash = H001F3_A231FEHash[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
                  n231FEHash = H001F3_n231FEHash[0];
                  A2FEFechaAlta = H001F3_A2FEFechaAlta[0];
                  A225FECabSuperaTope = H001F3_A225FECabSuperaTope[0];
                  n225FECabSuperaTope = H001F3_n225FECabSuperaTope[0];
                  A321FEFacturaIdUnico = H001F3_A321FEFacturaIdUnico[0];
                  n321FEFacturaIdUnico = H001F3_n321FEFacturaIdUnico[0];
                  A236SobreEEId = H001F3_A236SobreEEId[0];
                  n236SobreEEId = H001F3_n236SobreEEId[0];
                  A157SobreId = H001F3_A157SobreId[0];
                  n157SobreId = H001F3_n157SobreId[0];
                  A224FECabAptaResumen = H001F3_A224FECabAptaResumen[0];
                  n224FECabAptaResumen = H001F3_n224FECabAptaResumen[0];
                  A232FEEstadoEntreEmpresas = H001F3_A232FEEstadoEntreEmpresas[0];
                  n232FEEstadoEntreEmpresas = H001F3_n232FEEstadoEntreEmpresas[0];
                  A103FECabEstadoFactura = H001F3_A103FECabEstadoFactura[0];
                  n103FECabEstadoFactura = H001F3_n103FECabEstadoFactura[0];
                  A55FETOTMntPagar = H001F3_A55FETOTMntPagar[0];
                  n55FETOTMntPagar = H001F3_n55FETOTMntPagar[0];
                  A34FETOTTpoMoneda = H001F3_A34FETOTTpoMoneda[0];
                  n34FETOTTpoMoneda = H001F3_n34FETOTTpoMoneda[0];
                  A28FERECRznSocRecep = H001F3_A28FERECRznSocRecep[0];
                  n28FERECRznSocRecep = H001F3_n28FERECRznSocRecep[0];
                  A27FERECDocRecep = H001F3_A27FERECDocRecep[0];
                  n27FERECDocRecep = H001F3_n27FERECDocRecep[0];
                  A15FEEMIRznSoc = H001F3_A15FEEMIRznSoc[0];
                  n15FEEMIRznSoc = H001F3_n15FEEMIRznSoc[0];
                  A7FEIDDocFchEmis = H001F3_A7FEIDDocFchEmis[0];
                  n7FEIDDocFchEmis = H001F3_n7FEIDDocFchEmis[0];
                  // FECabId is copied without a flag. sendrow_1092 shows it in the "Id" column.
                  A3FECabId = H001F3_A3FECabId[0];
                  A384FERespuestaConfirmada = H001F3_A384FERespuestaConfirmada[0];
                  n384FERespuestaConfirmada = H001F3_n384FERespuestaConfirmada[0];
                  // The error text read here is also used by sendrow_1092 as the warning icon's
                  // tooltip, besides its own column.
                  A154FEError = H001F3_A154FEError[0];
                  n154FEError = H001F3_n154FEError[0];
                  A199SobreConsultaFechaHora = H001F3_A199SobreConsultaFechaHora[0];
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
                  // E231F2 runs once for each fetched record, while all the A-prefixed fields hold
                  // that record's values.
                  E231F2 ();
                  // Advances cursor 1. When no record is left, its status becomes 101 and the loop
                  // condition ends the loop.
                  pr_default.readNext(1);
               }
               // GRID_nEOF becomes 1 only when the loop ended because the cursor ran out, not
               // because the page filled up. WB1F0 writes it to a hidden field.
               GRID_nEOF = (short)(((pr_default.getStatus(1) == 101) ? 1 : 0));
               // Cursor 1 is closed before cursor 2 may be opened below.
               pr_default.close(1);
               // This fallback runs when records were counted (GRID_nCurrentRecord > 0) but the
               // row index is still 1 after the loop, which happens when the requested page starts
               // past the data. GRID_nGridOutOfScope must still be 0, which limits the retry to
               // one per out-of-scope state.
               if ( GRID_nCurrentRecord > 0 && GRID_nGridOutOfScope == 0 && nGXsfl_109_idx == 1 )
               {
                  // The record counter is reset so that the second pass counts from the start
                  // again.
                  GRID_nCurrentRecord = 0;
                  // Setting the out-of-scope flag to 1 keeps this block from running again until
                  // something resets the flag to 0.
                  GRID_nGridOutOfScope = 1;
                  // subgrid_firstpage moves the paging back to the first page before the query
                  // runs again.
                  subgrid_firstpage( ) ;
                  // Cursor 2 receives the same parameters as cursor 1, so the second pass applies
                  // the same filters to the reset page.
                  pr_default.dynParam(2, new object[]{ new object[]{AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, AV91FEAdenda, AV79FEEmiRznSoc, AV32ComprobantesExternos, AV42SucursalCodDgiSuc, AV56FERespuestaConfirmada, A4FEIDDocTipoCFE, A3FECabId, A6FEIDDocNro, A5FEIDDocSerie, A103FECabEstadoFactura, A232FEEstadoEntreEmpresas, A321FEFacturaIdUnico, A179FEAdenda, A15FEEMIRznSoc, A310FEFacturaEsExterna, A21FEEMICdgDGISucur, A384FERespuestaConfirmada, A28FERECRznSocRecep, AV25FERecRznSocRecep, A27FERECDocRecep, AV78FERECDOCRECEP, A14FEEMIRUCEmisor, AV74SoloConError, AV31empresaID, AV27FEFechaAltaFin, A1EmpresaId, A7FEIDDocFchEmis, AV26FEFechaAltaIni},
                                                         new int[]{2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 2, 2, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 2, 10, 2, 10, 10, 10, 7, 10, 7, 7, 10, 7, 4, 10, 7, 4, 8, 4, 8, 10, 8}
                                                         });
                  // The '%' patterns are rebuilt from the same filters for cursor 2, in the same
                  // way as above.
                  lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
                  lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
                  lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
                  lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
                  /* Using cursor H001F4 */
                  pr_default.execute(2, new object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV42SucursalCodDgiSuc});
                  // The row index restarts at 1, so the first-page rows get suffixes from "0001"
                  // again.
                  nGXsfl_109_idx = 1;
                  GRID_nEOF = 0 ;
                  // Same stop test as the first loop, now applied to cursor 2 after the reset to
                  // the first page.
                  while ( (pr_default.getStatus(2) != 101) && ( ((subGrid_Rows == 0) || ( GRID_nCurrentRecord < GRID_nFirstRecordOnPage + subGrid_Recordsperpage( ) ) ) ) )
                  {
                     // The per-record copy repeats the first loop field by field, reading from the
                     // cursor 2 buffers instead.
                     A48FETOTMntTotal = H001F4_A48FETOTMntTotal[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A48FETOTMntTotal", GeneXus.Utils.StringUtil.LTrim( GeneXus.Utils.StringUtil.Str( A48FETOTMntTotal, 18, 2)));
                     n48FETOTMntTotal = H001F4_n48FETOTMntTotal[0];
                     A14FEEMIRUCEmisor = H001F4_A14FEEMIRUCEmisor[0];
                     n14FEEMIRUCEmisor = H001F4_n14FEEMIRUCEmisor[0];
                     A6FEIDDocNro = H001F4_A6FEIDDocNro[0];
                     n6FEIDDocNro = H001F4_n6FEIDDocNro[0];
                     A5FEIDDocSerie = H001F4_A5FEIDDocSerie[0];
                     n5FEIDDocSerie = H001F4_n5FEIDDocSerie[0];
                     A4FEIDDocTipoCFE = H001F4_A4FEIDDocTipoCFE[0];
                     n4FEIDDocTipoCFE = H001F4_n4FEIDDocTipoCFE[0];
                     A1EmpresaId = H001F4_A1EmpresaId[0];
                     A21FEEMICdgDGISucur = H001F4_A21FEEMICdgDGISucur[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A21FEEMICdgDGISucur", GeneXus.Utils.StringUtil.LTrim( GeneXus.Utils.StringUtil.Str( A21FEEMICdgDGISucur, 4, 0)));
                     n21FEEMICdgDGISucur = H001F4_n21FEEMICdgDGISucur[0];
                     A310FEFacturaEsExterna = H001F4_A310FEFacturaEsExterna[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A310FEFacturaEsExterna", GeneXus.Utils.StringUtil.Str( A310FEFacturaEsExterna, 1, 0));
                     n310FEFacturaEsExterna = H001F4_n310FEFacturaEsExterna[0];
                     A179FEAdenda = H001F4_A179FEAdenda[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A179FEAdenda", A179FEAdenda);
                     n179FEAdenda = H001F4_n179FEAdenda[0];
                     A199SobreConsultaFechaHora = H001F4_A199SobreConsultaFechaHora[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
                     A231FEHash = H001F4_A231FEHash[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
                     n231FEHash = H001F4_n231FEHash[0];
                     A2FEFechaAlta = H001F4_A2FEFechaAlta[0];
                     A225FECabSuperaTope = H001F4_A225FECabSuperaTope[0];
                     n225FECabSuperaTope = H001F4_n225FECabSuperaTope[0];
                     A321FEFacturaIdUnico = H001F4_A321FEFacturaIdUnico[0];
                     n321FEFacturaIdUnico = H001F4_n321FEFacturaIdUnico[0];
                     A236SobreEEId = H001F4_A236SobreEEId[0];
                     n236SobreEEId = H001F4_n236SobreEEId[0];
                     A157SobreId = H001F4_A157SobreId[0];
                     n157SobreId = H001F4_n157SobreId[0];
                     A224FECabAptaResumen = H001F4_A224FECabAptaResumen[0];
                     n224FECabAptaResumen = H001F4_n224FECabAptaResumen[0];
                     A232FEEstadoEntreEmpresas = H001F4_A232FEEstadoEntreEmpresas[0];
                     n232FEEstadoEntreEmpresas = H001F4_n232FEEstadoEntreEmpresas[0];
                     A103FECabEstadoFactura = H001F4_A103FECabEstadoFactura[0];
                     n103FECabEstadoFactura = H001F4_n103FECabEstadoFactura[0];
                     A55FETOTMntPagar = H001F4_A55FETOTMntPagar[0];
                     n55FETOTMntPagar = H001F4_n55FETOTMntPagar[0];
                     A34FETOTTpoMoneda = H001F4_A34FETOTTpoMoneda[0];
                     n34FETOTTpoMoneda = H001F4_n34FETOTTpoMoneda[0];
                     A28FERECRznSocRecep = H001F4_A28FERECRznSocRecep[0];
                     n28FERECRznSocRecep = H001F4_n28FERECRznSocRecep[0];
                     A27FERECDocRecep = H001F4_A27FERECDocRecep[0];
                     n27FERECDocRecep = H001F4_n27FERECDocRecep[0];
                     A15FEEMIRznSoc = H001F4_A15FEEMIRznSoc[0];
                     n15FEEMIRznSoc = H001F4_n15FEEMIRznSoc[0];
                     A7FEIDDocFchEmis = H001F4_A7FEIDDocFchEmis[0];
                     n7FEIDDocFchEmis = H001F4_n7FEIDDocFchEmis[0];
                     A3FECabId = H001F4_A3FECabId[0];
                     A384FERespuestaConfirmada = H001F4_A384FERespuestaConfirmada[0];
                     n384FERespuestaConfirmada = H001F4_n384FERespuestaConfirmada[0];
                     A154FEError = H001F4_A154FEError[0];
                     n154FEError = H001F4_n154FEError[0];
                     A199SobreConsultaFechaHora = H001F4_A199SobreConsultaFechaHora[0];
                     context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A199SobreConsultaFechaHora", context.localUtil.TToC( A199SobreConsultaFechaHora, 8, 5, 0, 3, "/", ":", " "));
                     // Each record from cursor 2 is handed to E231F2 just as in the first pass.
                     E231F2 ();
                     pr_default.readNext(2);
                  }
                  // GRID_nEOF now reflects cursor 2's status instead of cursor 1's.
                  GRID_nEOF = (short)(((pr_default.getStatus(2) == 101) ? 1 : 0));
                  // Cursor 2 is closed only on this fallback path, because it is opened only here.
                  pr_default.close(2);
               }
               // wbEnd is set only after both fetch passes are finished.
               wbEnd = 109;
               // The page is written only inside the guard, so a pass with a location set in
               // wjLoc, or with nUserReturn equal to 1, produces no HTML here.
               WB1F0( ) ;
            }
         }
    }
}
