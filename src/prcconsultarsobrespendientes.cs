/*
 * Asks DGI for the state of the CFEs in one stored envelope (Sobre) and writes the answer back to
 * the database. cursor 0 reads the envelope's token, and nothing else happens if no row matches.
 * The token is posted to the URL in parameter DGIURL, the raw reply goes to the Sobre (cursor 1),
 * and each ACKCFE_Det element updates one invoice matched by type, series and number (cursor 2).
 * Any exception on that path, whether from the network, the XML parse or a database write, sends
 * one message to every invoice of the envelope through cursor 3.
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
   public class prcconsultarsobrespendientes : GXProcedure
   {
      public prcconsultarsobrespendientes( IGxContext context )
      {
         this.context = context;
         // dsDefault is set before initialize builds pr_default over the same context.
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Asks the DGI service (parameter DGIURL) for the envelope's CFEs with its token. The answer
      /// goes to the Sobre; each CFE it reports sets its invoice to AE, CE or BE with the reasons in
      /// FEError. A CFE not yet reported keeps CT; with no answer, the reason goes to FEError.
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
         /* Using cursor P00092 */
         pr_default.execute(0, new Object[] {A1EmpresaId, A157SobreId});
         // Status 101 means cursor 0 found no Sobre for this company and id, so the whole query is
         // skipped.
         if ( (pr_default.getStatus(0) != 101) )
         {
            new prcgetparm(context ).execute(  "DGIURL", out  AV8URL) ;
            try
            {
               AV10Cliente = new WebClient();
               AV10Cliente.Encoding = Encoding.UTF8;
               // The request body is built by concatenation and the token is inserted as stored,
               // without XML escaping.
               AV9ACK = AV10Cliente.UploadString(StringUtil.Trim( AV8URL), "<ConsultaEstado><Token>" + P00092_A201SobreToken[0] + "</Token></ConsultaEstado>");
               // A reply that is not well-formed XML throws here and lands in the catch, before
               // the ACK is saved.
               XElement ack = XElement.Parse(AV9ACK);
               /* Using cursor P00093 */
               pr_default.execute(1, new Object[] {AV9ACK, A1EmpresaId, A157SobreId});
               // Only direct children of the root named ACKCFE_Det are read, so a reply with none
               // of them stores the ACK and changes no invoice.
               foreach ( XElement det in ack.Elements("ACKCFE_Det") )
               {
                  AV11Motivos = "";
                  foreach ( XElement motivo in det.Elements("Motivo") )
                  {
                     // Reasons are joined with "; ", so Motivo elements "A" and "B" give "A; B",
                     // and a detail with no Motivo clears FEError to "".
                     AV11Motivos = AV11Motivos + ((String.IsNullOrEmpty(AV11Motivos)) ? "" : "; ") + motivo.Value;
                  }
                  // An absent Serie becomes "", which matches the COALESCE(FEIDDocSerie, '') in
                  // cursor 2, so invoices with no series stored can still be found.
                  A5FEIDDocSerie = "";
                  if ( det.Element("Serie") != null )
                  {
                     A5FEIDDocSerie = det.Element("Serie").Value;
                  }
                  /* Using cursor P00094 */
                  pr_default.execute(2, new Object[] {(string)det.Element("Estado"), AV11Motivos, A1EmpresaId, A157SobreId, (short)(NumberUtil.Val( (string)det.Element("TipoCFE"), ".")), A5FEIDDocSerie, (int)(NumberUtil.Val( (string)det.Element("NroCFE"), "."))});
               }
            }
            catch ( Exception e )
            {
               /* Using cursor P00095 */
               pr_default.execute(3, new Object[] {"No se pudo consultar el sobre a DGI: " + e.Message, A1EmpresaId, A157SobreId});
            }
         }
         // Cursor 0 is closed on both paths, found or not, before cleanup.
         pr_default.close(0);
         this.cleanup();
      }

      /// <summary>
      /// Must run before executePrivate, because it creates the token buffer that cursor 0 fills
      /// and the provider that runs all four cursors.
      /// </summary>
      public void initialize( )
      {
         P00092_A201SobreToken = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prcconsultarsobrespendientes__default(),
            new Object[][] {
                new Object[] {
               P00092_A201SobreToken
               }
               , new Object[] {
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
      private WebClient AV10Cliente ;
      private string AV11Motivos ;
      private string A5FEIDDocSerie ;
      private IDataStoreProvider pr_default ;
      private string[] P00092_A201SobreToken ;
   }

   public class prcconsultarsobrespendientes__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // Cursors are addressed by position: 0 reads the token, 1 saves the ACK, 2 updates one
         // CFE by its identity, and 3 writes an error to every invoice in the envelope.
         return new Cursor[] {
             new ForEachCursor("P00092", "SELECT SobreToken FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new UpdateCursor("P00093", "UPDATE Sobre SET SobreACKCFE=? WHERE EmpresaId = ? AND SobreId = ?")
            ,new UpdateCursor("P00094", "UPDATE FacturaElectronica SET FECabEstadoFactura=?, FEError=? WHERE EmpresaId = ? AND SobreId = ? AND COALESCE(FEIDDocTipoCFE, 0) = ? AND COALESCE(FEIDDocSerie, '') = ? AND COALESCE(FEIDDocNro, 0) = ?")
            ,new UpdateCursor("P00095", "UPDATE FacturaElectronica SET FEError=? WHERE EmpresaId = ? AND SobreId = ?")
         };
      }

      /// <summary>
      /// Only cursor 0 returns rows, so its single column always goes to buffer 0.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
      }

   }

}
