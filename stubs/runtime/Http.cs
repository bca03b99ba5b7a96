// Stand-in for the generator's runtime: the HTTP handler bases of pages and HTTP procedures,
// and the handler factory that maps name.aspx to GeneXus.Programs.name.
using System;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public class GXHttpHandler : IHttpHandler, IRequiresSessionState
   {
      protected IGxContext context;
      protected bool IsMain;
      protected bool isStatic;
      string[] webParms;
      int webParmIndex;

      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext httpContext )
      {
         context.HttpContext = httpContext;
         webExecute();
         if ( ! string.IsNullOrEmpty(context.wjLoc) )
         {
            httpContext.Response.Redirect(context.wjLoc, false);
         }
      }

      public virtual void webExecute( ) { }
      protected virtual void createObjects( ) { }
      public virtual void initialize( ) { }

      protected msglist GX_msglist { get { return context.GX_msglist; } }

      protected string cgiGet( string name )
      {
         return context.HttpContext?.Request.Form[name] ?? "";
      }

      // The positional parameters of the URL: page.aspx?a,b,c
      protected string GetNextPar( )
      {
         if ( webParms == null )
         {
            string query = context.HttpContext?.Request.Url.Query ?? "";
            webParms = query.TrimStart('?').Split(',');
         }
         return webParmIndex < webParms.Length ? HttpUtility.UrlDecode(webParms[webParmIndex++]) : "";
      }

      protected void setAjaxCallMode( ) { ((GxContext)context).AjaxCallMode = true; }
      protected string formatLink( string link ) { return link; }
      protected string UrlEncode( string value ) { return HttpUtility.UrlEncode(value); }
      /// <summary>
      /// AssignProp, AssignAttri and flushBuffer do nothing here, so no changed property or
      /// attribute is sent back to the browser; the generator's runtime returns such changes in its
      /// AJAX response.
      /// </summary>
      protected void AssignProp( string cmpCtx, bool sendAjax, string control, string property, string value, bool sendProp ) { }
      protected void AssignAttri( string cmpCtx, bool sendAjax, string name, string value ) { }
      protected void flushBuffer( ) { }
   }

   public class GXDataArea : GXHttpHandler
   {
      public virtual void initialize_properties( ) { }
   }

   public class GXMasterPage
   {
   }
}

namespace GeneXus.Metadata
{
   public static class ClassLoader
   {
      public static Type FindType( string name )
      {
         return typeof(ClassLoader).Assembly.GetType("GeneXus.Programs." + name.ToLowerInvariant());
      }
   }
}

namespace GeneXus.Web
{
   public class GXHandlerFactory : IHttpHandlerFactory
   {
      public IHttpHandler GetHandler( HttpContext context, string requestType, string url, string pathTranslated )
      {
         Type type = GeneXus.Metadata.ClassLoader.FindType(System.IO.Path.GetFileNameWithoutExtension(context.Request.FilePath));
         if ( type == null )
         {
            throw new HttpException(404, "Not found");
         }
         return (IHttpHandler)Activator.CreateInstance(type);
      }

      public void ReleaseHandler( IHttpHandler handler ) { }
   }
}
