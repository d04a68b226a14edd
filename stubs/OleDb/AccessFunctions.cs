// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Access's FORMAT(date, "dd.mm.yyyy" | "hh:mm") over a stored date text; a value that is
    /// not a date comes back as text, NULL as NULL. Replaces SQLite's own format().
    /// </summary>
    [SqliteFunction(Name = "FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class AccessFormat : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull) return DBNull.Value;
            DateTime date;
            if (!AccessSql.TryParseDate(args[0], out date)) return Convert.ToString(args[0], CultureInfo.CurrentCulture);
            return date.ToString(AccessSql.NetFormat(Convert.ToString(args[1], CultureInfo.InvariantCulture)), CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Access's DATEVALUE(date): the day of a date, as a date text at midnight, so that two
    /// DATEVALUEs compare equal on the same day. NULL (or no date) gives NULL.
    /// </summary>
    [SqliteFunction(Name = "DATEVALUE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class AccessDateValue : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime date;
            if (!AccessSql.TryParseDate(args[0], out date)) return DBNull.Value;
            return AccessSql.DateText(date.Date);
        }
    }
}
