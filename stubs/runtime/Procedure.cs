// Stand-in for the generator's runtime: the bases of procedures and structured data types
// (SDTs, written to and read from XML), and the business-component interface.
using System;
using System.Collections;
using System.Reflection;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Data;

namespace GeneXus.Procedure
{
   public class GXProcedure
   {
      protected IGxContext context;
      protected IGxDataStore dsDefault;

      // A procedure commits its work at its end.
      protected void cleanup( )
      {
         context.CommitDataStores(GetType().Name);
      }
   }
}

namespace GeneXus.XML
{
   public class GxUserType
   {
      protected IGxContext context;

      public GxUserType( IGxContext context ) { this.context = context; }

      public string ToXml( bool includeHeader, bool includeState, string name, string nameSpace )
      {
         return Write(this, name).ToString(SaveOptions.DisableFormatting);
      }

      public bool FromXml( string xml, string name )
      {
         if ( string.IsNullOrEmpty(xml) )
         {
            return false;
         }
         Read(this, XElement.Parse(xml));
         return true;
      }

      static XElement Write( object sdt, string name )
      {
         XElement element = new XElement(name);
         foreach ( PropertyInfo p in sdt.GetType().GetProperties() )
         {
            if ( ! p.Name.StartsWith("gxTpr_") )
            {
               continue;
            }
            object value = p.GetValue(sdt);
            XElement child = new XElement(p.Name.Substring(6));
            if ( value is IList )
            {
               foreach ( object item in (IList)value )
               {
                  child.Add(Write(item, "Item"));
               }
            }
            else
            {
               child.Value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            element.Add(child);
         }
         return element;
      }

      void Read( object sdt, XElement element )
      {
         foreach ( PropertyInfo p in sdt.GetType().GetProperties() )
         {
            XElement child = p.Name.StartsWith("gxTpr_") ? element.Element(p.Name.Substring(6)) : null;
            if ( child == null )
            {
               continue;
            }
            object value = p.GetValue(sdt);
            if ( value is IList )
            {
               IList list = (IList)value;
               list.Clear();
               foreach ( XElement item in child.Elements("Item") )
               {
                  object entry = Activator.CreateInstance(value.GetType().GetGenericArguments()[0], context);
                  Read(entry, item);
                  list.Add(entry);
               }
            }
            else if ( p.CanWrite )
            {
               p.SetValue(sdt, Convert.ChangeType(child.Value, p.PropertyType, System.Globalization.CultureInfo.InvariantCulture));
            }
         }
      }
   }
}

namespace GeneXus.Utils
{
   // What a caller uses to drive a business component: load by key (the mode becomes INS when
   // the key is new, UPD when it exists), check for the mode, and read the check's messages.
   public interface IGxSilentTrn
   {
      void LoadKey( object[] obj );
      string GetMode( );
      void SetMode( string mode );
      void Check( );
      msglist GetMessages( );
   }
}
