/*
 * Puts one outbox row (BandejaSalida, state PE) into the outbox for each invoice that belongs to
 * the given SobreEE. Each row is addressed to that invoice's FECorreoReceptor, and each such
 * invoice then has FEEstadoEntreEmpresas set to PE.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   public class prcgenerarbandejasalida : GXProcedure
   {
      public prcgenerarbandejasalida( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Both values are used only as filters. A SobreEEId with no invoices inserts nothing.
      /// </summary>
      public void execute( long aP0_EmpresaId, long aP1_SobreEEId )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9SobreEEId = aP1_SobreEEId;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Queues the envelope in the outbox, addressed to each of its invoices' FECorreoReceptor;
      /// the invoices go to inter-company state PE.
      /// </summary>
      void executePrivate( )
      {
         /* Using cursor P000F2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId, AV9SobreEEId});
         // Each invoice gets its own outbox row, so two invoices with the same receiver address
         // produce two rows with the same SobreEEId and recipient.
         while ( (pr_default.getStatus(0) != 101) )
         {
            /* Using cursor P000F3 */
            pr_default.execute(1, new Object[] {AV8EmpresaId, AV9SobreEEId, P000F2_A180FECorreoReceptor[0], DateTime.Now});
            /* Using cursor P000F4 */
            pr_default.execute(2, new Object[] {AV8EmpresaId, P000F2_A2FEFechaAlta[0], P000F2_A3FECabId[0]});
            // The insert and the invoice update both run for one invoice before the next row is
            // read.
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P000F2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P000F2_A3FECabId = new long[1] ;
         P000F2_A180FECorreoReceptor = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prcgenerarbandejasalida__default(),
            new Object[][] {
                new Object[] {
               P000F2_A2FEFechaAlta, P000F2_A3FECabId, P000F2_A180FECorreoReceptor
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9SobreEEId ;
      private IDataStoreProvider pr_default ;
      private DateTime[] P000F2_A2FEFechaAlta ;
      private long[] P000F2_A3FECabId ;
      private string[] P000F2_A180FECorreoReceptor ;
   }

   public class prcgenerarbandejasalida__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // Cursor 1 fixes BandejaSalidaEstado to 'PE' and stamps the local time passed in. Cursor
         // 2 updates one invoice by its full key.
         return new Cursor[] {
             new ForEachCursor("P000F2", "SELECT FEFechaAlta, FECabId, FECorreoReceptor FROM FacturaElectronica WHERE EmpresaId = ? AND SobreEEId = ?")
            ,new UpdateCursor("P000F3", "INSERT INTO BandejaSalida (EmpresaId, SobreEEId, BandejaSalidaPara, BandejaSalidaFechaHora, BandejaSalidaEstado) VALUES (?, ?, ?, ?, 'PE')")
            ,new UpdateCursor("P000F4", "UPDATE FacturaElectronica SET FEEstadoEntreEmpresas = 'PE' WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// The three columns map in order to the date, id and address buffers read inside the loop.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((DateTime[]) buf[0])[0] = rslt.getDateTime(1) ;
         ((long[]) buf[1])[0] = rslt.getLong(2) ;
         ((string[]) buf[2])[0] = rslt.getString(3) ;
      }

   }

}
