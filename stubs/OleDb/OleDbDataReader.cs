// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// The rows of a query, read at once, with the types that Access gives: Long as Int32,
    /// Integer (SMALLINT) as Int16, Double as Double, Text and Memo as String, Date/Time as
    /// DateTime, Yes/No as Boolean.
    /// A table column takes its type from its declared SQLite type; a computed column from its
    /// values (whole numbers as Int32, any fraction makes it Double).
    /// </summary>
    public sealed class OleDbDataReader
    {
        private const int MemoSize = 536870910;

        private readonly List<string> names = new List<string>();
        private readonly List<Type> types = new List<Type>();
        private readonly List<int> sizes = new List<int>();
        private readonly List<object[]> rows = new List<object[]>();
        private int position = -1;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            List<string> declaredTypes = new List<string>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                names.Add(reader.GetName(i));
                declaredTypes.Add(reader.GetDataTypeName(i).ToUpperInvariant());
            }

            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }

            for (int i = 0; i < names.Count; i++)
            {
                Type type = TypeOfDeclaration(declaredTypes[i]) ?? TypeOfValues(i);
                types.Add(type);
                sizes.Add(SizeOf(declaredTypes[i], type));
                foreach (object[] row in rows)
                {
                    if (!(row[i] is DBNull) && row[i].GetType() != type)
                        row[i] = Convert.ChangeType(row[i], type, CultureInfo.InvariantCulture);
                }
            }
        }

        public bool HasRows
        {
            get { return rows.Count > 0; }
        }

        internal int FieldCount
        {
            get { return names.Count; }
        }

        public bool Read()
        {
            if (position < rows.Count) position++;
            return position < rows.Count;
        }

        public object GetValue(int ordinal)
        {
            if (position < 0 || position >= rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
            return rows[position][ordinal];
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public int GetOrdinal(string name)
        {
            int ordinal = names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (ordinal < 0) throw new IndexOutOfRangeException(name);
            return ordinal;
        }

        internal string GetName(int ordinal)
        {
            return names[ordinal];
        }

        internal Type GetFieldType(int ordinal)
        {
            return types[ordinal];
        }

        /// <summary>ColumnName, ColumnSize and DataType of each column.</summary>
        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnSize", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            for (int i = 0; i < names.Count; i++)
            {
                schema.Rows.Add(names[i], sizes[i], types[i]);
            }
            return schema;
        }

        /// <summary>Nothing is held open: the rows were read when the command ran.</summary>
        public void Close()
        {
        }

        private static Type TypeOfDeclaration(string declaredType)
        {
            if (declaredType.StartsWith("SMALLINT")) return typeof(short);
            if (declaredType.Contains("INT")) return typeof(int);
            if (declaredType.StartsWith("DOUBLE") || declaredType.StartsWith("REAL") || declaredType.StartsWith("FLOAT")) return typeof(double);
            if (declaredType.StartsWith("BIT") || declaredType.StartsWith("BOOL")) return typeof(bool);
            if (declaredType.StartsWith("DATE") || declaredType.StartsWith("TIME")) return typeof(DateTime);
            if (declaredType.Contains("CHAR") || declaredType.StartsWith("MEMO") || declaredType.StartsWith("TEXT")) return typeof(string);
            return null;
        }

        private Type TypeOfValues(int ordinal)
        {
            bool anyText = false, anyReal = false, anyLong = false, anyWhole = false;
            foreach (object[] row in rows)
            {
                object value = row[ordinal];
                if (value is string) anyText = true;
                else if (value is double) anyReal = true;
                else if (value is long) { anyWhole = true; anyLong |= (long)value < int.MinValue || (long)value > int.MaxValue; }
                else if (!(value is DBNull)) return value.GetType();
            }
            if (anyText) return typeof(string);
            if (anyReal) return typeof(double);
            if (anyLong) return typeof(long);
            return anyWhole ? typeof(int) : typeof(string);
        }

        /// <summary>
        /// The ColumnSize that Access reports: n of VARCHAR(n), the Memo size for other text,
        /// else the size of the value (Yes/No 2, Long 4, Double and Date/Time 8).
        /// </summary>
        private static int SizeOf(string declaredType, Type type)
        {
            if (type == typeof(string))
            {
                int open = declaredType.IndexOf('('), close = declaredType.IndexOf(')');
                int size;
                if (open > 0 && close > open && int.TryParse(declaredType.Substring(open + 1, close - open - 1).Trim(), out size)) return size;
                return declaredType.Length > 0 ? MemoSize : 255;
            }
            if (type == typeof(bool)) return 2;
            if (type == typeof(int)) return 4;
            return 8;
        }
    }
}
