/*
 * Appends one line, a local timestamp followed by the given text, to debug.log in the folder named
 * by parameter LOGS, and creates the folder if it is missing.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcdebug : GXProcedure
   {
      public prcdebug( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// Appends a timestamped line to debug.log in the LOGS folder.
      /// </summary>
      public void execute( string aP0_Texto )
      {
         new prcgetparm(context ).execute(  "LOGS", out  AV8Carpeta) ;
         Directory.CreateDirectory(StringUtil.Trim( AV8Carpeta));
         // The stamp is yyyy-MM-dd HH:mm:ss in local time, followed by a space, the text and a
         // newline.
         File.AppendAllText(Path.Combine(StringUtil.Trim( AV8Carpeta), "debug.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + aP0_Texto + Environment.NewLine);
      }

      private string AV8Carpeta ;
   }

}
