// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A transaction of the connection. SQLite runs every command of the connection inside it,
    /// so OleDbCommand.Transaction only needs to be kept.
    /// </summary>
    public sealed class OleDbTransaction
    {
        private readonly SqliteTransaction transaction;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Commit()
        {
            transaction.Commit();
        }

        public void Rollback()
        {
            transaction.Rollback();
        }
    }
}
