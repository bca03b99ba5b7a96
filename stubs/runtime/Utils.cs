// Stand-in for the generator's runtime: string, number and date helpers, collections,
// the request wrapper and the session-cookie cipher, written from what the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      static readonly CultureInfo inv = CultureInfo.InvariantCulture;
      public static string Trim( string s ) { return (s ?? "").Trim(); }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(); }
      public static string LTrim( string s ) { return (s ?? "").TrimStart(); }
      public static string Str( decimal value, int length, int decimals ) { return Math.Round(value, decimals).ToString("F" + decimals, inv).PadLeft(length); }
      public static string LTrimStr( decimal value, int length, int decimals ) { return Str(value, length, decimals).TrimStart(); }
      public static string PadL( string s, int length, string fill ) { return (s ?? "").PadLeft(length, fill[0]); }
      public static string PadR( string s, int length, string fill ) { return (s ?? "").PadRight(length, fill[0]); }
      public static int StrCmp( string a, string b ) { return string.CompareOrdinal((a ?? "").TrimEnd(), (b ?? "").TrimEnd()); }
      public static string BoolToStr( bool value ) { return value ? "true" : "false"; }
      public static bool StrToBool( string s ) { return Trim(s).ToLowerInvariant() == "true" || Trim(s) == "1"; }

      // 1-based, like the generated code expects.
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         if ( start < 1 || start > s.Length )
         {
            return "";
         }
         return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
      }

      public static string NToC( decimal value, int length, int decimals, string decimalPoint, string thousands )
      {
         NumberFormatInfo nf = new NumberFormatInfo { NumberDecimalSeparator = decimalPoint, NumberGroupSeparator = thousands };
         return Math.Round(value, decimals).ToString("N" + decimals, nf).PadLeft(length);
      }
   }

   public static class NumberUtil
   {
      public static decimal Val( string s, string decimalPoint )
      {
         decimal value;
         return decimal.TryParse((s ?? "").Trim().Replace(decimalPoint, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
      }

      public static long Int( long value ) { return value; }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( IGxContext context ) { return DateTime.Today; }
      public static DateTime ResetTime( DateTime value ) { return value.Date; }
      public static DateTime TAdd( DateTime value, int seconds ) { return value.AddSeconds(seconds); }

      // The form in which pages read a date back from their URL parameters.
      public static string FormatDateParm( DateTime value )
      {
         return value == DateTime.MinValue ? "" : value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
      }

      public static DateTime CToDParm( string text )
      {
         DateTime value;
         return DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
      }
   }

   public static class GXUtil
   {
      public static string EncodeJSConstant( string s )
      {
         return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "");
      }
   }

   public static class GXDbFile
   {
      public static string PathToUrl( string path ) { return path; }
   }

   // A 1-based list, as the generated code indexes it.
   public class GxStringCollection
   {
      readonly List<string> items = new List<string>();
      public int Count { get { return items.Count; } }
      public void Add( string item ) { items.Add(item); }
      public object Item( int index ) { return items[index - 1]; }
      public void Clear( ) { items.Clear(); }
   }

   public class GXBaseCollection<T> : List<T>
   {
      public T Item( int index ) { return this[index - 1]; }

      // An index of 0 appends.
      public void Add( T item, int index )
      {
         if ( index == 0 )
         {
            Add(item);
         }
         else
         {
            Insert(index - 1, item);
         }
      }
   }
}

namespace GeneXus.Http.Server
{
   public class GxHttpRequest
   {
      readonly IGxContext context;
      public GxHttpRequest( IGxContext context ) { this.context = context; }
      public string Method { get { return context.GetRequestMethod(); } }
      public string ScriptName { get { return context.HttpContext?.Request.FilePath ?? ""; } }
      public string QueryString { get { return (context.HttpContext?.Request.Url.Query ?? "").TrimStart('?'); } }
   }
}

namespace GeneXus.Encryption
{
   // The session cookie's cipher: AES with a key kept by this server process.
   public static class Crypto
   {
      /// <summary>
      /// The key is drawn at random once per process, so a value encrypted before a restart, or by
      /// another server process, decrypts to an empty string here; in the generator's runtime the
      /// server key stays the same across restarts.
      /// </summary>
      static readonly string serverKey = GetEncryptionKey();

      public static string GetServerKey( ) { return serverKey; }

      public static string GetEncryptionKey( )
      {
         byte[] key = new byte[16];
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
         {
            rng.GetBytes(key);
         }
         return BitConverter.ToString(key).Replace("-", "");
      }

      public static string Encrypt64( string text, string key )
      {
         using ( Aes aes = Aes.Create() )
         {
            aes.Key = KeyBytes(key);
            byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
            byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            byte[] all = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(all, 0);
            cipher.CopyTo(all, aes.IV.Length);
            return Convert.ToBase64String(all);
         }
      }

      public static string Decrypt64( string text, string key )
      {
         try
         {
            byte[] all = Convert.FromBase64String(text ?? "");
            using ( Aes aes = Aes.Create() )
            {
               aes.Key = KeyBytes(key);
               byte[] iv = new byte[16];
               Array.Copy(all, iv, 16);
               aes.IV = iv;
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
            }
         }
         catch ( Exception )
         {
            return "";
         }
      }

      static byte[] KeyBytes( string hex )
      {
         byte[] key = new byte[16];
         for ( int i = 0; i < 16; i++ )
         {
            key[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
         }
         return key;
      }
   }
}
