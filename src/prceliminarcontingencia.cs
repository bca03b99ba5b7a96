/*
 * Moves one invoice, identified by company, FEFechaAlta and FECabId, to state CA with a single
 * UPDATE.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prceliminarcontingencia : GXProcedure
   {
      public prceliminarcontingencia( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The three values together form the invoice key used in the WHERE clause. If no row
      /// matches, the update changes nothing and no error is reported.
      /// </summary>
      public void execute( long aP0_EmpresaId, long aP1_FECabId, DateTime aP2_FEFechaAlta )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9FECabId = aP1_FECabId;
         this.AV10FEFechaAlta = aP2_FEFechaAlta;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// The contingency invoice goes to CA (contingencia anulada).
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P000D2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV10FEFechaAlta, AV9FECabId});
         // No cursor is opened, so cleanup runs straight after the update.
         this.cleanup();
      }

      public void initialize( )
      {
         pr_default = new DataStoreProvider(context, new prceliminarcontingencia__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9FECabId ;
      private DateTime AV10FEFechaAlta ;
      private IDataStoreProvider pr_default ;
   }

   public class prceliminarcontingencia__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The only cursor is an update with a fixed 'CA', bound in the order EmpresaId,
         // FEFechaAlta, FECabId.
         return new Cursor[] {
             new UpdateCursor("P000D2", "UPDATE FacturaElectronica SET FECabEstadoFactura = 'CA' WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// Left empty because the single cursor returns no rows.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
      }

   }

}
