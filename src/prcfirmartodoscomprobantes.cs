/*
 * Runs procesarcfe once for each invoice of the company in state PF, visited in order of
 * FEFechaAlta and then FECabId.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcfirmartodoscomprobantes : GXProcedure
   {
      public prcfirmartodoscomprobantes( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Signs (procesarcfe) every invoice of the company pending signature (PF).
      /// </summary>
      public void execute( long aP0_EmpresaId )
      {
         this.A1EmpresaId = aP0_EmpresaId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         /* Using cursor P00052 */
         pr_default.execute(0, new Object[] {A1EmpresaId});
         // The loop ends when readNext reports status 101. With no PF invoices, procesarcfe is
         // never called.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The state returned in AV8FECabEstadoFactura is overwritten on each pass and never
            // read, so a failure for one invoice does not stop the rest.
            new procesarcfe(context ).execute(  A1EmpresaId,  P00052_A2FEFechaAlta[0],  P00052_A3FECabId[0], out  AV8FECabEstadoFactura) ;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P00052_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P00052_A3FECabId = new long[1] ;
         pr_default = new DataStoreProvider(context, new prcfirmartodoscomprobantes__default(),
            new Object[][] {
                new Object[] {
               P00052_A2FEFechaAlta, P00052_A3FECabId
               }
            }
         );
      }

      private long A1EmpresaId ;
      private string AV8FECabEstadoFactura ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P00052_A2FEFechaAlta ;
      private long[] P00052_A3FECabId ;
   }

   public class prcfirmartodoscomprobantes__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The state filter is applied in SQL, so only rows that are PF when the cursor runs are
         // visited.
         return new Cursor[] {
             new ForEachCursor("P00052", "SELECT FEFechaAlta, FECabId FROM FacturaElectronica WHERE EmpresaId = ? AND FECabEstadoFactura = 'PF' ORDER BY EmpresaId, FEFechaAlta, FECabId")
         };
      }

      /// <summary>
      /// Column 1 fills the date buffer and column 2 fills the id buffer, which together form the
      /// key passed to procesarcfe.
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
