/*
 * Reads four fields of one invoice, chosen by company, registration date and id, into a new
 * SdtWSUpgradeFacturaExtraData and returns it. execute stores the key, initialize creates the
 * empty result object and the cursor's buffers, and executePrivate copies the fetched values into
 * the object's properties.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class getextradatafactura : GXProcedure
   {
      public getextradatafactura( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The data the remote installation takes with an upgrade: the invoice's state, envelope,
      /// hash and signed XML.
      /// </summary>
      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out SdtWSUpgradeFacturaExtraData aP3_ExtraData )
      {
         // The three key parts are stored before initialize, which leaves them alone.
         // executePrivate then binds them, in this order, to the WHERE's three placeholders.
         this.A1EmpresaId = aP0_EmpresaId;
         this.A2FEFechaAlta = aP1_FEFechaAlta;
         this.A3FECabId = aP2_FECabId;
         initialize();
         executePrivate();
         // When no invoice matches, the object is returned as initialize created it, with its
         // default values.
         aP3_ExtraData=this.AV8ExtraData;
      }

      void executePrivate( )
      {
         /* Using cursor P00032 */
         pr_default.execute(0, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
         // Every fetched row overwrites the same four properties, so if several rows matched, the
         // last one read would win.
         while ( (pr_default.getStatus(0) != 101) )
         {
            AV8ExtraData.gxTpr_Fecabestadofactura = P00032_A103FECabEstadoFactura[0];
            AV8ExtraData.gxTpr_Sobreid = P00032_A157SobreId[0];
            AV8ExtraData.gxTpr_Fehash = P00032_A231FEHash[0];
            AV8ExtraData.gxTpr_Fexmlfirmadosinsobre = P00032_A156FEXMLFirmadoSinSobre[0];
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         AV8ExtraData = new SdtWSUpgradeFacturaExtraData(context);
         P00032_A103FECabEstadoFactura = new string[] {""} ;
         P00032_A157SobreId = new long[1] ;
         P00032_A231FEHash = new string[] {""} ;
         P00032_A156FEXMLFirmadoSinSobre = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new getextradatafactura__default(),
            new Object[][] {
                new Object[] {
               P00032_A103FECabEstadoFactura, P00032_A157SobreId, P00032_A231FEHash, P00032_A156FEXMLFirmadoSinSobre
               }
            }
         );
      }

      private long A1EmpresaId ;
      private DateTime A2FEFechaAlta ;
      private long A3FECabId ;
      private SdtWSUpgradeFacturaExtraData AV8ExtraData ;
      private IDataStoreProvider pr_default ;
      private string[] P00032_A103FECabEstadoFactura ;
      private long[] P00032_A157SobreId ;
      private string[] P00032_A231FEHash ;
      private string[] P00032_A156FEXMLFirmadoSinSobre ;
   }

   public class getextradatafactura__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P00032", "SELECT FECabEstadoFactura, SobreId, FEHash, FEXMLFirmadoSinSobre FROM FacturaElectronica WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// Columns 1 to 4 in SELECT order: state, envelope id, hash and signed XML.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
         ((string[]) buf[2])[0] = rslt.getString(3) ;
         ((string[]) buf[3])[0] = rslt.getString(4) ;
      }

   }

}
