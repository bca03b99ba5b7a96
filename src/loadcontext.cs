/*
 * Gives the caller the session's Context object. When the session holds no loadable context, it
 * fills one in with the lowest-numbered company and stores it in the session.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class loadcontext : GXProcedure
   {
      public loadcontext( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( out SdtContext aP0_Context )
      {
         this.AV8Context = new SdtContext(context);
         initialize();
         executePrivate();
         aP0_Context=this.AV8Context;
      }

      /// <summary>
      /// Returns the context as the result instead of through an out parameter.
      /// </summary>
      public SdtContext executeUdp( )
      {
         SdtContext aP0_Context ;
         execute(out aP0_Context);
         return aP0_Context ;
      }

      /// <summary>
      /// The session's context; when there is none, the first company, kept in the session.
      /// </summary>
      void executePrivate( )
      {
         AV9Session = context.GetSession();
         // Only when the session's stored XML does not load is the database read.
         if ( ! AV8Context.FromXml(AV9Session.Get("Context"), "") )
         {
            /* Using cursor P000H2 */
            pr_default.execute(0, new Object[] {});
            // When the Empresa table is empty, nothing is stored. The context keeps its defaults,
            // and every later call queries again.
            if ( (pr_default.getStatus(0) != 101) )
            {
               AV8Context.gxTpr_Empresaid = P000H2_A1EmpresaId[0];
               // The context is kept as XML so that later calls load it from the session instead
               // of querying the database.
               AV9Session.Set("Context", AV8Context.ToXml(false, true, "Context", "cfe.invoices.example"));
            }
            pr_default.close(0);
         }
         this.cleanup();
      }

      public void initialize( )
      {
         P000H2_A1EmpresaId = new long[1] ;
         pr_default = new DataStoreProvider(context, new loadcontext__default(),
            new Object[][] {
                new Object[] {
               P000H2_A1EmpresaId
               }
            }
         );
      }

      private SdtContext AV8Context ;
      private IGxSession AV9Session ;
      private IDataStoreProvider pr_default ;
      private long[] P000H2_A1EmpresaId ;
   }

   public class loadcontext__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // Sorting by EmpresaId with LIMIT 1 returns the lowest company id, or no row when Empresa
         // is empty.
         return new Cursor[] {
             new ForEachCursor("P000H2", "SELECT EmpresaId FROM Empresa ORDER BY EmpresaId LIMIT 1")
         };
      }

      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((long[]) buf[0])[0] = rslt.getLong(1) ;
      }

   }

}
