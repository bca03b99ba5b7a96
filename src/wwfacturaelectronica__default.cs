/*
 * Builds the SQL for the electronic invoice list and reads back its rows and two lookups.
 * getDynamicStatement passes the twelve filter values in dynConstraints to conditional_H001F3.
 * That method appends optional conditions to a fixed FROM/WHERE and returns the text with a
 * 29-slot flag array saying which placeholders are bound. The cursor number then picks the prefix:
 * a full column list with ORDER BY, or COUNT(*). getResults copies each fetched row, by cursor
 * index, into the caller's one-element buffers.
 */
using System;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class wwfacturaelectronica__default : DataStoreHelperBase
   {
      /// <summary>
      /// Holds exactly 19 placeholders, one per flag always set true: company, upper date, nine for
      /// the name search, seven for the document search, two for the error filter and the lower
      /// date. In the searches a boolean picks receiver (false) or emitter (true), and the trailing
      /// ? = '' lets the clause pass when the search text is empty. The error clause with 'S' keeps
      /// only rows whose FEError is not empty; any other value adds nothing.
      /// </summary>
      const string sFromWhere1F3 = " FROM FacturaElectronica T1 LEFT JOIN Sobre T2 ON T2.EmpresaId = T1.EmpresaId AND T2.SobreId = T1.SobreId"
         + " WHERE T1.EmpresaId = ? and T1.FEFechaAlta <= ?"
         + " and ((T1.FERECRznSocRecep like ? and ? = false and ? <> '') or (T1.FEEMIRznSoc like ? and ? = true and ? <> '') or ? = '')"
         + " and ((T1.FERECDocRecep = ? and ? = false and ? <> '') or (CAST(T1.FEEMIRUCEmisor AS varchar) = ? and ? = true and ? <> '') or ? = '')"
         + " and ((? = 'S' and T1.FEError <> '') or ? <> 'S')"
         + " and T1.FEFechaAlta >= ?" ;

      /// <summary>
      /// The list's dynamic conditions: each filter with a value adds its condition and, but for
      /// the external and confirmed flags, its parameter after the 19 fixed ones.
      /// </summary>
      protected Object[] conditional_H001F3( short AV14FEIDDocTipoCFE ,
                                             long AV80FECabIdFiltro ,
                                             int AV16FEIDDocNro ,
                                             string AV17FEIDDocSerie ,
                                             string AV18FECabEstadoFactura ,
                                             string AV57FEEstadoEntreEmpresas ,
                                             string AV58FEFacturaIDUnico ,
                                             string AV91FEAdenda ,
                                             string AV79FEEmiRznSoc ,
                                             bool AV32ComprobantesExternos ,
                                             short AV42SucursalCodDgiSuc ,
                                             short AV56FERespuestaConfirmada )
      {
         string sWhereString = "" ;
         // Slots 0 to 18 stand for the fixed placeholders, 19 to 27 for the nine optional
         // conditions in order, and 28 for the SucursalCodDgiSuc filter.
         bool[] GXv_int4 = new bool[29];
         for ( int i = 0 ; i < 19 ; i++ )
         {
            GXv_int4[i] = true;
         }
         GXv_int4[19] = ( AV14FEIDDocTipoCFE != 0 ) ;
         GXv_int4[20] = ( AV80FECabIdFiltro != 0 ) ;
         GXv_int4[21] = ( AV16FEIDDocNro != 0 ) ;
         // Each string filter must be non-null, since Trim is called on it; a value of only spaces
         // counts as empty and adds no condition.
         GXv_int4[22] = ! String.IsNullOrEmpty(AV17FEIDDocSerie.Trim()) ;
         GXv_int4[23] = ! String.IsNullOrEmpty(AV18FECabEstadoFactura.Trim()) ;
         GXv_int4[24] = ! String.IsNullOrEmpty(AV57FEEstadoEntreEmpresas.Trim()) ;
         GXv_int4[25] = ! String.IsNullOrEmpty(AV58FEFacturaIDUnico.Trim()) ;
         GXv_int4[26] = ! String.IsNullOrEmpty(AV91FEAdenda.Trim()) ;
         GXv_int4[27] = ! String.IsNullOrEmpty(AV79FEEmiRznSoc.Trim()) ;
         GXv_int4[28] = ( AV42SucursalCodDgiSuc != 0 ) ;
         // Entry i is gated by flag 19 + i, so this array and the flag assignments above must keep
         // the same order.
         string[] sCondition = {"T1.FEIDDocTipoCFE = ?", "T1.FECabId = ?", "T1.FEIDDocNro = ?", "T1.FEIDDocSerie = ?", "T1.FECabEstadoFactura = ?", "T1.FEEstadoEntreEmpresas = ?", "T1.FEFacturaIdUnico = ?", "T1.FEAdenda like ?", "T1.FEEMIRznSoc like ?"};
         for ( int i = 0 ; i < sCondition.Length ; i++ )
         {
            if ( GXv_int4[19 + i] )
            {
               sWhereString = sWhereString + " and (" + sCondition[i] + ")";
            }
         }
         // Adds a literal and no placeholder: true keeps rows marked external (1), false keeps
         // every other row, including those where the column is null.
         if ( AV32ComprobantesExternos )
         {
            sWhereString = sWhereString + " and (T1.FEFacturaEsExterna = 1)";
         }
         else
         {
            sWhereString = sWhereString + " and (T1.FEFacturaEsExterna <> 1 or T1.FEFacturaEsExterna IS NULL)";
         }
         // The external clause before it has no placeholder, so this ? still comes right after
         // those of flags 19 to 27, matching flag 28.
         if ( GXv_int4[28] )
         {
            sWhereString = sWhereString + " and (T1.FEEMICdgDGISucur = ?)";
         }
         // 1 keeps confirmed replies, 2 keeps unconfirmed or null ones, and any other value adds
         // no condition.
         if ( AV56FERespuestaConfirmada == 1 )
         {
            sWhereString = sWhereString + " and (T1.FERespuestaConfirmada = true)";
         }
         else if ( AV56FERespuestaConfirmada == 2 )
         {
            sWhereString = sWhereString + " and (T1.FERespuestaConfirmada <> true or T1.FERespuestaConfirmada IS NULL)";
         }
         // Example: only AV17FEIDDocSerie set to A, externals false and confirmation 0 gives the
         // fixed text plus the serie condition and the not-external clause, with flags 0 to 18 and
         // 22 true, so 20 values are bound.
         return new Object[] {sFromWhere1F3 + sWhereString, GXv_int4} ;
      }

      public override Object[] getDynamicStatement( int cursor ,
                                                    Object[] dynConstraints )
      {
         // dynConstraints must hold these twelve values boxed as exactly these types in this
         // order; unboxing a differently typed value, such as an int for a short, throws
         // InvalidCastException.
         Object[] stmt = conditional_H001F3( (short)dynConstraints[0] , (long)dynConstraints[1] , (int)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (short)dynConstraints[10] , (short)dynConstraints[11] );
         switch ( cursor )
         {
               case 1 :
               case 2 :
                  // The 28 columns are read by position in getResults cases 1 and 2, so a column
                  // added, removed or moved here must be changed there too; column 10 comes from
                  // the left-joined Sobre row.
                  stmt[0] = "SELECT T1.FETOTMntTotal, T1.FEEMIRUCEmisor, T1.FEIDDocNro, T1.FEIDDocSerie, T1.FEIDDocTipoCFE, T1.EmpresaId, T1.FEEMICdgDGISucur, T1.FEFacturaEsExterna, T1.FEAdenda, T2.SobreConsultaFechaHora, T1.FEHash, T1.FEFechaAlta, T1.FECabSuperaTope, T1.FEFacturaIdUnico, T1.SobreEEId, T1.SobreId, T1.FECabAptaResumen, T1.FEEstadoEntreEmpresas, T1.FECabEstadoFactura, T1.FETOTMntPagar, T1.FETOTTpoMoneda, T1.FERECRznSocRecep, T1.FERECDocRecep, T1.FEEMIRznSoc, T1.FEIDDocFchEmis, T1.FECabId, T1.FERespuestaConfirmada, T1.FEError" + stmt[0] + " ORDER BY T1.EmpresaId, T1.FEFechaAlta, T1.FECabId";
                  break;
               case 3 :
                  // Gives one row with the number of matching invoices; any other cursor number
                  // keeps the FROM/WHERE text with no prefix.
                  stmt[0] = "SELECT COUNT(*)" + stmt[0];
                  break;
         }
         return stmt ;
      }

      public override Cursor[] getCursors( )
      {
         // Cursors 1 to 3 have null SQL, so their text comes from getDynamicStatement; cursors 0
         // and 4 carry fixed SQL.
         return new Cursor[] {
             new ForEachCursor("H001F2", "SELECT SucursalId, SucursalCodDgiSuc, SucursalNombre, EmpresaId FROM Sucursal WHERE EmpresaId = ? ORDER BY EmpresaId, SucursalId")
            ,new ForEachCursor("H001F3", null)
            ,new ForEachCursor("H001F4", null)
            ,new ForEachCursor("H001F5", null)
            ,new ForEachCursor("H001F6", "SELECT EmpresaId, CFERecTipoCFE, CFERecSerie, CFERecNro, CFERecRUCEmisor, CFERecMontoTotal, CFERecEstado FROM CFERec WHERE EmpresaId = ? and CFERecTipoCFE = ? and CFERecSerie = ? and CFERecNro = ? and CFERecRUCEmisor = ? and CFERecMontoTotal = ? ORDER BY EmpresaId, CFERecId", false, true, true, true, true, true)
         };
      }

      /// <summary>
      /// There is no default branch, so a cursor index outside 0 to 4 fills nothing.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               ((short[]) buf[0])[0] = rslt.getShort(1) ;
               ((short[]) buf[1])[0] = rslt.getShort(2) ;
               ((string[]) buf[2])[0] = rslt.getString(3) ;
               ((long[]) buf[3])[0] = rslt.getLong(4) ;
               return;
               // Each column's value is followed by its null flag, except columns 6, 10, 12 and
               // 26, which have none. This shifts the pairing after them, so the caller's 52-slot
               // buffer array must follow this exact layout.
               case 1 :
               case 2 :
               ((decimal[]) buf[0])[0] = rslt.getDecimal(1) ;
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((long[]) buf[2])[0] = rslt.getLong(2) ;
               ((bool[]) buf[3])[0] = rslt.wasNull(2);
               ((int[]) buf[4])[0] = rslt.getInt(3) ;
               ((bool[]) buf[5])[0] = rslt.wasNull(3);
               ((string[]) buf[6])[0] = rslt.getString(4) ;
               ((bool[]) buf[7])[0] = rslt.wasNull(4);
               ((short[]) buf[8])[0] = rslt.getShort(5) ;
               ((bool[]) buf[9])[0] = rslt.wasNull(5);
               ((long[]) buf[10])[0] = rslt.getLong(6) ;
               ((short[]) buf[11])[0] = rslt.getShort(7) ;
               ((bool[]) buf[12])[0] = rslt.wasNull(7);
               ((short[]) buf[13])[0] = rslt.getShort(8) ;
               ((bool[]) buf[14])[0] = rslt.wasNull(8);
               ((string[]) buf[15])[0] = rslt.getString(9) ;
               ((bool[]) buf[16])[0] = rslt.wasNull(9);
               ((DateTime[]) buf[17])[0] = rslt.getDateTime(10) ;
               ((string[]) buf[18])[0] = rslt.getString(11) ;
               ((bool[]) buf[19])[0] = rslt.wasNull(11);
               ((DateTime[]) buf[20])[0] = rslt.getDateTime(12) ;
               ((short[]) buf[21])[0] = rslt.getShort(13) ;
               ((bool[]) buf[22])[0] = rslt.wasNull(13);
               ((string[]) buf[23])[0] = rslt.getString(14) ;
               ((bool[]) buf[24])[0] = rslt.wasNull(14);
               ((long[]) buf[25])[0] = rslt.getLong(15) ;
               ((bool[]) buf[26])[0] = rslt.wasNull(15);
               ((long[]) buf[27])[0] = rslt.getLong(16) ;
               ((bool[]) buf[28])[0] = rslt.wasNull(16);
               ((short[]) buf[29])[0] = rslt.getShort(17) ;
               ((bool[]) buf[30])[0] = rslt.wasNull(17);
               ((string[]) buf[31])[0] = rslt.getString(18) ;
               ((bool[]) buf[32])[0] = rslt.wasNull(18);
               ((string[]) buf[33])[0] = rslt.getString(19) ;
               ((bool[]) buf[34])[0] = rslt.wasNull(19);
               ((decimal[]) buf[35])[0] = rslt.getDecimal(20) ;
               ((bool[]) buf[36])[0] = rslt.wasNull(20);
               ((string[]) buf[37])[0] = rslt.getString(21) ;
               ((bool[]) buf[38])[0] = rslt.wasNull(21);
               ((string[]) buf[39])[0] = rslt.getString(22) ;
               ((bool[]) buf[40])[0] = rslt.wasNull(22);
               ((string[]) buf[41])[0] = rslt.getString(23) ;
               ((bool[]) buf[42])[0] = rslt.wasNull(23);
               ((string[]) buf[43])[0] = rslt.getString(24) ;
               ((bool[]) buf[44])[0] = rslt.wasNull(24);
               ((DateTime[]) buf[45])[0] = rslt.getDateTime(25) ;
               ((bool[]) buf[46])[0] = rslt.wasNull(25);
               ((long[]) buf[47])[0] = rslt.getLong(26) ;
               ((bool[]) buf[48])[0] = rslt.getBool(27) ;
               ((bool[]) buf[49])[0] = rslt.wasNull(27);
               ((string[]) buf[50])[0] = rslt.getString(28) ;
               ((bool[]) buf[51])[0] = rslt.wasNull(28);
               return;
               case 3 :
               ((int[]) buf[0])[0] = rslt.getInt(1) ;
               return;
               // One CFERec row, columns in the order of its SELECT, with no null flags.
               case 4 :
               ((long[]) buf[0])[0] = rslt.getLong(1) ;
               ((short[]) buf[1])[0] = rslt.getShort(2) ;
               ((string[]) buf[2])[0] = rslt.getString(3) ;
               ((long[]) buf[3])[0] = rslt.getLong(4) ;
               ((long[]) buf[4])[0] = rslt.getLong(5) ;
               ((decimal[]) buf[5])[0] = rslt.getDecimal(6) ;
               ((string[]) buf[6])[0] = rslt.getString(7) ;
               return;
         }
      }

   }

}
