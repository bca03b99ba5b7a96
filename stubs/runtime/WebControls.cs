// Stand-in for the generator's runtime: form controls, the grid and the HTML writers.
// No client-side framework: plain HTML forms that post back; an event is a submit button
// that posts its name in _EventName (and, in a grid row, its row suffix in _EventRowId).
using System.Collections.Generic;
using System.Text;
using System.Web;
using GeneXus.Application;

namespace GeneXus.WebControls
{
   public class GXCombobox
   {
      readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
      public string Name = "";
      public string WebTags = "";
      public string CurrentValue = "";
      public int Visible = 1;
      public int Enabled = 1;
      public int ItemCount { get { return items.Count; } }

      public void addItem( string value, string text, int order ) { items.Add(new KeyValuePair<string, string>(value, text)); }
      public void removeAllItems( ) { items.Clear(); }

      static bool Same( string itemValue, string value ) { return itemValue.Trim() == (value ?? "").Trim(); }

      // The item of that value; a pair of nulls when there is none.
      KeyValuePair<string, string> Find( string value )
      {
         foreach ( KeyValuePair<string, string> item in items )
         {
            if ( Same(item.Key, value) )
            {
               return item;
            }
         }
         return new KeyValuePair<string, string>(null, null);
      }

      public string getValidValue( string value )
      {
         return Find(value).Key ?? (items.Count > 0 ? items[0].Key : "");
      }

      public string Description( string value )
      {
         return Find(value).Value ?? value;
      }

      public string ToHtml( string value )
      {
         StringBuilder html = new StringBuilder();
         html.Append("<select id=\"" + Name + "\"" + (Enabled == 0 ? " disabled" : " name=\"" + Name + "\"") + ">");
         foreach ( KeyValuePair<string, string> item in items )
         {
            html.Append("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Key) + "\"" + (Same(item.Key, value) ? " selected" : "") + ">" + HttpUtility.HtmlEncode(item.Value) + "</option>");
         }
         html.Append("</select>");
         if ( Enabled == 0 )
         {
            html.Append(GxWebStd.Hidden(Name, value));
         }
         return html.ToString();
      }
   }

   public class GXCheckbox
   {
      public string Name = "";
      public string WebTags = "";
      public string Caption = "";
      public string CheckedValue = "";
      public int Visible = 1;
      public int Enabled = 1;
   }

   public class GXWebForm
   {
      public string Caption = "";
      public string Internalname = "";
      public string Headerrawhtml = "";
      public string Background = "";
      public int Backcolor;
   }

   public class GXWebColumn
   {
   }

   public class GXWebRow
   {
      readonly StringBuilder cells = new StringBuilder();
      readonly StringBuilder hidden = new StringBuilder();
      public readonly List<string> Titles = new List<string>();

      // A cell whose value is posted back under the row name; an event makes it a submit.
      public void AddEdit( string title, string name, string value, string text, int visible, string evt )
      {
         hidden.Append(GxWebStd.Hidden(name, value));
         if ( visible != 0 )
         {
            Titles.Add(title);
            string shown = HttpUtility.HtmlEncode(text);
            cells.Append("<td>" + (evt == "" ? shown : GxWebStd.Submit("", evt, "", Row(name), shown)) + "</td>");
         }
      }

      public void AddBitmap( string title, string name, string src, string tooltip, int visible, string evt, string link, string target )
      {
         hidden.Append(GxWebStd.Hidden(name, src));
         if ( visible != 0 )
         {
            Titles.Add(title);
            string img = GxWebStd.Img("", src, tooltip);
            if ( evt != "" )
            {
               img = GxWebStd.Submit("", evt, tooltip, Row(name), img);
            }
            else if ( link != "" )
            {
               img = "<a id=\"" + name + "\" href=\"" + HttpUtility.HtmlAttributeEncode(link) + "\" target=\"" + target + "\">" + img + "</a>";
            }
            cells.Append("<td>" + img + "</td>");
         }
      }

      // The row suffix of a cell's name: "0003" of "vGENERARCFE_0003".
      static string Row( string name ) { return name.Substring(name.LastIndexOf('_') + 1); }

      public string ToHtml( )
      {
         return "<tr>" + cells + "<td>" + hidden + "</td></tr>";
      }
   }

   public class GXWebGrid
   {
      readonly List<GXWebRow> rows = new List<GXWebRow>();
      public int PageSize;

      public GXWebGrid( IGxContext context ) { }

      // Grid properties for a client script; plain HTML needs none of them.
      public void AddObjectProperty( string name, object value ) { }
      public void AddRow( GXWebRow row ) { rows.Add(row); }
      public int RowCount { get { return rows.Count; } }

      // The rows sent so far, as HTML (no client script here).
      public string ToJavascriptSource( )
      {
         StringBuilder html = new StringBuilder();
         foreach ( GXWebRow row in rows )
         {
            html.Append(row.ToHtml());
         }
         return html.ToString();
      }

