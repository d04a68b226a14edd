using brisatec.selsaRex;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// The result of one lab test (LaboratorePolozky): its code, name and unit, and the value to
	/// enter.
	/// </summary>
	public class LaboratorePolozkyVysledek : ZadaniZaznamu
	{
		ffdbTextBox hodnota;
		double noveHodnota;

		LaboratorePolozkyVysledek(string aKod, string aNazev, string aJednotka, string aHodnota)
			: base("Výsledek laboratorního vyšetření")
		{
			pridejPole("Kód", "kod").Text = aKod;
			pridejPole("Název", "nazev").Text = aNazev;
			pridejPole("Jednotka", "jednotka").Text = aJednotka;
			foreach (Control pole in Controls) if (pole is TextBox) (pole as TextBox).ReadOnly = true;
			hodnota = pridejPole("Hodnota", "hodnota");
			hodnota.Text = aHodnota;
			ActiveControl = hodnota;
			pridejTlacitko("Uložit a další", DialogResult.Yes);
		}

		/// <summary>
		/// Only a number is saved; anything else is warned about and the window stays open.
		/// </summary>
		protected override bool uloz()
		{
			if (double.TryParse(hodnota.Text, out noveHodnota)) return true;
			Global.Varovani("Zadána neplatná hodnota desetinného čísla \"" + hodnota.Text + "\" !");
			return false;
		}

		/// <summary>
		/// Returns 1 for OK (save and stop), 2 for "Uložit a další" (save and go on to the next
		/// row), 0 for Storno (end without saving); aNoveHodnota holds the entered value.
		/// </summary>
		public static int spustLaboratorePolozkyVysledek(string aKod, string aNazev, string aJednotka, string aHodnota, out double aNoveHodnota)
		{
			LaboratorePolozkyVysledek okno = new LaboratorePolozkyVysledek(aKod, aNazev, aJednotka, aHodnota);
			DialogResult vysledek = okno.zobraz();
			aNoveHodnota = okno.noveHodnota;
			if (vysledek == DialogResult.OK) return 1;
			else if (vysledek == DialogResult.Yes) return 2;
			else return 0;
		}
	}
}
