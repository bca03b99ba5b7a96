/*
 * Renders rows of a web grid and refreshes the page for a screen whose columns include document
 * type, number, series, issue date, issuer, receiver, totals, states and download and send
 * actions. gxnrGrid_newrow sets every per-row control name field to a base name plus a four-digit
 * row suffix, calls sendrow_1092 once per row index, and then writes the grid container as
 * JavaScript source into the response. The name fields are class state and are always rewritten
 * before each sendrow_1092 call, so each call sees the names for the row being sent. Refresh does
 * no work of its own and runs RF1F2.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Encryption;
using GeneXus.XML;
using GeneXus.WebControls;
using GeneXus.Utils;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Emits grid rows starting at nGXsfl_109_idx and stopping once the index passes nRC_Grid.
      /// sGXsfl_109_idx must already be the padded text form of the starting index, because the
      /// first row's names are built from it rather than from the number. Of the parameters, only
      /// the first three are read in this body.
      /// </summary>
      protected void gxnrGrid_newrow( short nRC_Grid ,
                                      short nGXsfl_109_idx ,
                                      string sGXsfl_109_idx ,
                                      string AV20GenerarSobre ,
                                      string AV23Imprimir ,
                                      string AV19GenerarCFE ,
                                      string AV15Display ,
                                      string AV59download ,
                                      string AV95enviarPDF ,
                                      string AV35sincronizar ,
                                      string AV82DownloadSobreEE ,
                                      string AV81DownloadSobre ,
                                      string AV98DownloadSobreEEACKSobre ,
                                      string AV97DownloadSobreEEACKCfe ,
                                      string AV84DownloadACKSobre ,
                                      string AV83DownloadACKCfe )
      {
         // Response headers are set before any row markup or script is added to the response.
         GxWebStd.set_html_headers( context, 0, "", "");
         // This first block of names uses the caller's suffix, so the first sendrow_1092 call gets
         // names for the starting row. For example, a suffix of "0003" gives "vWARNING_0003" and
         // "FECABID_0003". Names starting with "v" belong to screen variables, and the others
         // belong to record columns.
         edtavWarning_Internalname = "vWARNING_"+sGXsfl_109_idx ;
         edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_109_idx ;
         edtFEError_Internalname = "FEERROR_"+sGXsfl_109_idx ;
         chkavError_Internalname = "vERROR_"+sGXsfl_109_idx ;
         edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_109_idx ;
         edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_109_idx ;
         edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_109_idx ;
         edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_109_idx ;
         chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_109_idx ;
         edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_109_idx ;
         edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_109_idx ;
         edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_109_idx ;
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_109_idx ;
         edtFECabId_Internalname = "FECABID_"+sGXsfl_109_idx ;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_109_idx ;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_109_idx ;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_109_idx ;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_109_idx ;
         edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_109_idx ;
         edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_109_idx ;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_109_idx ;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_109_idx ;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_109_idx ;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_109_idx ;
         cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_109_idx ;
         edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_109_idx ;
         cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_109_idx ;
         edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_109_idx ;
         edtSobreId_Internalname = "SOBREID_"+sGXsfl_109_idx ;
         edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_109_idx ;
         edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_109_idx ;
         edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_109_idx ;
         edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_109_idx ;
         edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_109_idx ;
         edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_109_idx ;
         edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_109_idx ;
         edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_109_idx ;
         chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_109_idx ;
         edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_109_idx ;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_109_idx ;
         edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_109_idx ;
         edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_109_idx ;
         // The loop runs while the index is at most nRC_Grid. For example, starting at 1 with
         // nRC_Grid 3 sends rows 1, 2 and 3 unless the wrap below resets the index first.
         while ( nGXsfl_109_idx <= nRC_Grid )
         {
            sendrow_1092( ) ;
            // The index normally moves up by one. On the last page, once the next index would pass
            // the records-per-page count, it goes back to 1 instead. For example, with 5 records
            // per page on the last page, index 5 becomes 1. On any other page, or below that
            // limit, 5 becomes 6.
            nGXsfl_109_idx = (short)(((subGrid_Islastpage==1)&&(nGXsfl_109_idx+1>subGrid_Recordsperpage( )) ? 1 : nGXsfl_109_idx+1));
            // The number is turned into text of up to four digits and left-padded with zeros to
            // exactly four characters. For example, 7 becomes "0007" and 12 becomes "0012". Every
            // name below uses this suffix.
            sGXsfl_109_idx = StringUtil.PadL( StringUtil.LTrimStr( nGXsfl_109_idx, 4, 0), 4, "0");
            // The names are rebuilt after each advance so the next sendrow_1092 call uses the new
            // row's suffix. After the final pass the fields keep the names for the index that
            // ended the loop.
            edtavWarning_Internalname = "vWARNING_"+sGXsfl_109_idx ;
            edtavConsultarenvio_Internalname = "vCONSULTARENVIO_"+sGXsfl_109_idx ;
            edtFEError_Internalname = "FEERROR_"+sGXsfl_109_idx ;
            chkavError_Internalname = "vERROR_"+sGXsfl_109_idx ;
            edtavEnviarcorreo_Internalname = "vENVIARCORREO_"+sGXsfl_109_idx ;
            edtavImprimir_Internalname = "vIMPRIMIR_"+sGXsfl_109_idx ;
            edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_109_idx ;
            edtavEliminar_Internalname = "vELIMINAR_"+sGXsfl_109_idx ;
            chkFERespuestaConfirmada_Internalname = "FERESPUESTACONFIRMADA_"+sGXsfl_109_idx ;
            edtavGenerarcfe_Internalname = "vGENERARCFE_"+sGXsfl_109_idx ;
            edtavGenerarsobre_Internalname = "vGENERARSOBRE_"+sGXsfl_109_idx ;
            edtavDownload_Internalname = "vDOWNLOAD_"+sGXsfl_109_idx ;
            edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_109_idx ;
            edtFECabId_Internalname = "FECABID_"+sGXsfl_109_idx ;
            cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_109_idx ;
            edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_109_idx ;
            edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_109_idx ;
            edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_109_idx ;
            edtFEEMIRUCEmisor_Internalname = "FEEMIRUCEMISOR_"+sGXsfl_109_idx ;
            edtFEEMIRznSoc_Internalname = "FEEMIRZNSOC_"+sGXsfl_109_idx ;
            edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_109_idx ;
            edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_109_idx ;
            edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_109_idx ;
            edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_109_idx ;
            cmbFECabEstadoFactura_Internalname = "FECABESTADOFACTURA_"+sGXsfl_109_idx ;
            edtavCferecestado_Internalname = "vCFERECESTADO_"+sGXsfl_109_idx ;
            cmbFEEstadoEntreEmpresas_Internalname = "FEESTADOENTREEMPRESAS_"+sGXsfl_109_idx ;
            edtFECabAptaResumen_Internalname = "FECABAPTARESUMEN_"+sGXsfl_109_idx ;
            edtSobreId_Internalname = "SOBREID_"+sGXsfl_109_idx ;
            edtavDownloadsobre_Internalname = "vDOWNLOADSOBRE_"+sGXsfl_109_idx ;
            edtavDownloadackcfe_Internalname = "vDOWNLOADACKCFE_"+sGXsfl_109_idx ;
            edtavDownloadacksobre_Internalname = "vDOWNLOADACKSOBRE_"+sGXsfl_109_idx ;
            edtSobreEEId_Internalname = "SOBREEEID_"+sGXsfl_109_idx ;
            edtavDownloadsobreee_Internalname = "vDOWNLOADSOBREEE_"+sGXsfl_109_idx ;
            edtavDownloadsobreeeackcfe_Internalname = "vDOWNLOADSOBREEEACKCFE_"+sGXsfl_109_idx ;
            edtavDownloadsobreeeacksobre_Internalname = "vDOWNLOADSOBREEEACKSOBRE_"+sGXsfl_109_idx ;
            edtFEFacturaIdUnico_Internalname = "FEFACTURAIDUNICO_"+sGXsfl_109_idx ;
            chkFECabSuperaTope_Internalname = "FECABSUPERATOPE_"+sGXsfl_109_idx ;
            edtavSincronizar_Internalname = "vSINCRONIZAR_"+sGXsfl_109_idx ;
            edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_109_idx ;
            edtavSubfefacturaidunico_Internalname = "vSUBFEFACTURAIDUNICO_"+sGXsfl_109_idx ;
            edtavEnviarpdf_Internalname = "vENVIARPDF_"+sGXsfl_109_idx ;
         }
         // The grid container is turned into JavaScript source once, after all rows have been
         // sent, and appended to the response as a single string.
         context.GX_webresponse.AddString(GridContainer.ToJavascriptSource());
      }

      /// <summary>
      /// Refresh delegates entirely to RF1F2. It passes no arguments and keeps no state of its own,
      /// so any refresh behavior comes from that method.
      /// </summary>
      protected void Refresh( )
      {
         RF1F2( ) ;
      }

   }
}
