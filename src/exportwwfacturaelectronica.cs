/*
 * Exports every invoice that matches the web list's filters, across all pages, to an Excel
 * workbook, and returns either the file's relative path or an error message. execute turns the
 * filter values into constraints and parameters through dynConstraints and parms, then opens
 * cursor 0. For each fetched row it copies the single-slot buffer arrays into a dictionary keyed
 * by column header, and it hands the collected rows to save. The helper class builds the statement
 * by wrapping its own column list and ORDER BY around the FROM and WHERE from its base class, and
 * its getResults fills the buffers that initialize registered, in the same order. dynConstraints,
 * parms and save are public and static, so the tax export reuses them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using MiniExcelLibs;
namespace GeneXus.Programs {
   public class exportwwfacturaelectronica : GXProcedure
   {
      public exportwwfacturaelectronica( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Every filter arrives by ref but is only read. The two out values are the workbook's
      /// relative path and an error text, and exactly one of them is non-empty after save.
      /// aP16_ComprobantesExternos goes to the constraints, to the parameters and to the row
      /// building, so the filters and the sheet's columns follow the same choice.
      /// </summary>
      public void execute( ref long aP0_EmpresaId, ref string aP1_FECabEstadoFactura, ref string aP2_FEEmiRznSoc, ref string aP3_FEEstadoEntreEmpresas, ref string aP4_FEFacturaIDUnico, ref DateTime aP5_FEFechaAltaFin, ref DateTime aP6_FEFechaAltaIni, ref int aP7_FEIDDocNro, ref string aP8_FEIDDocSerie, ref short aP9_FEIDDocTipoCFE, ref string aP10_FERECDOCRECEP, ref string aP11_FERecRznSocRecep, ref short aP12_SucursalCodDgiSuc, ref long aP13_FECabIdFiltro, ref string aP14_SoloConError, ref short aP15_FERespuestaConfirmada, ref bool aP16_ComprobantesExternos, out string aP17_ExcelFilename, out string aP18_ErrorMessage )
      {
         // initialize must run first, because it creates the buffer arrays and the data store
         // provider that the cursor calls below use.
         initialize();
         /* The rows of the list's filters (the conditions of its cursor H001F3), all pages, with its columns;
            the counterpart is the emitter of received vouchers, else the receptor */
         AV8Rows = new List<Dictionary<string, object>>();
         // dynParam must come before execute so that getDynamicStatement in the helper can build
         // the statement from these constraint values. Both calls use cursor 0, the helper's only
         // cursor.
         pr_default.dynParam(0, dynConstraints( aP9_FEIDDocTipoCFE, aP13_FECabIdFiltro, aP7_FEIDDocNro, aP8_FEIDDocSerie, aP1_FECabEstadoFactura, aP3_FEEstadoEntreEmpresas, aP4_FEFacturaIDUnico, aP2_FEEmiRznSoc, aP16_ComprobantesExternos, aP12_SucursalCodDgiSuc, aP15_FERespuestaConfirmada));
         pr_default.execute(0, parms( aP0_EmpresaId, aP5_FEFechaAltaFin, aP11_FERecRznSocRecep, aP16_ComprobantesExternos, aP10_FERECDOCRECEP, aP14_SoloConError, aP6_FEFechaAltaIni, aP9_FEIDDocTipoCFE, aP13_FECabIdFiltro, aP7_FEIDDocNro, aP8_FEIDDocSerie, aP1_FECabEstadoFactura, aP3_FEEstadoEntreEmpresas, aP4_FEFacturaIDUnico, aP2_FEEmiRznSoc, aP12_SucursalCodDgiSuc));
         // Status 101 means no row is current. The loop ends after the last row, or at once when
         // the filters match nothing, which leaves AV8Rows empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // A new dictionary is needed for each row because readNext overwrites the buffers, so
            // the values are copied out here. The keys become the sheet's column headers.
            Dictionary<string, object> AV9Row = new Dictionary<string, object>();
            AV9Row["Alta"] = P001F2_A2FEFechaAlta[0];
            AV9Row["Id"] = P001F2_A3FECabId[0];
            AV9Row["Tipo"] = P001F2_A4FEIDDocTipoCFE[0];
            AV9Row["Serie"] = P001F2_A5FEIDDocSerie[0];
            AV9Row["Número"] = P001F2_A6FEIDDocNro[0];
            // An emission date equal to DateTime.MinValue, the buffer's empty value, is stored as
            // null so that no year-1 date is written.
            AV9Row["Emisión"] = (P001F2_A7FEIDDocFchEmis[0] == DateTime.MinValue ? (object)null : P001F2_A7FEIDDocFchEmis[0]);
            // The flag is fixed for the whole call, so every row carries the same keys. External
            // vouchers get the emitter's RUC and name, and the others get the receptor's document
            // and name.
            if ( aP16_ComprobantesExternos )
            {
               AV9Row["RUC emisor"] = P001F2_A14FEEMIRUCEmisor[0];
               AV9Row["Emisor"] = P001F2_A15FEEMIRznSoc[0];
            }
            else
            {
               AV9Row["Doc. receptor"] = P001F2_A27FERECDocRecep[0];
               AV9Row["Receptor"] = P001F2_A28FERECRznSocRecep[0];
            }
            AV9Row["Moneda"] = P001F2_A34FETOTTpoMoneda[0];
            AV9Row["Total a pagar"] = P001F2_A55FETOTMntPagar[0];
            AV9Row["Estado"] = P001F2_A103FECabEstadoFactura[0];
            AV9Row["Estado entre empresas"] = P001F2_A232FEEstadoEntreEmpresas[0];
            AV9Row["Apta resumen"] = P001F2_A224FECabAptaResumen[0];
            AV9Row["Sobre"] = P001F2_A157SobreId[0];
            AV9Row["Sobre EE"] = P001F2_A236SobreEEId[0];
            // Only a stored value of exactly 1 reads as Sí; 0 or any other number gives No.
            AV9Row["Supera tope"] = (P001F2_A225FECabSuperaTope[0]==1 ? "Sí" : "No");
            AV9Row["Respondida"] = (P001F2_A384FERespuestaConfirmada[0] ? "Sí" : "No");
            AV9Row["Error"] = P001F2_A154FEError[0];
            AV8Rows.Add(AV9Row);
            // readNext advances the cursor and refills every buffer slot with the next row's
            // values.
            pr_default.readNext(0);
         }
         // The cursor is closed before the file is written, whether or not any row was read.
         pr_default.close(0);
         // save turns an empty list into an error message instead of writing an empty workbook.
         save( AV8Rows, "FacturaElectronica", out aP17_ExcelFilename, out aP18_ErrorMessage);
         this.cleanup();
      }

      // The dynamic constraints of H001F3, without the adenda filter that the export does not take.
      public static Object[] dynConstraints( short AV14FEIDDocTipoCFE ,
                                             long AV80FECabIdFiltro ,
                                             int AV16FEIDDocNro ,
                                             string AV17FEIDDocSerie ,
                                             string AV18FECabEstadoFactura ,
                                             string AV57FEEstadoEntreEmpresas ,
                                             string AV58FEFacturaIDUnico ,
                                             string AV79FEEmiRznSoc ,
                                             bool AV32ComprobantesExternos ,
                                             short AV42SucursalCodDgiSuc ,
                                             short AV56FERespuestaConfirmada )
      {
         // The outer array holds one inner array, the constraint values of cursor 0. Each value
         // keeps its position, the empty string included, because the base statement reads the
         // values by position.
         return new Object[] {new Object[] {AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, "", AV79FEEmiRznSoc, AV32ComprobantesExternos, AV42SucursalCodDgiSuc, AV56FERespuestaConfirmada}} ;
      }

      // The parameters of H001F3, in its order.
      public static Object[] parms( long AV31empresaID ,
                                    DateTime AV27FEFechaAltaFin ,
                                    string AV25FERecRznSocRecep ,
                                    bool AV32ComprobantesExternos ,
                                    string AV78FERECDOCRECEP ,
                                    string AV74SoloConError ,
                                    DateTime AV26FEFechaAltaIni ,
                                    short AV14FEIDDocTipoCFE ,
                                    long AV80FECabIdFiltro ,
                                    int AV16FEIDDocNro ,
                                    string AV17FEIDDocSerie ,
                                    string AV18FECabEstadoFactura ,
                                    string AV57FEEstadoEntreEmpresas ,
                                    string AV58FEFacturaIDUnico ,
                                    string AV79FEEmiRznSoc ,
                                    short AV42SucursalCodDgiSuc )
      {
         // Turns the receptor name into a pattern: trailing blanks are removed, then '%' is padded
         // on up to 150 characters. For example, 'ACME' becomes 'ACME' followed by 146 '%' signs.
         string lV25FERecRznSocRecep = StringUtil.PadR( StringUtil.RTrim( AV25FERecRznSocRecep), 150, "%");
         // The emitter name gets the same treatment.
         string lV79FEEmiRznSoc = StringUtil.PadR( StringUtil.RTrim( AV79FEEmiRznSoc), 150, "%");
         // The positions match the statement's placeholders one by one. The flag, the receptor
         // name and document, and the error filter each appear more than once, some in pattern
         // form as well as plain form, because each occurrence fills its own placeholder.
         // Reordering this array shifts every binding after the change.
         return new Object[] {AV31empresaID, AV27FEFechaAltaFin, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, lV25FERecRznSocRecep, AV32ComprobantesExternos, AV25FERecRznSocRecep, AV25FERecRznSocRecep, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV32ComprobantesExternos, AV78FERECDOCRECEP, AV78FERECDOCRECEP, AV74SoloConError, AV74SoloConError, AV26FEFechaAltaIni, AV14FEIDDocTipoCFE, AV80FECabIdFiltro, AV16FEIDDocNro, AV17FEIDDocSerie, AV18FECabEstadoFactura, AV57FEEstadoEntreEmpresas, AV58FEFacturaIDUnico, "", lV79FEEmiRznSoc, AV42SucursalCodDgiSuc} ;
      }

      // The rows to a new .xlsx file in the site's export folder: its link, or why there is none.
      public static void save( List<Dictionary<string, object>> AV8Rows ,
                               string AV10Name ,
                               out string AV11ExcelFilename ,
                               out string AV12ErrorMessage )
      {
         // Both outputs are cleared first so that every return path leaves them defined.
         AV11ExcelFilename = "";
         AV12ErrorMessage = "";
         if ( AV8Rows.Count == 0 )
         {
            AV12ErrorMessage = "No hay comprobantes para exportar";
            return;
         }
         // The name gets a GUID in "N" format, which is 32 hex digits with no hyphens, so two
         // exports of the same list do not overwrite each other. An example is
         // export/FacturaElectronica-<32 hex digits>.xlsx, and this relative path is what the
         // caller receives.
         string AV13File = "export/" + AV10Name + "-" + Guid.NewGuid().ToString("N") + ".xlsx";
         try
         {
            // Creates the export folder under the application base directory; CreateDirectory does
            // nothing when the folder already exists.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "export"));
            MiniExcel.SaveAs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AV13File), AV8Rows);
            // The path is assigned only after SaveAs returns, so a failed write leaves it empty.
            AV11ExcelFilename = AV13File;
         }
         catch ( Exception e )
         {
            // Any failure, whether in creating the folder or in writing the file, becomes the
            // error message instead of propagating to the caller.
            AV12ErrorMessage = "No se pudo escribir el archivo: " + e.Message;
         }
      }

      /// <summary>
      /// Each buffer is a one-element array. The provider receives them in this order, and
      /// getResults writes buf[i] into the i-th one, so this list, the getResults indexes and the
      /// SELECT column list must stay aligned.
      /// </summary>
      public void initialize( )
      {
         P001F2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P001F2_A3FECabId = new long[1] ;
         P001F2_A4FEIDDocTipoCFE = new short[1] ;
         P001F2_A5FEIDDocSerie = new string[] {""} ;
         P001F2_A6FEIDDocNro = new int[1] ;
         P001F2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P001F2_A14FEEMIRUCEmisor = new long[1] ;
         P001F2_A15FEEMIRznSoc = new string[] {""} ;
         P001F2_A27FERECDocRecep = new string[] {""} ;
         P001F2_A28FERECRznSocRecep = new string[] {""} ;
         P001F2_A34FETOTTpoMoneda = new string[] {""} ;
         P001F2_A55FETOTMntPagar = new decimal[1] ;
         P001F2_A103FECabEstadoFactura = new string[] {""} ;
         P001F2_A232FEEstadoEntreEmpresas = new string[] {""} ;
         P001F2_A224FECabAptaResumen = new short[1] ;
         P001F2_A157SobreId = new long[1] ;
         P001F2_A236SobreEEId = new long[1] ;
         P001F2_A225FECabSuperaTope = new short[1] ;
         P001F2_A384FERespuestaConfirmada = new bool[] {false} ;
         P001F2_A154FEError = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new exportwwfacturaelectronica__default(),
            new Object[][] {
                new Object[] {
               P001F2_A2FEFechaAlta, P001F2_A3FECabId, P001F2_A4FEIDDocTipoCFE, P001F2_A5FEIDDocSerie, P001F2_A6FEIDDocNro, P001F2_A7FEIDDocFchEmis, P001F2_A14FEEMIRUCEmisor, P001F2_A15FEEMIRznSoc, P001F2_A27FERECDocRecep, P001F2_A28FERECRznSocRecep, P001F2_A34FETOTTpoMoneda, P001F2_A55FETOTMntPagar, P001F2_A103FECabEstadoFactura, P001F2_A232FEEstadoEntreEmpresas, P001F2_A224FECabAptaResumen, P001F2_A157SobreId, P001F2_A236SobreEEId, P001F2_A225FECabSuperaTope, P001F2_A384FERespuestaConfirmada, P001F2_A154FEError
               }
            }
         );
      }

      private List<Dictionary<string, object>> AV8Rows ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P001F2_A2FEFechaAlta ;
      private long[] P001F2_A3FECabId ;
      private short[] P001F2_A4FEIDDocTipoCFE ;
      private string[] P001F2_A5FEIDDocSerie ;
      private int[] P001F2_A6FEIDDocNro ;
      private DateTime[] P001F2_A7FEIDDocFchEmis ;
      private long[] P001F2_A14FEEMIRUCEmisor ;
      private string[] P001F2_A15FEEMIRznSoc ;
      private string[] P001F2_A27FERECDocRecep ;
      private string[] P001F2_A28FERECRznSocRecep ;
      private string[] P001F2_A34FETOTTpoMoneda ;
      private decimal[] P001F2_A55FETOTMntPagar ;
      private string[] P001F2_A103FECabEstadoFactura ;
      private string[] P001F2_A232FEEstadoEntreEmpresas ;
      private short[] P001F2_A224FECabAptaResumen ;
      private long[] P001F2_A157SobreId ;
      private long[] P001F2_A236SobreEEId ;
      private short[] P001F2_A225FECabSuperaTope ;
      private bool[] P001F2_A384FERespuestaConfirmada ;
      private string[] P001F2_A154FEError ;
   }

   // The list's FROM and WHERE (cursor H001F3 of wwfacturaelectronica__default), with the export's columns.
   public class exportwwfacturaelectronica__default : wwfacturaelectronica__default
   {
      public override Object[] getDynamicStatement( int cursor ,
                                                    Object[] dynConstraints )
      {
         /* Cursor 0 is none of the list's: the base gives the bare FROM and WHERE */
         Object[] stmt = base.getDynamicStatement(0, dynConstraints);
         // The twenty columns are in the order getResults reads them, 1 to 20. The ORDER BY lists
         // rows by company, then registration date, then id.
         stmt[0] = "SELECT T1.FEFechaAlta, T1.FECabId, T1.FEIDDocTipoCFE, T1.FEIDDocSerie, T1.FEIDDocNro, T1.FEIDDocFchEmis, T1.FEEMIRUCEmisor, T1.FEEMIRznSoc, T1.FERECDocRecep, T1.FERECRznSocRecep, T1.FETOTTpoMoneda, T1.FETOTMntPagar, T1.FECabEstadoFactura, T1.FEEstadoEntreEmpresas, T1.FECabAptaResumen, T1.SobreId, T1.SobreEEId, T1.FECabSuperaTope, T1.FERespuestaConfirmada, T1.FEError" + stmt[0] + " ORDER BY T1.EmpresaId, T1.FEFechaAlta, T1.FECabId";
         return stmt ;
      }

      /// <summary>
      /// The only cursor has a null SQL text because getDynamicStatement supplies the statement;
      /// execute(0) in the procedure addresses this entry.
      /// </summary>
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P001F2", null)
         };
      }

      /// <summary>
      /// Result columns are numbered from 1 and buffers from 0, so buf[i] takes column i + 1
      /// through the getter that matches its array type.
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
         ((string[]) buf[12])[0] = rslt.getString(13) ;
         ((string[]) buf[13])[0] = rslt.getString(14) ;
         ((short[]) buf[14])[0] = rslt.getShort(15) ;
         ((long[]) buf[15])[0] = rslt.getLong(16) ;
         ((long[]) buf[16])[0] = rslt.getLong(17) ;
         ((short[]) buf[17])[0] = rslt.getShort(18) ;
         ((bool[]) buf[18])[0] = rslt.getBool(19) ;
         ((string[]) buf[19])[0] = rslt.getString(20) ;
      }

   }

}
