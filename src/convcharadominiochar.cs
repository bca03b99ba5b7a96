using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class convcharadominiochar : GXProcedure
   {
      public convcharadominiochar( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// The code when the text is a value of the invoice or inter-company state domains, else "".
      /// </summary>
      public void execute( string aP0_Texto ,
                           out string aP1_Codigo )
      {
         AV8Texto = StringUtil.Trim( aP0_Texto);
         aP1_Codigo = "";
         foreach ( string AV9Valor in new string[] {"PF", "FS", "PS", "CT", "AE", "CE", "BE", "BS", "ER", "SL", "CA", "NA", "PE"} )
         {
            if ( StringUtil.StrCmp(AV8Texto, AV9Valor) == 0 )
            {
               aP1_Codigo = AV9Valor;
            }
         }
      }

      private string AV8Texto ;
   }

}
