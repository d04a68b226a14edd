// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A Jet connection string ("Provider=...;Data Source=C:\x\Ordinace.mdb;...") opened as a
    /// SQLite file. Only Data Source is used; a missing file fails on Open, as with Access.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(AccessFormat));
            SqliteFunction.RegisterFunction(typeof(AccessDateValue));
        }

        public OleDbConnection(string connectionString)
        {
            string dataSource = "";
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    dataSource = part.Substring(equals + 1).Trim().Trim('"').Replace('\\', '/');
            }

            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = dataSource;
            builder.FailIfMissing = true;
            Sqlite = new SqliteConnection(builder.ToString());
        }

        internal SqliteConnection Sqlite { get; private set; }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(Sqlite.BeginTransaction(isolationLevel));
        }
    }
}
