/*
 * Writes a page stating that the program named by the first request parameter cannot be opened
 * because it is not authorized.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   public class notauthorized : GXDataArea
   {
      public notauthorized( )
      {
         context = new GxContext( );
         IsMain = true;
      }

      /// <summary>
      /// Says that the program named by the parameter may not be opened.
      /// </summary>
      public override void webExecute( )
      {
         AV8GxObject = GetNextPar( );
         GxWebStd.gx_page_start( context, "No autorizado");
         // The name is trimmed and HTML-encoded, so characters such as < in it appear as text
         // instead of acting as markup.
         context.WriteHtmlText( "<p>El programa " + HttpUtility.HtmlEncode( StringUtil.Trim( AV8GxObject)) + " no puede abrirse: no está autorizado.</p></body></html>") ;
      }

      private string AV8GxObject ;
   }

}
