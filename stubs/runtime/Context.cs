// Stand-in for the generator's runtime: the request context (sessions, cookies, messages,
// local formats, data stores), written from what the program's code calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      HttpContext HttpContext { get; set; }
      IGxDataStore GetDataStore( string id );
      void SetDefaultTheme( string theme );
      string GetTheme( );
      IGxSession GetSession( );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure );
      HttpAjaxContext httpAjaxContext { get; }
      bool isAjaxRequest( );
      GxWebResponse GX_webresponse { get; }
      LocalUtil localUtil { get; }
      short Gx_err { get; set; }
      int wbGlbDoneStart { get; set; }
      string GetRequestMethod( );
      string wjLoc { get; set; }
      int wjLocDisableFrm { get; set; }
      int nUserReturn { get; set; }
      string GetImagePath( string id, string kbId, string theme );
      string GetMessage( string id, string arg );
      string GetMessage( string id, object[] args );
      void CommitDataStores( string name );
      void DoAjaxRefresh( );
      msglist GX_msglist { get; }
      void CloseConnections( );
      void WriteHtmlText( string text );
   }

   public class GxContext : IGxContext
   {
      readonly Dictionary<string, GxDataStore> stores = new Dictionary<string, GxDataStore>();
      readonly Dictionary<string, string> setCookies = new Dictionary<string, string>();
      IGxSession session;
      string theme = "";
      public bool AjaxCallMode;

      public GxContext( )
      {
         HttpContext = System.Web.HttpContext.Current;
         GX_webresponse = new GxWebResponse(this);
      }

      public HttpContext HttpContext { get; set; }
      public HttpAjaxContext httpAjaxContext { get; } = new HttpAjaxContext();
      public GxWebResponse GX_webresponse { get; }
      public LocalUtil localUtil { get; } = new LocalUtil();
      public msglist GX_msglist { get; } = new msglist();
      public short Gx_err { get; set; }
      public int wbGlbDoneStart { get; set; }
      public string wjLoc { get; set; } = "";
      public int wjLocDisableFrm { get; set; }
      public int nUserReturn { get; set; }

      public IGxDataStore GetDataStore( string id )
      {
         if ( ! stores.ContainsKey(id) )
         {
            stores[id] = new GxDataStore(id);
         }
         return stores[id];
      }

      public void SetDefaultTheme( string theme ) { this.theme = theme; }
      public string GetTheme( ) { return theme; }

      public IGxSession GetSession( )
      {
         if ( session == null )
         {
            session = new GxWebSession(HttpContext?.Session);
         }
         return session;
      }

      public string GetCookie( string name )
      {
         if ( setCookies.ContainsKey(name) )
         {
            return setCookies[name];
         }
         return HttpContext?.Request.Cookies[name]?.Value ?? "";
      }

      /// <summary>
      /// In this stub path, domain and secure are ignored and the result is always 0, while the
      /// GeneXus runtime applies them to the cookie; the value is also kept so GetCookie returns it
      /// within the same request.
      /// </summary>
      public short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure )
      {
         setCookies[name] = value;
         if ( HttpContext != null )
         {
            HttpCookie cookie = new HttpCookie(name, value);
            if ( expires != DateTime.MinValue )
            {
               cookie.Expires = expires;
            }
            HttpContext.Response.Cookies.Add(cookie);
         }
         return 0;
      }

      public bool isAjaxRequest( ) { return AjaxCallMode; }
      public string GetRequestMethod( ) { return HttpContext?.Request.HttpMethod ?? "GET"; }

      // Every image maps to the one placeholder; the id stays in the URL.
      public string GetImagePath( string id, string kbId, string theme )
      {
         return "Resources/blank.gif?" + id;
      }

      public string GetMessage( string id, string arg )
      {
         return GetMessage(id, new object[] {arg});
      }

      /// <summary>
      /// Only two ids have text in this stub and any other id comes back unchanged, where the
      /// GeneXus runtime looks the message up in its localized resources.
      /// </summary>
      public string GetMessage( string id, object[] args )
      {
         switch ( id )
         {
            case "GXM_badnum": return "Número no válido";
            case "GXM_faildate": return string.Format("Fecha no válida en {0}", args);
            default: return id;
         }
      }

      public void CommitDataStores( string name )
      {
         foreach ( GxDataStore ds in stores.Values )
         {
            ds.Commit();
         }
      }

      public void DoAjaxRefresh( ) { }

      public void CloseConnections( )
      {
         foreach ( GxDataStore ds in stores.Values )
         {
            ds.Close();
         }
      }

      public void WriteHtmlText( string text )
      {
         if ( HttpContext != null )
         {
            HttpContext.Response.Write(text);
         }
         else
         {
            Console.Write(text);
         }
      }
   }

   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   // The web session when the request has one, else a store in memory.
   public class GxWebSession : IGxSession
   {
      readonly System.Web.SessionState.HttpSessionState web;
      readonly Dictionary<string, string> memory = new Dictionary<string, string>();

      public GxWebSession( System.Web.SessionState.HttpSessionState web ) { this.web = web; }

      public string Get( string key )
      {
         if ( web != null )
         {
            return (web[key] as string) ?? "";
         }
         return memory.ContainsKey(key) ? memory[key] : "";
      }

      public void Set( string key, string value )
      {
         if ( web != null )
         {
            web[key] = value;
         }
         else
         {
            memory[key] = value;
         }
      }
   }

   // Full-page posts only: the page re-renders with the values, so these have no effect.
   public class HttpAjaxContext
   {
      public void ajax_rsp_assign_attri( string cmpCtx, bool sendAjax, string name, string value ) { }
      public void ajax_rsp_assign_prop( string cmpCtx, bool sendAjax, string control, string property, string value ) { }
      public void ajax_rsp_assign_sdt_attri( string cmpCtx, bool sendAjax, string name, object sdt ) { }
   }

   public class GxWebResponse
   {
      readonly IGxContext context;
      public GxWebResponse( IGxContext context ) { this.context = context; }
      public void AddString( string text ) { context.WriteHtmlText(text); }
      public void AppendHeader( string name, string value ) { context.HttpContext?.Response.AppendHeader(name, value); }
   }

   // One day/month/year format for every date the pages write and read.
   public class LocalUtil
   {
      static readonly string[] dateFormats = {"d/M/yy", "d/M/yyyy"};

      public decimal CToN( string text, string decimalPoint, string thousands )
      {
         string s = (text ?? "").Trim().Replace(thousands, "").Replace(decimalPoint, ".");
         decimal value;
         return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
      }

      public DateTime CToD( string text, int format )
      {
         DateTime value;
         return DateTime.TryParseExact((text ?? "").Trim(), dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
      }

      public int VCDate( string text, int format )
      {
         return ( string.IsNullOrWhiteSpace(text) || CToD(text, format) != DateTime.MinValue ) ? 1 : 0;
      }

      public string Format( DateTime value, string picture )
      {
         return DToC(value, 2, "/");
      }

      public string DToC( DateTime value, int format, string separator )
      {
         return value == DateTime.MinValue ? "" : value.ToString("dd/MM/yy", CultureInfo.InvariantCulture).Replace("/", separator);
      }

      public string TToC( DateTime value, int dateLength, int timeLength, int ampm, int format, string dateSep, string timeSep, string sep )
      {
         return value == DateTime.MinValue ? "" : DToC(value, format, dateSep) + sep + value.ToString("HH:mm", CultureInfo.InvariantCulture).Replace(":", timeSep);
      }
   }
}

namespace GeneXus.Utils
{
   public class msglist
   {
      readonly List<string> items = new List<string>();
      public int DisplayMode { get; set; }
      public int Count { get { return items.Count; } }
      public string getItemText( int index ) { return items[index - 1]; }
      public void addItem( string message ) { items.Add(message); }
      public void addItem( string message, int type, string attribute ) { items.Add(message); }
   }
}
