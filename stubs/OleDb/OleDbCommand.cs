// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// An Access SQL command. The text is translated for SQLite on every run (AccessSql), and
    /// the parameters are bound by position, in the order in which the @names appear.
    /// </summary>
    public sealed class OleDbCommand
    {
        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbTransaction Transaction { get; set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Prepare("ExecuteNonQuery"))
            {
                return command.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand command = Prepare("ExecuteReader"))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return new OleDbDataReader(reader);
            }
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar()
        {
            OleDbDataReader reader = ExecuteReader();
            return reader.Read() ? reader.GetValue(0) : null;
        }

        private SqliteCommand Prepare(string method)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");

            int parameterCount;
            string sql = AccessSql.Translate(CommandText, out parameterCount);
            if (parameterCount > Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");

            SqliteCommand command = new SqliteCommand(sql, Connection.Sqlite);
            for (int i = 0; i < parameterCount; i++)
            {
                command.Parameters.AddWithValue("@p" + i, Parameters[i].SqliteValue());
            }
            return command;
        }
    }
}
