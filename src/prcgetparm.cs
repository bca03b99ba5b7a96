/*
 * Returns the ParametroValor of the Parametro row whose code matches, or "" when there is none.
 * Callers in this program trim the value before using it.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcgetparm : GXProcedure
   {
      public prcgetparm( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_ParametroCodigo ,
                           out string aP1_ParametroValor )
      {
         this.AV8ParametroCodigo = aP0_ParametroCodigo;
         // The value starts as "", so a missing parameter returns an empty string rather than
         // null.
         this.AV9ParametroValor = "";
         initialize();
         executePrivate();
         aP1_ParametroValor=this.AV9ParametroValor;
      }

      void executePrivate( )
      {
         /* Using cursor P00012 */
         pr_default.execute(0, new Object[] {AV8ParametroCodigo});
         // Every matching row is read, so if a code appears more than once, the value from the
         // last row read is returned.
         while ( (pr_default.getStatus(0) != 101) )
         {
            AV9ParametroValor = P00012_A601ParametroValor[0];
            pr_default.readNext(0);
         }
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P00012_A601ParametroValor = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new prcgetparm__default(),
            new Object[][] {
                new Object[] {
               P00012_A601ParametroValor
               }
            }
         );
      }

      private string AV8ParametroCodigo ;
      private string AV9ParametroValor ;
      private IDataStoreProvider pr_default ;
      private string[] P00012_A601ParametroValor ;
   }

   public class prcgetparm__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The code must match exactly in the WHERE clause, and the value is returned as stored,
         // untrimmed.
         return new Cursor[] {
             new ForEachCursor("P00012", "SELECT ParametroValor FROM Parametro WHERE ParametroCodigo = ?")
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
