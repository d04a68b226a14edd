/*
 * Checks Knihovna against databases most tests build themselves, often by appending the sample
 * script in data/ukazka.sql. Imports are started from Hlavni's first menu, and Importuj answers
 * the question, the file dialog and the final message in that order. Tests that point
 * Knihovna.souborNastaveni at a temporary file put the old path back afterwards. The last tests
 * pin the rules of ParsujString, nazevDatabaze, kontrolaExistenceVTabulce and
 * DifferenceTotalYears.
 */
using brisatec.Ordinace;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ordinace.Tests
{
	/// <summary>
	/// Knihovna's jobs as the program starts them (Hlavni, its menus, the update check), then the
	/// rules they rest on.
	/// </summary>
	public class KnihovnaTests
	{
		static readonly string adresar = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// This sample data script is read once and appended to the SQL of some tests.
		/// </summary>
		static readonly string ukazka = File.ReadAllText(Path.Combine(adresar, "data", "ukazka.sql"));

		/// <summary>
		/// Imports code list aCo from Hlavni's menu: Yes to the question, the path in the file dialog
		/// (aPoVyberu runs once it is picked); returns the message shown at the end.
		/// </summary>
		static string Importuj(int aCo, string aSoubor, Action aPoVyberu = null)
		{
			string zprava = null;
			Ovladani.SHlavnim(() =>
			{
				var hlavni = (Hlavni)Application.OpenForms["Hlavni"];
				// The index aCo picks the import item in the first menu's drop-down: 0 for
				// diagnoses and 13 for laboratory tests in the tests below.
				Pomocnik.Odpovidej(Pomocnik.Tlacitko("Yes"),
					f => { if (!Pomocnik.Soubor(aSoubor)(f)) return false; aPoVyberu?.Invoke(); return true; },
					f => { if (!Pomocnik.Tlacitko("OK")(f)) return false; zprava = Pomocnik.Pole<string>(f, "msgbox_text"); return true; });
				((ToolStripMenuItem)hlavni.MainMenuStrip.Items[0]).DropDownItems[aCo].PerformClick();
			});
			// zprava stays null if no closing message box was answered.
			return zprava;
		}

		[Fact]
		public void ImportZeZipuNahradiCiselnikKromeVlastnichZaznamu()
		{
			// X01 is marked vlastni = 1 and must survive the import; A00, marked 0, is replaced by
			// the archive's text.
			Pomocnik.NovaDatabaze("insert into diagnozy (kod, naz, vlastni) values ('X01', 'Vlastní', 1), ('A00', 'Stará', 0);");
			// The archive brings 3 records, so afterwards the own record keeps the lowest id and
			// the 3 imported rows follow it.
			Assert.Contains("úspěšně (3 záznamů)", Importuj(0, Path.Combine(adresar, "data", "diagnozy.zip")));
			Assert.Equal("X01|Vlastní|1\nA00|Cholera|0\nJ10|Chřipka, virus identifikován|0\nB15|Žloutenka typu A|0",
				Pomocnik.Data("select kod, naz, vlastni from diagnozy order by id"));
		}

		[Fact]
		public void ImportLaboratornichVysetreniZXmlVKodovani1250()
		{
			Pomocnik.NovaDatabaze();
			// The XML's Czech characters must come through from code page 1250, and its limits
			// must be stored as numbers.
			Importuj(13, Path.Combine(adresar, "data", "laborator.xml"));
			Assert.Equal("01234|Glukóza|mmol/l|3.5|5.6|S-Glu|81\n05678|Močovina|mmol/l|2.8|8.0|S-Urea|81",
				Pomocnik.Data("select kod, nazev, jednotka, dolnimez, hornimez, systemtext, procedura from cislaborator order by id"));
		}

		[Fact]
		public void ImportOdmitneChybejiciSouborAArchivBezDat()
		{
			Pomocnik.NovaDatabaze("insert into diagnozy (kod, naz) values ('A00', 'Cholera');");
			string soubor = Path.GetTempFileName();
			// The temporary file exists when it is picked and is deleted right after selection, so
			// the import meets a missing path.
			Assert.EndsWith("neexistuje !", Importuj(0, soubor, () => File.Delete(soubor)));
			Assert.EndsWith("neobsahoval informace pro import !", Importuj(0, Path.Combine(adresar, "data", "prazdny.zip")));
			// Neither failed import touches the existing row.
			Assert.Equal("A00|Cholera", Pomocnik.Data("select kod, naz from diagnozy"));
		}

		[Fact]
		public void KontrolaAktualizaceNajdeNovejsiVerziProIcoOrdinace()
		{
			// A local Python script serves as the update server, and the first line it prints is
			// the port it listens on, read below.
			var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(adresar, "aktualizace", "server.py")) { RedirectStandardOutput = true, UseShellExecute = false });
			string nastaveni = Knihovna.souborNastaveni;
			try
			{
				Knihovna.souborNastaveni = Path.GetTempFileName();
				// A settings file that asks for the check at start-up stands in for the usual one
				// during this test.
				File.WriteAllText(Knihovna.souborNastaveni, "<Aplikace><Aktualizace><PoStartu>Ano</PoStartu></Aktualizace></Aplikace>");
				// The server is reached as the proxy configured in the nastaveni table, pointed at
				// the port just read.
				Pomocnik.NovaDatabaze(ukazka + "update nastaveni set proxyserver = '127.0.0.1', proxyport = " + server.StandardOutput.ReadLine() + ";");
				bool Kontrola(string ico)
				{
					bool nalezena = false;
					// Each call stores a different ico in nastaveni before checking, and the
					// expected result differs per ico.
					Pomocnik.Data("update nastaveni set ico = '" + ico + "'");
					// The Yes handler covers the question shown when an update is found, and
					// kontrolaAktualizace returns whether one was.
					Pomocnik.NaUI(() => { Pomocnik.Odpovidej(Pomocnik.Tlacitko("Yes")); nalezena = Knihovna.kontrolaAktualizace(); });
					return nalezena;
				}
				Assert.True(Kontrola("12345678"));
				Assert.False(Kontrola("87654321")); // older version
				Assert.False(Kontrola("11111111")); // another practice
			}
			finally
			{
				// The server is killed and the settings path restored even when an assert fails.
				server.Kill();
				Knihovna.souborNastaveni = nastaveni;
			}
		}

		[Fact]
		public void HlavniZacinaSLekaremNejnizsihoId()
		{
			// User 7 is inserted before the sample data, yet the main window must pick the lowest
			// id, 1, rather than the first row inserted.
			Pomocnik.NovaDatabaze("insert into uzivatele (id, podpis) values (7, 'MUDr. Druhý');" + ukazka);
			Ovladani.SHlavnim(() =>
			{
				var hlavni = (Hlavni)Application.OpenForms["Hlavni"];
				Assert.Equal(1, hlavni.uzivatel.IdLekare);
				// The patient grid lists the sample's surnames in alphabetical order.
				Assert.Equal(new[] { "Bílá", "Černý", "Novák", "Svobodová" }, hlavni.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["prijmeni"].Value));
			});
		}

		[Fact]
		public void ParsujStringNechaOddelovacVUvozovkach()
		{
			// As the expected splits show, the second argument picks the separator: comma,
			// semicolon and pipe here. Quotes are stripped, a separator inside quotes stays in the
			// field, and an empty quoted field gives an empty string.
			Assert.Equal(new[] { "J10", "", "Chřipka, virus", "x" }, Knihovna.ParsujString("\"J10\",\"\",\"Chřipka, virus\",x", 0));
			Assert.Equal(new[] { "Praha 1", "11000", "a;b" }, Knihovna.ParsujString("Praha 1;11000;\"a;b\"", 8));
			Assert.Equal(new[] { "1,5", "2" }, Knihovna.ParsujString("1,5|2", 11));
		}

		[Fact]
		public void NazevDatabazeZKonfiguracnihoSouboru()
		{
			string nastaveni = Knihovna.souborNastaveni, adresarProgramu = Path.GetDirectoryName(Application.ExecutablePath);
			Knihovna.souborNastaveni = Path.GetTempFileName();
			File.WriteAllText(Knihovna.souborNastaveni, "<Aplikace><Databaze><Nazev>jina.mdb</Nazev><Cesta>/data/ordinace</Cesta></Databaze></Aplikace>");
			// Cesta and Nazev are joined with a backslash as given, even when Cesta uses forward
			// slashes.
			Assert.Equal("/data/ordinace\\jina.mdb", Knihovna.nazevDatabaze());
			File.WriteAllText(Knihovna.souborNastaveni, "<Aplikace><Databaze><Nazev>jina.mdb</Nazev><Cesta>.</Cesta></Databaze></Aplikace>");
			// A Cesta of "." stands for the program's own directory.
			Assert.Equal(adresarProgramu + "\\jina.mdb", Knihovna.nazevDatabaze());
			File.Delete(Knihovna.souborNastaveni);
			// With no settings file, the name falls back to Ordinace.mdb in the program directory.
			Assert.Equal(adresarProgramu + "\\Ordinace.mdb", Knihovna.nazevDatabaze());
			Knihovna.souborNastaveni = nastaveni;
		}

		[Fact]
		public void KontrolaExistenceVTabulceMimoVlastniZaznam()
		{
			Pomocnik.NovaDatabaze("insert into diagnozy (id, kod, naz) values (1, 'A00', 'Cholera'), (2, 'J10', 'Chřipka');");
			// The last argument is an id to skip. (A00, Cholera) is row 1, so skipping 2 still
			// finds it.
			Assert.True(Knihovna.kontrolaExistenceVTabulce("diagnozy", new[] { "kod", "naz" }, new object[] { "A00", "Cholera" }, 2));
			// Skipping row 1 leaves no other A00, so a record's own row does not count as a
			// duplicate.
			Assert.False(Knihovna.kontrolaExistenceVTabulce("diagnozy", new[] { "kod" }, new object[] { "A00" }, 1));
			// All given columns must match in a single row, and A00 paired with the other row's
			// name matches none.
			Assert.False(Knihovna.kontrolaExistenceVTabulce("diagnozy", new[] { "kod", "naz" }, new object[] { "A00", "Chřipka" }, 0));
		}

		[Fact]
		public void DifferenceTotalYearsPocitaCeleMesice()
		{
			// Whole months are counted and divided by 12, so 120 months give 10.
			Assert.Equal(10, Knihovna.DifferenceTotalYears(new DateTime(2000, 3, 15), new DateTime(2010, 3, 15)));
			// One day short of the anniversary drops the count to 119 whole months, giving 119/12.
			Assert.Equal(119 / 12.0, Knihovna.DifferenceTotalYears(new DateTime(2000, 3, 15), new DateTime(2010, 3, 14)));
			// From the last day of a month to the first day of the month seven later counts only 6
			// whole months, giving 0.5.
			Assert.Equal(0.5, Knihovna.DifferenceTotalYears(new DateTime(2000, 1, 31), new DateTime(2000, 8, 1)));
		}
	}
}
