/*
 * Reads one invoice row from the FacturaElectronica table by its three-part key and checks its
 * values against a fixed set of rules; all of its cursors are SELECT statements. A caller builds
 * facturaelectronica_bc with a context, which opens the data store through
 * facturaelectronica_bc__default. LoadKey then probes for the row, sets the mode to INS or UPD,
 * and copies every column and its null flag into the A and n fields. Check runs CONFIRM_010 for
 * the current mode: it queries the company and envelope tables, tests three coded fields, and
 * collects messages that GetMessages returns. Every method shares the mode string, the error flag
 * and the message list, so LoadKey has to run before Check.
 */
namespace GeneXus.Programs {
   using System;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using System.Web.Security;
   using System.Xml.Serialization;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Utils;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Http;
   using GeneXus.Http.Server;
   using GeneXus.Procedure;
   using GeneXus.XML;
   using GeneXus.Encryption;
   using GeneXus.WebControls;
   using System.Web.SessionState;
   public partial class facturaelectronica_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn {
      /// <summary>
      /// The context is stored first because initialize passes it to the data store provider. After
      /// construction the mode is empty, the message list is new, and no row has been read.
      /// </summary>
      public facturaelectronica_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         // initialize creates pr_default and registers the result buffers. Every lookup and check
         // goes through pr_default, so this call has to stay in the constructor, ahead of any use
         // of LoadKey or Check.
         initialize();
      }

