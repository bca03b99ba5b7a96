/*
 * Runs one UPDATE that empties FEError on the FacturaElectronica row matching a company,
 * registration date and id, and hands the three key values back unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcborrarmotivos : GXProcedure
   {
      public prcborrarmotivos( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The key arrives by ref and is written back exactly as received, since nothing here changes
      /// it.
      /// </summary>
      public void execute( ref long aP0_EmpresaId, ref DateTime aP1_FEFechaAlta, ref long aP2_FECabId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FEFechaAlta = aP1_FEFechaAlta;
         this.AV10FECabId = aP2_FECabId;
         initialize();
         executePrivate();
         aP0_EmpresaId=this.AV8EmpresaId;
         aP1_FEFechaAlta=this.AV9FEFechaAlta;
         aP2_FECabId=this.AV10FECabId;
      }

      /// <summary>
      /// Clears the invoice's rejection reasons.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P000I2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9FEFechaAlta, AV10FECabId});
         this.cleanup();
      }

      public void initialize( )
      {
         // The buffer list is empty because an update returns no columns.
         pr_default = new DataStoreProvider(context, new prcborrarmotivos__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private DateTime AV9FEFechaAlta ;
      private long AV10FECabId ;
      private IDataStoreProvider pr_default ;
   }

   public class prcborrarmotivos__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // If no row matches all three key parts, the update changes nothing.
         return new Cursor[] {
             new UpdateCursor("P000I2", "UPDATE FacturaElectronica SET FEError = '' WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// An update has no results to read, so this method stays empty.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
      }

   }

}
