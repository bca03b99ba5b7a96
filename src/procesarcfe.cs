/*
 * Reads one electronic invoice row, joined with its company's certificate columns, and builds a
 * CFE XML document in the DGI namespace from the values. It signs the document with an enveloped
 * XML-DSig signature and writes the XML, the reference digest, the signing time and state FS back
 * to the same row. execute stores the key in fields, and initialize rebuilds the string buffers
 * that the data-store helper fills by column position. executePrivate then runs the read, S111 and
 * one of two updates. An exception while building, signing or writing state FS becomes state ER,
 * with the exception's message stored on the row.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class procesarcfe : GXProcedure
   {
      /// <summary>
      /// The constructor only keeps the context and the Default data store. The cursors and buffers
      /// are created by initialize, which execute calls on every run.
      /// </summary>
      public procesarcfe( IGxContext context )
      {
         this.context = context;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Builds the CFE XML from the invoice's columns and signs it (XML-DSig) with the company's
      /// certificate: state FS. Any failure leaves state ER with the reason in FEError.
      /// </summary>
      public void execute( long aP0_EmpresaId, DateTime aP1_FEFechaAlta, long aP2_FECabId, out string aP3_FECabEstadoFactura )
      {
         // The three key parts select the row in P00042 and are reused as the WHERE values of both
         // updates, so they must not change while the call runs.
         this.A1EmpresaId = aP0_EmpresaId;
         this.A2FEFechaAlta = aP1_FEFechaAlta;
         this.A3FECabId = aP2_FECabId;
         // The state is cleared first. When no row matches the key, the caller gets back an empty
         // string and nothing is written.
         this.AV8FECabEstadoFactura = "";
         // initialize must run before executePrivate, because it creates pr_default and the
         // buffers that cursor 0 writes into.
         initialize();
         executePrivate();
         aP3_FECabEstadoFactura=this.AV8FECabEstadoFactura;
      }

      void executePrivate( )
      {
         /* Using cursor P00042 */
         pr_default.execute(0, new Object[] {A1EmpresaId, A2FEFechaAlta, A3FECabId});
         // The row is processed only when the read reports a status other than 101. With 101 the
         // method goes straight to closing the cursor.
         if ( (pr_default.getStatus(0) != 101) )
         {
            try
            {
               // An exception inside S111, for example an unreadable certificate file or a wrong
               // password, jumps to the catch block, and none of the values built so far are
               // stored.
               S111 ();
               // FS is set before the update so the same value is written to FECabEstadoFactura
               // and returned to the caller. The update also writes an empty FEError, which clears
               // text left by an earlier failed run.
               AV8FECabEstadoFactura = "FS";
               /* Using cursor P00043 */
               pr_default.execute(1, new Object[] {AV12XML, AV13Hash, AV11TmstFirma, AV8FECabEstadoFactura, "", A1EmpresaId, A2FEFechaAlta, A3FECabId});
            }
            catch ( Exception e )
            {
               // Failures from S111 and from the FS update both land here. The row gets state ER,
               // FEError holds the fixed Spanish prefix followed by the exception message, and the
               // caller receives ER.
               AV8FECabEstadoFactura = "ER";
               /* Using cursor P00044 */
               pr_default.execute(2, new Object[] {AV8FECabEstadoFactura, "No se pudo firmar el comprobante: " + e.Message, A1EmpresaId, A2FEFechaAlta, A3FECabId});
            }
         }
         // The read cursor is closed on every path, including when no row was found.
         pr_default.close(0);
         this.cleanup();
      }

      // The CFE in the DGI's format: each column read by P00042 is the element of its group
      // (IdDoc, Emisor, Receptor, Totales, CAEData); empty values are left out.
      protected void S111( )
      {
         // Result column 0 is the invoice type as text. NumberUtil.Val parses it with '.' as the
         // decimal point, and the cast narrows it to a short.
         short tipo = (short)(NumberUtil.Val( P00042_AV10Valor[0][0], "."));
         // This single local clock reading is both put in TmstFirma and stored by the FS update,
         // so the two always agree.
         AV11TmstFirma = DateTime.Now;
         XmlDocument doc = new XmlDocument();
         // Whitespace is preserved so the serialized XML keeps exactly the text that was digested.
         // Reformatting the document after signing would make the signature fail to verify.
         doc.PreserveWhitespace = true;
         // The root and every element made by Add share the ns namespace. The signature is
         // appended later as the last child of this root.
         XmlElement cfe = (XmlElement)doc.AppendChild(doc.CreateElement("CFE", ns));
         cfe.SetAttribute("version", "1.0");
         // The element is the kind that the type's last two digits name.
         short clase = (short)(tipo%100);
         // Traced: type 101 gives 1, which is below 11, so eTck; 121 gives 21, so eFact_Exp; 124
         // gives eRem_Exp; 181 gives eRem; 182 gives eResg; 111 gives 11, which fits no range, so
         // eFact. Values 31 to 40 also give eTck.
         XmlElement comprobante = Add(cfe, ((clase < 11) || ((clase > 30) && (clase < 41))) ? "eTck" : (((clase > 20) && (clase < 24)) ? "eFact_Exp" : ((clase == 24) ? "eRem_Exp" : ((clase == 81) ? "eRem" : ((clase == 82) ? "eResg" : "eFact")))), "");
         // The zzz specifier appends the local UTC offset, so the timestamp carries its time zone.
         Add(comprobante, "TmstFirma", AV11TmstFirma.ToString("yyyy-MM-ddTHH:mm:sszzz"));
         // Encabezado receives every group except CAEData, which the loop attaches directly to the
         // comprobante element.
         XmlElement encabezado = Add(comprobante, "Encabezado", "");
         XmlElement grupo = null;
         // AV9Elementos and P00042_AV10Valor are parallel: entry i names the element for the value
         // read into P00042_AV10Valor[i].
         for ( int i = 0 ; i < AV9Elementos.Length ; i++ )
         {
            string[] nombre = AV9Elementos[i].Split('/');
            // A new group element starts only when the prefix differs from the previous entry's,
            // so each group's entries must stay contiguous in AV9Elementos. For example,
            // IdDoc/TipoCFE creates IdDoc and IdDoc/Serie reuses it.
            if ( grupo == null || grupo.LocalName != nombre[0] )
            {
               // The group element is created before any value is tested, so a group whose values
               // are all blank still appears as an empty element.
               grupo = Add((nombre[0] == "CAEData") ? comprobante : encabezado, nombre[0], "");
            }
            // Values are trimmed before the test, so a whitespace-only column counts as empty. For
            // example, a blank TpoCambio yields no TpoCambio element.
            if ( ! String.IsNullOrEmpty(StringUtil.Trim( P00042_AV10Valor[i][0])) )
            {
               Add(grupo, nombre[1], StringUtil.Trim( P00042_AV10Valor[i][0]));
            }
         }
         // A relative certificate path is taken from the repository root, the web folder's parent.
         X509Certificate2 certificado = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", StringUtil.Trim( P00042_A606EmpresaCertificado[0])), P00042_A607EmpresaCertificadoClave[0]);
         // The signature covers the document as it stands here, after all CFE content has been
         // added.
         SignedXml firma = new SignedXml(doc);
         firma.SigningKey = certificado.PrivateKey;
         // An empty URI references the whole document. The enveloped transform excludes the
         // Signature element from the digest, which is what lets it be appended inside CFE
         // afterwards.
         Reference referencia = new Reference("");
         referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
         firma.AddReference(referencia);
         firma.KeyInfo = new KeyInfo();
         // The certificate is embedded in KeyInfo, so a verifier can check the signature using
         // only the document.
         firma.KeyInfo.AddClause(new KeyInfoX509Data(certificado));
         firma.ComputeSignature();
         cfe.AppendChild(doc.ImportNode(firma.GetXml(), true));
         // OuterXml is taken after the signature is imported, so the stored XML includes it.
         AV12XML = doc.OuterXml;
         // The stored hash is the Base64 form of the reference digest that ComputeSignature filled
         // in.
         AV13Hash = Convert.ToBase64String(referencia.DigestValue);
      }

      /// <summary>
      /// Creates a child element in ns, sets its text through InnerText (which escapes XML special
      /// characters) and returns it. An empty value yields an empty element, which is how the
      /// container elements are built.
      /// </summary>
      XmlElement Add( XmlElement parent, string name, string value )
      {
         XmlElement element = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name, ns));
         element.InnerText = value;
         return element;
      }

      public void initialize( )
      {
         // Each entry has the form Group/Element. The order must match the SELECT column order
         // after the two certificate columns, because getResults fills buffers by position: entry
         // i receives result column i+3 (counting from 1). The 34 entries match the 34 invoice
         // columns.
         AV9Elementos = new string[] {"IdDoc/TipoCFE", "IdDoc/Serie", "IdDoc/Nro", "IdDoc/FchEmis", "IdDoc/FmaPago", "IdDoc/FchVenc", "Emisor/RUCEmisor", "Emisor/RznSoc", "Emisor/CdgDGISucur", "Emisor/DomFiscal", "Emisor/Ciudad", "Emisor/Departamento", "Receptor/TipoDocRecep", "Receptor/CodPaisRecep", "Receptor/DocRecep", "Receptor/RznSocRecep", "Receptor/DirRecep", "Receptor/CiudadRecep", "Totales/TpoMoneda", "Totales/TpoCambio", "Totales/MntNoGrv", "Totales/MntNetoIvaTasaMin", "Totales/MntNetoIVATasaBasica", "Totales/IVATasaMin", "Totales/IVATasaBasica", "Totales/MntIVATasaMin", "Totales/MntIVATasaBasica", "Totales/MntTotal", "Totales/CantLinDet", "Totales/MntPagar", "CAEData/CAE_ID", "CAEData/DNro", "CAEData/HNro", "CAEData/FecVenc"};
         P00042_A606EmpresaCertificado = new string[] {""} ;
         P00042_A607EmpresaCertificadoClave = new string[] {""} ;
         P00042_AV10Valor = new string[AV9Elementos.Length][] ;
         // Buffers 0 and 1 receive the certificate path and password. Each later buffer is a
         // single-slot array for one element, so 34 elements give 36 buffers.
         Object[] buffers = new Object[2+AV9Elementos.Length] ;
         buffers[0] = P00042_A606EmpresaCertificado;
         buffers[1] = P00042_A607EmpresaCertificadoClave;
         for ( int i = 0 ; i < AV9Elementos.Length ; i++ )
         {
            P00042_AV10Valor[i] = new string[] {""} ;
            buffers[2+i] = P00042_AV10Valor[i];
         }
         // Only cursor 0 gets buffers. The two update cursors return no rows, so their arrays are
         // empty.
         pr_default = new DataStoreProvider(context, new procesarcfe__default(),
            new Object[][] {
                buffers
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      const string ns = "http://cfe.dgi.gub.uy" ;
      private long A1EmpresaId ;
      private DateTime A2FEFechaAlta ;
      private long A3FECabId ;
      private string AV8FECabEstadoFactura ;
      private string[] AV9Elementos ;
      private DateTime AV11TmstFirma ;
      private string AV12XML ;
      private string AV13Hash ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-slot arrays written by getResults and read by S111 at index [0].
      /// </summary>
      private string[] P00042_A606EmpresaCertificado ;
      private string[] P00042_A607EmpresaCertificadoClave ;
      private string[][] P00042_AV10Valor ;
   }

   /// <summary>
   /// Holds the SQL for the three cursors in index order: 0 reads the invoice and company, 1 writes
   /// the signed result, 2 writes the error.
   /// </summary>
   public class procesarcfe__default : DataStoreHelperBase
   {
      public override Cursor[] getCursors( )
      {
         // Numeric columns are cast to text and dates are formatted with to_char inside the SQL,
         // because getResults reads every column with getString.
         return new Cursor[] {
             new ForEachCursor("P00042", "SELECT T2.EmpresaCertificado, T2.EmpresaCertificadoClave, T1.FEIDDocTipoCFE, T1.FEIDDocSerie, T1.FEIDDocNro, to_char(T1.FEIDDocFchEmis, 'YYYY-MM-DD'), T1.FEIDDocFmaPago, to_char(T1.FEIDDocFchVenc, 'YYYY-MM-DD'), T1.FEEMIRUCEmisor, T1.FEEMIRznSoc, T1.FEEMICdgDGISucur, T1.FEEMIDomFiscal, T1.FEEMICiudad, T1.FEEMIDepartamento, T1.FERECTipoDocRecep, T1.FERECCodPaisRecep, T1.FERECDocRecep, T1.FERECRznSocRecep, T1.FERECDirRecep, T1.FERECCiudadRecep, T1.FETOTTpoMoneda, T1.FETOTTpoCambio::text, T1.FETOTMntNoGrv::text, T1.FETOTMntNetoIvaTasaMin::text, T1.FETOTMntNetoIVATasaBasica::text, T1.FETOTIVATasaMin::text, T1.FETOTIVATasaBasica::text, T1.FETOTMntIVATasaMin::text, T1.FETOTMntIVATasaBasica::text, T1.FETOTMntTotal::text, T1.FETOTCantLinDet, T1.FETOTMntPagar::text, T1.FECAENA, T1.FECAEDnro, T1.FECAEHnro, to_char(T1.FECAEFVD, 'YYYY-MM-DD') FROM FacturaElectronica T1 JOIN Empresa T2 ON T2.EmpresaId = T1.EmpresaId WHERE T1.EmpresaId = ? AND T1.FEFechaAlta = ? AND T1.FECabId = ?")
            ,new UpdateCursor("P00043", "UPDATE FacturaElectronica SET FEXMLFirmadoSinSobre=?, FEHash=?, FECabTmstFirma=?, FECabEstadoFactura=?, FEError=? WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
            ,new UpdateCursor("P00044", "UPDATE FacturaElectronica SET FECabEstadoFactura=?, FEError=? WHERE EmpresaId = ? AND FEFechaAlta = ? AND FECabId = ?")
         };
      }

      /// <summary>
      /// Writes result column i+1 into slot 0 of buffer i for each buffer passed. For the update
      /// cursors the buffer list is empty, so nothing is written.
      /// </summary>
      public override void getResults( int cursor ,
                                       IFieldGetter rslt ,
                                       Object[] buf )
      {
         for ( int i = 0 ; i < buf.Length ; i++ )
         {
            ((string[]) buf[i])[0] = rslt.getString(i+1) ;
         }
      }

   }

}
