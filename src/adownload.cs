/*
 * Serves stored XML texts as file downloads, with one handler subclass per text. Each subclass
 * fixes a cursor index and a file-name prefix. webExecute reads the key from the query and runs
 * the SELECT at that index in adownload__default. It then either sends the text as an attachment
 * or writes a short page when the text is blank. All seven cursors share one one-slot buffer,
 * since each returns a single column.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs {
   /// <summary>
   /// The downloads of the list's rows: each sends one stored XML of an invoice or of an envelope
   /// as a file, or a short page saying that nothing is stored yet. A download names its cursor
   /// and the prefix of the file name.
   /// </summary>
   public abstract class adownload : GXHttpHandler
   {
      /// <summary>
      /// aP0_Cursor must be a position in getCursors (0 to 6); the subclasses below supply it
      /// together with the prefix used in the file name.
      /// </summary>
      public adownload( int aP0_Cursor ,
                        string aP1_Archivo )
      {
         context = new GxContext( );
         IsMain = true;
         this.AV8Cursor = aP0_Cursor;
         this.AV9Archivo = aP1_Archivo;
      }

      /// <summary>
      /// Parameters: company, then the invoice's date and id (cursor 0) or the envelope id.
      /// </summary>
      public override void webExecute( )
      {
         AV10EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
         // Only cursor 0 is keyed by date as well as id. Every other cursor takes company and id,
         // matching the two placeholders in its SELECT.
         if ( AV8Cursor == 0 )
         {
            AV11FEFechaAlta = DateTimeUtil.CToDParm( GetNextPar( ));
            AV12Id = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV13Parms = new Object[] {AV10EmpresaId, AV11FEFechaAlta, AV12Id};
         }
         else
         {
            AV12Id = (long)(NumberUtil.Val( GetNextPar( ), "."));
            AV13Parms = new Object[] {AV10EmpresaId, AV12Id};
         }
         initialize();
         // Cleared first so that a missing row falls into the blank branch below.
         AV14XML = "";
         pr_default.execute(AV8Cursor, AV13Parms);
         // Any status other than 101 counts as a found row and copies its single column.
         if ( (pr_default.getStatus(AV8Cursor) != 101) )
         {
            AV14XML = P00XML[0];
         }
         pr_default.close(AV8Cursor);
         // Trimming makes a text of only spaces count as nothing stored.
         if ( String.IsNullOrEmpty(StringUtil.Trim( AV14XML)) )
         {
            GxWebStd.set_html_headers( context, 0, "", "");
            GxWebStd.gx_page_start( context, "Sin XML");
            // Example: cursor 1 with id 42 writes "No hay XML guardado todavía para sobre 42."
            context.WriteHtmlText( "<p>No hay XML guardado todavía para " + AV9Archivo + " " + StringUtil.LTrimStr( AV12Id, 15, 0) + ".</p></body></html>") ;
         }
         else
         {
            context.GX_webresponse.AppendHeader( "Content-Type", "text/xml");
            // The file name is the prefix followed by the id with no separator: cursor 3 with id
            // 42 gives ackcfesobre42.xml.
            context.GX_webresponse.AppendHeader( "Content-Disposition", "attachment; filename=\"" + AV9Archivo + StringUtil.LTrimStr( AV12Id, 15, 0) + ".xml\"");
            context.GX_webresponse.AddString( AV14XML);
         }
         context.CloseConnections();
      }

      public override void initialize( )
      {
         // One array serves as the buffer for all seven cursors, because every getResults call
         // writes only slot 0.
         P00XML = new string[] {""} ;
         Object[] buf = new Object[] {P00XML};
         // The outer array needs one entry per cursor in getCursors; all seven point to the same
         // buffer.
         pr_default = new DataStoreProvider(context, new adownload__default(),
            new Object[][] {buf, buf, buf, buf, buf, buf, buf}
         );
      }

      private int AV8Cursor ;
      private string AV9Archivo ;
      private long AV10EmpresaId ;
      private DateTime AV11FEFechaAlta ;
      private long AV12Id ;
      private Object[] AV13Parms ;
      private string AV14XML ;
      private IDataStoreProvider pr_default ;
      private string[] P00XML ;
   }

   /// <summary>
   /// Indexes 0 to 6 across these subclasses follow the order of getCursors; changing one without
   /// the other sends the wrong column.
   /// </summary>
   public class adownloadcfe : adownload
   {
      public adownloadcfe( ) : base(0, "cfe")
      {
      }
   }

   public class adownloadsobre : adownload
   {
      public adownloadsobre( ) : base(1, "sobre")
      {
      }
   }

   public class adownloadacksobre : adownload
   {
      public adownloadacksobre( ) : base(2, "acksobre")
      {
      }
   }

   public class adownloadackcfesobre : adownload
   {
      public adownloadackcfesobre( ) : base(3, "ackcfesobre")
      {
      }
   }

   public class adownloadsobreee : adownload
   {
      public adownloadsobreee( ) : base(4, "sobreee")
      {
      }
   }

   public class adownloadacksobreee : adownload
   {
      public adownloadacksobreee( ) : base(5, "acksobreee")
      {
      }
   }

   public class adownloadackcfesobreee : adownload
   {
      public adownloadackcfesobreee( ) : base(6, "ackcfesobreee")
      {
      }
   }

   public class adownload__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         return new Cursor[] {
             new ForEachCursor("P00XML0", "SELECT FEXMLFirmadoSinSobre FROM FacturaElectronica WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
            ,new ForEachCursor("P00XML1", "SELECT SobreXML FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new ForEachCursor("P00XML2", "SELECT SobreACKSobre FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new ForEachCursor("P00XML3", "SELECT SobreACKCFE FROM Sobre WHERE EmpresaId = ? AND SobreId = ?")
            ,new ForEachCursor("P00XML4", "SELECT SobreEEXML FROM SobreEE WHERE EmpresaId = ? AND SobreEEId = ?")
            ,new ForEachCursor("P00XML5", "SELECT SobreEEACKSobre FROM SobreEE WHERE EmpresaId = ? AND SobreEEId = ?")
            ,new ForEachCursor("P00XML6", "SELECT SobreEEACKCFE FROM SobreEE WHERE EmpresaId = ? AND SobreEEId = ?")
         };
      }

      /// <summary>
      /// Every cursor returns one string column, so a single mapping serves all seven.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = rslt.getString(1) ;
      }

   }

}
