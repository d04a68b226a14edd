// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    /// <summary>
    /// Fills a DataTable from SelectCommand, opening the connection for the time of the fill
    /// when it is closed. Missing columns are added with the reader's types; a repeated column
    /// name gets a number ("datum", "datum1"), as the .NET DataAdapter names it.
    /// </summary>
    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection.State == ConnectionState.Closed;
            if (opened) connection.Open();
            try
            {
                OleDbDataReader reader = SelectCommand.ExecuteReader();

                List<string> names = new List<string>();
                DataColumn[] columns = new DataColumn[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    for (int number = 1; names.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)); number++)
                    {
                        name = reader.GetName(i) + number;
                    }
                    names.Add(name);
                    columns[i] = dataTable.Columns.Contains(name) ? dataTable.Columns[name] : dataTable.Columns.Add(name, reader.GetFieldType(i));
                }

                int count = 0;
                dataTable.BeginLoadData();
                while (reader.Read())
                {
                    object[] values = new object[dataTable.Columns.Count];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        values[columns[i].Ordinal] = reader.GetValue(i);
                    }
                    dataTable.LoadDataRow(values, true);
                    count++;
                }
                dataTable.EndLoadData();
                return count;
            }
            finally
            {
                if (opened) connection.Close();
            }
        }
    }
}
