using brisatec.selsaRex;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// The entry window that the named entry windows share: labelled fields bound to one row of a
	/// table through selsaRex (ffdbTextBox with dbPole, hidden fields in an ffDbBlackBox), OK and
	/// Storno. New and copy (the row loaded) save a new row, edit saves the row itself.
	/// </summary>
	public class ZadaniZaznamu : Form
	{
		string tabulka;
		Global.akceTabulky akce;
		protected int id;
		ffDbBlackBox skrytaPole;
		int dalsiRadek = 12;
		int dalsiTlacitko = 12;

		/// <summary>
		/// Without a table the window binds nothing: the subclass reads its fields itself.
		/// </summary>
		public ZadaniZaznamu(string aTitulek, string aTabulka = null, Global.akceTabulky aAkce = Global.akceTabulky.atNovy, int aId = 0)
		{
			tabulka = aTabulka;
			akce = aAkce;
			id = aId;
			Name = GetType().Name;
			Text = aTitulek;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = pridejTlacitko("OK", DialogResult.OK);
		}

		protected ffdbTextBox pridejPole(string aPopis, string aDbPole)
		{
			Controls.Add(new Label { Text = aPopis, Location = new Point(12, dalsiRadek + 3), AutoSize = true });
			ffdbTextBox pole = new ffdbTextBox { dbPole = aDbPole, Name = aDbPole, Location = new Point(120, dalsiRadek), Width = 260 };
			Controls.Add(pole);
			dalsiRadek += 27;
			return pole;
		}

		/// <summary>
		/// A field that is saved with the row but not shown, such as the patient's id.
		/// </summary>
		protected void pridejSkrytePole(string aDbPole, object aHodnota)
		{
			if (skrytaPole == null) Controls.Add(skrytaPole = new ffDbBlackBox());
			skrytaPole.Items.Add(aDbPole);
			skrytaPole.HodnotaDleNazvu(aDbPole).Nacitat = true;
			skrytaPole.HodnotaDleNazvu(aDbPole).Ukladat = true;
			skrytaPole.HodnotaDleNazvu(aDbPole).dbHodnota = aHodnota;
		}

		/// <summary>
		/// A button that closes the window with aVysledek; any but Storno only once uloz agrees.
		/// </summary>
		protected Button pridejTlacitko(string aText, DialogResult aVysledek)
		{
			Button tlacitko = new Button { Text = aText, Width = 100 };
			tlacitko.Click += (s, e) => { if (aVysledek == DialogResult.Cancel || uloz()) DialogResult = aVysledek; };
			Controls.Add(tlacitko);
			return tlacitko;
		}

		/// <summary>
		/// Checks the fields and saves the row; false (after the check's warning) keeps the window
		/// open.
		/// </summary>
		protected virtual bool uloz()
		{
			if (!Global.KontrolaIntegerPoliFormu(this) || !Global.KontrolaDoublePoliFormu(this) || !Global.KontrolaDatePoliFormu(this)) return false;
			if (akce == Global.akceTabulky.atEditace) Global.UlozPoleFormu(this, tabulka, akce, Knihovna.pripojeniDatabaze, id);
			else id = Global.UlozPoleFormu(this, tabulka, Global.akceTabulky.atNovy, Knihovna.pripojeniDatabaze);
			return true;
		}

		/// <summary>
		/// Fills the fields (empty for a new row, the row's values otherwise) and shows the window
		/// over the topmost open one; returns the result of the button that closed it.
		/// </summary>
		protected DialogResult zobraz()
		{
			if (tabulka != null)
			{
				Global.PrazdnePoleFormu(this, tabulka, Knihovna.pripojeniDatabaze);
				if (akce != Global.akceTabulky.atNovy) Global.NaplnPoleFormu(this, tabulka, id, Knihovna.pripojeniDatabaze);
			}
			CancelButton = pridejTlacitko("Storno", DialogResult.Cancel);
			foreach (Button tlacitko in Controls.OfType<Button>())
			{
				tlacitko.Location = new Point(dalsiTlacitko, dalsiRadek + 10);
				dalsiTlacitko += tlacitko.Width + 6;
			}
			ClientSize = new Size(Math.Max(392, dalsiTlacitko + 6), dalsiRadek + 45);
			Form vlastnik = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != this);
			return ShowDialog(vlastnik);
		}

		/// <summary>
		/// Delete asks about the row named aText and deletes it, returning its id (-1 when it is
		/// not done); the other actions show the window and return the saved row's id, 0 when it is
		/// cancelled.
		/// </summary>
		protected int spust(string aText)
		{
			if (akce != Global.akceTabulky.atSmazani) return zobraz() == DialogResult.OK ? id : 0;
			if (Global.Dotaz("Smazat záznam \"" + aText + "\" ?") != DialogResult.Yes) return -1;
			Global.SmazZaznam(tabulka, id, Knihovna.pripojeniDatabaze);
			return id;
		}
	}
}