      public string ToHtml( string name, string cssClass )
      {
         StringBuilder html = new StringBuilder("<table id=\"" + name + "\" class=\"" + cssClass + "\"><thead><tr>");
         foreach ( string title in rows.Count > 0 ? rows[0].Titles : new List<string>() )
         {
            html.Append("<th>" + HttpUtility.HtmlEncode(title) + "</th>");
         }
         html.Append("<th></th></tr></thead><tbody>" + ToJavascriptSource() + "</tbody></table>");
         return html.ToString();
      }
   }

   public static class GxWebStd
   {
      public static string Hidden( string name, string value )
      {
         return "<input type=\"hidden\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\">";
      }

      // An event: a submit that posts its name in _EventName and, in a grid row, the row suffix in _EventRowId.
      public static string Submit( string id, string evt, string tooltip, string row, string content )
      {
         return "<button type=\"submit\"" + (id == "" ? "" : " id=\"" + id + "\"") + " name=\"_EventName\" value=\"" + evt + "\" title=\"" + HttpUtility.HtmlAttributeEncode(tooltip) + "\""
            + (row == "" ? "" : " onclick=\"this.form._EventRowId.value='" + row + "'\"") + ">" + content + "</button>";
      }

      public static string Img( string id, string src, string tooltip )
      {
         return "<img" + (id == "" ? "" : " id=\"" + id + "\"") + " src=\"" + HttpUtility.HtmlAttributeEncode(src) + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(tooltip) + "\" title=\"" + HttpUtility.HtmlAttributeEncode(tooltip) + "\">";
      }

      // A plain page of the program's own (no grid or form of the generator): its opening up to the body,
      // and one labelled value of its table.
      public static void gx_page_start( IGxContext context, string title )
      {
         context.WriteHtmlText("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>");
      }

      public static void gx_label_row( IGxContext context, string label, string value )
      {
         context.WriteHtmlText("<tr><th>" + label + "</th><td>" + HttpUtility.HtmlEncode(GeneXus.Utils.StringUtil.Trim(value)) + "</td></tr>");
      }

      /// <summary>
      /// The cache, charset and contentType arguments are ignored here: the response is always
      /// text/html in utf-8, unlike the runtime, which sets the headers from the arguments.
      /// </summary>
      public static void set_html_headers( IGxContext context, int cache, string charset, string contentType )
      {
         if ( context.HttpContext != null )
         {
            context.HttpContext.Response.ContentType = "text/html";
            context.HttpContext.Response.Charset = "utf-8";
         }
      }

      public static void gx_table_start( IGxContext context, string id, string name, string caption, string cssClass, int border, string align, string valign, int spacing, int padding, string style, string rules, int width )
      {
         context.WriteHtmlText("<table id=\"" + id + "\" class=\"" + cssClass + "\" style=\"" + style + "\">");
      }

      public static void gx_label_ctrl( IGxContext context, string id, string caption, string link, string target, string jsonClick, string evt, string style, string cssClass, int format, string tags, int visible, int enabled, int html, string help )
      {
         if ( visible != 0 )
         {
            context.WriteHtmlText("<span id=\"" + id + "\" class=\"" + cssClass + "\">" + HttpUtility.HtmlEncode(caption) + "</span>");
         }
      }

      public static void gx_single_line_edit( IGxContext context, string name, string value, int visible, int enabled )
      {
         if ( visible != 0 )
         {
            context.WriteHtmlText("<input type=\"text\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"" + (enabled == 0 ? " readonly" : "") + ">");
         }
      }

      public static void gx_combobox_ctrl1( IGxContext context, GXCombobox combo, string value )
      {
         if ( combo.Visible != 0 )
         {
            context.WriteHtmlText(combo.ToHtml(value));
         }
         else
         {
            context.WriteHtmlText(Hidden(combo.Name, value));
         }
      }

      // The box posts checkedValue when ticked; its CheckedValue property is the unticked value.
      public static void gx_checkbox_ctrl( IGxContext context, GXCheckbox check, string checkedValue, string value )
      {
         context.WriteHtmlText("<label><input type=\"checkbox\" id=\"" + check.Name + "\" name=\"" + check.Name + "\" value=\"" + checkedValue + "\"" + (value == checkedValue ? " checked" : "") + ">" + HttpUtility.HtmlEncode(check.Caption) + "</label>");
      }

      public static void gx_button_ctrl( IGxContext context, string name, string caption, int visible )
      {
         if ( visible != 0 )
         {
            context.WriteHtmlText(Submit(name, name, "", "", HttpUtility.HtmlEncode(caption)));
         }
      }

      public static void gx_bitmap( IGxContext context, string name, string src, string tooltip, string evt )
      {
         string img = Img(name, src, tooltip);
         context.WriteHtmlText(evt == "" ? img : Submit("", evt, "", "", img));
      }

      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.WriteHtmlText(Hidden(name, value));
      }
   }
}
