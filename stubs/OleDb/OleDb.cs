/*
 * Stand-in for the Access database engine (the Microsoft.ACE.OLEDB.12.0 provider), which Mono does
 * not have: its System.Data.OleDb throws "OleDb is not implemented". These are the OleDb members
 * the program calls, compiled into EvroTo so they take the place of System.Data's, and they hand
 * the work to SQLite through Mono.Data.Sqlite. The data source of the connection string is the
 * SQLite file; when it is missing it is made from dbc.sql in the same folder. AccessSql turns the
 * Access SQL the program sends into SQLite SQL.
 */
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;

        static OleDbConnection()
        {
            AccessSql.RegisterFunctions();
        }

        public OleDbConnection() : this("")
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        public ConnectionState State => Inner?.State ?? ConnectionState.Closed;

        /// <summary>
        /// "Provider=...;Data Source=C:\App\dbc.dat ;..." gives the file, trimmed, with "\" turned
        /// into this system's separator.
        /// </summary>
        private string DataSource()
        {
            foreach (string part in ConnectionString.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return pair[1].Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            throw new InvalidOperationException("The ConnectionString property has not been initialized.");
        }

        public void Open()
        {
            string file = DataSource();
            bool create = !File.Exists(file);
            var conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            if (create)
            {
                try
                {
                    using (var cmd = new SqliteCommand(File.ReadAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "dbc.sql")), conn))
                        cmd.ExecuteNonQuery();
                }
                catch
                {
                    conn.Dispose();
                    File.Delete(file);
                    throw;
                }
            }
            Inner = conn;
        }

        public void Close()
        {
            Inner?.Dispose();
            Inner = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            return new OleDbTransaction(Inner.BeginTransaction(isolationLevel));
        }
    }

    /// <summary>
    /// Disposing a transaction that was neither committed nor rolled back rolls it back.
    /// </summary>
    public class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : Collections.Generic.List<OleDbParameter>
    {
        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            var p = new OleDbParameter { ParameterName = parameterName, OleDbType = oleDbType };
            Add(p);
            return p;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() : this(null, null)
        {
        }

        public OleDbCommand(string commandText) : this(commandText, null)
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        /// <summary>
        /// The placeholders bind by position, in the order the parameters were added, whatever
        /// their names; a placeholder with no parameter left fails as in Access.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            if (Connection?.Inner == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            string sql = AccessSql.Translate(CommandText, out int placeholders);
            var cmd = new SqliteCommand(sql, Connection.Inner, Transaction?.Inner);
            for (int i = 0; i < placeholders; i++)
            {
                if (i >= Parameters.Count)
                    throw new InvalidOperationException("No value given for one or more required parameters.");
                cmd.Parameters.Add(new SqliteParameter("@p" + i, Parameters[i].Value ?? DBNull.Value));
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand cmd = command.ToSqlite())
            using (var adapter = new SqliteDataAdapter(cmd))
                return adapter.Fill(dataTable);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Lists the one provider this stand-in serves.
    /// </summary>
    public class OleDbEnumerator
    {
        public DataTable GetElements()
        {
            var dt = new DataTable();
            dt.Columns.Add("SOURCES_NAME");
            dt.Columns.Add("SOURCES_DESCRIPTION");
            dt.Rows.Add("Microsoft.ACE.OLEDB.12.0", "Access data files through SQLite");
            return dt;
        }
    }
}
