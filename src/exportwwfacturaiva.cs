/*
 * Exports the tax amounts of every invoice that matches the web list's filters to an Excel
 * workbook. It reuses the static dynConstraints, parms and save of exportwwfacturaelectronica, so
 * it selects the same invoices as that export, and only the columns and buffers differ. execute
 * builds one dictionary per fetched row from the single-slot buffers. The helper class fills those
 * buffers in getResults, from a statement built around the same base class's FROM and WHERE.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class exportwwfacturaiva : GXProcedure
   {
      public exportwwfacturaiva( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Takes the same filter arguments as the invoice export, so the same arguments select the
      /// same invoices. The outputs are the workbook's relative path or an error text, and exactly
      /// one of them is non-empty.
      /// </summary>
      public void execute( ref long aP0_EmpresaId, ref string aP1_FECabEstadoFactura, ref string aP2_FEEmiRznSoc, ref string aP3_FEEstadoEntreEmpresas, ref string aP4_FEFacturaIDUnico, ref DateTime aP5_FEFechaAltaFin, ref DateTime aP6_FEFechaAltaIni, ref int aP7_FEIDDocNro, ref string aP8_FEIDDocSerie, ref short aP9_FEIDDocTipoCFE, ref string aP10_FERECDOCRECEP, ref string aP11_FERecRznSocRecep, ref short aP12_SucursalCodDgiSuc, ref long aP13_FECabIdFiltro, ref string aP14_SoloConError, ref short aP15_FERespuestaConfirmada, ref bool aP16_ComprobantesExternos, out string aP17_ExcelFilename, out string aP18_ErrorMessage )
      {
         initialize();
         /* The tax amounts of the rows of the list's filters, all pages */
         AV8Rows = new List<Dictionary<string, object>>();
         // The constraint and parameter arrays come from exportwwfacturaelectronica. They fit this
         // statement because its FROM and WHERE come from the same base class.
         pr_default.dynParam(0, exportwwfacturaelectronica.dynConstraints( aP9_FEIDDocTipoCFE, aP13_FECabIdFiltro, aP7_FEIDDocNro, aP8_FEIDDocSerie, aP1_FECabEstadoFactura, aP3_FEEstadoEntreEmpresas, aP4_FEFacturaIDUnico, aP2_FEEmiRznSoc, aP16_ComprobantesExternos, aP12_SucursalCodDgiSuc, aP15_FERespuestaConfirmada));
         pr_default.execute(0, exportwwfacturaelectronica.parms( aP0_EmpresaId, aP5_FEFechaAltaFin, aP11_FERecRznSocRecep, aP16_ComprobantesExternos, aP10_FERECDOCRECEP, aP14_SoloConError, aP6_FEFechaAltaIni, aP9_FEIDDocTipoCFE, aP13_FECabIdFiltro, aP7_FEIDDocNro, aP8_FEIDDocSerie, aP1_FECabEstadoFactura, aP3_FEEstadoEntreEmpresas, aP4_FEFacturaIDUnico, aP2_FEEmiRznSoc, aP12_SucursalCodDgiSuc));
         // Status 101 ends the loop. When no invoice matches, the list stays empty and save
         // reports the error.
         while ( (pr_default.getStatus(0) != 101) )
         {
            Dictionary<string, object> AV9Row = new Dictionary<string, object>();
            AV9Row["Alta"] = P001G2_A2FEFechaAlta[0];
            AV9Row["Id"] = P001G2_A3FECabId[0];
            AV9Row["Tipo"] = P001G2_A4FEIDDocTipoCFE[0];
            AV9Row["Serie"] = P001G2_A5FEIDDocSerie[0];
            AV9Row["Número"] = P001G2_A6FEIDDocNro[0];
            AV9Row["Emisión"] = (P001G2_A7FEIDDocFchEmis[0] == DateTime.MinValue ? (object)null : P001G2_A7FEIDDocFchEmis[0]);
            // Unlike the invoice export, both counterparts share two columns, so every row has the
            // same keys whatever the flag. External vouchers show the emitter's RUC, turned from a
            // number into text, and the others show the receptor's document.
            AV9Row["Documento"] = (aP16_ComprobantesExternos ? P001G2_A14FEEMIRUCEmisor[0].ToString() : P001G2_A27FERECDocRecep[0]);
            AV9Row["Razón social"] = (aP16_ComprobantesExternos ? P001G2_A15FEEMIRznSoc[0] : P001G2_A28FERECRznSocRecep[0]);
            AV9Row["Moneda"] = P001G2_A34FETOTTpoMoneda[0];
            AV9Row["Neto IVA tasa mínima"] = P001G2_A40FETOTMntNetoIvaTasaMin[0];
            AV9Row["Neto IVA tasa básica"] = P001G2_A41FETOTMntNetoIVATasaBasica[0];
            AV9Row["IVA tasa mínima"] = P001G2_A45FETOTMntIVATasaMin[0];
            AV9Row["IVA tasa básica"] = P001G2_A46FETOTMntIVATasaBasica[0];
            AV9Row["Total"] = P001G2_A48FETOTMntTotal[0];
            AV8Rows.Add(AV9Row);
            // readNext overwrites the buffers, which is why each value was copied into the row
            // first.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The workbook goes to the same export folder, named IVA- followed by a GUID and .xlsx.
         exportwwfacturaelectronica.save( AV8Rows, "IVA", out aP17_ExcelFilename, out aP18_ErrorMessage);
         this.cleanup();
      }

      /// <summary>
      /// Sixteen buffer slots, with the five amounts last. Their order here, the getResults indexes
      /// and the SELECT list must agree.
      /// </summary>
      public void initialize( )
      {
         P001G2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P001G2_A3FECabId = new long[1] ;
         P001G2_A4FEIDDocTipoCFE = new short[1] ;
         P001G2_A5FEIDDocSerie = new string[] {""} ;
         P001G2_A6FEIDDocNro = new int[1] ;
         P001G2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P001G2_A14FEEMIRUCEmisor = new long[1] ;
         P001G2_A15FEEMIRznSoc = new string[] {""} ;
         P001G2_A27FERECDocRecep = new string[] {""} ;
         P001G2_A28FERECRznSocRecep = new string[] {""} ;
         P001G2_A34FETOTTpoMoneda = new string[] {""} ;
         P001G2_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P001G2_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P001G2_A45FETOTMntIVATasaMin = new decimal[1] ;
         P001G2_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P001G2_A48FETOTMntTotal = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new exportwwfacturaiva__default(),
            new Object[][] {
                new Object[] {
               P001G2_A2FEFechaAlta, P001G2_A3FECabId, P001G2_A4FEIDDocTipoCFE, P001G2_A5FEIDDocSerie, P001G2_A6FEIDDocNro, P001G2_A7FEIDDocFchEmis, P001G2_A14FEEMIRUCEmisor, P001G2_A15FEEMIRznSoc, P001G2_A27FERECDocRecep, P001G2_A28FERECRznSocRecep, P001G2_A34FETOTTpoMoneda, P001G2_A40FETOTMntNetoIvaTasaMin, P001G2_A41FETOTMntNetoIVATasaBasica, P001G2_A45FETOTMntIVATasaMin, P001G2_A46FETOTMntIVATasaBasica, P001G2_A48FETOTMntTotal
               }
            }
         );
      }

      private List<Dictionary<string, object>> AV8Rows ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P001G2_A2FEFechaAlta ;
      private long[] P001G2_A3FECabId ;
      private short[] P001G2_A4FEIDDocTipoCFE ;
      private string[] P001G2_A5FEIDDocSerie ;
      private int[] P001G2_A6FEIDDocNro ;
      private DateTime[] P001G2_A7FEIDDocFchEmis ;
      private long[] P001G2_A14FEEMIRUCEmisor ;
      private string[] P001G2_A15FEEMIRznSoc ;
      private string[] P001G2_A27FERECDocRecep ;
      private string[] P001G2_A28FERECRznSocRecep ;
      private string[] P001G2_A34FETOTTpoMoneda ;
      private decimal[] P001G2_A40FETOTMntNetoIvaTasaMin ;
      private decimal[] P001G2_A41FETOTMntNetoIVATasaBasica ;
      private decimal[] P001G2_A45FETOTMntIVATasaMin ;
      private decimal[] P001G2_A46FETOTMntIVATasaBasica ;
      private decimal[] P001G2_A48FETOTMntTotal ;
   }

   // The list's FROM and WHERE (cursor H001F3 of wwfacturaelectronica__default), with the tax amounts.
   public class exportwwfacturaiva__default : wwfacturaelectronica__default
   {
      public override Object[] getDynamicStatement( int cursor ,
                                                    Object[] dynConstraints )
      {
         /* Cursor 0 is none of the list's: the base gives the bare FROM and WHERE */
         Object[] stmt = base.getDynamicStatement(0, dynConstraints);
         // Sixteen columns in the order getResults reads them. The ORDER BY is the same as in the
         // invoice export, so both sheets list the invoices in the same order.
         stmt[0] = "SELECT T1.FEFechaAlta, T1.FECabId, T1.FEIDDocTipoCFE, T1.FEIDDocSerie, T1.FEIDDocNro, T1.FEIDDocFchEmis, T1.FEEMIRUCEmisor, T1.FEEMIRznSoc, T1.FERECDocRecep, T1.FERECRznSocRecep, T1.FETOTTpoMoneda, T1.FETOTMntNetoIvaTasaMin, T1.FETOTMntNetoIVATasaBasica, T1.FETOTMntIVATasaMin, T1.FETOTMntIVATasaBasica, T1.FETOTMntTotal" + stmt[0] + " ORDER BY T1.EmpresaId, T1.FEFechaAlta, T1.FECabId";
         return stmt ;
      }

      public override Cursor[] getCursors( )
      {
         // The cursor's SQL is null because the statement comes from getDynamicStatement.
         return new Cursor[] {
             new ForEachCursor("P001G2", null)
         };
      }

      /// <summary>
      /// buf[i] takes result column i + 1; buffers 11 to 15 are the five decimal amounts.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((DateTime[]) buf[0])[0] = rslt.getDateTime(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
         ((short[]) buf[2])[0] = rslt.getShort(3) ;
         ((string[]) buf[3])[0] = rslt.getString(4) ;
         ((int[]) buf[4])[0] = rslt.getInt(5) ;
         ((DateTime[]) buf[5])[0] = rslt.getDateTime(6) ;
         ((long[]) buf[6])[0] = rslt.getLong(7) ;
         ((string[]) buf[7])[0] = rslt.getString(8) ;
         ((string[]) buf[8])[0] = rslt.getString(9) ;
         ((string[]) buf[9])[0] = rslt.getString(10) ;
         ((string[]) buf[10])[0] = rslt.getString(11) ;
         ((decimal[]) buf[11])[0] = rslt.getDecimal(12) ;
         ((decimal[]) buf[12])[0] = rslt.getDecimal(13) ;
         ((decimal[]) buf[13])[0] = rslt.getDecimal(14) ;
         ((decimal[]) buf[14])[0] = rslt.getDecimal(15) ;
         ((decimal[]) buf[15])[0] = rslt.getDecimal(16) ;
      }

   }

}
