/*
 * Drives the web application over HTTP like a browser and prepares its PostgreSQL data directly
 * through Npgsql. Get and Post store the response in the public Html, Status, Location and Headers
 * fields and return the same instance, so calls can be chained. Post rebuilds the form from the
 * Html of the previous response, so it only works after a response that contained that form. The
 * static Sql, Reset and Invoice methods share one database, which is why parallel test runs are
 * disabled for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Cfe.Tests
{
   // A browser of the running site (CFE_URL), with its own session, that posts the page's form
   // back as a person would; and the test database (CFE_CONNECTION).
   public class Site
   {
      readonly HttpClient http;
      public string Html = "";
      public HttpStatusCode Status;
      public Uri Location;
      public System.Net.Http.Headers.HttpContentHeaders Headers;

      public Site( )
      {
         // Each instance gets its own cookie container, and so its own session. Automatic
         // redirects are off so that tests see the 302 status and its Location header.
         http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
         // Falls back to the local address when CFE_URL is not set.
         http.BaseAddress = new Uri(Environment.GetEnvironmentVariable("CFE_URL") ?? "http://127.0.0.1:8081/");
      }

      public Site Get( string url )
      {
         return Read(http.GetAsync(url).Result);
      }

      // Posts the form as it stands, with the changed fields, and the event of a button.
      public Site Post( string evt, string row = "", params string[] fields )
      {
         // Starts from every value the page currently shows, so unchanged fields are posted back
         // as they are.
         Dictionary<string, string> form = Fields();
         form["_EventName"] = evt;
         form["_EventRowId"] = row;
         // fields holds names and values in turn. For example ("A","1","B","2") sets A=1 and B=2,
         // overriding any value read from the page.
         for ( int i = 0; i < fields.Length; i += 2 )
         {
            form[fields[i]] = fields[i + 1];
         }
         // Takes the action of the first form tag and HTML-decodes it, since attributes may carry
         // entities such as &amp;.
         string action = HttpUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
         return Read(http.PostAsync(action, new FormUrlEncodedContent(form)).Result);
      }

      Site Read( HttpResponseMessage response )
      {
         Status = response.StatusCode;
         Location = response.Headers.Location;
         Headers = response.Content.Headers;
         Html = response.Content.ReadAsStringAsync().Result;
         return this;
      }

      public Dictionary<string, string> Fields( )
      {
         Dictionary<string, string> form = new Dictionary<string, string>();
         // Only matches inputs whose type, name and value attributes come in that order. Like a
         // browser, it sends a checkbox only when its remaining attributes contain "checked".
         foreach ( Match m in Regex.Matches(Html, "<input type=\"(hidden|text|checkbox)\"[^>]*name=\"([^\"]+)\" value=\"([^\"]*)\"([^>]*)>") )
         {
            if ( m.Groups[1].Value != "checkbox" || m.Groups[4].Value.Contains("checked") )
            {
               form[m.Groups[2].Value] = HttpUtility.HtmlDecode(m.Groups[3].Value);
            }
         }
         // Without Singleline mode, "." does not cross line breaks, so only a select written on
         // one line matches. A select with no selected option gets an empty value, because the
         // failed match's group is empty.
         foreach ( Match m in Regex.Matches(Html, "<select id=\"[^\"]*\" name=\"([^\"]+)\">(.*?)</select>") )
         {
            Match selected = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected>");
            form[m.Groups[1].Value] = HttpUtility.HtmlDecode(selected.Groups[1].Value);
         }
         return form;
      }

      // The invoice ids of the grid, in order.
      public long[] Ids( )
      {
         // For example name="FECABID_0002" value="1" yields 1. The order is the order of the rows
         // in the HTML.
         return Regex.Matches(Html, "name=\"FECABID_\\d{4}\" value=\"(\\d+)\"").Cast<Match>().Select(m => long.Parse(m.Groups[1].Value)).ToArray();
      }

      public static void Sql( string sql, params object[] parms )
      {
         // Opens a new connection from CFE_CONNECTION on every call and closes it when the using
         // block ends.
         using ( NpgsqlConnection connection = new NpgsqlConnection(Environment.GetEnvironmentVariable("CFE_CONNECTION")) )
         {
            connection.Open();
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for ( int i = 0; i < parms.Length; i++ )
            {
               // Parameters are named p0, p1, …, matching the @p0, @p1, … placeholders written in
               // the SQL.
               command.Parameters.AddWithValue("p" + i, parms[i]);
            }
            command.ExecuteNonQuery();
         }
      }

      // A fresh set of invoices: none, then one per call of Invoice.
      public static void Reset( )
      {
         // Leaves other tables, such as ProgramaAutorizado and branch data, as they are.
         Sql("DELETE FROM FacturaElectronica; DELETE FROM CFERec; DELETE FROM Sobre; DELETE FROM SobreEE; DELETE FROM BandejaSalida");
      }

      public static void Invoice( long id, int daysAgo, string columns = "", params object[] values )
      {
         string parms = "";
         for ( int i = 0; i < values.Length; i++ )
         {
            parms += ", @p" + (i + 2);
         }
         // EmpresaId is always 1. For example, Invoice(2, 3, "A, B", x, y) runs INSERT …
         // (EmpresaId, FEFechaAlta, FECabId, A, B) VALUES (1, current_date - @p0, @p1, @p2, @p3)
         // with p0=3, p1=2, p2=x and p3=y.
         Sql("INSERT INTO FacturaElectronica (EmpresaId, FEFechaAlta, FECabId" + (columns == "" ? "" : ", " + columns) + ") VALUES (1, current_date - @p0, @p1" + parms + ")", new object[] {daysAgo, id}.Concat(values).ToArray());
      }
   }
}
