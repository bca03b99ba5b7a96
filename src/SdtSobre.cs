using System;
using GeneXus.Application;
using GeneXus.XML;
namespace GeneXus.Programs {
   public class SdtSobre : GxUserType
   {
      public SdtSobre( IGxContext context ) : base(context)
      {
      }

      public void Load( long aP0_EmpresaId, long aP1_SobreId )
      {
         throw new NotImplementedException("SdtSobre: issue 7 (synchronisation)");
      }
   }

}
