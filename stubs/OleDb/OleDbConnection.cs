// Stand-in for System.Data.OleDb.OleDbConnection: the Jet/ACE OLE DB providers do not exist under
// Mono, so this class (compiled into each part in place of System.Data's) hands the work on to
// SQLite through Mono.Data.Sqlite. The Data Source file is a SQLite database; when it is missing
// and "<same name>.sql" lies beside it, the database is created from that script. A Data Source
// ending in .xls/.xlsx (Extended Properties=Excel ...) is loaded through NPOI into an in-memory
// database with one table "SheetName$" per sheet.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private string _connectionString = "";
        internal SqliteConnection Sqlite;
        internal OleDbTransaction ActiveTransaction;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            _connectionString = connectionString ?? "";
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (Sqlite != null)
                    throw new InvalidOperationException("The ConnectionString property cannot be changed while the connection is open.");
                _connectionString = value ?? "";
            }
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        /// <summary>The file named by Data Source, with Windows separators turned for the native library.</summary>
        public string DataSource
        {
            get
            {
                string path = Setting("Data Source");
                if (Path.DirectorySeparatorChar == '/')
                    path = path.Replace('\\', '/');
                return path;
            }
        }

        private string Setting(string key)
        {
            // Every ';' ends a part, even inside quotes, and the Provider keyword is never read.
            // The real class keeps a quoted value whole and rejects a string that names no
            // Provider.
            foreach (string part in _connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Trim('"', '\'');
            }
            return "";
        }

        internal bool IsExcel
        {
            get
            {
                string ext = Path.GetExtension(DataSource).ToLowerInvariant();
                return ext == ".xls" || ext == ".xlsx" || Setting("Extended Properties").StartsWith("Excel", StringComparison.OrdinalIgnoreCase);
            }
        }

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string path = DataSource;
            if (path == "")
                throw new OleDbException("No Data Source was given in the connection string.", null);
            SqliteConnection con;
            if (IsExcel)
            {
                if (!File.Exists(path))
                    throw new OleDbException("Could not find file '" + path + "'.", null);
                con = new SqliteConnection("Data Source=:memory:");
                con.Open();
                JetExcel.Load(path, con);
            }
            else
            {
                path = Path.GetFullPath(path);
                string script = Path.ChangeExtension(path, ".sql");
                bool create = !File.Exists(path) && File.Exists(script);
                if (!File.Exists(path) && !create)
                    throw new OleDbException("Could not find file '" + path + "'.", null);
                con = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=10");
                con.Open();
                if (create)
                    CreateFromScript(con, script);
            }
            Sqlite = con;
        }

        /// <summary>Runs each statement of the schema script (Jet DDL, ';' between statements, '--' comments).</summary>
        private static void CreateFromScript(SqliteConnection con, string script)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(script))
                if (!line.TrimStart().StartsWith("--"))
                    lines.Add(line);
            foreach (string statement in string.Join("\n", lines.ToArray()).Split(';'))
            {
                if (statement.Trim() == "")
                    continue;
                using (SqliteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = JetSql.Translate(statement, new List<string>());
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (Sqlite == null)
                return;
            if (ActiveTransaction != null)
                ActiveTransaction.Rollback();
            Sqlite.Close();
            Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            if (Sqlite == null)
                throw new InvalidOperationException("BeginTransaction requires an open connection.");
            // Nothing checks for a transaction already begun, so ActiveTransaction is simply
            // replaced by the new one. The real class throws InvalidOperationException on a
            // second, parallel transaction.
            ActiveTransaction = new OleDbTransaction(this, Sqlite.BeginTransaction());
            return ActiveTransaction;
        }

        /// <summary>"Tables" (TABLE_NAME, TABLE_TYPE) and "Columns" (TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION) of the open database.</summary>
        public DataTable GetSchema(string collectionName)
        {
            if (Sqlite == null)
                throw new InvalidOperationException("GetSchema requires an open connection.");
            bool columns = string.Equals(collectionName, "Columns", StringComparison.OrdinalIgnoreCase);
            if (!columns && !string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
            // These schema tables have far fewer columns than the real ones, which also carry
            // TABLE_GUID and DESCRIPTION for Tables and DATA_TYPE for Columns, among others.
            DataTable result = new DataTable(columns ? "Columns" : "Tables");
            result.Columns.Add("TABLE_CATALOG");
            result.Columns.Add("TABLE_SCHEMA");
            result.Columns.Add("TABLE_NAME");
            if (columns)
            {
                result.Columns.Add("COLUMN_NAME");
                result.Columns.Add("ORDINAL_POSITION", typeof(long));
            }
            else
                result.Columns.Add("TABLE_TYPE");
            List<string> tables = new List<string>();
            using (SqliteCommand cmd = Sqlite.CreateCommand())
            {
                cmd.CommandText = "select name from sqlite_master where type='table' and name not like 'sqlite%' order by name";
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        tables.Add(reader.GetString(0));
            }
            foreach (string table in tables)
            {
                if (!columns)
                {
                    // Every table is reported with type "TABLE", and views are never listed
                    // because the query asks only for type 'table'. The real provider also returns
                    // VIEW, SYSTEM TABLE and ACCESS TABLE rows.
                    result.Rows.Add(null, null, table, "TABLE");
                    continue;
                }
                using (SqliteCommand cmd = Sqlite.CreateCommand())
                {
                    cmd.CommandText = "pragma table_info([" + table.Replace("]", "]]") + "])";
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            result.Rows.Add(null, null, table, reader.GetString(1), reader.GetInt64(0) + 1);
                }
            }
            return result;
        }
    }

    /// <summary>Stand-in for OleDbTransaction over a SQLite transaction.</summary>
    public sealed class OleDbTransaction : IDisposable
    {
        private readonly OleDbConnection _connection;
        private SqliteTransaction _transaction;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction transaction)
        {
            _connection = connection;
            _transaction = transaction;
        }

        public OleDbConnection Connection { get { return _connection; } }

        public void Commit() { End(true); }

        public void Rollback() { End(false); }

        private void End(bool commit)
        {
            if (_transaction == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            if (commit) _transaction.Commit(); else _transaction.Rollback();
            _transaction = null;
            _connection.ActiveTransaction = null;
        }

        public void Dispose()
        {
            if (_transaction != null)
                Rollback();
        }
    }

    /// <summary>Stand-in for OleDbException: a provider error with the message Jet would give.</summary>
    public sealed class OleDbException : System.Data.Common.DbException
    {
        /// <summary>
        /// Holds only a message and an inner exception. It has no Errors collection of provider
        /// errors, unlike the real OleDbException.
        /// </summary>
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }
}
