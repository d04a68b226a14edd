// Stand-in for System.Data.OleDb under Mono: Mono's own OLE DB classes throw
// NotImplementedException, and the Access (Jet) engine can't be had there. These classes
// hand the program's Access SQL on to SQLite through Mono.Data.Sqlite; the database file
// is SQLite under the Access name. Only the members that the program calls are here.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    /// <summary>
    /// The parameters of a command, in the order of adding; as with OLE DB, that order and not
    /// the name decides which @name of the SQL text a parameter fills. The source column is
    /// only a name for DataAdapter updates, which the program doesn't use.
    /// </summary>
    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> parameters = new List<OleDbParameter>();

        public OleDbParameter this[int index]
        {
            get { return parameters[index]; }
        }

        internal int Count
        {
            get { return parameters.Count; }
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(parameterName, oleDbType, 0, null);
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType, int size, string sourceColumn)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, oleDbType, size);
            parameters.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, null, 0);
            parameter.Value = value;
            parameters.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            parameters.Clear();
        }
    }
}
