/*
 * Handles paging and request start-up for a grid of electronic invoices filtered by many search
 * fields. The subGrid_* and subgrid_* helpers share GRID_nFirstRecordOnPage (the zero-based offset
 * of the first row shown), GRID_nRecordCount and subGrid_Rows, and they get the row total by
 * running cursor 3 with the current filter values. STRUP1F0 runs before rendering: it runs event
 * E181F2 and, on a POST, reads each filter back from the request, checks numeric ranges and dates,
 * and restores the saved grid state. It then compares each filter with its previous value from a
 * hidden GXH_ field and returns the grid to the first page when a filter has changed.
 */
using GeneXus.Http;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.Data;
using System;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Services;
using System.Web;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
namespace GeneXus.Programs
{
	public partial class wwfacturaelectronica : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Derives the page count from a fresh row count by rounding up. For example, 45 rows at 10
		/// per page gives 45 % 10 = 5, so Int(4.5) + 1 = 5 pages, while 40 rows divide evenly and
		/// give exactly 4.
		/// </summary>
		protected int subGrid_Pagecount( )
		{
			GRID_nRecordCount = subGrid_Recordcount( );
			// When the count divides evenly there is no partial last page, so the +1 of the other
			// branch is skipped.
			if ( ((GRID_nRecordCount) % (subGrid_Recordsperpage( ))) == 0 )
			{
				return (int)(NumberUtil.Int( (long)(GRID_nRecordCount/ (decimal)(subGrid_Recordsperpage( )))));
			}
			return (int)(NumberUtil.Int( (long)(GRID_nRecordCount/ (decimal)(subGrid_Recordsperpage( ))))+1);
		}

		/// <summary>
		/// Counts the rows that match the current filters by running cursor 3 once and reading back
		/// its single count value. Each call queries the database again, so callers such as the
		/// page-count and next/last-page helpers all pay for a fresh count.
		/// </summary>
		protected int subGrid_Recordcount( )
		{
			// Gives cursor 3 the filter variables, the attribute values and a parallel int array
			// before execution, so the dynamic query can be shaped from the current values before
			// execute runs.
			pr_default.dynParam(3, new Object[]{ new Object[]{
													AV14FEIDDocTipoCFE,AV80FECabIdFiltro,AV16FEIDDocNro,AV17FEIDDocSerie,AV18FECabEstadoFactura,AV57FEEstadoEntreEmpresas,AV58FEFacturaIDUnico,AV91FEAdenda,AV79FEEmiRznSoc,AV32ComprobantesExternos,AV42SucursalCodDgiSuc,AV56FERespuestaConfirmada,A4FEIDDocTipoCFE,A3FECabId,A6FEIDDocNro,A5FEIDDocSerie,A103FECabEstadoFactura,A232FEEstadoEntreEmpresas,A321FEFacturaIdUnico,A179FEAdenda,A15FEEMIRznSoc,A310FEFacturaEsExterna,A21FEEMICdgDGISucur,A384FERespuestaConfirmada,A28FERECRznSocRecep,AV25FERecRznSocRecep,A27FERECDocRecep,AV78FERECDOCRECEP,A14FEEMIRUCEmisor,AV74SoloConError,AV31empresaID,AV27FEFechaAltaFin,A1EmpresaId,A7FEIDDocFchEmis,AV26FEFechaAltaIni}
													, new int[]{
													2, 4, 3, 7, 7, 7, 7, 7, 7, 10, 2, 2, 2, 10, 4, 3, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 7, 10, 2, 10, 2, 10, 10, 10, 7, 10, 7, 7, 10, 7, 4, 10, 7, 4, 8, 4, 8, 10, 8
													}
												});
			// The lV copies are the values right-trimmed and padded with '%' up to the field
			// width, for example 150 for this name. The cursor receives both these padded copies
			// and the unpadded originals. Each assignment also echoes the unpadded value back to
			// the Ajax response.
			lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
			lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
			// Same padding for the Adenda filter, but to a width of 20000 characters.
			lV91FEAdenda = StringUtil.PadR( StringUtil.RTrim( AV91FEAdenda), 20000, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
			lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
			context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
			/* Using cursor H001F5 */
			pr_default.execute(3, new Object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, lV91FEAdenda, lV79FEEmiRznSoc, AV42SucursalCodDgiSuc});
			// The cursor returns one row whose first element holds the count. It is stored in
			// GRID_nRecordCount as well as returned, so the callers that keep this field stay in
			// step.
			GRID_nRecordCount = H001F5_AGRID_nRecordCount[0];
			// Cursor 3 is closed right away so that the next count can open it again.
			pr_default.close(3);
			return GRID_nRecordCount ;
		}

