/*
 * Drives the laboratory request windows through Ovladani's handlers, each answering one window in
 * the expected order. The data is a catalog of three tests and a profile holding two of them. The
 * first test builds a request from single tests, a profile and results, then deletes items. The
 * others open existing requests and check result entry in LaboratorePolozkyVysledek on its own.
 */
using brisatec.Ordinace;
using System.Windows.Forms;
using Xunit;
using static Ordinace.Tests.Ovladani;

namespace Ordinace.Tests
{
	public class LaboratoreTests
	{
		/// <summary>
		/// The profile items point back to catalog rows 2 and 3 through idciselniku, the ids those
		/// two tests get in insert order.
		/// </summary>
		const string ciselnik = "INSERT INTO uzivatele (podpis) VALUES ('MUDr. Nová');" +
			"INSERT INTO pacienti (prijmeni) VALUES ('Novák');" +
			"INSERT INTO cislaborator (kod, nazev, jednotka, dolnimez, hornimez) VALUES ('GLU', 'Glukóza', 'mmol/l', 3.9, 5.6), ('CHOL', 'Cholesterol', 'mmol/l', 2.9, 5), ('TG', 'Triacylglyceroly', 'mmol/l', 0.45, 1.7);" +
			"INSERT INTO cislaboratorprofil (kod, nazev) VALUES ('P1', 'Lipidy');" +
			"INSERT INTO cislaboratorpolozky (idprofilu, kod, nazev, jednotka, dolnimez, hornimez, idciselniku) VALUES (1, 'CHOL', 'Cholesterol', 'mmol/l', 2.9, 5, 2), (1, 'TG', 'Triacylglyceroly', 'mmol/l', 0.45, 1.7, 3);";

		[Fact]
		public void ZadankaSVysetrenimProfilemAVysledky()
		{
			Pomocnik.NovaDatabaze(ciselnik);
			string vysledky = null, poSmazani = null, poSmazaniVsech = null, zadanka = null;
			int vybrana = 0;
			SHlavnim(() =>
			{
				// Picking GLU a second time raises a box answered by OK, and the stored items hold
				// GLU only once. After the profile adds CHOL and TG, "Uložit a další" saves 5 and
				// moves on to GLU, which gets 6, leaving TG without a value. Delete then removes
				// TG, and Ctrl+Delete, confirmed with Yes, empties the list.
				Pomocnik.Odpovidej(
					Na("Laboratore", f => Klavesa(f, Keys.Insert)),
					Na("LaboratorePolozky", f => Klavesa(f, Keys.Insert)),
					Na("VyberCiselnikuLaboratore", f => { Radek(f, "kod", "GLU"); Klavesa(f, Keys.Enter); }),
					Na("LaboratorePolozky", f => Klavesa(f, Keys.Insert)),
					Na("VyberCiselnikuLaboratore", f => { Radek(f, "kod", "GLU"); Klavesa(f, Keys.Enter); }),
					Pomocnik.Tlacitko("OK"),
					Na("LaboratorePolozky", f => Klavesa(f, Keys.Control | Keys.Insert)),
					Na("VyberProfiluLaboratore", f => { Radek(f, "kod", "P1"); Klavesa(f, Keys.Enter); }),
					Na("LaboratorePolozky", f => { Radek(f, "kod", "CHOL"); Klavesa(f, Keys.Enter); }),
					Na("LaboratorePolozkyVysledek", f => Zadej(f, "Uložit a další", "hodnota", "5")),
					Na("LaboratorePolozkyVysledek", f => Zadej(f, "OK", "hodnota", "6")),
					Na("LaboratorePolozky", f => { vysledky = Pomocnik.Data("select kod, nazev, hodnota from laboratorepolozky order by kod"); Radek(f, "kod", "TG"); Klavesa(f, Keys.Delete); }),
					Pomocnik.Tlacitko("Yes"),
					Na("LaboratorePolozky", f => { poSmazani = Sloupec(f, "kod"); Klavesa(f, Keys.Control | Keys.Delete); }),
					Pomocnik.Tlacitko("Yes"),
					Na("LaboratorePolozky", f => { poSmazaniVsech = Sloupec(f, "kod"); Klavesa(f, Keys.Escape); }),
					Na("Laboratore", f => { zadanka = Sloupec(f, "profil") + " " + Sloupec(f, "lekar"); Klavesa(f, Keys.Escape); }));
				// The return value is the id of the request selected when the window is left with
				// Escape, here the only one, 1.
				vybrana = Laboratore.spustLaboratore(1);
			});
			// Results come back with one decimal place, and TG, which has no value, leaves its
			// last field empty.
			Assert.Equal("CHOL|Cholesterol|5.0\nGLU|Glukóza|6.0\nTG|Triacylglyceroly|", vysledky);
			Assert.Equal("CHOL,GLU", poSmazani);
			Assert.Equal("", poSmazaniVsech);
			Assert.Equal("P1 Lipidy MUDr. Nová", zadanka);
			// The stored profile text joins the profile's code and name.
			Assert.Equal("1|1|1|P1 Lipidy", Pomocnik.Data("select id, idpacienta, idlekare, profil from laboratore"));
			Assert.Equal(1, vybrana);
		}

