// Stand-in for the generator's runtime: the data store (one PostgreSQL connection in a
// transaction per context, through Npgsql) and the cursor provider that the generated code drives.
using System;
using System.Collections.Generic;
using System.Configuration;
using GeneXus.Application;
using Npgsql;

namespace GeneXus.Configuration
{
   public static class Config
   {
      // The environment variable CFE_CONNECTION wins over web.config's "Default" connection string.
      public static string GetConnectionString( string name )
      {
         return Environment.GetEnvironmentVariable("CFE_CONNECTION") ?? ConfigurationManager.ConnectionStrings[name]?.ConnectionString;
      }
   }
}

namespace GeneXus.Data
{
   /// <summary>
   /// The runtime's data store interface declares the store's members, but here it is empty, so the
   /// provider has to cast to GxDataStore to get a command.
   /// </summary>
   public interface IGxDataStore
   {
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public class GxDataStore : IGxDataStore
   {
      readonly string name;
      NpgsqlConnection connection;
      NpgsqlTransaction transaction;

      public GxDataStore( string name ) { this.name = name; }

      public NpgsqlCommand CreateCommand( string sql )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection(GeneXus.Configuration.Config.GetConnectionString(name));
            connection.Open();
         }
         if ( transaction == null )
         {
            transaction = connection.BeginTransaction();
         }
         return new NpgsqlCommand(sql, connection, transaction);
      }

      public void Commit( )
      {
         transaction?.Commit();
         transaction = null;
      }

      // What was not committed is rolled back.
      public void Close( )
      {
         transaction?.Rollback();
         transaction = null;
         connection?.Close();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
         context.GetDataStore("Default");
      }
   }
}

namespace GeneXus.Data.NTier
{
   using GeneXus.Data.NTier.ADO;

   public interface IDataStoreProvider
   {
      void execute( int cursor, object[] parms );
      void dynParam( int cursor, object[] parms );
      short getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   // A statement of a data store helper. The SQL marks its parameters with '?'; a nullable
   // parameter comes in the call as its null flag, then its value.
   public class Cursor
   {
      public readonly string Name;
      public readonly string Sql;
      public readonly bool[] Nullable;

      public Cursor( string name, string sql, params bool[] nullable )
      {
         Name = name;
         Sql = sql;
         Nullable = nullable;
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( string name, string sql, params bool[] nullable ) : base(name, sql, nullable) { }
   }

   // An INSERT, UPDATE or DELETE: it reads no rows.
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( string name, string sql, params bool[] nullable ) : base(name, sql, nullable) { }
   }

   public interface IFieldGetter
   {
      short getShort( int i );
      int getInt( int i );
      long getLong( int i );
      decimal getDecimal( int i );
      string getString( int i );
      bool getBool( int i );
      DateTime getDateTime( int i );
      byte[] getBytes( int i );
      bool wasNull( int i );
   }

   public abstract class DataStoreHelperBase
   {
      public abstract Cursor[] getCursors( );

      // For cursors with dynamic conditions: the SQL and which of the call's parameters it uses.
      public virtual object[] getDynamicStatement( int cursor, object[] dynConstraints )
      {
         return null;
      }

      public abstract void getResults( int cursor, IFieldGetter rslt, object[] buf );
   }

   class RowGetter : IFieldGetter
   {
      public object[] Row;
      object At( int i ) { return Row[i - 1]; }
      public bool wasNull( int i ) { return At(i) == null || At(i) is DBNull; }
      public short getShort( int i ) { return wasNull(i) ? (short)0 : Convert.ToInt16(At(i)); }
      public int getInt( int i ) { return wasNull(i) ? 0 : Convert.ToInt32(At(i)); }
      public long getLong( int i ) { return wasNull(i) ? 0 : Convert.ToInt64(At(i)); }
      public decimal getDecimal( int i ) { return wasNull(i) ? 0 : Convert.ToDecimal(At(i)); }
      public string getString( int i ) { return wasNull(i) ? "" : Convert.ToString(At(i)); }
      public bool getBool( int i ) { return ! wasNull(i) && Convert.ToBoolean(At(i)); }
      public DateTime getDateTime( int i ) { return wasNull(i) ? DateTime.MinValue : Convert.ToDateTime(At(i)); }
      public byte[] getBytes( int i ) { return wasNull(i) ? new byte[0] : (byte[])At(i); }
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly DataStoreHelperBase helper;
      readonly Cursor[] cursors;
      readonly object[][] buffers;
      readonly object[][] dynConstraints;
      readonly List<object[]>[] rows;
      readonly int[] position;
      readonly short[] status;
      readonly RowGetter getter = new RowGetter();

      public DataStoreProvider( IGxContext context, DataStoreHelperBase helper, object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         dynConstraints = new object[cursors.Length][];
         rows = new List<object[]>[cursors.Length];
         position = new int[cursors.Length];
         status = new short[cursors.Length];
      }

      public void dynParam( int cursor, object[] parms )
      {
         dynConstraints[cursor] = (object[])parms[0];
      }

      public void execute( int cursor, object[] parms )
      {
         Cursor c = cursors[cursor];
         string sql = c.Sql;
         bool[] used = null;
         if ( sql == null )
         {
            object[] stmt = helper.getDynamicStatement(cursor, dynConstraints[cursor]);
            sql = (string)stmt[0];
            used = (bool[])stmt[1];
         }
         List<object> values = new List<object>();
         for ( int i = 0, p = 0; i < parms.Length; i++, p++ )
         {
            object value = parms[i];
            if ( p < c.Nullable.Length && c.Nullable[p] )
            {
               value = (bool)parms[i] ? DBNull.Value : parms[i + 1];
               i++;
            }
            if ( used == null || used[p] )
            {
               values.Add(value);
            }
         }
         string[] parts = sql.Split('?');
         sql = parts[0];
         for ( int i = 1; i < parts.Length; i++ )
         {
            sql += "@p" + i + parts[i];
         }
         using ( NpgsqlCommand command = ((GxDataStore)context.GetDataStore("Default")).CreateCommand(sql) )
         {
            for ( int i = 0; i < values.Count; i++ )
            {
               command.Parameters.AddWithValue("p" + (i + 1), values[i] ?? DBNull.Value);
            }
            rows[cursor] = new List<object[]>();
            if ( c is UpdateCursor )
            {
               command.ExecuteNonQuery();
               status[cursor] = 0;
               return;
            }
            using ( NpgsqlDataReader reader = command.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  object[] row = new object[reader.FieldCount];
                  reader.GetValues(row);
                  rows[cursor].Add(row);
               }
            }
         }
         position[cursor] = -1;
         readNext(cursor);
      }

      public void readNext( int cursor )
      {
         position[cursor]++;
         if ( position[cursor] >= rows[cursor].Count )
         {
            status[cursor] = 101;
            return;
         }
         status[cursor] = 0;
         getter.Row = rows[cursor][position[cursor]];
         helper.getResults(cursor, getter, buffers[cursor]);
      }

      public short getStatus( int cursor ) { return status[cursor]; }

      public void close( int cursor ) { rows[cursor] = null; }
   }
}
