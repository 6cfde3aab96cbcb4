// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter(Collection), OleDbType,
// OleDbDataReader and OleDbCommandBuilder (the Jet provider does not exist under Mono): the Jet
// SQL text is turned into SQLite's by JetSql and run through Mono.Data.Sqlite; "?" markers are
// bound by position, parameter names are ignored, as Jet does.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        /// <summary>
        /// Only Date is defined in this stub. The real OleDbType has many more members, and its
        /// Date also has the value 7.
        /// </summary>
        Date = 7
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType type)
        {
            ParameterName = name;
            OleDbType = type;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public OleDbType OleDbType { get; set; }

        /// <summary>The value as SQLite stores it: dates as sortable text, Yes/No as 1/0, numbers as long or double.</summary>
        internal object SqliteValue()
        {
            object v = Value;
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (OleDbType == OleDbType.Date && v is string)
                v = DateTime.Parse((string)v);
            if (v is DateTime)
                return JetSql.DateText((DateTime)v);
            if (v is bool)
                return (bool)v ? 1L : 0L;
            if (v is Enum || v is byte || v is short || v is int || v is long || v is ushort || v is uint || v is sbyte)
                return Convert.ToInt64(v);
            if (v is decimal || v is float || v is double || v is ulong)
                return Convert.ToDouble(v);
            return v;
        }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public int Count { get { return _items.Count; } }

        public OleDbParameter this[int index] { get { return _items[index]; } }

        public OleDbParameter Add(OleDbParameter parameter)
        {
            _items.Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string name, OleDbType type)
        {
            return Add(new OleDbParameter(name, type));
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(name, value));
        }

        public void AddRange(Array values)
        {
            foreach (OleDbParameter p in values)
                Add(p);
        }

        public void Clear() { _items.Clear(); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText) { CommandText = cmdText; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        /// <summary>
        /// Build never reads this in the stub, so nothing checks it against the connection's
        /// pending transaction. The real class throws InvalidOperationException when a command runs
        /// without that transaction. Here a SQLite transaction covers every command on its
        /// connection anyway.
        /// </summary>
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return _parameters; } }

        /// <summary>Translates the text, binds the "?" values in order and hands the command to SQLite.</summary>
        private SqliteCommand Build()
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            List<string> markers = new List<string>();
            SqliteCommand cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = JetSql.Translate(CommandText ?? "", markers);
            if (markers.Count > _parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.", null);
            for (int i = 0; i < markers.Count; i++)
                cmd.Parameters.Add(new SqliteParameter(markers[i], _parameters[i].SqliteValue()));
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
                return Run(() => cmd.ExecuteNonQuery());
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = Build();
            return new OleDbDataReader(Run(() => cmd.ExecuteReader()), cmd);
        }

        /// <summary>SQLite's errors come out as OleDbException, as the provider's would.</summary>
        internal static T Run<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Empty here, unlike the real class, which releases its provider resources. In this stub
        /// each execution's SqliteCommand is disposed by ExecuteNonQuery or by the reader's Close
        /// instead.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>Rows of a query, with Jet's types: Yes/No as Boolean, dates as DateTime, whole numbers as Int32.</summary>
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader _reader;
        private readonly SqliteCommand _command;

        internal OleDbDataReader(SqliteDataReader reader, SqliteCommand command) { _reader = reader; _command = command; }

        public int FieldCount { get { return _reader.FieldCount; } }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(_reader.GetOrdinal(name)); } }

        public bool Read() { return OleDbCommand.Run(() => _reader.Read()); }

        public string GetName(int i) { return _reader.GetName(i); }

        public Type GetFieldType(int i)
        {
            switch (_reader.GetDataTypeName(i).ToUpperInvariant())
            {
                case "JETDATE": return typeof(DateTime);
                case "JETBIT": return typeof(bool);
                case "INTEGER": return typeof(int);
                case "REAL": return typeof(double);
                case "TEXT": return typeof(string);
                default: return typeof(object);
            }
        }

        public object GetValue(int i)
        {
            object v = _reader.GetValue(i);
            if (v == null || v is DBNull)
                return DBNull.Value;
            Type type = GetFieldType(i);
            if (type == typeof(DateTime))
                return JetSql.ParseDate(v.ToString());
            if (type == typeof(bool))
                return v is string ? Array.IndexOf(new string[] { "true", "yes", "on", "1", "-1" }, ((string)v).ToLowerInvariant()) >= 0 : Convert.ToInt64(v) != 0;
            if (type == typeof(int) && v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue)
                return (int)(long)v;
            if (type == typeof(double) && !(v is string))
                return Convert.ToDouble(v);
            return v;
        }

        /// <summary>Also ends the command, whose statement would otherwise keep the file open after the connection closes.</summary>
        public void Close() { _reader.Close(); _command.Dispose(); }

        public void Dispose() { Close(); }
    }

    /// <summary>Only the identifier quoting the code asks of the command builder.</summary>
    public sealed class OleDbCommandBuilder : IDisposable
    {
        public string QuotePrefix { get; set; }
        public string QuoteSuffix { get; set; }

        public string QuoteIdentifier(string unquotedIdentifier)
        {
            string suffix = QuoteSuffix ?? "";
            return (QuotePrefix ?? "") + (suffix == "" ? unquotedIdentifier : unquotedIdentifier.Replace(suffix, suffix + suffix)) + suffix;
        }

        public void Dispose() { }
    }
}
