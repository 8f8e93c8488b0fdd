// Stand-in for System.Data.OleDb with the Jet provider, which Mono does not implement: it hands
// the Jet SQL of FennoTo on to SQLite through Mono.Data.Sqlite. Only the members FennoTo calls.
// Text columns are COLLATE NOCASE, and on these connections NOCASE compares as Jet does: without
// regard to case, umlauts with their base letters.
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
    class jetvergleich : SqliteFunction
    {
        public override int Compare(string param1, string param2)
        {
            return string.Compare(param1, param2, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(jetvergleich));
        }

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            string datei = builder["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
            // Jet opens only an existing file; the password is Jet's own and means nothing here.
            sqlite = new SqliteConnection("Data Source=" + datei + ";FailIfMissing=True");
        }

        public void Open()
        {
            sqlite.Open();
        }

        /// <summary>
        /// Closing without Commit rolls an open transaction back.
        /// </summary>
        public void Close()
        {
            sqlite.Close();
        }

        /// <summary>
        /// Closes like Close, also with a reader still open.
        /// </summary>
        public void Dispose()
        {
            sqlite.Dispose();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(sqlite.BeginTransaction());
        }
    }

    public class OleDbTransaction
    {
        internal SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction _sqlite)
        {
            sqlite = _sqlite;
        }

        public void Commit()
        {
            sqlite.Commit();
        }
    }

    public class OleDbParameter
    {
        internal object wert;

        public OleDbParameter(string name, object value)
        {
            // OLE DB binds by position, so the name is not used.
            wert = value;
        }
    }

    public class OleDbParameterCollection : Collections.Generic.List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter par = new OleDbParameter(name, value);
            Add(par);
            return par;
        }
    }

    public class OleDbCommand
    {
        OleDbConnection connection;

        OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection _connection)
        {
            CommandText = sql;
            connection = _connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get { return connection; } }

        public OleDbParameterCollection Parameters { get { return parameters; } }

        public OleDbTransaction Transaction { get; set; }

        /// <summary>
        /// Turns the Jet SQL into SQLite's and binds the parameters to the ? in their order.
        /// </summary>
        SqliteCommand sqlitebefehl()
        {
            string sql = CommandText;
            sql = Regex.Replace(sql, @"\bAUTOINCREMENT\b(.*?)\bPRIMARY\s+KEY\b", "INTEGER$1PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bLEFT\s*\(([^,()]+),", "substr($1, 1,", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "length(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@Identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\btext\s*\(\s*\d+\s*\)", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase);
            SqliteCommand befehl = new SqliteCommand(sql, connection.sqlite);
            if (Transaction != null)
            {
                befehl.Transaction = Transaction.sqlite;
            }
            foreach (OleDbParameter par in parameters)
            {
                SqliteParameter sqlitepar = new SqliteParameter();
                sqlitepar.Value = par.wert;
                befehl.Parameters.Add(sqlitepar);
            }
            return befehl;
        }

        public int ExecuteNonQuery()
        {
            return sqlitebefehl().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return OleDbDataReader.alsjet(sqlitebefehl().ExecuteScalar());
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(sqlitebefehl().ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader _sqlite)
        {
            sqlite = _sqlite;
        }

        /// <summary>
        /// Whole numbers come back as Int32, as Jet's Long Integer does.
        /// </summary>
        internal static object alsjet(object wert)
        {
            if (wert is long)
            {
                return (int)(long)wert;
            }
            return wert;
        }

        public object this[int i]
        {
            get { return alsjet(sqlite[i]); }
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }
}
