/*
 * Builds an inter-company envelope (EnvioCFE_entreEmpresas) for one invoice and stores it as a new
 * SobreEE in state PS. The invoice then gets that SobreEEId and inter-company state PS. cursor 0
 * reads the signed CFE, the receiver, the issuer RUC and the adenda, and cursor 1 finds the
 * company's highest SobreEEId so the new one can be max+1. The id is returned, and it stays 0 when
 * the invoice is not found.
 */
using System;
using System.Security;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgenerarsobreee : GXProcedure
   {
      public prcgenerarsobreee( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out long aP3_SobreEEId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         // The id starts at 0, so the out value is 0 when cursor 0 returns no row.
         this.AV11SobreEEId = 0;
         initialize();
         executePrivate();
         aP3_SobreEEId=this.AV11SobreEEId;
      }

      /// <summary>
      /// An envelope for the receiving company around the invoice's signed CFE, in a new SobreEE;
      /// the invoice gets SobreEEId and inter-company state PS.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P000E2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         // One envelope is built for each row cursor 0 returns for the key, and each pass computes
         // its own id.
         while ( (pr_default.getStatus(0) != 101) )
         {
            /* Using cursor P000E3 */
            pr_default.execute(1, new Object[] {AV8EmpresaId});
            // COALESCE makes an empty SobreEE table give 0, so the first id is 1. If the highest
            // id is 12, the next is 13.
            AV11SobreEEId = P000E3_A236SobreEEId[0] + 1;
            // Cursor 1 is closed here so that it can be executed again on the next pass.
            pr_default.close(1);
            AV12FechaHora = DateTime.Now;
            AV13CFE = P000E2_A156FEXMLFirmadoSinSobre[0];
            // RutReceptor is trimmed, and RutReceptor and Adenda are XML-escaped with
            // SecurityElement.Escape. The CFE itself is embedded raw. The certificate is the text
            // of the first X509Certificate element, with or without a prefix, and it becomes ""
            // when the CFE has none.
            AV14SobreEEXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><DGICFE:EnvioCFE_entreEmpresas xmlns:DGICFE=\"http://cfe.dgi.gub.uy\" version=\"1.0\"><DGICFE:Caratula version=\"1.0\">"
               + "<DGICFE:RutReceptor>" + SecurityElement.Escape(P000E2_A27FERECDocRecep[0].Trim()) + "</DGICFE:RutReceptor>"
               + "<DGICFE:RUCEmisor>" + P000E2_A14FEEMIRUCEmisor[0] + "</DGICFE:RUCEmisor>"
               + "<DGICFE:Idemisor>" + AV11SobreEEId + "</DGICFE:Idemisor><DGICFE:CantCFE>1</DGICFE:CantCFE>"
               + "<DGICFE:Fecha>" + AV12FechaHora.ToString("yyyy-MM-dd'T'HH:mm:sszzz") + "</DGICFE:Fecha>"
               + "<DGICFE:X509Certificate>" + Regex.Match(AV13CFE, "<(?:\\w+:)?X509Certificate>([^<]*)<").Groups[1].Value + "</DGICFE:X509Certificate>"
               + "</DGICFE:Caratula><DGICFE:CFE_Adenda>" + AV13CFE
               + "<DGICFE:Adenda>" + SecurityElement.Escape(P000E2_A179FEAdenda[0]) + "</DGICFE:Adenda></DGICFE:CFE_Adenda></DGICFE:EnvioCFE_entreEmpresas>";
            /* Using cursor P000E4 */
            pr_default.execute(2, new Object[] {AV8EmpresaId, AV11SobreEEId, AV12FechaHora, AV14SobreEEXML});
            /* Using cursor P000E5 */
            pr_default.execute(3, new Object[] {AV11SobreEEId, AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
            // The insert and the invoice update are both done before the next row is read.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P000E2_A156FEXMLFirmadoSinSobre = new string[] {""} ;
         P000E2_A27FERECDocRecep = new string[] {""} ;
         P000E2_A14FEEMIRUCEmisor = new long[1] ;
         P000E2_A179FEAdenda = new string[] {""} ;
         P000E3_A236SobreEEId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcgenerarsobreee__default(),
            new Object[][] {
                new Object[] {
               P000E2_A156FEXMLFirmadoSinSobre, P000E2_A27FERECDocRecep, P000E2_A14FEEMIRUCEmisor, P000E2_A179FEAdenda
               }
               , new Object[] {
               P000E3_A236SobreEEId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private long AV11SobreEEId ;
      private DateTime AV12FechaHora ;
      private string AV13CFE ;
      private string AV14SobreEEXML ;
      private IDataStoreProvider pr_default ;
      private string[] P000E2_A156FEXMLFirmadoSinSobre ;
      private string[] P000E2_A27FERECDocRecep ;
      private long[] P000E2_A14FEEMIRUCEmisor ;
      private string[] P000E2_A179FEAdenda ;
      private long[] P000E3_A236SobreEEId ;
   }

   public class prcgenerarsobreee__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P000E2", "SELECT FEXMLFirmadoSinSobre, FERECDocRecep, FEEMIRUCEmisor, FEAdenda FROM FacturaElectronica WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
            ,new ForEachCursor("P000E3", "SELECT COALESCE(MAX(SobreEEId), 0) FROM SobreEE WHERE EmpresaId = ?")
            ,new UpdateCursor("P000E4", "INSERT INTO SobreEE (EmpresaId, SobreEEId, SobreEEFechaHora, SobreEEXML, SobreEEEstado) VALUES (?, ?, ?, ?, 'PS')")
            ,new UpdateCursor("P000E5", "UPDATE FacturaElectronica SET SobreEEId = ?, FEEstadoEntreEmpresas = 'PS' WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         // Only cursors 0 and 1 return rows. The update cursors fall through the switch and
         // nothing is read.
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1) ;
                  ((string[]) buf[1])[0] = rslt.getString(2) ;
                  ((long[]) buf[2])[0] = rslt.getLong(3) ;
                  ((string[]) buf[3])[0] = rslt.getString(4) ;
                  return;
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1) ;
                  return;
         }
      }

   }

}
