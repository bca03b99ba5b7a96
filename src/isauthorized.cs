/*
 * Answers whether a program name is listed in the ProgramaAutorizado table, by running one lookup
 * cursor and testing whether it yields a row.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class isauthorized : GXProcedure
   {
      public isauthorized( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The program may be opened when it is listed in ProgramaAutorizado.
      /// </summary>
      public void execute( string aP0_GxObject ,
                           out bool aP1_Authorized )
      {
         this.AV8GxObject = aP0_GxObject;
         this.AV9Authorized = false;
         initialize();
         executePrivate();
         aP1_Authorized=this.AV9Authorized;
      }

      void executePrivate( )
      {
         /* Using cursor P00022 */
         pr_default.execute(0, new Object[] {AV8GxObject});
         // Status 101 means the lookup found no row. The name is therefore authorized only when a
         // row with this name exists, and the fetched name itself is never read.
         AV9Authorized = (pr_default.getStatus(0) != 101);
         pr_default.close(0);
         this.cleanup();
      }

      public void initialize( )
      {
         P00022_A602ProgramaNombre = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new isauthorized__default(),
            new Object[][] {
                new Object[] {
               P00022_A602ProgramaNombre
               }
            }
         );
      }

      private string AV8GxObject ;
      private bool AV9Authorized ;
      private IDataStoreProvider pr_default ;
      private string[] P00022_A602ProgramaNombre ;
   }

   public class isauthorized__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // The name is matched by equality, not by pattern, so a partial name does not count as
         // listed.
         return new Cursor[] {
             new ForEachCursor("P00022", "SELECT ProgramaNombre FROM ProgramaAutorizado WHERE ProgramaNombre = ?")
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
