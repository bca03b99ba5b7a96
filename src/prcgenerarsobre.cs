/*
 * Wraps one invoice's signed CFE (FEXMLFirmadoSinSobre) in a DGI EnvioCFE envelope and stores it
 * as a new Sobre in state PS. The invoice is then linked to that Sobre and set to PS. The new
 * SobreId is returned, and it stays 0 when the invoice is not found.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcgenerarsobre : GXProcedure
   {
      public prcgenerarsobre( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// A new Sobre holding the DGI envelope around the invoice's signed CFE; the invoice gets
      /// its SobreId and state PS.
      /// </summary>
      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out long aP3_SobreId )
      {
         this.A1EmpresaId = aP0_EmpresaId;
         this.A2FEFechaAlta = aP1_FEFechaAlta;
         this.A3FECabId = aP2_FECabId;
         // The id is reset before executePrivate, so the out value is 0 whenever cursor 0 finds no
         // invoice.
         this.AV8SobreId = 0;
         initialize();
         executePrivate();
         aP3_SobreId=this.AV8SobreId;
      }

      void executePrivate( )
      {
         /* Using cursor P00062 */
         pr_default.execute(0, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
         // Status 101 means no invoice for this key, or no matching Empresa row in the join, so
         // nothing is inserted.
         if ( (pr_default.getStatus(0) != 101) )
         {
            // The next id is computed in the query as MAX(SobreId)+1 for the company. With Sobres
            // 1 to 7 it is 8, and with none it is 1.
            AV8SobreId = P00062_AV8SobreId[0];
            AV9FechaHora = DateTime.Now;
            // CantCFE is fixed at 1, and Fecha uses local time with its offset, for example
            // -03:00. The RUC, the id and the signed CFE are concatenated unescaped, with the CFE
            // inserted as stored.
            AV10SobreXML = "<EnvioCFE xmlns=\"http://cfe.dgi.gub.uy\" version=\"1.0\"><Caratula version=\"1.0\"><RUCEmisor>" + P00062_A603EmpresaRUC[0] + "</RUCEmisor><Idemisor>" + AV8SobreId + "</Idemisor><CantCFE>1</CantCFE><Fecha>" + AV9FechaHora.ToString("yyyy-MM-ddTHH:mm:sszzz") + "</Fecha></Caratula>" + P00062_A156FEXMLFirmadoSinSobre[0] + "</EnvioCFE>";
            /* Using cursor P00063 */
            pr_default.execute(1, new Object[] {A1EmpresaId, AV8SobreId, AV9FechaHora, AV10SobreXML});
            /* Using cursor P00064 */
            pr_default.execute(2, new Object[] {AV8SobreId, A1EmpresaId, A2FEFechaAlta, A3FECabId});
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P00062_A156FEXMLFirmadoSinSobre = new string[] {""} ;
         P00062_A603EmpresaRUC = new long[1] ;
         P00062_AV8SobreId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcgenerarsobre__default(),
            new Object[][] {
                new Object[] {
               P00062_A156FEXMLFirmadoSinSobre, P00062_A603EmpresaRUC, P00062_AV8SobreId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long A1EmpresaId ;
      private DateTime A2FEFechaAlta ;
      private long A3FECabId ;
      private long AV8SobreId ;
      private DateTime AV9FechaHora ;
      private string AV10SobreXML ;
      private IDataStoreProvider pr_default ;
      private string[] P00062_A156FEXMLFirmadoSinSobre ;
      private long[] P00062_A603EmpresaRUC ;
      private long[] P00062_AV8SobreId ;
   }

   public class prcgenerarsobre__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The company RUC comes from Empresa through a join, and the third column is the next
         // Sobre id, calculated per company.
         return new Cursor[] {
             new ForEachCursor("P00062", "SELECT T1.FEXMLFirmadoSinSobre, T2.EmpresaRUC, (SELECT COALESCE(MAX(T3.SobreId), 0) + 1 FROM Sobre T3 WHERE T3.EmpresaId = T1.EmpresaId) FROM FacturaElectronica T1 JOIN Empresa T2 ON T2.EmpresaId = T1.EmpresaId WHERE T1.EmpresaId = ? AND T1.FEFechaAlta = ? AND T1.FECabId = ?")
            ,new UpdateCursor("P00063", "INSERT INTO Sobre (EmpresaId, SobreId, SobreFechaHora, SobreXML, SobreEstado) VALUES (?, ?, ?, ?, 'PS')")
            ,new UpdateCursor("P00064", "UPDATE FacturaElectronica SET SobreId=?, FECabEstadoFactura='PS' WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// The three columns fill, in order, the signed XML, the RUC and the next id.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
         ((long[]) buf[2])[0] = rslt.getLong(3) ;
      }

   }

}
