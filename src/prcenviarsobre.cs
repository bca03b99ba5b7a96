/*
 * Sends one stored envelope (Sobre) to DGI and records the outcome. cursor 0 reads the envelope
 * XML, and the procedure does nothing if the Sobre does not exist. The XML is posted to parameter
 * DGIURL, and the parsed reply sets the token, ACK, query time and state on the Sobre (cursor 1).
 * Every invoice of the envelope then receives the same state and reasons through cursor 2.
 */
using System;
using System.Net;
using System.Text;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcenviarsobre : GXProcedure
   {
      public prcenviarsobre( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Posts the envelope to the DGI service (parameter DGIURL). Its ACK, token and query time go
      /// to the Sobre; its invoices go to CT, or to BS with the reasons when the envelope is rejected.
      /// When there is no answer the invoices stay PS with the reason in FEError.
      /// </summary>
      public void execute( long aP0_EmpresaId, long aP1_SobreId )
      {
         this.A1EmpresaId = aP0_EmpresaId;
         this.A157SobreId = aP1_SobreId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00082 */
         pr_default.execute(0, new Object[] {A1EmpresaId, A157SobreId});
         // Status 101 means no Sobre was found, so neither the post nor any update happens.
         if ( (pr_default.getStatus(0) != 101) )
         {
            new prcgetparm(context ).execute(  "DGIURL", out  AV8URL) ;
            try
            {
               AV13Cliente = new WebClient();
               AV13Cliente.Encoding = Encoding.UTF8;
               // SobreXML is posted exactly as stored, and the reply text is kept whole for the
               // ACK column.
               AV9ACK = AV13Cliente.UploadString(StringUtil.Trim( AV8URL), P00082_A200SobreXML[0]);
               XElement ack = XElement.Parse(AV9ACK);
               // Only Estado "AS" maps to CT. Any other value, including a missing Estado element,
               // maps to BS.
               AV10Estado = (((string)ack.Element("Estado") == "AS") ? "CT" : "BS");
               AV11Motivos = "";
               foreach ( XElement motivo in ack.Elements("Motivo") )
               {
                  // Reasons are joined with "; ", so "A" and "B" give "A; B", and no Motivo gives
                  // "".
                  AV11Motivos = AV11Motivos + ((String.IsNullOrEmpty(AV11Motivos)) ? "" : "; ") + motivo.Value;
               }
               A201SobreToken = "";
               if ( ack.Element("Token") != null )
               {
                  A201SobreToken = ack.Element("Token").Value;
               }
               // With no Fechahora element the date is written as null (n199 true) instead of
               // DateTime.MinValue.
               A199SobreConsultaFechaHora = DateTime.MinValue;
               n199SobreConsultaFechaHora = true;
               if ( ack.Element("Fechahora") != null )
               {
                  // The explicit XElement-to-DateTime conversion throws on a malformed value, and
                  // that exception makes the whole send count as failed (PS).
                  A199SobreConsultaFechaHora = (DateTime)ack.Element("Fechahora");
                  n199SobreConsultaFechaHora = false;
               }
               /* Using cursor P00083 */
               pr_default.execute(1, new Object[] {A201SobreToken, AV9ACK, n199SobreConsultaFechaHora, A199SobreConsultaFechaHora, AV10Estado, A1EmpresaId, A157SobreId});
            }
            catch ( Exception e )
            {
               // The Sobre row is not updated on this path, but the cursor 2 update after the
               // catch still runs, so every invoice gets PS and this message.
               AV10Estado = "PS";
               AV11Motivos = "No se pudo enviar el sobre a DGI: " + e.Message;
            }
            /* Using cursor P00084 */
            pr_default.execute(2, new Object[] {AV10Estado, AV11Motivos, A1EmpresaId, A157SobreId});
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P00082_A200SobreXML = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prcenviarsobre__default(),
            new Object[][] {
                new Object[] {
               P00082_A200SobreXML
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long A1EmpresaId ;
      private long A157SobreId ;
      private string AV8URL ;
      private string AV9ACK ;
      private string AV10Estado ;
      private string AV11Motivos ;
      private string A201SobreToken ;
      private DateTime A199SobreConsultaFechaHora ;
      private bool n199SobreConsultaFechaHora ;
      private WebClient AV13Cliente ;
      private IDataStoreProvider pr_default ;
      private string[] P00082_A200SobreXML ;
   }

   public class prcenviarsobre__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // Cursor 1 writes SobreEstado with the same CT or BS code that cursor 2 gives the
         // invoices.
         return new Cursor[] {
             new ForEachCursor("P00082", "SELECT SobreXML FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new UpdateCursor("P00083", "UPDATE Sobre SET SobreToken=?, SobreACKSobre=?, SobreConsultaFechaHora=?, SobreEstado=? WHERE EmpresaId = ? AND SobreId = ?", false, false, true)
            ,new UpdateCursor("P00084", "UPDATE FacturaElectronica SET FECabEstadoFactura=?, FEError=? WHERE EmpresaId = ? AND SobreId = ?")
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
      }

   }

}
