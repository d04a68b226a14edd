/*
 * Holds one empty DataTable for each public table property, created by the constructor under that
 * property's name. It also holds adapters that each fill one such table from a fixed OLE DB
 * select. An adapter's Fill runs its select with the given integer keys and merges the result into
 * the table it is handed, clearing the table first when ClearBeforeFill is set. The code-list
 * adapters read whole tables; the others read the rows of one key.
 */
using brisatec.selsaRex;
using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;

namespace brisatec.Ordinace
{
	/// <summary>
	/// The tables the report previews (Tisk.ReportViewer) bind by name: one a property, each made
	/// empty here and filled by its adapter.
	/// </summary>
	public class OrdinaceDataSet : DataSet
	{
		/// <summary>
		/// Each property finds its table by its own name. The constructor creates a table under
		/// every such name, so adding a table only needs a new property.
		/// </summary>
		public DataTable diagnozy => Tables[nameof(diagnozy)];
		public DataTable pacienti => Tables[nameof(pacienti)];
		public DataTable vykony => Tables[nameof(vykony)];
		public DataTable leky => Tables[nameof(leky)];
		public DataTable lekyindiv => Tables[nameof(lekyindiv)];
		public DataTable zdrprostredky => Tables[nameof(zdrprostredky)];
		public DataTable odbornosti => Tables[nameof(odbornosti)];
		public DataTable doprava => Tables[nameof(doprava)];
		public DataTable pojistovny => Tables[nameof(pojistovny)];
		public DataTable icpp => Tables[nameof(icpp)];
		public DataTable registrace => Tables[nameof(registrace)];
		public DataTable laborator => Tables[nameof(laborator)];
		public DataTable laboratorhlavicka => Tables[nameof(laboratorhlavicka)];
		public DataTable lekar => Tables[nameof(lekar)];
		public DataTable pacientlaboratore => Tables[nameof(pacientlaboratore)];
		public DataTable regpoplatky => Tables[nameof(regpoplatky)];
		public DataTable neschopenky => Tables[nameof(neschopenky)];
		public DataTable vystavenerecepty => Tables[nameof(vystavenerecepty)];

		public OrdinaceDataSet()
		{
			// DeclaredOnly leaves out the properties inherited from DataSet, so only the table
			// properties above yield tables. Each table starts with no columns; Merge in Fill adds
			// them from the fetched data.
			foreach (PropertyInfo aTabulka in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				Tables.Add(aTabulka.Name);
			}
		}
	}
}

namespace brisatec.Ordinace.OrdinaceDataSetTableAdapters
{
	/// <summary>
	/// Fills a table of OrdinaceDataSet with the rows of its select; the keys given to Fill bind
	/// the select's parameters in order.
	/// </summary>
	public abstract class TableAdapter
	{
		readonly string textSelektu;

		protected TableAdapter(string aTextSelektu)
		{
			textSelektu = aTextSelektu;
		}

		public OleDbConnection Connection { get; set; }
		/// <summary>
		/// When false, Fill adds the fetched rows to whatever the table already holds.
		/// </summary>
		public bool ClearBeforeFill { get; set; }

		public void Fill(DataTable aTabulka, params object[] aKlice)
		{
			// Every key becomes an Integer parameter named klic. OLE DB binds parameters by
			// position, so the keys must follow the order of the select's placeholders, whatever
			// those are named. The code-list adapters are filled with no keys, which gives empty
			// arrays.
			DataTable aData = OleDb.dejData(textSelektu, Connection, Array.ConvertAll(aKlice, k => "klic"), Array.ConvertAll(aKlice, k => OleDbType.Integer), aKlice);
			if (ClearBeforeFill) aTabulka.Clear();
			// Merge adds any column the table lacks, so a table fresh from the constructor takes
			// the select's schema here.
			aTabulka.Merge(aData);
		}
	}

	// code lists: all rows
	public class diagnozyTableAdapter : TableAdapter { public diagnozyTableAdapter() : base("select * from diagnozy") { } }
	public class pacientiTableAdapter : TableAdapter { public pacientiTableAdapter() : base("select * from pacienti") { } }
	public class vykonyTableAdapter : TableAdapter { public vykonyTableAdapter() : base("select * from vykony") { } }
	public class lekyTableAdapter : TableAdapter { public lekyTableAdapter() : base("select * from leky") { } }
	public class lekyindivTableAdapter : TableAdapter { public lekyindivTableAdapter() : base("select * from lekyindiv") { } }
	public class zdrprostredkyTableAdapter : TableAdapter { public zdrprostredkyTableAdapter() : base("select * from zdrprostredky") { } }
	public class odbornostiTableAdapter : TableAdapter { public odbornostiTableAdapter() : base("select * from odbornosti") { } }
	public class dopravaTableAdapter : TableAdapter { public dopravaTableAdapter() : base("select * from doprava") { } }
	public class pojistovnyTableAdapter : TableAdapter { public pojistovnyTableAdapter() : base("select * from pojistovny") { } }
	public class icppTableAdapter : TableAdapter { public icppTableAdapter() : base("select * from icpp") { } }

	// one document by its key
	public class registraceTableAdapter : TableAdapter { public registraceTableAdapter() : base("select * from registrace where id = @id") { } }
	/// <summary>
	/// Each of these takes one key, the document's id, so Fill gets a single value.
	/// </summary>
	public class regpoplatkyTableAdapter : TableAdapter { public regpoplatkyTableAdapter() : base("select * from regpoplatky where id = @id") { } }
	public class neschopenkyTableAdapter : TableAdapter { public neschopenkyTableAdapter() : base("select * from neschopenky where id = @id") { } }
	public class vystavenereceptyTableAdapter : TableAdapter { public vystavenereceptyTableAdapter() : base("select * from vystavenerecepty where id = @id") { } }
	// the items of a lab request, the request, its doctor and patient
	public class laboratorTableAdapter : TableAdapter { public laboratorTableAdapter() : base("select * from laboratorepolozky where idzadanky = @idzadanky") { } }
	/// <summary>
	/// Here the dataset table and the database table differ: laborator reads laboratorepolozky by
	/// idzadanky, laboratorhlavicka reads laboratore, lekar reads uzivatele and pacientlaboratore
	/// reads pacienti, each by id.
	/// </summary>
	public class laboratorhlavickaTableAdapter : TableAdapter { public laboratorhlavickaTableAdapter() : base("select * from laboratore where id = @id") { } }
	public class lekarTableAdapter : TableAdapter { public lekarTableAdapter() : base("select * from uzivatele where id = @id") { } }
	public class pacientlaboratoreTableAdapter : TableAdapter { public pacientlaboratoreTableAdapter() : base("select * from pacienti where id = @id") { } }
}
