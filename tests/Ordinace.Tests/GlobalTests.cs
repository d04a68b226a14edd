/*
 * Exercises Global's form-binding, validation and grid helpers. Controls name their column in
 * dbPole. PrazdnePoleFormu, NaplnPoleFormu and UlozPoleFormu then prepare, load and save those
 * controls for a named table, and the Kontrola methods check typed text against a data type. Every
 * step runs inside Pomocnik.NaUI, and any message box the code raises must be answered by a
 * handler queued beforehand with Pomocnik.Odpovidej, in the order the boxes appear. Tests that
 * touch tables first build a database with Pomocnik.NovaDatabaze, and Pomocnik.Data returns query
 * results as text with columns joined by '|'.
 */
using brisatec.Ordinace;
using brisatec.selsaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ordinace.Tests
{
	public class GlobalTests
	{
		/// <summary>
		/// An entry window bound to dlouhodobenemoci: a code, an encrypted note and the hidden
		/// patient id.
		/// </summary>
		static Form Formular(out ffdbTextBox kod, out ffdbTextBox poznamka, out ffDbBlackBox skryte)
		{
			Form f = new Form();
			kod = new ffdbTextBox { dbPole = "diagnozakod" };
			// Sifrovat makes the note reach the table in encrypted form, so the test reads the raw
			// column back and compares it only after Global.desifrujString.
			poznamka = new ffdbTextBox { dbPole = "poznamka", Sifrovat = true };
			skryte = new ffDbBlackBox();
			skryte.Items.Add("idpacienta");
			// The hidden value is marked both for loading and for saving, so a save writes 7 to
			// idpacienta and a later load puts the stored value back into dbHodnota.
			skryte.HodnotaDleNazvu("idpacienta").Nacitat = true;
			skryte.HodnotaDleNazvu("idpacienta").Ukladat = true;
			skryte.HodnotaDleNazvu("idpacienta").dbHodnota = 7;
			f.Controls.AddRange(new Control[] { kod, poznamka, skryte });
			return f;
		}

		[Fact]
		public void FormularSePrazdniUkladaANacita()
		{
			Pomocnik.NovaDatabaze();
			Pomocnik.NaUI(() =>
			{
				Form f = Formular(out var kod, out var poznamka, out var skryte);
				// Preparing the form must set each box's MaxLength, and the code column is
				// expected to allow 5 characters.
				Global.PrazdnePoleFormu(f, "dlouhodobenemoci", Knihovna.pripojeniDatabaze);
				Assert.Equal(5, kod.MaxLength);
				kod.Text = "I10";
				poznamka.Text = "tajné";
				// atNovy inserts a row and returns its new id, which the editing and loading steps
				// below reuse.
				int id = Global.UlozPoleFormu(f, "dlouhodobenemoci", Global.akceTabulky.atNovy, Knihovna.pripojeniDatabaze);
				Assert.True(id > 0);
				string[] radek = Pomocnik.Data("select diagnozakod, poznamka, idpacienta from dlouhodobenemoci where id = " + id).Split('|');
				Assert.Equal("I10", radek[0]);
				Assert.Equal("tajné", Global.desifrujString(radek[1]));
				Assert.Equal("7", radek[2]);

				kod.Text = "J00";
				// With atEditace and the id, the same row is updated: the returned id is
				// unchanged, and the table still holds one row, now with the new code.
				Assert.Equal(id, Global.UlozPoleFormu(f, "dlouhodobenemoci", Global.akceTabulky.atEditace, Knihovna.pripojeniDatabaze, id));
				Assert.Equal("1|J00", Pomocnik.Data("select count(*), max(diagnozakod) from dlouhodobenemoci"));

				Form g = Formular(out var kod2, out var poznamka2, out var skryte2);
				// The second form starts with the hidden id at 0, so the 7 asserted below can only
				// come from the load.
				skryte2.HodnotaDleNazvu("idpacienta").dbHodnota = 0;
				Global.NaplnPoleFormu(g, "dlouhodobenemoci", id, Knihovna.pripojeniDatabaze);
				Assert.Equal("J00", kod2.Text);
				Assert.Equal("tajné", poznamka2.Text);
				Assert.Equal(7, skryte2.HodnotaDleNazvu("idpacienta").dbHodnota);
			});
		}

		/// <summary>
		/// A combo box bound to a Double column and a text box bound to an Integer (Int16) column
		/// load and save their own values, with no error box.
		/// </summary>
		[Fact]
		public void PoleDalsichTypuSeNactouAUlozi()
		{
			Pomocnik.NovaDatabaze("create table pocty (id INTEGER PRIMARY KEY AUTOINCREMENT, vaha DOUBLE, pocet SMALLINT); insert into pocty (vaha, pocet) values (70.5, 3);");
			bool hlaska = false;
			Pomocnik.NaUI(() =>
			{
				Form f = new Form();
				var vaha = new ffDbComboBox { dbPole = "vaha" };
				var pocet = new ffdbTextBox { dbPole = "pocet" };
				f.Controls.AddRange(new Control[] { vaha, pocet });
				// Each queued answer clicks OK on an error box and records that it did so; two are
				// queued, so up to two boxes would be caught, and hlaska must stay false.
				Func<Form, bool> ok = o => hlaska = Pomocnik.Tlacitko("OK")(o);
				Pomocnik.Odpovidej(ok, ok);
				Global.PrazdnePoleFormu(f, "pocty", Knihovna.pripojeniDatabaze);
				Global.NaplnPoleFormu(f, "pocty", 1, Knihovna.pripojeniDatabaze);
				// The control shows the Double with a comma as decimal separator, while the query
				// below returns the stored value with a dot.
				Assert.Equal("70,5", vaha.Text);
				Assert.Equal("3", pocet.Text);
				vaha.Text = "72,5";
				pocet.Text = "5";
				Global.UlozPoleFormu(f, "pocty", Global.akceTabulky.atEditace, Knihovna.pripojeniDatabaze, 1);
			});
			Assert.False(hlaska);
			Assert.Equal("72.5|5", Pomocnik.Data("select vaha, pocet from pocty"));
		}

		[Fact]
		public void KontrolyOdmitajiChybnouHodnotu()
		{
			Pomocnik.NaUI(() =>
			{
				// The same text "1,5x" must fail the integer, the double and the date check; each
				// failure shows a box, answered by the single OK queued on each pass.
				foreach (OleDbType typ in new[] { OleDbType.Integer, OleDbType.Double, OleDbType.DBTimeStamp })
				{
					Form f = new Form();
					f.Controls.Add(new ffdbTextBox { dbPole = "x", TypDat = typ, Text = "1,5x" });
					f.Show();
					Pomocnik.Odpovidej(Pomocnik.Tlacitko("OK"));
					bool platne = typ == OleDbType.Integer ? Global.KontrolaIntegerPoliFormu(f)
						: typ == OleDbType.Double ? Global.KontrolaDoublePoliFormu(f) : Global.KontrolaDatePoliFormu(f);
					Assert.False(platne);
					// This is text each check accepts: a date for the timestamp box and "15" for
					// the two number boxes.
					f.Controls[0].Text = typ == OleDbType.DBTimeStamp ? "1.2.2020" : "15";
					Assert.True(typ == OleDbType.Integer ? Global.KontrolaIntegerPoliFormu(f)
						: typ == OleDbType.Double ? Global.KontrolaDoublePoliFormu(f) : Global.KontrolaDatePoliFormu(f));
					f.Close();
				}
			});
		}

		[Fact]
		public void MrizkaSeObnoviSRazenimNajdeRadekAZaznamSeSmaze()
		{
			// On this new table the rows get ids 1 to 3 in insert order, which the delete of id 2
			// and the jump to id 3 rely on.
			Pomocnik.NovaDatabaze("insert into pacienti (prijmeni) values ('Novák'), ('Adam'), ('Malá');");
			Pomocnik.NaUI(() =>
			{
				Form f = new Form();
				string dotaz = "select prijmeni, id from pacienti";
				DataGridView dgv = new DataGridView { DataSource = new BindingSource { DataSource = OleDb.dejData(dotaz, Knihovna.pripojeniDatabaze) }, AllowUserToAddRows = false };
				f.Controls.Add(dgv);
				f.Show();
				dgv.Sort(dgv.Columns["prijmeni"], ListSortDirection.Descending);
				Global.SmazZaznam("pacienti", 2, Knihovna.pripojeniDatabaze);
				// The refresh reloads the query and must keep the descending sort, so the two
				// remaining rows stay in that order.
				Global.RefreshGridView(dgv, dotaz, Knihovna.pripojeniDatabaze);
				Assert.Equal(new[] { "Novák", "Malá" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["prijmeni"].Value));
				Assert.Equal(SortOrder.Descending, dgv.SortOrder);
				// Id 3 comes second in the descending order, so the current cell moves to row
				// index 1.
				Global.GoToGridViewRow(dgv, 3);
				Assert.Equal(1, dgv.CurrentCell.RowIndex);
			});
		}

		[Fact]
		public void HledejPresuneMrizkuNaNapsanyRadek()
		{
			Pomocnik.NaUI(() =>
			{
				DataTable t = new DataTable();
				t.Columns.Add("jmeno");
				t.Columns.Add("vaha", typeof(double));
				t.Columns.Add("datum", typeof(DateTime));
				t.Columns.Add("vyska", typeof(int));
				t.Rows.Add("Eva", 72.5, new DateTime(2026, 12, 10), 165);
				t.Rows.Add("Jan", 80.0, new DateTime(2026, 11, 3), 180);
				Form f = new Form();
				BindingSource bs = new BindingSource { DataSource = t };
				DataGridView dgv = new DataGridView { DataSource = bs };
				f.Controls.Add(dgv);
				f.Show();
				// The search gets the grid, a view over the first table and the form that owns the
				// grid.
				Hledej hledej = new Hledej { dgvHledej = dgv, dvHledej = new DataView(t), foHledej = f };
				dgv.Sort(dgv.Columns["jmeno"], ListSortDirection.Ascending);
				// The handler fills the search window's first control and closes it. The search
				// works on the column the grid is sorted by, so the typed name lands on position
				// 1, the second name in ascending order.
				Pomocnik.Odpovidej(Pomocnik.Okno("Hledej", h => { h.Controls[0].Text = "Jan"; h.Close(); }));
				hledej.ZobrazHledej("J", 0, 0);
				Assert.Equal(1, bs.Position);
				dgv.Sort(dgv.Columns["vaha"], ListSortDirection.Descending);
				Pomocnik.Odpovidej(Pomocnik.Okno("Hledej", h => { h.Controls[0].Text = "7"; h.Close(); }));
				// Sorted by weight descending, the 72.5 row comes second, and it is the only value
				// that starts with "7".
				hledej.ZobrazHledej("7", 0, 0);
				Assert.Equal("Eva", ((DataRowView)bs.Current)["jmeno"]);
				// A date typed key by key: "1" is no date yet and leaves the selection, the whole date moves it.
				dgv.Sort(dgv.Columns["datum"], ListSortDirection.Ascending);
				bs.Position = 0;
				int pozice = -1;
				// pozice is read as soon as the window opens, after the initial "1" but before the
				// whole date is typed.
				Pomocnik.Odpovidej(Pomocnik.Okno("Hledej", h => { pozice = bs.Position; h.Controls[0].Text = "10.12.2026"; h.Close(); }));
				hledej.ZobrazHledej("1", 0, 0);
				Assert.Equal(0, pozice);
				Assert.Equal("Eva", ((DataRowView)bs.Current)["jmeno"]);
				// A number too big for a whole-number column is no match either.
				dgv.Sort(dgv.Columns["vyska"], ListSortDirection.Ascending);
				// The window is only closed, so just the initial text passed to ZobrazHledej is
				// searched.
				Pomocnik.Odpovidej(Pomocnik.Okno("Hledej", h => h.Close()));
				bs.Position = 0;
				hledej.ZobrazHledej("99999999999", 0, 0);
				Assert.Equal(0, bs.Position);
				// The prefix search looks at the table the grid has now, as Global.RefreshGridView gives it.
				DataTable nova = t.Copy();
				nova.Rows.Add("Petr", 65.3, new DateTime(2026, 12, 1), 170);
				// Only the binding source gets the new table. dvHledej still views the old one,
				// which lacks the 65.3 row that the "6" search must find.
				bs.DataSource = nova;
				dgv.Sort(dgv.Columns["vaha"], ListSortDirection.Descending);
				Pomocnik.Odpovidej(Pomocnik.Okno("Hledej", h => h.Close()));
				hledej.ZobrazHledej("6", 0, 0);
				Assert.Equal("Petr", ((DataRowView)bs.Current)["jmeno"]);
			});
		}
	}
}
