// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using System.Globalization;

namespace System.Data.OleDb
{
    /// <summary>
    /// A parameter value. With a given OleDbType the value is first converted to that type (a
    /// text "12" for Integer, a text cut to Size for VarChar), as OLE DB does.
    /// </summary>
    public sealed class OleDbParameter
    {
        private readonly string parameterName;
        private readonly OleDbType? oleDbType;
        private readonly int size;

        internal OleDbParameter(string parameterName, OleDbType? oleDbType, int size)
        {
            this.parameterName = parameterName;
            this.oleDbType = oleDbType;
            this.size = size;
        }

        public object Value { get; set; }

        /// <summary>
        /// The value as stored in SQLite: dates as text 'yyyy-MM-dd HH:mm:ss' (which SQLite's
        /// comparisons and date functions understand), Yes/No as 0/1, whole numbers as Int64.
        /// </summary>
        internal object SqliteValue()
        {
            if (Value == null) throw new InvalidOperationException("Parameter " + parameterName + " has no default value.");
            if (Value is DBNull) return Value;

            object value = oleDbType.HasValue ? Convert(Value) : Value;
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is DateTime) return AccessSql.DateText((DateTime)value);
            if (value is int || value is long || value is short || value is byte) return System.Convert.ToInt64(value);
            if (value is float || value is decimal) return System.Convert.ToDouble(value);
            return value;
        }

        private object Convert(object value)
        {
            switch (oleDbType.Value)
            {
                case OleDbType.Integer:
                    return System.Convert.ToInt32(value, CultureInfo.CurrentCulture);
                case OleDbType.Double:
                    return System.Convert.ToDouble(value, CultureInfo.CurrentCulture);
                case OleDbType.Boolean:
                    return System.Convert.ToBoolean(value, CultureInfo.CurrentCulture);
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTimeStamp:
                    return System.Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                case OleDbType.VarChar:
                case OleDbType.VarWChar:
                case OleDbType.Char:
                case OleDbType.WChar:
                case OleDbType.LongVarChar:
                case OleDbType.LongVarWChar:
                    string text = System.Convert.ToString(value, CultureInfo.CurrentCulture);
                    return size > 0 && text.Length > size ? text.Substring(0, size) : text;
                default:
                    return value;
            }
        }
    }
}