      /// <summary>
      /// Takes the key as an object array in the order company id, registration date, row id, which
      /// is also the order in which cursor 27 binds its three placeholders. With obj = {5, d, 12},
      /// the fields become 5, d and 12, and that row is looked up. Fewer than three entries throws
      /// IndexOutOfRangeException. A null entry converts to 0 or DateTime.MinValue, as Convert does
      /// for null, and a string that is not a number or a date throws FormatException.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // The error flag is cleared before the lookup so that a 1 left by an earlier Check cannot
         // make getByPrimaryKey discard the row it has just loaded. The message list is not
         // cleared here; only Check replaces it.
         AnyError = 0;
         A1EmpresaId = Convert.ToInt64(obj[0]);
         A2FEFechaAlta = Convert.ToDateTime(obj[1]);
         A3FECabId = Convert.ToInt64(obj[2]);
         // After this call the mode tells whether the key exists: INS when no row was found, UPD
         // when one was. The fields then hold either that row's values or the reset defaults.
         getEqualNoModal( ) ;
      }

      /// <summary>
      /// Returns the mode as it stands: empty after construction, INS or UPD after LoadKey, or
      /// whatever SetMode last stored. The DSP value that getByPrimaryKey sets internally is put
      /// back before that method returns, so a caller does not see it from there.
      /// </summary>
      public string GetMode( )
      {
         return Gx_mode ;
      }

      /// <summary>
      /// Stores the mode without checking it. Check acts only on INS, UPD and DLT; for any other
      /// string it runs no rule and reports no error.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode ;
      }

      /// <summary>
      /// Validates the values now in the fields according to the current mode. Each run starts with
      /// a new message list and a cleared error flag, so messages from an earlier run are dropped.
      /// All three recognised modes lead to the same rule set, so the mode only decides whether
      /// checking happens at all.
      /// </summary>
      public void Check( )
      {
         AnyError = 0;
         GX_msglist = new msglist();
         // The modes are compared as strings. When none of the three matches, no branch runs,
         // AnyError stays 0, and GetMessages returns the empty list just created.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            insert_Check( ) ;
         }
         else if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
         {
            update_Check( ) ;
         }
         else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            delete_Check( ) ;
         }
      }

      /// <summary>
      /// Returns the list object currently held in the field: the one from initialize if Check has
      /// not run yet, otherwise the one from the latest Check. A caller that keeps this reference
      /// does not see later messages, because the next Check assigns a new list to the field
      /// instead of clearing this one.
      /// </summary>
      public msglist GetMessages( )
      {
         return GX_msglist ;
      }

      /// <summary>
      /// Reads the row for the current key fields through cursor 27 and copies each column and its
      /// null flag into the matching fields, then copies the key into the Z fields. On a miss, the
      /// non-key fields are reset while the key fields keep the values the caller supplied. On both
      /// paths the mode is switched to DSP around the standalone step and then restored, so the INS
      /// or UPD chosen by getEqualNoModal survives.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000129 */
         pr_default.execute(27, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
         // Status 101 is the value that every cursor check in this class treats as "no row". Any
         // other status counts as a row being present.
         if ( (pr_default.getStatus(27) != 101) )
         {
            // ZM0173 has an empty body, so this call changes no field before the copying starts.
            ZM0173( 14) ;
            // RcdFound73 stays 1 from here on unless the error flag turns out to be set after
            // loading.
            RcdFound73 = 1 ;
            // Each value comes from element 0 of a one-element buffer that getResults filled when
            // the cursor ran. Only the first row the cursor returns is copied. Each null flag is
            // copied next to its value, so a column that was null in the table shows up as true in
            // its n field, with the buffer's value beside it.
            A315FEQRImageName = BC000129_A315FEQRImageName[0] ;
            n315FEQRImageName = BC000129_n315FEQRImageName[0] ;
            // The _Filetype and _Filename fields are set right after the columns they copy from.
            // They therefore always come from this same row, and InitializeNonKey0173 resets them
            // together with the rest of the row.
            A314FEQRImage_Filetype = A315FEQRImageName;
            A422FEPDFType = BC000129_A422FEPDFType[0] ;
            n422FEPDFType = BC000129_n422FEPDFType[0] ;
            A420FEPDF_Filetype = A422FEPDFType;
            A316FEQRImageType = BC000129_A316FEQRImageType[0] ;
            n316FEQRImageType = BC000129_n316FEQRImageType[0] ;
            A314FEQRImage_Filename = A316FEQRImageType;
            A421FEPDFName = BC000129_A421FEPDFName[0] ;
            n421FEPDFName = BC000129_n421FEPDFName[0] ;
            A420FEPDF_Filename = A421FEPDFName;
            // The key fields are overwritten with the values read back. For a lookup on that same
            // key, these equal the values the caller supplied.
            A1EmpresaId = BC000129_A1EmpresaId[0] ;
            A157SobreId = BC000129_A157SobreId[0] ;
            n157SobreId = BC000129_n157SobreId[0] ;
            A236SobreEEId = BC000129_A236SobreEEId[0] ;
            n236SobreEEId = BC000129_n236SobreEEId[0] ;
            A2FEFechaAlta = BC000129_A2FEFechaAlta[0] ;
            A3FECabId = BC000129_A3FECabId[0] ;
            A4FEIDDocTipoCFE = BC000129_A4FEIDDocTipoCFE[0] ;
            n4FEIDDocTipoCFE = BC000129_n4FEIDDocTipoCFE[0] ;
            A5FEIDDocSerie = BC000129_A5FEIDDocSerie[0] ;
            n5FEIDDocSerie = BC000129_n5FEIDDocSerie[0] ;
            A6FEIDDocNro = BC000129_A6FEIDDocNro[0] ;
            n6FEIDDocNro = BC000129_n6FEIDDocNro[0] ;
            A7FEIDDocFchEmis = BC000129_A7FEIDDocFchEmis[0] ;
            n7FEIDDocFchEmis = BC000129_n7FEIDDocFchEmis[0] ;
            A8FEIDDocTipoTraslado = BC000129_A8FEIDDocTipoTraslado[0] ;
            n8FEIDDocTipoTraslado = BC000129_n8FEIDDocTipoTraslado[0] ;
            A9FEIDDocPeriodoDesde = BC000129_A9FEIDDocPeriodoDesde[0] ;
            n9FEIDDocPeriodoDesde = BC000129_n9FEIDDocPeriodoDesde[0] ;
            A10FEIDDocPeriodoHasta = BC000129_A10FEIDDocPeriodoHasta[0] ;
            n10FEIDDocPeriodoHasta = BC000129_n10FEIDDocPeriodoHasta[0] ;
            A11FEIDDocMntBruto = BC000129_A11FEIDDocMntBruto[0] ;
            n11FEIDDocMntBruto = BC000129_n11FEIDDocMntBruto[0] ;
            A12FEIDDocFmaPago = BC000129_A12FEIDDocFmaPago[0] ;
            n12FEIDDocFmaPago = BC000129_n12FEIDDocFmaPago[0] ;
            A13FEIDDocFchVenc = BC000129_A13FEIDDocFchVenc[0] ;
            n13FEIDDocFchVenc = BC000129_n13FEIDDocFchVenc[0] ;
            A311FEIDDocClauVenta = BC000129_A311FEIDDocClauVenta[0] ;
            n311FEIDDocClauVenta = BC000129_n311FEIDDocClauVenta[0] ;
            A312FEIDDocModVenta = BC000129_A312FEIDDocModVenta[0] ;
            n312FEIDDocModVenta = BC000129_n312FEIDDocModVenta[0] ;
            A313FEIDDocViaTransp = BC000129_A313FEIDDocViaTransp[0] ;
            n313FEIDDocViaTransp = BC000129_n313FEIDDocViaTransp[0] ;
            A435FEIDDocInfoAdicionalDoc = BC000129_A435FEIDDocInfoAdicionalDoc[0] ;
            n435FEIDDocInfoAdicionalDoc = BC000129_n435FEIDDocInfoAdicionalDoc[0] ;
            A14FEEMIRUCEmisor = BC000129_A14FEEMIRUCEmisor[0] ;
            n14FEEMIRUCEmisor = BC000129_n14FEEMIRUCEmisor[0] ;
            A15FEEMIRznSoc = BC000129_A15FEEMIRznSoc[0] ;
            n15FEEMIRznSoc = BC000129_n15FEEMIRznSoc[0] ;
            A16FEEMINomComercial = BC000129_A16FEEMINomComercial[0] ;
            n16FEEMINomComercial = BC000129_n16FEEMINomComercial[0] ;
            A17FEEMIGiroEmis = BC000129_A17FEEMIGiroEmis[0] ;
            n17FEEMIGiroEmis = BC000129_n17FEEMIGiroEmis[0] ;
            A19FEEMICorreoEmisor = BC000129_A19FEEMICorreoEmisor[0] ;
            n19FEEMICorreoEmisor = BC000129_n19FEEMICorreoEmisor[0] ;
            A20FEEMIEmiSucursal = BC000129_A20FEEMIEmiSucursal[0] ;
            n20FEEMIEmiSucursal = BC000129_n20FEEMIEmiSucursal[0] ;
            A21FEEMICdgDGISucur = BC000129_A21FEEMICdgDGISucur[0] ;
            n21FEEMICdgDGISucur = BC000129_n21FEEMICdgDGISucur[0] ;
            A22FEEMIDomFiscal = BC000129_A22FEEMIDomFiscal[0] ;
            n22FEEMIDomFiscal = BC000129_n22FEEMIDomFiscal[0] ;
            A23FEEMICiudad = BC000129_A23FEEMICiudad[0] ;
            n23FEEMICiudad = BC000129_n23FEEMICiudad[0] ;
            A24FEEMIDepartamento = BC000129_A24FEEMIDepartamento[0] ;
            n24FEEMIDepartamento = BC000129_n24FEEMIDepartamento[0] ;
            A436FEEMIInfoAdicionalEmisor = BC000129_A436FEEMIInfoAdicionalEmisor[0] ;
            n436FEEMIInfoAdicionalEmisor = BC000129_n436FEEMIInfoAdicionalEmisor[0] ;
            A25FERECTipoDocRecep = BC000129_A25FERECTipoDocRecep[0] ;
            n25FERECTipoDocRecep = BC000129_n25FERECTipoDocRecep[0] ;
            A26FERECCodPaisRecep = BC000129_A26FERECCodPaisRecep[0] ;
            n26FERECCodPaisRecep = BC000129_n26FERECCodPaisRecep[0] ;
            A27FERECDocRecep = BC000129_A27FERECDocRecep[0] ;
            n27FERECDocRecep = BC000129_n27FERECDocRecep[0] ;
            A28FERECRznSocRecep = BC000129_A28FERECRznSocRecep[0] ;
            n28FERECRznSocRecep = BC000129_n28FERECRznSocRecep[0] ;
            A29FERECDirRecep = BC000129_A29FERECDirRecep[0] ;
            n29FERECDirRecep = BC000129_n29FERECDirRecep[0] ;
            A30FERECCiudadRecep = BC000129_A30FERECCiudadRecep[0] ;
            n30FERECCiudadRecep = BC000129_n30FERECCiudadRecep[0] ;
            A31FERECDeptoRecep = BC000129_A31FERECDeptoRecep[0] ;
            n31FERECDeptoRecep = BC000129_n31FERECDeptoRecep[0] ;
            A296FERECPaisRecep = BC000129_A296FERECPaisRecep[0] ;
            n296FERECPaisRecep = BC000129_n296FERECPaisRecep[0] ;
            A32FERECCP = BC000129_A32FERECCP[0] ;
            n32FERECCP = BC000129_n32FERECCP[0] ;
            A33FERECInfoAdicional = BC000129_A33FERECInfoAdicional[0] ;
            n33FERECInfoAdicional = BC000129_n33FERECInfoAdicional[0] ;
            A297FERECLugarDestEnt = BC000129_A297FERECLugarDestEnt[0] ;
            n297FERECLugarDestEnt = BC000129_n297FERECLugarDestEnt[0] ;
            A298FERECCompraId = BC000129_A298FERECCompraId[0] ;
            n298FERECCompraId = BC000129_n298FERECCompraId[0] ;
            A34FETOTTpoMoneda = BC000129_A34FETOTTpoMoneda[0] ;
            n34FETOTTpoMoneda = BC000129_n34FETOTTpoMoneda[0] ;
            A35FETOTTpoCambio = BC000129_A35FETOTTpoCambio[0] ;
            n35FETOTTpoCambio = BC000129_n35FETOTTpoCambio[0] ;
            A36FETOTMntNoGrv = BC000129_A36FETOTMntNoGrv[0] ;
            n36FETOTMntNoGrv = BC000129_n36FETOTMntNoGrv[0] ;
            A37FETOTMntExpoyAsim = BC000129_A37FETOTMntExpoyAsim[0] ;
            n37FETOTMntExpoyAsim = BC000129_n37FETOTMntExpoyAsim[0] ;
            A38FETOTMntImpuestoPerc = BC000129_A38FETOTMntImpuestoPerc[0] ;
            n38FETOTMntImpuestoPerc = BC000129_n38FETOTMntImpuestoPerc[0] ;
            A39FETOTMntIVaenSusp = BC000129_A39FETOTMntIVaenSusp[0] ;
            n39FETOTMntIVaenSusp = BC000129_n39FETOTMntIVaenSusp[0] ;
            A40FETOTMntNetoIvaTasaMin = BC000129_A40FETOTMntNetoIvaTasaMin[0] ;
            n40FETOTMntNetoIvaTasaMin = BC000129_n40FETOTMntNetoIvaTasaMin[0] ;
            A41FETOTMntNetoIVATasaBasica = BC000129_A41FETOTMntNetoIVATasaBasica[0] ;
            n41FETOTMntNetoIVATasaBasica = BC000129_n41FETOTMntNetoIVATasaBasica[0] ;
            A42FETOTMntNetoIVAOtra = BC000129_A42FETOTMntNetoIVAOtra[0] ;
            n42FETOTMntNetoIVAOtra = BC000129_n42FETOTMntNetoIVAOtra[0] ;
            A43FETOTIVATasaMin = BC000129_A43FETOTIVATasaMin[0] ;
            n43FETOTIVATasaMin = BC000129_n43FETOTIVATasaMin[0] ;
            A44FETOTIVATasaBasica = BC000129_A44FETOTIVATasaBasica[0] ;
            n44FETOTIVATasaBasica = BC000129_n44FETOTIVATasaBasica[0] ;
            A45FETOTMntIVATasaMin = BC000129_A45FETOTMntIVATasaMin[0] ;
            n45FETOTMntIVATasaMin = BC000129_n45FETOTMntIVATasaMin[0] ;
            A46FETOTMntIVATasaBasica = BC000129_A46FETOTMntIVATasaBasica[0] ;
            n46FETOTMntIVATasaBasica = BC000129_n46FETOTMntIVATasaBasica[0] ;
            A47FETOTMntIVAOtra = BC000129_A47FETOTMntIVAOtra[0] ;
            n47FETOTMntIVAOtra = BC000129_n47FETOTMntIVAOtra[0] ;
            A48FETOTMntTotal = BC000129_A48FETOTMntTotal[0] ;
            n48FETOTMntTotal = BC000129_n48FETOTMntTotal[0] ;
            A49FETOTMntTotRetenido = BC000129_A49FETOTMntTotRetenido[0] ;
            n49FETOTMntTotRetenido = BC000129_n49FETOTMntTotRetenido[0] ;
            A433FETOTMntTotCredFisc = BC000129_A433FETOTMntTotCredFisc[0] ;
            n433FETOTMntTotCredFisc = BC000129_n433FETOTMntTotCredFisc[0] ;
            A50FETOTCantLinDet = BC000129_A50FETOTCantLinDet[0] ;
            n50FETOTCantLinDet = BC000129_n50FETOTCantLinDet[0] ;
            A54FETOTMontoNF = BC000129_A54FETOTMontoNF[0] ;
            n54FETOTMontoNF = BC000129_n54FETOTMontoNF[0] ;
            A55FETOTMntPagar = BC000129_A55FETOTMntPagar[0] ;
            n55FETOTMntPagar = BC000129_n55FETOTMntPagar[0] ;
            A102FECabTmstFirma = BC000129_A102FECabTmstFirma[0] ;
            n102FECabTmstFirma = BC000129_n102FECabTmstFirma[0] ;
            A103FECabEstadoFactura = BC000129_A103FECabEstadoFactura[0] ;
            n103FECabEstadoFactura = BC000129_n103FECabEstadoFactura[0] ;
            A224FECabAptaResumen = BC000129_A224FECabAptaResumen[0] ;
            n224FECabAptaResumen = BC000129_n224FECabAptaResumen[0] ;
            A104FECabFechaResumen = BC000129_A104FECabFechaResumen[0] ;
            n104FECabFechaResumen = BC000129_n104FECabFechaResumen[0] ;
            A225FECabSuperaTope = BC000129_A225FECabSuperaTope[0] ;
            n225FECabSuperaTope = BC000129_n225FECabSuperaTope[0] ;
            A105FECAEDnro = BC000129_A105FECAEDnro[0] ;
            n105FECAEDnro = BC000129_n105FECAEDnro[0] ;
            A106FECAEHnro = BC000129_A106FECAEHnro[0] ;
            n106FECAEHnro = BC000129_n106FECAEHnro[0] ;
            A107FECAENA = BC000129_A107FECAENA[0] ;
            n107FECAENA = BC000129_n107FECAENA[0] ;
            A108FECAEFA = BC000129_A108FECAEFA[0] ;
            n108FECAEFA = BC000129_n108FECAEFA[0] ;
            A109FECAEFVD = BC000129_A109FECAEFVD[0] ;
            n109FECAEFVD = BC000129_n109FECAEFVD[0] ;
            A403FECFRucEmisor = BC000129_A403FECFRucEmisor[0] ;
            n403FECFRucEmisor = BC000129_n403FECFRucEmisor[0] ;
            A404FECFTipoDocMdte = BC000129_A404FECFTipoDocMdte[0] ;
            n404FECFTipoDocMdte = BC000129_n404FECFTipoDocMdte[0] ;
            A405FECFPais = BC000129_A405FECFPais[0] ;
            n405FECFPais = BC000129_n405FECFPais[0] ;
            A406FECFDocMdte = BC000129_A406FECFDocMdte[0] ;
            n406FECFDocMdte = BC000129_n406FECFDocMdte[0] ;
            A407FECFNombreMdte = BC000129_A407FECFNombreMdte[0] ;
            n407FECFNombreMdte = BC000129_n407FECFNombreMdte[0] ;
            A154FEError = BC000129_A154FEError[0] ;
            n154FEError = BC000129_n154FEError[0] ;
            A156FEXMLFirmadoSinSobre = BC000129_A156FEXMLFirmadoSinSobre[0] ;
            n156FEXMLFirmadoSinSobre = BC000129_n156FEXMLFirmadoSinSobre[0] ;
            A209FEXMLFirmadoSinSobreAdenda = BC000129_A209FEXMLFirmadoSinSobreAdenda[0] ;
            n209FEXMLFirmadoSinSobreAdenda = BC000129_n209FEXMLFirmadoSinSobreAdenda[0] ;
            A340FENroOrdId = BC000129_A340FENroOrdId[0] ;
            n340FENroOrdId = BC000129_n340FENroOrdId[0] ;
            A341FENroOrdIdEE = BC000129_A341FENroOrdIdEE[0] ;
            n341FENroOrdIdEE = BC000129_n341FENroOrdIdEE[0] ;
            A179FEAdenda = BC000129_A179FEAdenda[0] ;
            n179FEAdenda = BC000129_n179FEAdenda[0] ;
            A180FECorreoReceptor = BC000129_A180FECorreoReceptor[0] ;
            n180FECorreoReceptor = BC000129_n180FECorreoReceptor[0] ;
            A231FEHash = BC000129_A231FEHash[0] ;
            n231FEHash = BC000129_n231FEHash[0] ;
            A259FEQRLink = BC000129_A259FEQRLink[0] ;
            n259FEQRLink = BC000129_n259FEQRLink[0] ;
            A232FEEstadoEntreEmpresas = BC000129_A232FEEstadoEntreEmpresas[0] ;
            n232FEEstadoEntreEmpresas = BC000129_n232FEEstadoEntreEmpresas[0] ;
            A310FEFacturaEsExterna = BC000129_A310FEFacturaEsExterna[0] ;
            n310FEFacturaEsExterna = BC000129_n310FEFacturaEsExterna[0] ;
            A426FECorreoReceptorPDF = BC000129_A426FECorreoReceptorPDF[0] ;
            n426FECorreoReceptorPDF = BC000129_n426FECorreoReceptorPDF[0] ;
            A427FECorreoReceptorPDFEnviado = BC000129_A427FECorreoReceptorPDFEnviado[0] ;
            n427FECorreoReceptorPDFEnviado = BC000129_n427FECorreoReceptorPDFEnviado[0] ;
            A428FECorreoReceptorMailMensajeID = BC000129_A428FECorreoReceptorMailMensajeID[0] ;
            n428FECorreoReceptorMailMensajeID = BC000129_n428FECorreoReceptorMailMensajeID[0] ;
            A321FEFacturaIdUnico = BC000129_A321FEFacturaIdUnico[0] ;
            n321FEFacturaIdUnico = BC000129_n321FEFacturaIdUnico[0] ;
            A324FEFacturaSincronizada = BC000129_A324FEFacturaSincronizada[0] ;
            n324FEFacturaSincronizada = BC000129_n324FEFacturaSincronizada[0] ;
            A493FEFacturaSincornizadaInstalaci = BC000129_A493FEFacturaSincornizadaInstalaci[0] ;
            n493FEFacturaSincornizadaInstalaci = BC000129_n493FEFacturaSincornizadaInstalaci[0] ;
            A344FEFinInterfase = BC000129_A344FEFinInterfase[0] ;
            n344FEFinInterfase = BC000129_n344FEFinInterfase[0] ;
            A378FEIDUnico = BC000129_A378FEIDUnico[0] ;
            n378FEIDUnico = BC000129_n378FEIDUnico[0] ;
            A384FERespuestaConfirmada = BC000129_A384FERespuestaConfirmada[0] ;
            n384FERespuestaConfirmada = BC000129_n384FERespuestaConfirmada[0] ;
            A494FECompSolucionado = BC000129_A494FECompSolucionado[0] ;
            n494FECompSolucionado = BC000129_n494FECompSolucionado[0] ;
            A495FEIDDocOriginalTipoCFE = BC000129_A495FEIDDocOriginalTipoCFE[0] ;
            n495FEIDDocOriginalTipoCFE = BC000129_n495FEIDDocOriginalTipoCFE[0] ;
            A496FEIDDocOriginalSerie = BC000129_A496FEIDDocOriginalSerie[0] ;
            n496FEIDDocOriginalSerie = BC000129_n496FEIDDocOriginalSerie[0] ;
            A497FEIDDocOriginalNro = BC000129_A497FEIDDocOriginalNro[0] ;
            n497FEIDDocOriginalNro = BC000129_n497FEIDDocOriginalNro[0] ;
            // The two binary columns are the last two in the SELECT, so their buffers and flags
            // are the last entries that getResults fills.
            A314FEQRImage = BC000129_A314FEQRImage[0] ;
            n314FEQRImage = BC000129_n314FEQRImage[0] ;
            A420FEPDF = BC000129_A420FEPDF[0] ;
            n420FEPDF = BC000129_n420FEPDF[0] ;
            // The Z fields keep a copy of the key as loaded. In this class they are written here
            // and nowhere else, and ZM0173 does not read them.
            Z1EmpresaId = A1EmpresaId;
            Z2FEFechaAlta = A2FEFechaAlta;
            Z3FECabId = A3FECabId;
            // The caller's mode is saved in sMode73 while the mode is DSP. Both branches restore
            // it before the cursor is closed.
            sMode73 = Gx_mode;
            Gx_mode = "DSP";
            // standaloneModal and Load0173 run with the mode set to DSP. Their bodies are empty,
            // so the values just copied stay as they were read.
            standaloneModal( ) ;
            Load0173( ) ;
            // When this method is reached through LoadKey, AnyError is 0 here and the row is kept.
            // If it were 1, the found flag would be cleared and the non-key fields wiped, so the
            // key would look absent even though the row exists.
            if ( AnyError == 1 )
            {
               RcdFound73 = 0;
               InitializeNonKey0173( ) ;
            }
            Gx_mode = sMode73;
         }
         else
         {
            // On a miss, the non-key fields go back to their defaults, so no value from a
            // previously loaded row remains. The key fields keep the caller's values, and Check
            // can still run on this state, for example in INS mode.
            RcdFound73 = 0;
            InitializeNonKey0173( ) ;
            sMode73 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode73;
         }
         // The cursor is closed on both paths, after the buffers have been copied out. This leaves
         // cursor 27 ready for its next execute.
         pr_default.close(27);
      }

      /// <summary>
      /// Runs cursor 27 twice. GetKey0173 only tests whether the row exists, to choose the mode,
      /// and getByPrimaryKey then reads the row itself. The mode has to be set first, because
      /// getByPrimaryKey saves and restores whatever mode it finds.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0173( ) ;
         if ( RcdFound73 == 0 )
         {
            // No row exists for the key, so the mode becomes INS and the read that follows resets
            // the non-key fields.
            Gx_mode = "INS";
         }
         else
         {
            // A row exists, so the mode becomes UPD and the read that follows fills every field
            // from it.
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// All three modes end up here. CONFIRM_010 adds a message and sets AnyError to 1 for each
      /// broken rule without stopping at the first one, so a single Check can report several
      /// problems.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_010( ) ;
         // IsConfirmed is set back to 0 after the checks, whatever their outcome.
         IsConfirmed = 0;
      }

      /// <summary>
      /// An update is checked by exactly the same rules as an insert.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// A deletion also runs the full rule set. A row whose stored values break a rule, such as a
      /// status code outside its list, therefore fails Check in DLT mode as well.
      /// </summary>
      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Only sets RcdFound73. The buffers are filled by the cursor run, but none of the A fields
      /// are touched, because only getByPrimaryKey copies the buffers into them.
      /// </summary>
      protected void GetKey0173( )
      {
         /* Using cursor BC000129 */
         pr_default.execute(27, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
         if ( (pr_default.getStatus(27) != 101) )
         {
            RcdFound73 = 1;
         }
         else
         {
            RcdFound73 = 0;
         }
         // Closed right after the status test, so getByPrimaryKey can execute the same cursor
         // again straight away.
         pr_default.close(27);
      }

      /// <summary>
      /// getByPrimaryKey calls this with 14 before copying a found row. Because the body is empty,
      /// the argument has no effect.
      /// </summary>
      protected void ZM0173( short GX_JID )
      {
         /* The old values serve a save only, and this component does not save. */
      }

      protected void standaloneModal( )
      {
         /* No attribute takes a default value. */
      }

      protected void Load0173( )
      {
         /* No attribute is computed on load. */
      }

      /// <summary>
      /// Resets every non-key field to its type's default: an empty string, 0, DateTime.MinValue,
      /// false, or an empty byte array. The three key fields, the Z fields and the n null flags are
      /// left unchanged. With these defaults CONFIRM_010 accepts the coded fields, since 0 and
      /// blank are allowed, and it skips both envelope lookups, since both ids are 0.
      /// </summary>
      protected void InitializeNonKey0173( )
      {
         A315FEQRImageName = "";
         A422FEPDFType = "";
         A316FEQRImageType = "";
         A421FEPDFName = "";
         A157SobreId = 0;
         A236SobreEEId = 0;
         A4FEIDDocTipoCFE = 0;
         A5FEIDDocSerie = "";
         A6FEIDDocNro = 0;
         A7FEIDDocFchEmis = DateTime.MinValue;
         A8FEIDDocTipoTraslado = 0;
         A9FEIDDocPeriodoDesde = DateTime.MinValue;
         A10FEIDDocPeriodoHasta = DateTime.MinValue;
         A11FEIDDocMntBruto = 0;
         A12FEIDDocFmaPago = 0;
         A13FEIDDocFchVenc = DateTime.MinValue;
         A311FEIDDocClauVenta = "";
         A312FEIDDocModVenta = 0;
         A313FEIDDocViaTransp = 0;
         A435FEIDDocInfoAdicionalDoc = "";
         A14FEEMIRUCEmisor = 0;
         A15FEEMIRznSoc = "";
         A16FEEMINomComercial = "";
         A17FEEMIGiroEmis = "";
         A19FEEMICorreoEmisor = "";
         A20FEEMIEmiSucursal = "";
         A21FEEMICdgDGISucur = 0;
         A22FEEMIDomFiscal = "";
         A23FEEMICiudad = "";
         A24FEEMIDepartamento = "";
         A436FEEMIInfoAdicionalEmisor = "";
         A25FERECTipoDocRecep = 0;
         A26FERECCodPaisRecep = "";
         A27FERECDocRecep = "";
         A28FERECRznSocRecep = "";
         A29FERECDirRecep = "";
         A30FERECCiudadRecep = "";
         A31FERECDeptoRecep = "";
         A296FERECPaisRecep = "";
         A32FERECCP = "";
         A33FERECInfoAdicional = "";
         A297FERECLugarDestEnt = "";
         A298FERECCompraId = "";
         A34FETOTTpoMoneda = "";
         A35FETOTTpoCambio = 0;
         A36FETOTMntNoGrv = 0;
         A37FETOTMntExpoyAsim = 0;
         A38FETOTMntImpuestoPerc = 0;
         A39FETOTMntIVaenSusp = 0;
         A40FETOTMntNetoIvaTasaMin = 0;
         A41FETOTMntNetoIVATasaBasica = 0;
         A42FETOTMntNetoIVAOtra = 0;
         A43FETOTIVATasaMin = 0;
         A44FETOTIVATasaBasica = 0;
         A45FETOTMntIVATasaMin = 0;
         A46FETOTMntIVATasaBasica = 0;
         A47FETOTMntIVAOtra = 0;
         A48FETOTMntTotal = 0;
         A49FETOTMntTotRetenido = 0;
         A433FETOTMntTotCredFisc = 0;
         A50FETOTCantLinDet = 0;
         A54FETOTMontoNF = 0;
         A55FETOTMntPagar = 0;
         A102FECabTmstFirma = DateTime.MinValue;
         A103FECabEstadoFactura = "";
         A224FECabAptaResumen = 0;
         A104FECabFechaResumen = DateTime.MinValue;
         A225FECabSuperaTope = 0;
         A105FECAEDnro = 0;
         A106FECAEHnro = 0;
         A107FECAENA = 0;
         A108FECAEFA = DateTime.MinValue;
         A109FECAEFVD = DateTime.MinValue;
         A403FECFRucEmisor = 0;
         A404FECFTipoDocMdte = 0;
         A405FECFPais = "";
         A406FECFDocMdte = "";
         A407FECFNombreMdte = "";
         A154FEError = "";
         A156FEXMLFirmadoSinSobre = "";
         A209FEXMLFirmadoSinSobreAdenda = "";
         A340FENroOrdId = 0;
         A341FENroOrdIdEE = 0;
         A179FEAdenda = "";
         A180FECorreoReceptor = "";
         A231FEHash = "";
         A259FEQRLink = "";
         A232FEEstadoEntreEmpresas = "";
         A310FEFacturaEsExterna = 0;
         A426FECorreoReceptorPDF = "";
         A427FECorreoReceptorPDFEnviado = 0;
         A428FECorreoReceptorMailMensajeID = "";
         A321FEFacturaIdUnico = "";
         A324FEFacturaSincronizada = 0;
         A493FEFacturaSincornizadaInstalaci = 0;
         A344FEFinInterfase = 0;
         A378FEIDUnico = "";
         A384FERespuestaConfirmada = false;
         A494FECompSolucionado = 0;
         A495FEIDDocOriginalTipoCFE = 0;
         A496FEIDDocOriginalSerie = "";
         A497FEIDDocOriginalNro = 0;
         // The binary fields get empty arrays, not null, so code that reads their length after a
         // reset sees 0.
         A314FEQRImage = new byte[0];
         A420FEPDF = new byte[0];
         A314FEQRImage_Filetype = "";
         A420FEPDF_Filetype = "";
         A314FEQRImage_Filename = "";
         A420FEPDF_Filename = "";
      }

      /* The rules the invoice rests on: its company and the envelopes it names exist, its type and states are values of their domains. */
      protected void CONFIRM_010( )
      {
         /* Using cursor BC00012 */
         pr_default.execute(0, new Object[] {A1EmpresaId});
         // The company is looked up in every mode, whatever the other fields hold. With EmpresaId
         // 0 the query still runs, and it reports the company as missing unless a company with id
         // 0 is stored.
         if ( (pr_default.getStatus(0) == 101) )
         {
            // The message carries the upper-case name of the field it concerns, and the error flag
            // is raised next to it.
            GX_msglist.addItem("No existe 'Empresa'.", 1, "EMPRESAID");
            AnyError = 1;
         }
         // Each check uses its own cursor number and closes it before the next check opens
         // another.
         pr_default.close(0);
         // A zero envelope id means no envelope is set, and the lookup is skipped. Otherwise the
         // envelope is looked up under the invoice's own company. For example, company 5 with
         // SobreId 9 passes only if Sobre holds the pair (5, 9); an id that exists only for
         // another company fails.
         if ( ! (0==A157SobreId) )
         {
            /* Using cursor BC00013 */
            pr_default.execute(1, new Object[] {A1EmpresaId, A157SobreId});
            if ( (pr_default.getStatus(1) == 101) )
            {
               GX_msglist.addItem("No existe 'Sobre'.", 1, "SOBREID");
               AnyError = 1;
            }
            pr_default.close(1);
         }
         // The same rule applied to the second envelope id, checked against SobreEE and reported
         // under its own message and field name.
         if ( ! (0==A236SobreEEId) )
         {
            /* Using cursor BC00014 */
            pr_default.execute(2, new Object[] {A1EmpresaId, A236SobreEEId});
            if ( (pr_default.getStatus(2) == 101) )
            {
               GX_msglist.addItem("No existe 'Sobre EE'.", 1, "SOBREEEID");
               AnyError = 1;
            }
            pr_default.close(2);
         }
         // The document type must be one of the 30 listed codes, or 0, which is what
         // InitializeNonKey0173 leaves. For example, 111 passes, while 150 adds the out-of-range
         // message and sets AnyError. The codes are compared as shorts, so the order of the list
         // does not matter.
         if ( ! ( ( A4FEIDDocTipoCFE == 101 ) || ( A4FEIDDocTipoCFE == 102 ) || ( A4FEIDDocTipoCFE == 103 ) ||
              ( A4FEIDDocTipoCFE == 111 ) || ( A4FEIDDocTipoCFE == 112 ) || ( A4FEIDDocTipoCFE == 113 ) ||
              ( A4FEIDDocTipoCFE == 181 ) || ( A4FEIDDocTipoCFE == 182 ) || ( A4FEIDDocTipoCFE == 201 ) ||
              ( A4FEIDDocTipoCFE == 202 ) || ( A4FEIDDocTipoCFE == 203 ) || ( A4FEIDDocTipoCFE == 211 ) ||
              ( A4FEIDDocTipoCFE == 212 ) || ( A4FEIDDocTipoCFE == 213 ) || ( A4FEIDDocTipoCFE == 281 ) ||
              ( A4FEIDDocTipoCFE == 282 ) || ( A4FEIDDocTipoCFE == 121 ) || ( A4FEIDDocTipoCFE == 122 ) ||
              ( A4FEIDDocTipoCFE == 123 ) || ( A4FEIDDocTipoCFE == 124 ) || ( A4FEIDDocTipoCFE == 221 ) ||
              ( A4FEIDDocTipoCFE == 222 ) || ( A4FEIDDocTipoCFE == 223 ) || ( A4FEIDDocTipoCFE == 224 ) ||
              ( A4FEIDDocTipoCFE == 131 ) || ( A4FEIDDocTipoCFE == 132 ) || ( A4FEIDDocTipoCFE == 133 ) ||
              ( A4FEIDDocTipoCFE == 141 ) || ( A4FEIDDocTipoCFE == 142 ) || ( A4FEIDDocTipoCFE == 143 ) ||
              (0==A4FEIDDocTipoCFE) ) )
         {
            GX_msglist.addItem("Campo Tipo CFE fuera de rango", 1, "FEIDDOCTIPOCFE");
            AnyError = 1;
         }
         // The invoice status must be one of the 11 listed two-letter codes, or blank. RTrim makes
         // a value made only of spaces count as blank, so it passes. A value such as XX, which is
         // not in the list, adds the message and sets AnyError.
         if ( ! ( ( StringUtil.StrCmp(A103FECabEstadoFactura, "PF") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "FS") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "PS") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "CT") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "AE") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "CE") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "BE") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "BS") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "ER") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "SL") == 0 ) ||
              ( StringUtil.StrCmp(A103FECabEstadoFactura, "CA") == 0 ) ||
              String.IsNullOrEmpty(StringUtil.RTrim( A103FECabEstadoFactura)) ) )
         {
            GX_msglist.addItem("Campo Estado Factura fuera de rango", 1, "FECABESTADOFACTURA");
            AnyError = 1;
         }
         // The same pattern for the inter-company status, with 7 codes or blank. FS, PS, AE, BE
         // and BS appear in both this list and the previous one, but each field is tested only
         // against its own list; for example, CT passes only as the invoice status and PE only
         // here.
         if ( ! ( ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "NA") == 0 ) ||
              ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "FS") == 0 ) ||
              ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PS") == 0 ) ||
              ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "PE") == 0 ) ||
              ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "AE") == 0 ) ||
              ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "BE") == 0 ) ||
              ( StringUtil.StrCmp(A232FEEstadoEntreEmpresas, "BS") == 0 ) ||
              String.IsNullOrEmpty(StringUtil.RTrim( A232FEEstadoEntreEmpresas)) ) )
         {
            GX_msglist.addItem("Campo Estado Entre Empresas fuera de rango", 1, "FEESTADOENTREEMPRESAS");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Called from the constructor. Builds pr_default from the helper's cursor list and from a
      /// buffer array whose slot numbers are the cursor numbers passed to execute: slots 0 to 2
      /// serve the three existence checks and slot 27 serves the row read. The existence checks get
      /// empty buffers because they only need the status, not a column value.
      /// </summary>
      public override void initialize( )
      {
         Gx_mode = "";
         GX_msglist = new msglist();
         // The order of the slot-27 entries is set by getResults. The three key buffers come first
         // with no flags, then each remaining column's buffer is followed by its bool[] null flag,
         // in SELECT order. Moving an entry or dropping a flag shifts every later column into the
         // wrong field, or makes a cast fail.
         pr_default = new DataStoreProvider(context, new facturaelectronica_bc__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , null, null, null, null, null, null, null, null, null, null, null, null
               , null, null, null, null, null, null, null, null, null, null, null, null
               , new Object[] {
               BC000129_A1EmpresaId = new long[1], BC000129_A2FEFechaAlta = new DateTime[1],
               BC000129_A3FECabId = new long[1], BC000129_A315FEQRImageName = new string[1],
               BC000129_n315FEQRImageName = new bool[1], BC000129_A422FEPDFType = new string[1],
               BC000129_n422FEPDFType = new bool[1], BC000129_A316FEQRImageType = new string[1],
               BC000129_n316FEQRImageType = new bool[1], BC000129_A421FEPDFName = new string[1],
               BC000129_n421FEPDFName = new bool[1], BC000129_A157SobreId = new long[1],
               BC000129_n157SobreId = new bool[1], BC000129_A236SobreEEId = new long[1],
               BC000129_n236SobreEEId = new bool[1], BC000129_A4FEIDDocTipoCFE = new short[1],
               BC000129_n4FEIDDocTipoCFE = new bool[1], BC000129_A5FEIDDocSerie = new string[1],
               BC000129_n5FEIDDocSerie = new bool[1], BC000129_A6FEIDDocNro = new int[1],
               BC000129_n6FEIDDocNro = new bool[1], BC000129_A7FEIDDocFchEmis = new DateTime[1],
               BC000129_n7FEIDDocFchEmis = new bool[1], BC000129_A8FEIDDocTipoTraslado = new short[1],
               BC000129_n8FEIDDocTipoTraslado = new bool[1], BC000129_A9FEIDDocPeriodoDesde = new DateTime[1],
               BC000129_n9FEIDDocPeriodoDesde = new bool[1], BC000129_A10FEIDDocPeriodoHasta = new DateTime[1],
               BC000129_n10FEIDDocPeriodoHasta = new bool[1], BC000129_A11FEIDDocMntBruto = new short[1],
               BC000129_n11FEIDDocMntBruto = new bool[1], BC000129_A12FEIDDocFmaPago = new short[1],
               BC000129_n12FEIDDocFmaPago = new bool[1], BC000129_A13FEIDDocFchVenc = new DateTime[1],
               BC000129_n13FEIDDocFchVenc = new bool[1], BC000129_A311FEIDDocClauVenta = new string[1],
               BC000129_n311FEIDDocClauVenta = new bool[1], BC000129_A312FEIDDocModVenta = new short[1],
               BC000129_n312FEIDDocModVenta = new bool[1], BC000129_A313FEIDDocViaTransp = new short[1],
               BC000129_n313FEIDDocViaTransp = new bool[1], BC000129_A435FEIDDocInfoAdicionalDoc = new string[1],
               BC000129_n435FEIDDocInfoAdicionalDoc = new bool[1], BC000129_A14FEEMIRUCEmisor = new long[1],
               BC000129_n14FEEMIRUCEmisor = new bool[1], BC000129_A15FEEMIRznSoc = new string[1],
               BC000129_n15FEEMIRznSoc = new bool[1], BC000129_A16FEEMINomComercial = new string[1],
               BC000129_n16FEEMINomComercial = new bool[1], BC000129_A17FEEMIGiroEmis = new string[1],
               BC000129_n17FEEMIGiroEmis = new bool[1], BC000129_A19FEEMICorreoEmisor = new string[1],
               BC000129_n19FEEMICorreoEmisor = new bool[1], BC000129_A20FEEMIEmiSucursal = new string[1],
               BC000129_n20FEEMIEmiSucursal = new bool[1], BC000129_A21FEEMICdgDGISucur = new short[1],
               BC000129_n21FEEMICdgDGISucur = new bool[1], BC000129_A22FEEMIDomFiscal = new string[1],
               BC000129_n22FEEMIDomFiscal = new bool[1], BC000129_A23FEEMICiudad = new string[1],
               BC000129_n23FEEMICiudad = new bool[1], BC000129_A24FEEMIDepartamento = new string[1],
               BC000129_n24FEEMIDepartamento = new bool[1], BC000129_A436FEEMIInfoAdicionalEmisor = new string[1],
               BC000129_n436FEEMIInfoAdicionalEmisor = new bool[1], BC000129_A25FERECTipoDocRecep = new short[1],
               BC000129_n25FERECTipoDocRecep = new bool[1], BC000129_A26FERECCodPaisRecep = new string[1],
               BC000129_n26FERECCodPaisRecep = new bool[1], BC000129_A27FERECDocRecep = new string[1],
               BC000129_n27FERECDocRecep = new bool[1], BC000129_A28FERECRznSocRecep = new string[1],
               BC000129_n28FERECRznSocRecep = new bool[1], BC000129_A29FERECDirRecep = new string[1],
               BC000129_n29FERECDirRecep = new bool[1], BC000129_A30FERECCiudadRecep = new string[1],
               BC000129_n30FERECCiudadRecep = new bool[1], BC000129_A31FERECDeptoRecep = new string[1],
               BC000129_n31FERECDeptoRecep = new bool[1], BC000129_A296FERECPaisRecep = new string[1],
               BC000129_n296FERECPaisRecep = new bool[1], BC000129_A32FERECCP = new string[1],
               BC000129_n32FERECCP = new bool[1], BC000129_A33FERECInfoAdicional = new string[1],
               BC000129_n33FERECInfoAdicional = new bool[1], BC000129_A297FERECLugarDestEnt = new string[1],
               BC000129_n297FERECLugarDestEnt = new bool[1], BC000129_A298FERECCompraId = new string[1],
               BC000129_n298FERECCompraId = new bool[1], BC000129_A34FETOTTpoMoneda = new string[1],
               BC000129_n34FETOTTpoMoneda = new bool[1], BC000129_A35FETOTTpoCambio = new decimal[1],
               BC000129_n35FETOTTpoCambio = new bool[1], BC000129_A36FETOTMntNoGrv = new decimal[1],
               BC000129_n36FETOTMntNoGrv = new bool[1], BC000129_A37FETOTMntExpoyAsim = new decimal[1],
               BC000129_n37FETOTMntExpoyAsim = new bool[1], BC000129_A38FETOTMntImpuestoPerc = new decimal[1],
               BC000129_n38FETOTMntImpuestoPerc = new bool[1], BC000129_A39FETOTMntIVaenSusp = new decimal[1],
               BC000129_n39FETOTMntIVaenSusp = new bool[1], BC000129_A40FETOTMntNetoIvaTasaMin = new decimal[1],
               BC000129_n40FETOTMntNetoIvaTasaMin = new bool[1],
               BC000129_A41FETOTMntNetoIVATasaBasica = new decimal[1],
               BC000129_n41FETOTMntNetoIVATasaBasica = new bool[1], BC000129_A42FETOTMntNetoIVAOtra = new decimal[1],
               BC000129_n42FETOTMntNetoIVAOtra = new bool[1], BC000129_A43FETOTIVATasaMin = new decimal[1],
               BC000129_n43FETOTIVATasaMin = new bool[1], BC000129_A44FETOTIVATasaBasica = new decimal[1],
               BC000129_n44FETOTIVATasaBasica = new bool[1], BC000129_A45FETOTMntIVATasaMin = new decimal[1],
               BC000129_n45FETOTMntIVATasaMin = new bool[1], BC000129_A46FETOTMntIVATasaBasica = new decimal[1],
               BC000129_n46FETOTMntIVATasaBasica = new bool[1], BC000129_A47FETOTMntIVAOtra = new decimal[1],
               BC000129_n47FETOTMntIVAOtra = new bool[1], BC000129_A48FETOTMntTotal = new decimal[1],
               BC000129_n48FETOTMntTotal = new bool[1], BC000129_A49FETOTMntTotRetenido = new decimal[1],
               BC000129_n49FETOTMntTotRetenido = new bool[1], BC000129_A433FETOTMntTotCredFisc = new decimal[1],
               BC000129_n433FETOTMntTotCredFisc = new bool[1], BC000129_A50FETOTCantLinDet = new short[1],
               BC000129_n50FETOTCantLinDet = new bool[1], BC000129_A54FETOTMontoNF = new decimal[1],
               BC000129_n54FETOTMontoNF = new bool[1], BC000129_A55FETOTMntPagar = new decimal[1],
               BC000129_n55FETOTMntPagar = new bool[1], BC000129_A102FECabTmstFirma = new DateTime[1],
               BC000129_n102FECabTmstFirma = new bool[1], BC000129_A103FECabEstadoFactura = new string[1],
               BC000129_n103FECabEstadoFactura = new bool[1], BC000129_A224FECabAptaResumen = new short[1],
               BC000129_n224FECabAptaResumen = new bool[1], BC000129_A104FECabFechaResumen = new DateTime[1],
               BC000129_n104FECabFechaResumen = new bool[1], BC000129_A225FECabSuperaTope = new short[1],
               BC000129_n225FECabSuperaTope = new bool[1], BC000129_A105FECAEDnro = new long[1],
               BC000129_n105FECAEDnro = new bool[1], BC000129_A106FECAEHnro = new long[1],
               BC000129_n106FECAEHnro = new bool[1], BC000129_A107FECAENA = new long[1],
               BC000129_n107FECAENA = new bool[1], BC000129_A108FECAEFA = new DateTime[1],
               BC000129_n108FECAEFA = new bool[1], BC000129_A109FECAEFVD = new DateTime[1],
               BC000129_n109FECAEFVD = new bool[1], BC000129_A403FECFRucEmisor = new long[1],
               BC000129_n403FECFRucEmisor = new bool[1], BC000129_A404FECFTipoDocMdte = new short[1],
               BC000129_n404FECFTipoDocMdte = new bool[1], BC000129_A405FECFPais = new string[1],
               BC000129_n405FECFPais = new bool[1], BC000129_A406FECFDocMdte = new string[1],
               BC000129_n406FECFDocMdte = new bool[1], BC000129_A407FECFNombreMdte = new string[1],
               BC000129_n407FECFNombreMdte = new bool[1], BC000129_A154FEError = new string[1],
               BC000129_n154FEError = new bool[1], BC000129_A156FEXMLFirmadoSinSobre = new string[1],
               BC000129_n156FEXMLFirmadoSinSobre = new bool[1],
               BC000129_A209FEXMLFirmadoSinSobreAdenda = new string[1],
               BC000129_n209FEXMLFirmadoSinSobreAdenda = new bool[1], BC000129_A340FENroOrdId = new int[1],
               BC000129_n340FENroOrdId = new bool[1], BC000129_A341FENroOrdIdEE = new int[1],
               BC000129_n341FENroOrdIdEE = new bool[1], BC000129_A179FEAdenda = new string[1],
               BC000129_n179FEAdenda = new bool[1], BC000129_A180FECorreoReceptor = new string[1],
               BC000129_n180FECorreoReceptor = new bool[1], BC000129_A231FEHash = new string[1],
               BC000129_n231FEHash = new bool[1], BC000129_A259FEQRLink = new string[1],
               BC000129_n259FEQRLink = new bool[1], BC000129_A232FEEstadoEntreEmpresas = new string[1],
               BC000129_n232FEEstadoEntreEmpresas = new bool[1], BC000129_A310FEFacturaEsExterna = new short[1],
               BC000129_n310FEFacturaEsExterna = new bool[1], BC000129_A426FECorreoReceptorPDF = new string[1],
               BC000129_n426FECorreoReceptorPDF = new bool[1], BC000129_A427FECorreoReceptorPDFEnviado = new short[1],
               BC000129_n427FECorreoReceptorPDFEnviado = new bool[1],
               BC000129_A428FECorreoReceptorMailMensajeID = new string[1],
               BC000129_n428FECorreoReceptorMailMensajeID = new bool[1],
               BC000129_A321FEFacturaIdUnico = new string[1], BC000129_n321FEFacturaIdUnico = new bool[1],
               BC000129_A324FEFacturaSincronizada = new short[1], BC000129_n324FEFacturaSincronizada = new bool[1],
               BC000129_A493FEFacturaSincornizadaInstalaci = new short[1],
               BC000129_n493FEFacturaSincornizadaInstalaci = new bool[1], BC000129_A344FEFinInterfase = new short[1],
               BC000129_n344FEFinInterfase = new bool[1], BC000129_A378FEIDUnico = new string[1],
               BC000129_n378FEIDUnico = new bool[1], BC000129_A384FERespuestaConfirmada = new bool[1],
               BC000129_n384FERespuestaConfirmada = new bool[1], BC000129_A494FECompSolucionado = new short[1],
               BC000129_n494FECompSolucionado = new bool[1], BC000129_A495FEIDDocOriginalTipoCFE = new short[1],
               BC000129_n495FEIDDocOriginalTipoCFE = new bool[1], BC000129_A496FEIDDocOriginalSerie = new string[1],
               BC000129_n496FEIDDocOriginalSerie = new bool[1], BC000129_A497FEIDDocOriginalNro = new int[1],
               BC000129_n497FEIDDocOriginalNro = new bool[1], BC000129_A314FEQRImage = new byte[1][],
               BC000129_n314FEQRImage = new bool[1], BC000129_A420FEPDF = new byte[1][],
               BC000129_n420FEPDF = new bool[1]
               }
            }
         );
      }

      /// <summary>
      /// 1 when the last key lookup found the row, 0 otherwise. GetKey0173 and getByPrimaryKey set
      /// it.
      /// </summary>
      private short RcdFound73 ;
      /// <summary>
      /// 0 or 1. Any broken rule sets it to 1, and LoadKey and Check reset it, so it reflects only
      /// the latest run.
      /// </summary>
      private short AnyError ;
      private short IsConfirmed ;
      /// <summary>
      /// INS, UPD or DLT when Check is to act; DSP only while getByPrimaryKey runs; empty after
      /// construction.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Holds the caller's mode while getByPrimaryKey switches the mode to DSP.
      /// </summary>
      private string sMode73 ;
      /// <summary>
      /// The key as last loaded, copied from the A key fields in getByPrimaryKey.
      /// </summary>
      private long Z1EmpresaId ;
      private long Z3FECabId ;
      private DateTime Z2FEFechaAlta ;
      /// <summary>
      /// Declared with new, so every use of GX_msglist in this class refers to this field and not
      /// to the inherited member of the same name.
      /// </summary>
      private new msglist GX_msglist ;
      /// <summary>
      /// Every cursor run in this class goes through this provider, using the cursor numbers that
      /// getCursors defines.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// The current row's values, one field per column, each with the same type as its buffer. A
      /// found row fills them; a miss or a reset gives them their defaults.
      /// </summary>
      private short A4FEIDDocTipoCFE ;
      private short A8FEIDDocTipoTraslado ;
      private short A11FEIDDocMntBruto ;
      private short A12FEIDDocFmaPago ;
      private short A312FEIDDocModVenta ;
      private short A313FEIDDocViaTransp ;
      private short A21FEEMICdgDGISucur ;
      private short A25FERECTipoDocRecep ;
      private short A50FETOTCantLinDet ;
      private short A224FECabAptaResumen ;
      private short A225FECabSuperaTope ;
      private short A404FECFTipoDocMdte ;
      private short A310FEFacturaEsExterna ;
      private short A427FECorreoReceptorPDFEnviado ;
      private short A324FEFacturaSincronizada ;
      private short A493FEFacturaSincornizadaInstalaci ;
      private short A344FEFinInterfase ;
      private short A494FECompSolucionado ;
      private short A495FEIDDocOriginalTipoCFE ;
      private int A6FEIDDocNro ;
      private int A340FENroOrdId ;
      private int A341FENroOrdIdEE ;
      private int A497FEIDDocOriginalNro ;
      private long A1EmpresaId ;
      private long A157SobreId ;
      private long A236SobreEEId ;
      private long A3FECabId ;
      private long A14FEEMIRUCEmisor ;
      private long A105FECAEDnro ;
      private long A106FECAEHnro ;
      private long A107FECAENA ;
      private long A403FECFRucEmisor ;
      private decimal A35FETOTTpoCambio ;
      private decimal A36FETOTMntNoGrv ;
      private decimal A37FETOTMntExpoyAsim ;
      private decimal A38FETOTMntImpuestoPerc ;
      private decimal A39FETOTMntIVaenSusp ;
      private decimal A40FETOTMntNetoIvaTasaMin ;
      private decimal A41FETOTMntNetoIVATasaBasica ;
      private decimal A42FETOTMntNetoIVAOtra ;
      private decimal A43FETOTIVATasaMin ;
      private decimal A44FETOTIVATasaBasica ;
      private decimal A45FETOTMntIVATasaMin ;
      private decimal A46FETOTMntIVATasaBasica ;
      private decimal A47FETOTMntIVAOtra ;
      private decimal A48FETOTMntTotal ;
      private decimal A49FETOTMntTotRetenido ;
      private decimal A433FETOTMntTotCredFisc ;
      private decimal A54FETOTMontoNF ;
      private decimal A55FETOTMntPagar ;
      private DateTime A2FEFechaAlta ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A9FEIDDocPeriodoDesde ;
      private DateTime A10FEIDDocPeriodoHasta ;
      private DateTime A13FEIDDocFchVenc ;
      private DateTime A102FECabTmstFirma ;
      private DateTime A104FECabFechaResumen ;
      private DateTime A108FECAEFA ;
      private DateTime A109FECAEFVD ;
      private bool A384FERespuestaConfirmada ;
      /// <summary>
      /// Null flags, true when the matching column was null in the row read. Only getByPrimaryKey
      /// writes them.
      /// </summary>
      private bool n315FEQRImageName ;
      private bool n422FEPDFType ;
      private bool n316FEQRImageType ;
      private bool n421FEPDFName ;
      private bool n157SobreId ;
      private bool n236SobreEEId ;
      private bool n4FEIDDocTipoCFE ;
      private bool n5FEIDDocSerie ;
      private bool n6FEIDDocNro ;
      private bool n7FEIDDocFchEmis ;
      private bool n8FEIDDocTipoTraslado ;
      private bool n9FEIDDocPeriodoDesde ;
      private bool n10FEIDDocPeriodoHasta ;
      private bool n11FEIDDocMntBruto ;
      private bool n12FEIDDocFmaPago ;
      private bool n13FEIDDocFchVenc ;
      private bool n311FEIDDocClauVenta ;
      private bool n312FEIDDocModVenta ;
      private bool n313FEIDDocViaTransp ;
      private bool n435FEIDDocInfoAdicionalDoc ;
      private bool n14FEEMIRUCEmisor ;
      private bool n15FEEMIRznSoc ;
      private bool n16FEEMINomComercial ;
      private bool n17FEEMIGiroEmis ;
      private bool n19FEEMICorreoEmisor ;
      private bool n20FEEMIEmiSucursal ;
      private bool n21FEEMICdgDGISucur ;
      private bool n22FEEMIDomFiscal ;
      private bool n23FEEMICiudad ;
      private bool n24FEEMIDepartamento ;
      private bool n436FEEMIInfoAdicionalEmisor ;
      private bool n25FERECTipoDocRecep ;
      private bool n26FERECCodPaisRecep ;
      private bool n27FERECDocRecep ;
      private bool n28FERECRznSocRecep ;
      private bool n29FERECDirRecep ;
      private bool n30FERECCiudadRecep ;
      private bool n31FERECDeptoRecep ;
      private bool n296FERECPaisRecep ;
      private bool n32FERECCP ;
      private bool n33FERECInfoAdicional ;
      private bool n297FERECLugarDestEnt ;
      private bool n298FERECCompraId ;
      private bool n34FETOTTpoMoneda ;
      private bool n35FETOTTpoCambio ;
      private bool n36FETOTMntNoGrv ;
      private bool n37FETOTMntExpoyAsim ;
      private bool n38FETOTMntImpuestoPerc ;
      private bool n39FETOTMntIVaenSusp ;
      private bool n40FETOTMntNetoIvaTasaMin ;
      private bool n41FETOTMntNetoIVATasaBasica ;
      private bool n42FETOTMntNetoIVAOtra ;
      private bool n43FETOTIVATasaMin ;
      private bool n44FETOTIVATasaBasica ;
      private bool n45FETOTMntIVATasaMin ;
      private bool n46FETOTMntIVATasaBasica ;
      private bool n47FETOTMntIVAOtra ;
      private bool n48FETOTMntTotal ;
      private bool n49FETOTMntTotRetenido ;
      private bool n433FETOTMntTotCredFisc ;
      private bool n50FETOTCantLinDet ;
      private bool n54FETOTMontoNF ;
      private bool n55FETOTMntPagar ;
      private bool n102FECabTmstFirma ;
      private bool n103FECabEstadoFactura ;
      private bool n224FECabAptaResumen ;
      private bool n104FECabFechaResumen ;
      private bool n225FECabSuperaTope ;
      private bool n105FECAEDnro ;
      private bool n106FECAEHnro ;
      private bool n107FECAENA ;
      private bool n108FECAEFA ;
      private bool n109FECAEFVD ;
      private bool n403FECFRucEmisor ;
      private bool n404FECFTipoDocMdte ;
      private bool n405FECFPais ;
      private bool n406FECFDocMdte ;
      private bool n407FECFNombreMdte ;
      private bool n154FEError ;
      private bool n156FEXMLFirmadoSinSobre ;
      private bool n209FEXMLFirmadoSinSobreAdenda ;
      private bool n340FENroOrdId ;
      private bool n341FENroOrdIdEE ;
      private bool n179FEAdenda ;
      private bool n180FECorreoReceptor ;
      private bool n231FEHash ;
      private bool n259FEQRLink ;
      private bool n232FEEstadoEntreEmpresas ;
      private bool n310FEFacturaEsExterna ;
      private bool n426FECorreoReceptorPDF ;
      private bool n427FECorreoReceptorPDFEnviado ;
      private bool n428FECorreoReceptorMailMensajeID ;
      private bool n321FEFacturaIdUnico ;
      private bool n324FEFacturaSincronizada ;
      private bool n493FEFacturaSincornizadaInstalaci ;
      private bool n344FEFinInterfase ;
      private bool n378FEIDUnico ;
      private bool n384FERespuestaConfirmada ;
      private bool n494FECompSolucionado ;
      private bool n495FEIDDocOriginalTipoCFE ;
      private bool n496FEIDDocOriginalSerie ;
      private bool n497FEIDDocOriginalNro ;
      private bool n314FEQRImage ;
      private bool n420FEPDF ;
      /// <summary>
      /// String column values. After a reset they are empty strings, never null.
      /// </summary>
      private string A315FEQRImageName ;
      private string A422FEPDFType ;
      private string A316FEQRImageType ;
      private string A421FEPDFName ;
      private string A5FEIDDocSerie ;
      private string A311FEIDDocClauVenta ;
      private string A435FEIDDocInfoAdicionalDoc ;
      private string A15FEEMIRznSoc ;
      private string A16FEEMINomComercial ;
      private string A17FEEMIGiroEmis ;
      private string A19FEEMICorreoEmisor ;
      private string A20FEEMIEmiSucursal ;
      private string A22FEEMIDomFiscal ;
      private string A23FEEMICiudad ;
      private string A24FEEMIDepartamento ;
      private string A436FEEMIInfoAdicionalEmisor ;
      private string A26FERECCodPaisRecep ;
      private string A27FERECDocRecep ;
      private string A28FERECRznSocRecep ;
      private string A29FERECDirRecep ;
      private string A30FERECCiudadRecep ;
      private string A31FERECDeptoRecep ;
      private string A296FERECPaisRecep ;
      private string A32FERECCP ;
      private string A33FERECInfoAdicional ;
      private string A297FERECLugarDestEnt ;
      private string A298FERECCompraId ;
      private string A34FETOTTpoMoneda ;
      private string A103FECabEstadoFactura ;
      private string A405FECFPais ;
      private string A406FECFDocMdte ;
      private string A407FECFNombreMdte ;
      private string A154FEError ;
      private string A156FEXMLFirmadoSinSobre ;
      private string A209FEXMLFirmadoSinSobreAdenda ;
      private string A179FEAdenda ;
      private string A180FECorreoReceptor ;
      private string A231FEHash ;
      private string A259FEQRLink ;
      private string A232FEEstadoEntreEmpresas ;
      private string A426FECorreoReceptorPDF ;
      private string A428FECorreoReceptorMailMensajeID ;
      private string A321FEFacturaIdUnico ;
      private string A378FEIDUnico ;
      private string A496FEIDDocOriginalSerie ;
      private string A314FEQRImage_Filetype ;
      private string A420FEPDF_Filetype ;
      private string A314FEQRImage_Filename ;
      private string A420FEPDF_Filename ;
      /// <summary>
      /// Binary column values, held whole in memory.
      /// </summary>
      private byte[] A314FEQRImage ;
      private byte[] A420FEPDF ;
      /// <summary>
      /// One-element result buffers, registered with the provider in initialize. getResults writes
      /// element 0 and getByPrimaryKey copies it. The provider keeps the array objects it was
      /// given, so assigning a new array to one of these fields would leave the provider filling
      /// the old one.
      /// </summary>
      private short[] BC000129_A4FEIDDocTipoCFE ;
      private short[] BC000129_A8FEIDDocTipoTraslado ;
      private short[] BC000129_A11FEIDDocMntBruto ;
      private short[] BC000129_A12FEIDDocFmaPago ;
      private short[] BC000129_A312FEIDDocModVenta ;
      private short[] BC000129_A313FEIDDocViaTransp ;
      private short[] BC000129_A21FEEMICdgDGISucur ;
      private short[] BC000129_A25FERECTipoDocRecep ;
      private short[] BC000129_A50FETOTCantLinDet ;
      private short[] BC000129_A224FECabAptaResumen ;
      private short[] BC000129_A225FECabSuperaTope ;
      private short[] BC000129_A404FECFTipoDocMdte ;
      private short[] BC000129_A310FEFacturaEsExterna ;
      private short[] BC000129_A427FECorreoReceptorPDFEnviado ;
      private short[] BC000129_A324FEFacturaSincronizada ;
      private short[] BC000129_A493FEFacturaSincornizadaInstalaci ;
      private short[] BC000129_A344FEFinInterfase ;
      private short[] BC000129_A494FECompSolucionado ;
      private short[] BC000129_A495FEIDDocOriginalTipoCFE ;
      private int[] BC000129_A6FEIDDocNro ;
      private int[] BC000129_A340FENroOrdId ;
      private int[] BC000129_A341FENroOrdIdEE ;
      private int[] BC000129_A497FEIDDocOriginalNro ;
      private long[] BC000129_A1EmpresaId ;
      private long[] BC000129_A157SobreId ;
      private long[] BC000129_A236SobreEEId ;
      private long[] BC000129_A3FECabId ;
      private long[] BC000129_A14FEEMIRUCEmisor ;
      private long[] BC000129_A105FECAEDnro ;
      private long[] BC000129_A106FECAEHnro ;
      private long[] BC000129_A107FECAENA ;
      private long[] BC000129_A403FECFRucEmisor ;
      private decimal[] BC000129_A35FETOTTpoCambio ;
      private decimal[] BC000129_A36FETOTMntNoGrv ;
      private decimal[] BC000129_A37FETOTMntExpoyAsim ;
      private decimal[] BC000129_A38FETOTMntImpuestoPerc ;
      private decimal[] BC000129_A39FETOTMntIVaenSusp ;
      private decimal[] BC000129_A40FETOTMntNetoIvaTasaMin ;
      private decimal[] BC000129_A41FETOTMntNetoIVATasaBasica ;
      private decimal[] BC000129_A42FETOTMntNetoIVAOtra ;
      private decimal[] BC000129_A43FETOTIVATasaMin ;
      private decimal[] BC000129_A44FETOTIVATasaBasica ;
      private decimal[] BC000129_A45FETOTMntIVATasaMin ;
      private decimal[] BC000129_A46FETOTMntIVATasaBasica ;
      private decimal[] BC000129_A47FETOTMntIVAOtra ;
      private decimal[] BC000129_A48FETOTMntTotal ;
      private decimal[] BC000129_A49FETOTMntTotRetenido ;
      private decimal[] BC000129_A433FETOTMntTotCredFisc ;
      private decimal[] BC000129_A54FETOTMontoNF ;
      private decimal[] BC000129_A55FETOTMntPagar ;
      private DateTime[] BC000129_A2FEFechaAlta ;
      private DateTime[] BC000129_A7FEIDDocFchEmis ;
      private DateTime[] BC000129_A9FEIDDocPeriodoDesde ;
      private DateTime[] BC000129_A10FEIDDocPeriodoHasta ;
      private DateTime[] BC000129_A13FEIDDocFchVenc ;
      private DateTime[] BC000129_A102FECabTmstFirma ;
      private DateTime[] BC000129_A104FECabFechaResumen ;
      private DateTime[] BC000129_A108FECAEFA ;
      private DateTime[] BC000129_A109FECAEFVD ;
      private bool[] BC000129_A384FERespuestaConfirmada ;
      /// <summary>
      /// Null-flag buffers. Each one follows its column's buffer in the slot-27 list and is filled
      /// by wasNull.
      /// </summary>
      private bool[] BC000129_n315FEQRImageName ;
      private bool[] BC000129_n422FEPDFType ;
      private bool[] BC000129_n316FEQRImageType ;
      private bool[] BC000129_n421FEPDFName ;
      private bool[] BC000129_n157SobreId ;
      private bool[] BC000129_n236SobreEEId ;
      private bool[] BC000129_n4FEIDDocTipoCFE ;
      private bool[] BC000129_n5FEIDDocSerie ;
      private bool[] BC000129_n6FEIDDocNro ;
      private bool[] BC000129_n7FEIDDocFchEmis ;
      private bool[] BC000129_n8FEIDDocTipoTraslado ;
      private bool[] BC000129_n9FEIDDocPeriodoDesde ;
      private bool[] BC000129_n10FEIDDocPeriodoHasta ;
      private bool[] BC000129_n11FEIDDocMntBruto ;
      private bool[] BC000129_n12FEIDDocFmaPago ;
      private bool[] BC000129_n13FEIDDocFchVenc ;
      private bool[] BC000129_n311FEIDDocClauVenta ;
      private bool[] BC000129_n312FEIDDocModVenta ;
      private bool[] BC000129_n313FEIDDocViaTransp ;
      private bool[] BC000129_n435FEIDDocInfoAdicionalDoc ;
      private bool[] BC000129_n14FEEMIRUCEmisor ;
      private bool[] BC000129_n15FEEMIRznSoc ;
      private bool[] BC000129_n16FEEMINomComercial ;
      private bool[] BC000129_n17FEEMIGiroEmis ;
      private bool[] BC000129_n19FEEMICorreoEmisor ;
      private bool[] BC000129_n20FEEMIEmiSucursal ;
      private bool[] BC000129_n21FEEMICdgDGISucur ;
      private bool[] BC000129_n22FEEMIDomFiscal ;
      private bool[] BC000129_n23FEEMICiudad ;
      private bool[] BC000129_n24FEEMIDepartamento ;
      private bool[] BC000129_n436FEEMIInfoAdicionalEmisor ;
      private bool[] BC000129_n25FERECTipoDocRecep ;
      private bool[] BC000129_n26FERECCodPaisRecep ;
      private bool[] BC000129_n27FERECDocRecep ;
      private bool[] BC000129_n28FERECRznSocRecep ;
      private bool[] BC000129_n29FERECDirRecep ;
      private bool[] BC000129_n30FERECCiudadRecep ;
      private bool[] BC000129_n31FERECDeptoRecep ;
      private bool[] BC000129_n296FERECPaisRecep ;
      private bool[] BC000129_n32FERECCP ;
      private bool[] BC000129_n33FERECInfoAdicional ;
      private bool[] BC000129_n297FERECLugarDestEnt ;
      private bool[] BC000129_n298FERECCompraId ;
      private bool[] BC000129_n34FETOTTpoMoneda ;
      private bool[] BC000129_n35FETOTTpoCambio ;
      private bool[] BC000129_n36FETOTMntNoGrv ;
      private bool[] BC000129_n37FETOTMntExpoyAsim ;
      private bool[] BC000129_n38FETOTMntImpuestoPerc ;
      private bool[] BC000129_n39FETOTMntIVaenSusp ;
      private bool[] BC000129_n40FETOTMntNetoIvaTasaMin ;
      private bool[] BC000129_n41FETOTMntNetoIVATasaBasica ;
      private bool[] BC000129_n42FETOTMntNetoIVAOtra ;
      private bool[] BC000129_n43FETOTIVATasaMin ;
      private bool[] BC000129_n44FETOTIVATasaBasica ;
      private bool[] BC000129_n45FETOTMntIVATasaMin ;
      private bool[] BC000129_n46FETOTMntIVATasaBasica ;
      private bool[] BC000129_n47FETOTMntIVAOtra ;
      private bool[] BC000129_n48FETOTMntTotal ;
      private bool[] BC000129_n49FETOTMntTotRetenido ;
      private bool[] BC000129_n433FETOTMntTotCredFisc ;
      private bool[] BC000129_n50FETOTCantLinDet ;
      private bool[] BC000129_n54FETOTMontoNF ;
      private bool[] BC000129_n55FETOTMntPagar ;
      private bool[] BC000129_n102FECabTmstFirma ;
      private bool[] BC000129_n103FECabEstadoFactura ;
      private bool[] BC000129_n224FECabAptaResumen ;
      private bool[] BC000129_n104FECabFechaResumen ;
      private bool[] BC000129_n225FECabSuperaTope ;
      private bool[] BC000129_n105FECAEDnro ;
      private bool[] BC000129_n106FECAEHnro ;
      private bool[] BC000129_n107FECAENA ;
      private bool[] BC000129_n108FECAEFA ;
      private bool[] BC000129_n109FECAEFVD ;
      private bool[] BC000129_n403FECFRucEmisor ;
      private bool[] BC000129_n404FECFTipoDocMdte ;
      private bool[] BC000129_n405FECFPais ;
      private bool[] BC000129_n406FECFDocMdte ;
      private bool[] BC000129_n407FECFNombreMdte ;
      private bool[] BC000129_n154FEError ;
      private bool[] BC000129_n156FEXMLFirmadoSinSobre ;
      private bool[] BC000129_n209FEXMLFirmadoSinSobreAdenda ;
      private bool[] BC000129_n340FENroOrdId ;
      private bool[] BC000129_n341FENroOrdIdEE ;
      private bool[] BC000129_n179FEAdenda ;
      private bool[] BC000129_n180FECorreoReceptor ;
      private bool[] BC000129_n231FEHash ;
      private bool[] BC000129_n259FEQRLink ;
      private bool[] BC000129_n232FEEstadoEntreEmpresas ;
      private bool[] BC000129_n310FEFacturaEsExterna ;
      private bool[] BC000129_n426FECorreoReceptorPDF ;
      private bool[] BC000129_n427FECorreoReceptorPDFEnviado ;
      private bool[] BC000129_n428FECorreoReceptorMailMensajeID ;
      private bool[] BC000129_n321FEFacturaIdUnico ;
      private bool[] BC000129_n324FEFacturaSincronizada ;
      private bool[] BC000129_n493FEFacturaSincornizadaInstalaci ;
      private bool[] BC000129_n344FEFinInterfase ;
      private bool[] BC000129_n378FEIDUnico ;
      private bool[] BC000129_n384FERespuestaConfirmada ;
      private bool[] BC000129_n494FECompSolucionado ;
      private bool[] BC000129_n495FEIDDocOriginalTipoCFE ;
      private bool[] BC000129_n496FEIDDocOriginalSerie ;
      private bool[] BC000129_n497FEIDDocOriginalNro ;
      private bool[] BC000129_n314FEQRImage ;
      private bool[] BC000129_n420FEPDF ;
      private string[] BC000129_A315FEQRImageName ;
      private string[] BC000129_A422FEPDFType ;
      private string[] BC000129_A316FEQRImageType ;
      private string[] BC000129_A421FEPDFName ;
      private string[] BC000129_A5FEIDDocSerie ;
      private string[] BC000129_A311FEIDDocClauVenta ;
      private string[] BC000129_A435FEIDDocInfoAdicionalDoc ;
      private string[] BC000129_A15FEEMIRznSoc ;
      private string[] BC000129_A16FEEMINomComercial ;
      private string[] BC000129_A17FEEMIGiroEmis ;
      private string[] BC000129_A19FEEMICorreoEmisor ;
      private string[] BC000129_A20FEEMIEmiSucursal ;
      private string[] BC000129_A22FEEMIDomFiscal ;
      private string[] BC000129_A23FEEMICiudad ;
      private string[] BC000129_A24FEEMIDepartamento ;
      private string[] BC000129_A436FEEMIInfoAdicionalEmisor ;
      private string[] BC000129_A26FERECCodPaisRecep ;
      private string[] BC000129_A27FERECDocRecep ;
      private string[] BC000129_A28FERECRznSocRecep ;
      private string[] BC000129_A29FERECDirRecep ;
      private string[] BC000129_A30FERECCiudadRecep ;
      private string[] BC000129_A31FERECDeptoRecep ;
      private string[] BC000129_A296FERECPaisRecep ;
      private string[] BC000129_A32FERECCP ;
      private string[] BC000129_A33FERECInfoAdicional ;
      private string[] BC000129_A297FERECLugarDestEnt ;
      private string[] BC000129_A298FERECCompraId ;
      private string[] BC000129_A34FETOTTpoMoneda ;
      private string[] BC000129_A103FECabEstadoFactura ;
      private string[] BC000129_A405FECFPais ;
      private string[] BC000129_A406FECFDocMdte ;
      private string[] BC000129_A407FECFNombreMdte ;
      private string[] BC000129_A154FEError ;
      private string[] BC000129_A156FEXMLFirmadoSinSobre ;
      private string[] BC000129_A209FEXMLFirmadoSinSobreAdenda ;
      private string[] BC000129_A179FEAdenda ;
      private string[] BC000129_A180FECorreoReceptor ;
      private string[] BC000129_A231FEHash ;
      private string[] BC000129_A259FEQRLink ;
      private string[] BC000129_A232FEEstadoEntreEmpresas ;
      private string[] BC000129_A426FECorreoReceptorPDF ;
      private string[] BC000129_A428FECorreoReceptorMailMensajeID ;
      private string[] BC000129_A321FEFacturaIdUnico ;
      private string[] BC000129_A378FEIDUnico ;
      private string[] BC000129_A496FEIDDocOriginalSerie ;
      /// <summary>
      /// Each of these holds one element, and that element is the whole binary value returned by
      /// getBytes.
      /// </summary>
      private byte[][] BC000129_A314FEQRImage ;
      private byte[][] BC000129_A420FEPDF ;
   }

   /// <summary>
   /// Supplies the provider with its cursor list and copies each fetched row into the buffers
   /// registered for that cursor.
   /// </summary>
   public class facturaelectronica_bc__default : DataStoreHelperBase
   {
      /* Cursors 3 to 26 belong to parts of the component that are not here. */
      public override Cursor[] getCursors( )
      {
         // The position in this array is the cursor number: BC00012 at 0, BC00013 at 1, BC00014 at
         // 2, and BC000129 at 27, after 24 empty slots. The ? placeholders take the execute
         // arguments in order; for cursor 27 these are EmpresaId, FEFechaAlta and FECabId, the
         // same order LoadKey reads from its array.
         return new Cursor[] {
             new ForEachCursor("BC00012", "SELECT EmpresaId FROM Empresa WHERE EmpresaId = ?")
            ,new ForEachCursor("BC00013", "SELECT SobreId FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new ForEachCursor("BC00014", "SELECT SobreEEId FROM SobreEE WHERE EmpresaId = ? AND SobreEEId = ?")
            ,null, null, null, null, null, null, null, null, null, null, null, null
            ,null, null, null, null, null, null, null, null, null, null, null, null
            ,new ForEachCursor("BC000129", "SELECT EmpresaId, FEFechaAlta, FECabId, FEQRImageName, FEPDFType, FEQRImageType, FEPDFName, SobreId, SobreEEId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEIDDocTipoTraslado, FEIDDocPeriodoDesde, FEIDDocPeriodoHasta, FEIDDocMntBruto, FEIDDocFmaPago, FEIDDocFchVenc, FEIDDocClauVenta, FEIDDocModVenta, FEIDDocViaTransp, FEIDDocInfoAdicionalDoc, FEEMIRUCEmisor, FEEMIRznSoc, FEEMINomComercial, FEEMIGiroEmis, FEEMICorreoEmisor, FEEMIEmiSucursal, FEEMICdgDGISucur, FEEMIDomFiscal, FEEMICiudad, FEEMIDepartamento, FEEMIInfoAdicionalEmisor, FERECTipoDocRecep, FERECCodPaisRecep, FERECDocRecep, FERECRznSocRecep, FERECDirRecep, FERECCiudadRecep, FERECDeptoRecep, FERECPaisRecep, FERECCP, FERECInfoAdicional, FERECLugarDestEnt, FERECCompraId, FETOTTpoMoneda, FETOTTpoCambio, FETOTMntNoGrv, FETOTMntExpoyAsim, FETOTMntImpuestoPerc, FETOTMntIVaenSusp, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTMntNetoIVAOtra, FETOTIVATasaMin, FETOTIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntIVAOtra, FETOTMntTotal, FETOTMntTotRetenido, FETOTMntTotCredFisc, FETOTCantLinDet, FETOTMontoNF, FETOTMntPagar, FECabTmstFirma, FECabEstadoFactura, FECabAptaResumen, FECabFechaResumen, FECabSuperaTope, FECAEDnro, FECAEHnro, FECAENA, FECAEFA, FECAEFVD, FECFRucEmisor, FECFTipoDocMdte, FECFPais, FECFDocMdte, FECFNombreMdte, FEError, FEXMLFirmadoSinSobre, FEXMLFirmadoSinSobreAdenda, FENroOrdId, FENroOrdIdEE, FEAdenda, FECorreoReceptor, FEHash, FEQRLink, FEEstadoEntreEmpresas, FEFacturaEsExterna, FECorreoReceptorPDF, FECorreoReceptorPDFEnviado, FECorreoReceptorMailMensajeID, FEFacturaIdUnico, FEFacturaSincronizada, FEFacturaSincornizadaInstalaci, FEFinInterfase, FEIDUnico, FERespuestaConfirmada, FECompSolucionado, FEIDDocOriginalTipoCFE, FEIDDocOriginalSerie, FEIDDocOriginalNro, FEQRImage, FEPDF FROM FacturaElectronica WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /* The checks read no column. BC000129 fills the key, then each column and its null flag. */
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         // i walks the buffers and c the 1-based column numbers. They advance together, and i
         // takes one extra step after each non-key column to fill its flag. Traced: buf[0] to
         // buf[2] take columns 1 to 3, column 4 goes to buf[3] with its flag in buf[4], and column
         // 5 goes to buf[5] with its flag in buf[6]. So column c above 3 lands at 2c−5 and its
         // flag at 2c−4. For the existence checks buf is empty and the loop does not run.
         for ( int i = 0, c = 1; i < buf.Length; i++, c++ )
         {
            // The buffer's type picks the getter. A bool column such as FERespuestaConfirmada
            // matches the bool[] branch and is read with getBool. Any buffer matching none of the
            // listed types is cast to byte[][], so a buffer of some other type throws
            // InvalidCastException there.
            if ( buf[i] is short[] )
            {
               ((short[]) buf[i])[0] = rslt.getShort(c) ;
            }
            else if ( buf[i] is int[] )
            {
               ((int[]) buf[i])[0] = rslt.getInt(c) ;
            }
            else if ( buf[i] is long[] )
            {
               ((long[]) buf[i])[0] = rslt.getLong(c) ;
            }
            else if ( buf[i] is decimal[] )
            {
               ((decimal[]) buf[i])[0] = rslt.getDecimal(c) ;
            }
            else if ( buf[i] is DateTime[] )
            {
               ((DateTime[]) buf[i])[0] = rslt.getDateTime(c) ;
            }
            else if ( buf[i] is bool[] )
            {
               ((bool[]) buf[i])[0] = rslt.getBool(c) ;
            }
            else if ( buf[i] is string[] )
            {
               ((string[]) buf[i])[0] = rslt.getString(c) ;
            }
            else
            {
               ((byte[][]) buf[i])[0] = rslt.getBytes(c) ;
            }
            // Columns 1 to 3 are the key and have no flag. For every later column, wasNull is
            // asked right after that column has been read, so the flag describes that same column.
            if ( c > 3 )
            {
               // This extra step is why the buffer list needs a flag after every non-key column.
               // Without one, the next column's buffer would be cast to bool[] here and the read
               // would fail.
               i++;
               ((bool[]) buf[i])[0] = rslt.wasNull(c) ;
            }
         }
      }

   }
}