		/// <summary>
		/// Returns subGrid_Rows as the page size when it is positive, and otherwise -1.
		/// initialize_properties sets Rows to 0, so the result stays -1 until a posted GRID_Rows
		/// value supplies a real size.
		/// </summary>
		protected int subGrid_Recordsperpage( )
		{
			if ( subGrid_Rows > 0 )
			{
				return subGrid_Rows*1 ;
			}
			return -1 ;
		}

		/// <summary>
		/// Turns the first-row offset into a one-based page number. For example, offset 20 at 10
		/// per page gives Int(2) + 1 = page 3.
		/// </summary>
		protected int subGrid_Currentpage( )
		{
			return (int)(NumberUtil.Int( (long)(GRID_nFirstRecordOnPage/ (decimal)(subGrid_Recordsperpage( ))))+1) ;
		}

		/// <summary>
		/// Moves to the first page by resetting the offset. The return value 0 follows the same
		/// convention the other move helpers use for a successful move.
		/// </summary>
		protected short subgrid_firstpage( )
		{
			GRID_nFirstRecordOnPage = 0;
			return 0 ;
		}

		/// <summary>
		/// Moves ahead one page only when the total holds at least one full page and GRID_nEOF is
		/// still 0. Otherwise the offset is left alone and 2 is returned.
		/// </summary>
		protected short subgrid_nextpage( )
		{
			GRID_nRecordCount = subGrid_Recordcount( );
			// For example, with 8 rows at 10 per page the count is below one page, so the method
			// returns 2 and nothing moves.
			if ( ( GRID_nRecordCount >= subGrid_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
			{
				GRID_nFirstRecordOnPage = GRID_nFirstRecordOnPage+subGrid_Recordsperpage( );
			}
			else
			{
				return 2 ;
			}
			return 0 ;
		}

		/// <summary>
		/// Moves back one page when the offset is at least one page size, and otherwise returns 2
		/// without changing the offset. For example, offset 5 at 10 per page is refused, while
		/// offset 30 becomes 20.
		/// </summary>
		protected short subgrid_previouspage( )
		{
			if ( GRID_nFirstRecordOnPage >= subGrid_Recordsperpage( ) )
			{
				GRID_nFirstRecordOnPage = GRID_nFirstRecordOnPage-subGrid_Recordsperpage( );
			}
			else
			{
				return 2 ;
			}
			return 0 ;
		}

		/// <summary>
		/// Places the offset at the start of the last page, using a fresh row count.
		/// </summary>
		protected short subgrid_lastpage( )
		{
			GRID_nRecordCount = subGrid_Recordcount( );
			if ( GRID_nRecordCount > subGrid_Recordsperpage( ) )
			{
				if ( ((GRID_nRecordCount) % (subGrid_Recordsperpage( ))) == 0 )
				{
					// An exact multiple fills the last page, so it starts one page size before the
					// end. For example, 40 rows at 10 per page gives offset 30.
					GRID_nFirstRecordOnPage = GRID_nRecordCount-subGrid_Recordsperpage( );
				}
				else
				{
					// A partial last page starts where the remainder begins. For example, 45 rows
					// at 10 per page gives 45 - 5 = 40.
					GRID_nFirstRecordOnPage = GRID_nRecordCount-((GRID_nRecordCount) % (subGrid_Recordsperpage( )));
				}
			}
			else
			{
				// When all the rows fit on one page, the last page is also the first.
				GRID_nFirstRecordOnPage = 0;
			}
			return 0 ;
		}

		/// <summary>
		/// Converts a one-based page number into an offset. For example, page 3 at 10 per page
		/// gives offset 20. Zero or negative page numbers fall back to offset 0, and no upper bound
		/// is checked against the row count.
		/// </summary>
		protected int subgrid_gotopage( int nPageNo )
		{
			if ( nPageNo > 0 )
			{
				GRID_nFirstRecordOnPage = subGrid_Recordsperpage( )*(nPageNo-1);
			}
			else
			{
				GRID_nFirstRecordOnPage = 0;
			}
			return 0 ;
		}

		/// <summary>
		/// Runs before the page is processed. It sets values computed on every request, disables
		/// some controls, runs E181F2 and loads the sucursal list. On a POST it then reads and
		/// validates each filter and the saved grid state; on any other request it runs
		/// dynload_actions instead.
		/// </summary>
		protected void STRUP1F0( )
		{
			/* Before Start, stand alone formulas. */
			Gx_date = DateTimeUtil.Today( context) ;
			AV101Pgmname = "WWFacturaElectronica";
			context.Gx_err = 0;
			cmbavComprobantesexternos.Enabled = 0;
			context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavComprobantesexternos_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( cmbavComprobantesexternos.Enabled, 5, 0)));
			chkavError.Enabled = 0;
			edtavCferecestado_Enabled = 0;
			edtavSubfefacturaidunico_Enabled = 0;
			// wbGlbDoneStart stays 0 while E181F2 runs and is set to 1 afterwards, so code reading
			// the flag can tell start-up is in progress.
			context.wbGlbDoneStart = 0;
			/* Execute user event: E181F2 */
			E181F2 ();
			context.wbGlbDoneStart = 1;
			// Fills the options of the sucursal dynamic combo before its posted value is read
			// below.
			GXVvSUCURSALCODDGISUC_html1F2( AV6Context) ;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read variables values. */
				cmbavFeiddoctipocfe.Name = cmbavFeiddoctipocfe_Internalname;
				cmbavFeiddoctipocfe.CurrentValue = cgiGet( cmbavFeiddoctipocfe_Internalname);
				AV14FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbavFeiddoctipocfe_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( AV14FEIDDocTipoCFE, 3, 0)));
				// The posted document number must lie between 0 and 9999999. Out-of-range input
				// adds a message tied to vFEIDDOCNRO, moves the focus there, sets wbErr and falls
				// back to 0 rather than keeping the bad value.
				if ( ( ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") > Convert.ToDecimal( 9999999 )) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFEIDDOCNRO");
					GX_FocusControl = edtavFeiddocnro_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV16FEIDDocNro = 0;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( AV16FEIDDocNro, 7, 0)));
				}
				else
				{
					AV16FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( AV16FEIDDocNro, 7, 0)));
				}
				AV17FEIDDocSerie = cgiGet( edtavFeiddocserie_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocSerie", AV17FEIDDocSerie);
				// VCDate returning 0 marks an invalid date. The filter then becomes
				// DateTime.MinValue, a message is added and wbErr is set, in the same way as the
				// numeric checks.
				if ( context.localUtil.VCDate( cgiGet( edtavFefechaaltaini_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new Object[] {"FEFecha Alta Ini"}), 1, "vFEFECHAALTAINI");
					GX_FocusControl = edtavFefechaaltaini_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV26FEFechaAltaIni = DateTime.MinValue;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
				}
				else
				{
					AV26FEFechaAltaIni = context.localUtil.CToD( cgiGet( edtavFefechaaltaini_Internalname), 2);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26FEFechaAltaIni", context.localUtil.Format(AV26FEFechaAltaIni, "99/99/99"));
				}
				if ( context.localUtil.VCDate( cgiGet( edtavFefechaaltafin_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", new Object[] {"FEFecha Alta Fin"}), 1, "vFEFECHAALTAFIN");
					GX_FocusControl = edtavFefechaaltafin_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV27FEFechaAltaFin = DateTime.MinValue;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
				}
				else
				{
					AV27FEFechaAltaFin = context.localUtil.CToD( cgiGet( edtavFefechaaltafin_Internalname), 2);
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV27FEFechaAltaFin", context.localUtil.Format(AV27FEFechaAltaFin, "99/99/99"));
				}
				cmbavComprobantesexternos.Name = cmbavComprobantesexternos_Internalname;
				cmbavComprobantesexternos.CurrentValue = cgiGet( cmbavComprobantesexternos_Internalname);
				AV32ComprobantesExternos = StringUtil.StrToBool( cgiGet( cmbavComprobantesexternos_Internalname));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32ComprobantesExternos", StringUtil.BoolToStr( AV32ComprobantesExternos));
				cmbavFerespuestaconfirmada.Name = cmbavFerespuestaconfirmada_Internalname;
				cmbavFerespuestaconfirmada.CurrentValue = cgiGet( cmbavFerespuestaconfirmada_Internalname);
				AV56FERespuestaConfirmada = (short)(NumberUtil.Val( cgiGet( cmbavFerespuestaconfirmada_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV56FERespuestaConfirmada", StringUtil.Str( AV56FERespuestaConfirmada, 1, 0));
				AV25FERecRznSocRecep = cgiGet( edtavFerecrznsocrecep_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV25FERecRznSocRecep", AV25FERecRznSocRecep);
				AV79FEEmiRznSoc = cgiGet( edtavFeemirznsoc_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV79FEEmiRznSoc", AV79FEEmiRznSoc);
				AV78FERECDOCRECEP = cgiGet( edtavFerecdocrecep_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV78FERECDOCRECEP", AV78FERECDOCRECEP);
				dynavSucursalcoddgisuc.Name = dynavSucursalcoddgisuc_Internalname;
				dynavSucursalcoddgisuc.CurrentValue = cgiGet( dynavSucursalcoddgisuc_Internalname);
				AV42SucursalCodDgiSuc = (short)(NumberUtil.Val( cgiGet( dynavSucursalcoddgisuc_Internalname), "."));
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV42SucursalCodDgiSuc", StringUtil.LTrim( StringUtil.Str( AV42SucursalCodDgiSuc, 4, 0)));
				AV58FEFacturaIDUnico = cgiGet( edtavFefacturaidunico_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV58FEFacturaIDUnico", AV58FEFacturaIDUnico);
				AV91FEAdenda = cgiGet( edtavFeadenda_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV91FEAdenda", AV91FEAdenda);
				cmbavFecabestadofactura.Name = cmbavFecabestadofactura_Internalname;
				cmbavFecabestadofactura.CurrentValue = cgiGet( cmbavFecabestadofactura_Internalname);
				AV18FECabEstadoFactura = cgiGet( cmbavFecabestadofactura_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FECabEstadoFactura", AV18FECabEstadoFactura);
				// The checkbox is normalised to exactly "S" or "N". Anything other than a posted
				// "S", including an absent field, gives "N".
				AV74SoloConError = ((StringUtil.StrCmp(cgiGet( chkavSoloconerror_Internalname), "S")==0) ? "S" : "N");
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV74SoloConError", AV74SoloConError);
				cmbavFeestadoentreempresas.Name = cmbavFeestadoentreempresas_Internalname;
				cmbavFeestadoentreempresas.CurrentValue = cgiGet( cmbavFeestadoentreempresas_Internalname);
				AV57FEEstadoEntreEmpresas = cgiGet( cmbavFeestadoentreempresas_Internalname);
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV57FEEstadoEntreEmpresas", AV57FEEstadoEntreEmpresas);
				// The header-id filter accepts 0 up to 999999999999999, which is 15 digits, and is
				// stored as a long.
				if ( ( ( context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", ".") > Convert.ToDecimal( 999999999999999L )) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFECABIDFILTRO");
					GX_FocusControl = edtavFecabidfiltro_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV80FECabIdFiltro = 0;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( AV80FECabIdFiltro, 15, 0)));
				}
				else
				{
					AV80FECabIdFiltro = (long)(context.localUtil.CToN( cgiGet( edtavFecabidfiltro_Internalname), ",", "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV80FECabIdFiltro", StringUtil.LTrim( StringUtil.Str( AV80FECabIdFiltro, 15, 0)));
				}
				// The filas value accepts 0 to 999. It is not one of the filters compared against
				// a GXH_ value below, so changing it alone does not reset the page.
				if ( ( ( context.localUtil.CToN( cgiGet( edtavFilas_Internalname), ",", ".") < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavFilas_Internalname), ",", ".") > Convert.ToDecimal( 999 )) ) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFILAS");
					GX_FocusControl = edtavFilas_Internalname;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV73filas = 0;
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV73filas", StringUtil.LTrim( StringUtil.Str( AV73filas, 3, 0)));
				}
				else
				{
					AV73filas = (short)(context.localUtil.CToN( cgiGet( edtavFilas_Internalname), ",", "."));
					context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV73filas", StringUtil.LTrim( StringUtil.Str( AV73filas, 3, 0)));
				}
				/* Read saved values. */
				nRC_Grid = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid"), ",", "."));
				AV31empresaID = (long)(context.localUtil.CToN( cgiGet( "vEMPRESAID"), ",", "."));
				// The offset, EOF flag and page size come from hidden fields of the previous
				// response. They are restored here before the filter comparisons, which may then
				// override the offset.
				GRID_nFirstRecordOnPage = (int)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ",", "."));
				GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ",", "."));
				subGrid_Rows = (short)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ",", "."));
				// The session key is recovered by decrypting the GX_SESSION_ID cookie with the
				// server key.
				GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				/* Check if conditions changed and reset current page numbers */
				if ( context.localUtil.CToN( cgiGet( "GXH_vFEIDDOCTIPOCFE"), ",", ".") != Convert.ToDecimal( AV14FEIDDocTipoCFE ) )
				{
					// Each GXH_ field holds a filter's value from the previous render. Any
					// difference means the result set changed, so the grid goes back to offset 0
					// instead of keeping a page that may no longer exist. For example, changing
					// only the serie while on page 4 shows page 1.
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vFEIDDOCNRO"), ",", ".") != Convert.ToDecimal( AV16FEIDDocNro ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEIDDOCSERIE"), AV17FEIDDocSerie) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHAALTAINI"), 2) != AV26FEFechaAltaIni )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToD( cgiGet( "GXH_vFEFECHAALTAFIN"), 2) != AV27FEFechaAltaFin )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vFERESPUESTACONFIRMADA"), ",", ".") != Convert.ToDecimal( AV56FERespuestaConfirmada ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFERECRZNSOCRECEP"), AV25FERecRznSocRecep) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEEMIRZNSOC"), AV79FEEmiRznSoc) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFERECDOCRECEP"), AV78FERECDOCRECEP) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vSUCURSALCODDGISUC"), ",", ".") != Convert.ToDecimal( AV42SucursalCodDgiSuc ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEFACTURAIDUNICO"), AV58FEFacturaIDUnico) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEADENDA"), AV91FEAdenda) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFECABESTADOFACTURA"), AV18FECabEstadoFactura) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vSOLOCONERROR"), AV74SoloConError) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( StringUtil.StrCmp(cgiGet( "GXH_vFEESTADOENTREEMPRESAS"), AV57FEEstadoEntreEmpresas) != 0 )
				{
					GRID_nFirstRecordOnPage = 0;
				}
				if ( context.localUtil.CToN( cgiGet( "GXH_vFECABIDFILTRO"), ",", ".") != Convert.ToDecimal( AV80FECabIdFiltro ) )
				{
					GRID_nFirstRecordOnPage = 0;
				}
			}
			else
			{
				// On a request that is not a POST, no form values are read, and the dynamic load
				// actions run instead.
				dynload_actions( ) ;
			}
		}

		/// <summary>
		/// Entry that only runs the E181F2 start event, with no reading of posted values.
		/// </summary>
		protected void GXStart( )
		{
			/* Execute user event: E181F2 */
			E181F2 ();
			// Stops as soon as the event signals an early exit through returnInSub.
			if (returnInSub) return;
		}
	}
}