		[Fact]
		public void ZadankaOtevrenaSPolozkami()
		{
			// Request 1 holds the profile's two items and request 2 holds one, so the opened
			// request must show only its own.
			Pomocnik.NovaDatabaze(ciselnik +
				"INSERT INTO laboratore (idpacienta, idlekare, datum, profil) VALUES (1, 1, '2024-02-02 08:30:00', 'P1 Lipidy'), (1, 1, '2024-03-03 09:00:00', 'GLU');" +
				"INSERT INTO laboratorepolozky (idzadanky, kod) VALUES (1, 'CHOL'), (1, 'TG'), (2, 'GLU');");
			string titulek = null, obsah = null;
			int vybrana = 0;
			SHlavnim(() =>
			{
				Pomocnik.Odpovidej(
					Na("Laboratore", f => { Radek(f, "profil", "P1 Lipidy"); Klavesa(f, Keys.Enter); }),
					Na("LaboratorePolozky", f => { titulek = f.Text; obsah = Sloupec(f, "kod"); Klavesa(f, Keys.Escape); }),
					Na("Laboratore", f => { Radek(f, "profil", "GLU"); Klavesa(f, Keys.Escape); }));
				vybrana = Laboratore.spustLaboratore(1);
			});
			// The window title carries the request's date and time in day.month.year hours:minutes
			// form.
			Assert.Contains("02.02.2024 08:30", titulek);
			Assert.Equal("CHOL,TG", obsah);
			// Escape was pressed on the second request's row, so its id 2 comes back.
			Assert.Equal(2, vybrana);
		}

		[Fact]
		public void VysledekKteryNeniCislemSeNevraci()
		{
			Pomocnik.NovaDatabaze();
			int volba = 0;
			double hodnota = 0;
			SHlavnim(() =>
			{
				// Text that is not a number raises an error box, answered by OK. The entry window
				// is then answered again, this time saving 4 with "Uložit a další".
				Pomocnik.Odpovidej(
					Na("LaboratorePolozkyVysledek", f => Zadej(f, "OK", "hodnota", "abc")),
					Pomocnik.Tlacitko("OK"),
					Na("LaboratorePolozkyVysledek", f => Zadej(f, "Uložit a další", "hodnota", "4")));
				volba = LaboratorePolozkyVysledek.spustLaboratorePolozkyVysledek("GLU", "Glukóza", "mmol/l", "0", out hodnota);
			});
			// Leaving through "Uložit a další" yields 2, and the out value is the last number
			// entered.
			Assert.Equal(2, volba);
			Assert.Equal(4, hodnota);
		}
	}
}
