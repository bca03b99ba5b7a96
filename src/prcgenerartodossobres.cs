/*
 * Runs prcgenerarsobre once for each invoice of the company in state FS, visited in order of
 * FEFechaAlta and then FECabId, so each one gets its own Sobre.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcgenerartodossobres : GXProcedure
   {
      public prcgenerartodossobres( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// An envelope (prcgenerarsobre) for every signed invoice of the company out of one (FS).
      /// </summary>
      public void execute( long aP0_EmpresaId )
      {
         this.A1EmpresaId = aP0_EmpresaId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00072 */
         pr_default.execute(0, new Object[] {A1EmpresaId});
         // The loop ends on status 101. With no FS invoices, no envelope is created.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The returned id goes into AV8SobreId and is overwritten on each pass. Each call
            // computes MAX+1 again, after the previous call's insert.
            new prcgenerarsobre(context ).execute(  A1EmpresaId,  P00072_A2FEFechaAlta[0],  P00072_A3FECabId[0], out  AV8SobreId) ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P00072_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P00072_A3FECabId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcgenerartodossobres__default(),
            new Object[][] {
                new Object[] {
               P00072_A2FEFechaAlta, P00072_A3FECabId
               }
            }
         );
      }

      private long A1EmpresaId ;
      private long AV8SobreId ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00072_A2FEFechaAlta ;
      private long[] P00072_A3FECabId ;
   }

   public class prcgenerartodossobres__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The FS filter is applied in SQL when the cursor runs.
         return new Cursor[] {
             new ForEachCursor("P00072", "SELECT FEFechaAlta, FECabId FROM FacturaElectronica WHERE EmpresaId = ? AND FECabEstadoFactura = 'FS' ORDER BY EmpresaId, FEFechaAlta, FECabId")
         };
      }

      /// <summary>
      /// The date and id columns fill the buffers passed on as the invoice key.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((DateTime[]) buf[0])[0] = rslt.getDateTime(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
      }

   }

}
