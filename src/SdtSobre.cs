/*
 * Loads one stored envelope's XML text and state by company and envelope id. Load first sets the
 * key and clears both texts. It then runs the single cursor that SdtSobre__default defines, and
 * that helper's getResults writes columns 1 and 2 into the two one-slot arrays handed to the
 * provider as buffers.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtSobre : GxUserType
   {
      public SdtSobre( IGxContext context ) : base(context)
      {
      }

      public long gxTpr_Empresaid { get; set; }
      public long gxTpr_Sobreid { get; set; }
      public string gxTpr_Sobrexml { get; set; } = "";
      public string gxTpr_Sobreestado { get; set; } = "";

      /// <summary>
      /// Reads the envelope by its key; one that is not there leaves the values empty.
      /// </summary>
      public void Load( long aP0_EmpresaId, long aP1_SobreId )
      {
         gxTpr_Empresaid = aP0_EmpresaId;
         gxTpr_Sobreid = aP1_SobreId;
         gxTpr_Sobrexml = "";
         gxTpr_Sobreestado = "";
         // One-element arrays act as output buffers: the provider passes them to getResults, which
         // writes into slot 0.
         string[] P000G2_SobreXML = new string[] {""} ;
         string[] P000G2_SobreEstado = new string[] {""} ;
         IDataStoreProvider pr_default = new DataStoreProvider(context, new SdtSobre__default(), new Object[][] { new Object[] { P000G2_SobreXML, P000G2_SobreEstado } });
         /* Using cursor P000G2 */
         pr_default.execute(0, new Object[] {aP0_EmpresaId, aP1_SobreId});
         // Only a status other than 101 copies the row; otherwise the values cleared above stay
         // empty.
         if ( pr_default.getStatus(0) != 101 )
         {
            gxTpr_Sobrexml = P000G2_SobreXML[0];
            gxTpr_Sobreestado = P000G2_SobreEstado[0];
         }
         pr_default.close(0);
      }
   }

   public class SdtSobre__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P000G2", "SELECT SobreXML, SobreEstado FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
         };
      }

      /// <summary>
      /// buf holds the two arrays in the order given to the provider: column 1 goes to the XML and
      /// column 2 to the state. Changing either order without the other swaps the values.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
         ((string[]) buf[1])[0] = rslt.getString(2) ;
      }

   }

}
