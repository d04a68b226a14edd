using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace brisatec.selsaRex
{
    /// <summary>
    /// Data helper over the program's one OLE DB connection: commands, tables, single rows.
    /// Each call opens the connection when it is closed and closes it again when it opened it.
    /// </summary>
    static public class OleDb
    {
        static public OleDbConnection dejPripojeniDatabaze(string aSoubor, string aHeslo)
        {
            return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + aSoubor + ";Jet OLEDB:Database Password=" + aHeslo + ";");
        }
        //################################################################################

        /// <summary>
        /// A command on the connection, which is opened when closed (callers run readers on it
        /// directly).
        /// </summary>
        static public OleDbCommand prikazDatabaze(string aSQL, OleDbConnection aPripojeniDatabaze)
        {
            if (aPripojeniDatabaze.State == ConnectionState.Closed) aPripojeniDatabaze.Open();
            return new OleDbCommand(aSQL, aPripojeniDatabaze);
        }
        //################################################################################

        static private OleDbCommand prikazSParametry(string aSQL, OleDbConnection aPripojeniDatabaze, string[] nazvyParametru, OleDbType[] typyParametru, object[] hodnotyParametru)
        {
            OleDbCommand aPrikaz = prikazDatabaze(aSQL, aPripojeniDatabaze);
            if (nazvyParametru != null)
            {
                for (int i = 0; i < nazvyParametru.Length; i++)
                {
                    aPrikaz.Parameters.Add("@" + nazvyParametru[i], typyParametru[i]).Value = hodnotyParametru[i] ?? DBNull.Value;
                }
            }
            return aPrikaz;
        }
        //################################################################################

        static public DataTable dejData(string aSQL, OleDbConnection aPripojeniDatabaze, string[] nazvyParametru = null, OleDbType[] typyParametru = null, object[] hodnotyParametru = null)
        {
            bool aOtevrit = aPripojeniDatabaze.State == ConnectionState.Closed;
            DataTable aData = new DataTable();
            try
            {
                OleDbDataAdapter aAdapter = new OleDbDataAdapter(prikazSParametry(aSQL, aPripojeniDatabaze, nazvyParametru, typyParametru, hodnotyParametru));
                aAdapter.Fill(aData);
            }
            finally
            {
                if (aOtevrit) aPripojeniDatabaze.Close();
            }
            return aData;
        }
        //################################################################################

        /// <summary>
        /// Runs the command; with aVratitId returns the new row's id ("Select @@Identity" on the
        /// same connection), otherwise the number of rows affected.
        /// </summary>
        static public int provedPrikaz(string aSQL, OleDbConnection aPripojeniDatabaze, string[] nazvyParametru, OleDbType[] typyParametru, object[] hodnotyParametru, bool aVratitId)
        {
            bool aOtevrit = aPripojeniDatabaze.State == ConnectionState.Closed;
            try
            {
                OleDbCommand aPrikaz = prikazSParametry(aSQL, aPripojeniDatabaze, nazvyParametru, typyParametru, hodnotyParametru);
                int aVysledek = aPrikaz.ExecuteNonQuery();
                if (aVratitId)
                {
                    aPrikaz.Parameters.Clear();
                    aPrikaz.CommandText = "Select @@Identity";
                    aVysledek = (int)aPrikaz.ExecuteScalar();
                }
                return aVysledek;
            }
            finally
            {
                if (aOtevrit) aPripojeniDatabaze.Close();
            }
        }
        //################################################################################

        /// <summary>
        /// The named columns of the row whose aKlic equals aHodnota; the values stay null when
        /// there is no such row.
        /// </summary>
        static public Dictionary<string, object> dejZaznam(string aTabulka, string aKlic, int aHodnota, string[] aSloupce, OleDbConnection aPripojeniDatabaze)
        {
            Dictionary<string, object> aZaznam = new Dictionary<string, object>();
            DataTable aData = dejData("select " + string.Join(", ", aSloupce) + " from " + aTabulka + " where " + aKlic + " = @" + aKlic, aPripojeniDatabaze,
                new string[] { aKlic }, new OleDbType[] { OleDbType.Integer }, new object[] { aHodnota });
            foreach (string aSloupec in aSloupce)
            {
                aZaznam[aSloupec] = aData.Rows.Count > 0 ? aData.Rows[0][aSloupec] : null;
            }
            return aZaznam;
        }
        //################################################################################

        static public void ZavriDatabazi(OleDbConnection aPripojeniDatabaze)
        {
            if (aPripojeniDatabaze.State != ConnectionState.Closed) aPripojeniDatabaze.Close();
        }
    }
}
