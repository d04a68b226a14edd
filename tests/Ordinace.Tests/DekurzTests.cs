/*
 * Drives the Dekurz window end to end. Each test seeds a fresh database with SQL through
 * Pomocnik.NovaDatabaze, then opens Dekurz from Hlavni and hands Pomocnik.Odpovidej a queue of
 * steps, each a Func<Form, bool> that works on a window; the queue always ends with a step that
 * closes Dekurz. The small builders here make those steps: clicking a menu field, picking a grid
 * row with Enter, answering a message box, typing into a note's box or raising a key press. Once
 * the window is closed, the tests check what was saved with Pomocnik.Data, whose rows the
 * assertions expect split by newlines with columns joined by '|', as in "1|1|111\n2|1|111".
 */
using brisatec.Ordinace;
using brisatec.selsaRex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static Ordinace.Tests.Ovladani;

namespace Ordinace.Tests
{
	/// <summary>
	/// Dekurz as Hlavni opens it for the patient 1, driven through its menus and the windows they open.
	/// </summary>
	public class DekurzTests
	{
		/// <summary>
		/// One user and one patient; the assertions take both to get id 1, so each saved note is
		/// expected to carry idlekare 1 and the patient's insurer code 111.
		/// </summary>
		const string Pacient = "INSERT INTO uzivatele (podpis) VALUES ('MUDr. Novak');" +
			"INSERT INTO pacienti (titul, jmeno, prijmeni, rodnecislo, kodpojistovny) VALUES ('', 'Jan', 'Dvorak', '7001011234', '111');";
		/// <summary>
		/// An older note for patient 1, dated 10.01.2025 08:00, whose text contains "Vcera"; its
		/// box and labels carry the suffix 1 because it is dekurz row 1 whenever it is inserted
		/// first.
		/// </summary>
		const string StarsiZaznam = "INSERT INTO dekurz (idpacienta, idlekare, datumvysetreni, obsah) VALUES (1, 1, '2025-01-10 08:00:00', '{\\rtf1\\ansi Vcera\\par}');";

		/// <summary>
		/// Opens Dekurz as Hlavni does for the selected patient and answers the windows with the
		/// steps; Dekurz is closed after them.
		/// </summary>
		static void Dekurz(params Func<Form, bool>[] kroky)
		{
			// The answering steps are registered before otevriPacienta is invoked, because the
			// windows they answer open during that call.
			SHlavnim(() =>
			{
				var hlavni = (Hlavni)Application.OpenForms["Hlavni"];
				Global.GoToGridViewRow(hlavni.dataGridView1, 1);
				// The close step goes last, so every given step runs before Dekurz closes, even
				// when the last given step is itself a Dekurz step.
				Pomocnik.Odpovidej(kroky.Concat(new[] { Pomocnik.Okno("Dekurz", d => d.Close()) }).ToArray());
				// otevriPacienta is private, so it is reached by reflection; if it is renamed,
				// GetMethod returns null and the test fails with a NullReferenceException instead
				// of a compile error.
				typeof(Hlavni).GetMethod("otevriPacienta", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hlavni, null);
			});
		}

		/// <summary>
		/// The string must equal the ToolStripMenuItem field name declared in Dekurz, letter for
		/// letter, including its spelling and diacritics.
		/// </summary>
		static Func<Form, bool> Menu(string aPolozka)
		{
			return Na("Dekurz", d => Pomocnik.Pole<ToolStripMenuItem>(d, aPolozka).PerformClick());
		}

		static Func<Form, bool> VDekurzu(Action<Form> aAkce)
		{
			return Pomocnik.Okno("Dekurz", aAkce);
		}

		/// <summary>
		/// Picks the row of the picker window with Enter.
		/// </summary>
		static Func<Form, bool> Vyber(string aOkno, int aRadek = 0)
		{
			// The row index is zero-based, so Vyber("VyberLeku", 1) takes the picker's second row.
			return Pomocnik.Okno(aOkno, f => { Mrizka(f).CurrentCell = Mrizka(f)[0, aRadek]; Klavesa(f, Keys.Return); });
		}

		static Func<Form, bool> Zprava(Action<string> aText)
		{
			// Returns false for any window whose type is not named MessageBoxForm, leaving that
			// window to the other steps; for a message box it reads the private msgbox_text field,
			// then presses OK.
			return f => { if (f.GetType().Name != "MessageBoxForm") return false; aText(Pomocnik.Pole<string>(f, "msgbox_text")); return Pomocnik.Tlacitko("OK")(f); };
		}

		static ffDbRichTextBox Box(Form d, int aId)
		{
			// The number in the control name is the note's dekurz id, as the tests use it: Pis(2,
			// ...) after a new record writes row 2. Controls[string] gives null for a missing
			// name, so a wrong id fails later with a NullReferenceException.
			return (ffDbRichTextBox)Pomocnik.Pole<Panel>(d, "panelDekurz").Controls["ffDbRichTextBoxPopis" + aId];
		}

		static Func<Form, bool> Pis(int aId, string aText)
		{
			// The caret is put at the end and the empty selection replaced, so the text is
			// appended like typing, keeping the existing text and formatting that setting Text
			// would overwrite.
			return VDekurzu(d => { Box(d, aId).Select(Box(d, aId).TextLength, 0); Box(d, aId).SelectedText = aText; });
		}

		/// <summary>
		/// A key typed into the note's box, which asks first when the note is locked.
		/// </summary>
		static Func<Form, bool> Stisk(int aId)
		{
			// OnKeyPress is protected, so reflection raises KeyPress with 'x' on the box, as a
			// real keystroke would.
			return Na("Dekurz", d => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Box(d, aId), new object[] { new KeyPressEventArgs('x') }));
		}

		/// <summary>
		/// Each part stands in the text.
		/// </summary>
		static void Obsahuje(string aText, params string[] aCasti)
		{
			// Carriage returns are stripped first, so the expected parts can be written with "\n"
			// alone.
			foreach (string cast in aCasti) Assert.Contains(cast, aText.Replace("\r", ""));
		}

		static string Sloupce(Form f)
		{
			// Headers come in the Columns collection's order, not in display order; hidden columns
			// are left out, e.g. "Datum,Čas".
			return string.Join(",", Mrizka(f).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
		}

		/// <summary>
		/// The default "dd.MM.yyyy" is the form the notes show; "yyyy-MM-dd" matches SQLite's
		/// date().
		/// </summary>
		static string Dnes(string aFormat = "dd.MM.yyyy") { return DateTime.Now.ToString(aFormat); }

		/// <summary>
		/// With no note yet, a first note is made, saved with the user and the insurer, and is
		/// reused on a later open only when the question is answered Yes.
		/// </summary>
		[Fact]
		public void ZaznamNaDnesekNovyUlozenPrazdnySmazanANaAnoZnovuPouzit()
		{
			Pomocnik.NovaDatabaze(Pacient);
			string hlavicka = null;
			Dekurz(VDekurzu(d => hlavicka = Pomocnik.Pole<Label>(d, "labelPacient").Text + " " + Sloupce(d)), Pis(1, "Bolest hlavy a kašel"));
			Assert.Equal("Jan Dvorak - 7001011234 Datum,Čas", hlavicka);
			// Row id 1 by user 1 with insurer 111, dated today.
			Assert.Equal("1|1|111|" + Dnes("yyyy-MM-dd"), Pomocnik.Data("select id, idlekare, kodpojistovny, date(datumvysetreni) from dekurz"));
			Assert.Contains("Bolest hlavy", Pomocnik.Data("select obsah from dekurz"));

			int radku = 0;
			// Answering No shows a second, empty note (RowCount 2), yet only id 1 is left in the
			// table after closing.
			Dekurz(Pomocnik.Tlacitko("No"), VDekurzu(d => radku = Pomocnik.Pole<DataGridView>(d, "dataGridView1").RowCount));
			Assert.Equal(2, radku);
			Assert.Equal("1", Pomocnik.Data("select group_concat(id) from dekurz"));

			string text = null;
			// After Yes, box 1 shows the stored text, and the appended words go into the same row.
			Dekurz(Pomocnik.Tlacitko("Yes"), VDekurzu(d => text = Box(d, 1).Text), Pis(1, ", zvraceni"));
			Assert.Equal("Bolest hlavy a kašel", text.Trim());
			Obsahuje(Pomocnik.Data("select obsah from dekurz"), "Bolest hlavy", ", zvraceni");
		}

		/// <summary>
		/// A new record from the menu becomes dekurz row 2, and the Subj heading plus the typed
		/// word are saved in it.
		/// </summary>
		[Fact]
		public void DruhyZaznamZMenuSePiseAUlozi()
		{
			Pomocnik.NovaDatabaze(Pacient);
			int radku = 0;
			Dekurz(Menu("novýZýznamToolStripMenuItem"), Menu("subjektivněToolStripMenuItem"), Pis(2, "kasel"),
				VDekurzu(d => radku = Pomocnik.Pole<DataGridView>(d, "dataGridView1").RowCount));
			Assert.Equal(2, radku);
			// RTF paragraph marks are turned into newlines before the check.
			Assert.Contains("Subj: kasel", Pomocnik.Data("select obsah from dekurz where id = 2").Replace("\\par\n", "\n").Replace("\\par ", "\n"));
			Assert.Equal("1|1|111\n2|1|111", Pomocnik.Data("select id, idlekare, kodpojistovny from dekurz"));
		}

		/// <summary>
		/// Storno is a toggle: the first delete marks the note, the second unmarks it, and the
		/// grid, the panel and the date label follow each state.
		/// </summary>
		[Fact]
		public void StornoAZruseniStornaZaznamu()
		{
			Pomocnik.NovaDatabaze(Pacient + StarsiZaznam);
			var stavy = new List<string>();
			Action<Form> stav = d =>
			{
				var grid = Pomocnik.Pole<DataGridView>(d, "dataGridView1");
				// OnCellFormatting is called directly for row 0, column 0, so the grid's own
				// handler fills in the style without the grid being painted.
				var e = new DataGridViewCellFormattingEventArgs(0, 0, null, typeof(string), new DataGridViewCellStyle());
				typeof(DataGridView).GetMethod("OnCellFormatting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
				// Tag is an object holding a boxed int, so Equals compares the values; == would
				// compare references and never match.
				var panel = Pomocnik.Prvky(d).OfType<ffScrollablePanel>().First(p => Equals(p.Tag, 1));
				stavy.Add(e.CellStyle.Font.Strikeout + " " + panel.BackColor.Name + " " + panel.Controls["labelDatumCas1"].Text);
			};
			string dotaz = null;
			Dekurz(VDekurzu(d => Box(d, 1).Focus()), Menu("smazáníZáznamuToolStripMenuItem"), f => { dotaz = Pomocnik.Pole<string>(f, "msgbox_text"); return Pomocnik.Tlacitko("Yes")(f); }, VDekurzu(stav),
				Menu("smazáníZáznamuToolStripMenuItem"), Pomocnik.Tlacitko("Yes"), VDekurzu(stav));
			Assert.Equal("Stornovat záznam z \"10.01.2025 08:00\" ?", dotaz);
			// First state after the delete: struck-out grid font, Tomato panel and " STORNOVÁNO"
			// after the date. The second delete gives plain font and DarkTurquoise, and the
			// database is left with storno 0.
			Assert.Equal(new[] { "True Tomato 10.01.2025 08:00 STORNOVÁNO", "False DarkTurquoise 10.01.2025 08:00" }, stavy);
			Assert.Equal("0", Pomocnik.Data("select storno from dekurz where id = 1"));
		}

		/// <summary>
		/// The date typed as "24.12.2025 9:30" shows as "24.12.2025 09:30" and is stored as
		/// 2025-12-24 09:30.
		/// </summary>
		[Fact]
		public void ZmenaDataACasuZaznamu()
		{
			Pomocnik.NovaDatabaze(Pacient);
			string hlavicka = null;
			Dekurz(Pis(1, "Text"), Menu("změnaDataAČasuToolStripMenuItem"), Pomocnik.Okno("ZadaniDataCasu", f =>
			{
				f.Controls["datumvysetreni"].Text = "24.12.2025 9:30";
				Pomocnik.Klikni(Pomocnik.Prvky(f).OfType<Button>().First(b => b.Text == "OK"));
			}), VDekurzu(d => hlavicka = Pomocnik.Pole<Label>(d, "labelDatumCas").Text));
			Assert.Equal("24.12.2025 09:30", hlavicka);
			Assert.Equal("2025-12-24 09:30", Pomocnik.Data("select strftime('%Y-%m-%d %H:%M', datumvysetreni) from dekurz"));
		}

		/// <summary>
		/// The older note (row 2 here) opens read-only. An insert into it is refused with a
		/// message; a key press asks to unlock, and after Yes the typed text is saved to row 2.
		/// </summary>
		[Fact]
		public void StarsiZaznamZamcenyOdmitneVlozeniAPoOdemceniPsanimSeUlozi()
		{
			// Today's note (reused) comes first, the older one after it.
			Pomocnik.NovaDatabaze(Pacient + "INSERT INTO dekurz (idpacienta, idlekare, datumvysetreni) VALUES (1, 1, datetime('now', 'localtime'));" + StarsiZaznam +
				"INSERT INTO sedimentace (idpacienta, datum, hodnota) VALUES (1, '2025-06-02', '12');");
			string zprava = null;
			bool zamceno = false;
			Dekurz(Pomocnik.Tlacitko("Yes"), VDekurzu(d => { zamceno = Box(d, 2).ReadOnly; Box(d, 2).Focus(); }), Menu("sedimentaceToolStripMenuItem"), Vyber("Sedimentace"), Zprava(t => zprava = t),
				Stisk(2),
				Pomocnik.Tlacitko("Yes"), Pis(2, " doplneno"));
			Assert.True(zamceno);
			Assert.Equal("Nelze vložit, vybrané pole je zamknuté !", zprava);
			string obsah = Pomocnik.Data("select obsah from dekurz where id = 2");
			Obsahuje(obsah, "Vcera", " doplneno");
			// "FW" is the heading the sedimentation insert writes (see "FW 02.06.2025: 12" below),
			// so its absence shows the refused insert left nothing behind.
			Assert.DoesNotContain("FW", obsah);
		}

		/// <summary>
		/// The Subj, Obj and Dop headings, a phrase from texty, the signature from
		/// uzivatele.podpis, right alignment after the signature, and bold from the "Tučně" button.
		/// </summary>
		[Fact]
		public void PodpisFrazeASubjObjDopAFormatovani()
		{
			Pomocnik.NovaDatabaze(Pacient + "INSERT INTO texty (nazev, obsah) VALUES ('Kontrola', '{\\rtf1\\ansi Kontrola za tyden\\par}');");
			string text = null;
			bool tucne = false;
			HorizontalAlignment zarovnani = HorizontalAlignment.Left;
			Dekurz(Menu("subjektivněToolStripMenuItem"), Menu("objektivněToolStripMenuItem"), Menu("doporučeníToolStripMenuItem"), Menu("frázeToolStripMenuItem"), Vyber("VyberTextu"),
				Menu("podpisToolStripMenuItem"), VDekurzu(d =>
				{
					var box = Box(d, 1);
					zarovnani = box.SelectionAlignment;
					// Selects the four letters of "Subj", so the bold check covers only that word.
					box.Select(box.Text.IndexOf("Subj"), 4);
					Klikni(d, "Tučně");
					tucne = box.SelectionFont.Bold;
					text = box.Text;
				}));
			Obsahuje(text, "\nSubj: \nObj: \nDop: Kontrola za tyden\n", "\nMUDr. Novak");
			Assert.Equal(HorizontalAlignment.Right, zarovnani);
			Assert.True(tucne);
		}

		/// <summary>
		/// Each menu item opens its picker, and row 0 is taken with Enter; the first
		/// DlouhodobeNemoci window is only read for its columns and then closed.
		/// </summary>
		[Fact]
		public void VlozeniZaznamuPacientaDoDekurzu()
		{
			Pomocnik.NovaDatabaze(Pacient +
				"INSERT INTO dlouhodobenemoci (idpacienta, diagnozakod, diagnozanazev, poznamka) VALUES (1, 'I10', 'Hypertenze', 'od 2010');" +
				"INSERT INTO ockovani (idpacienta, nazev, davka, datum, sarze, expirace) VALUES (1, 'Tetanus', 2, '2025-03-01', 'AB12', '2027-01-31');" +
				"INSERT INTO infekcninemoci (idpacienta, rokmesic, koddiagnozy, nazevdiagnozy) VALUES (1, '2024/05', 'B01', 'Plane nestovice');" +
				"INSERT INTO dispenzarizace (idpacienta, kodskupiny, nazev, diagnozakod, diagnozanazev, od) VALUES (1, 'D1', 'Diabetici', 'E11', 'Diabetes', '2020-02-03');" +
				"INSERT INTO hospitalizace (idpacienta, od, do, oddeleni, diagnozakod, poznamka) VALUES (1, '2023-04-01', '2023-04-10', 'Interna', 'J18', 'Zapal plic');" +
				"INSERT INTO tlakpulz (idpacienta, datum, tlak, pulz) VALUES (1, '2025-06-01', '130/80', '72');" +
				"INSERT INTO hmotnostvyska (idpacienta, datum, hmotnost, vyska) VALUES (1, '2025-06-04', 80, 180);" +
				"INSERT INTO sedimentace (idpacienta, datum, hodnota) VALUES (1, '2025-06-02', '12');" +
				"INSERT INTO neschopenky (idpacienta, cislo, neschopenod, koddiagnozy) VALUES (1, '123456', '2025-06-03', 'J06');" +
				"INSERT INTO dlouhodobeleky (idpacienta, lekkod, leknazev, lekdoplnek, davkovani, ukonceno) VALUES (1, '0012345', 'Paralen', '500mg', '1-0-1', 0), (1, '0099999', 'Stary lek', 'x', '1-0-0', 1);" +
				"INSERT INTO alergierizika (idpacienta, nazev, poznamka) VALUES (1, 'Penicilin', 'vyrazka'), (1, 'Prach', '');");
			var vlozeni = new[] {
				("dlouhodobéNemoci", "DlouhodobeNemoci"), ("injekceAOčkování", "Ockovani"), ("infekčníOnemocnění", "InfekcniNemoci"), ("dispenzarizace", "Dispenzarizace"),
				("hospitalizace", "Hospitalizace"), ("tlakAPulz", "TlakPulz"), ("hmotnostAVýška", "HmotnostVyska"), ("sedimentace", "Sedimentace"), ("neschopnosti", "Neschopenky"),
				("trvaleUžívanéLéky", "DlouhodobeLeky"), ("alergieARizika", "AlergieRizika") };
			string text = null, sloupce = null;
			Dekurz(new[] { Menu("dlouhodobéNemociToolStripMenuItem"), Pomocnik.Okno("DlouhodobeNemoci", f => { sloupce = Sloupce(f); f.Close(); }) }
				.Concat(vlozeni.SelectMany(v => new[] { Menu(v.Item1 + "ToolStripMenuItem"), Vyber(v.Item2) })).Concat(new[] { VDekurzu(d => text = Box(d, 1).Text) }).ToArray());
			Assert.Equal("Kód,Diagnóza,Poznámka", sloupce);
			Obsahuje(text, "\nDLOUHODOBÉ NEMOCI: \nI10 - Hypertenze\nod 2010\n",
				"\nOČKOVÁNÍ: Tetanus, dávka: 2, datum: 01.03.2025, šarže: AB12, expirace: 31.01.2027\n",
				"\nINFEKČNÍ ONEMOCNÉNÍ: 2024/05, diag: B01, Plane nestovice\n",
				"\nDISPENZARIZACE: D1, Diabetici, diag.: E11, Diabetes, od: 03.02.2020\n",
				"\nHOSPITALIZACE: 01.04.2023 - 10.04.2023, diag.: J18, Zapal plic\n",
				"\n01.06.2025 - TK: 130/80, P: 72\n",
				"\n04.06.2025 - Hmotnost: 80 kg, Výška: 180 cm, BMI: 25\n",
				"\nFW 02.06.2025: 12\n",
				"\nPN: 123456 03.06.2025 - dg.: J06\n",
				"\nTRVALE UŽÍVANÉ LÉKY: \n0012345 - Paralen (500mg): 1-0-1\n",
				"\nALERGIE A RIZIKA: \nPenicilin: vyrazka\nPrach\n");
			// "Stary lek" has ukonceno 1, so it is expected to stay out of the list of long-term
			// drugs.
			Assert.DoesNotContain("Stary lek", text);
		}

		/// <summary>
		/// Anamnesis types 0 to 9, picked as rows 0 to 9, each get their own heading: type 0 is
		/// "RA", and type 9 is "Nynější onemocnění".
		/// </summary>
		[Fact]
		public void VlozeniAnamnezSNadpisyPodleTypu()
		{
			Pomocnik.NovaDatabaze(Pacient + string.Concat(Enumerable.Range(0, 10).Select(i => "INSERT INTO anamnezy (idpacienta, typ, obsah) VALUES (1, " + i + ", '{\\rtf1\\ansi text" + i + "\\par}');")));
			string text = null;
			Dekurz(Enumerable.Range(0, 10).SelectMany(i => new[] { Menu("anamnézaToolStripMenuItem"), Vyber("Anamnezy", i) }).Concat(new[] { VDekurzu(d => text = Box(d, 1).Text) }).ToArray());
			var nadpisy = new[] { "RA", "OA", "PA", "SA", "Odborná anamnéza", "Alergická anamnéza", "Úrazová anamnéza a operace", "Status praesens", "Léková anamnéza", "Nynější onemocnění" };
			Obsahuje(text, nadpisy.Select((n, i) => n + ": \ntext" + i + "\n").ToArray());
		}

		/// <summary>
		/// The prescription and the fee are written into the note, and their rows get iddekurzu 1,
		/// the note open in box 1.
		/// </summary>
		[Fact]
		public void ReceptAPoplatekVystavenyZDekurzuNesouJehoId()
		{
			Pomocnik.NovaDatabaze(Pacient + "INSERT INTO leky (kod, naz) VALUES ('0012345', 'Paralen'), ('0054321', 'Ibalgin');" +
				"INSERT INTO vykony (kod, naz) VALUES ('09543', 'Regulacni poplatek');");
			string text = null;
			Dekurz(Menu("receptyToolStripMenuItem"), Na("VystaveneRecepty", f => Klavesa(f, Keys.Insert)), Vyber("VyberLeku", 0), Vyber("VyberLeku", 1), Vyber("VystaveneRecepty"),
				Menu("regulačníPoplatjyToolStripMenuItem"), Na("RegulacniPoplatky", f => Klavesa(f, Keys.Insert)), Vyber("VyberVykonu"), Vyber("RegulacniPoplatky"),
				VDekurzu(d => text = Box(d, 1).Text));
			// The expected order puts 0054321 (Ibalgin) before 0012345 (Paralen), the reverse of
			// the order in which they were inserted.
			Obsahuje(text, "\nRecept: " + Dnes() + " - Léky: 0054321 0012345\n", "\nRegulační poplatek: " + Dnes() + " - Výkon: 09543");
			Assert.Equal("1|1|0054321|0012345", Pomocnik.Data("select idpacienta, iddekurzu, kodrec1, kodrec2 from vystavenerecepty"));
			Assert.Equal("1|1|1|09543", Pomocnik.Data("select idpacienta, iddekurzu, idlekare, vykon from regpoplatky"));
		}

		/// <summary>
		/// Performed procedures are added to the new note (row 2, the older note being row 1).
		/// Opened with the locked older note focused, the window's "Nový" item is not Available.
		/// </summary>
		[Fact]
		public void VykonPridanNezamcenemuZaznamuZamcenemuNe()
		{
			Pomocnik.NovaDatabaze(Pacient + StarsiZaznam + "INSERT INTO vykony (kod, naz) VALUES ('01021', 'Komplexni vysetreni');");
			bool novyUZamceneho = true;
			Dekurz(Pis(2, "Vysetren"), Menu("výkonyAZÚMToolStripMenuItem"), Na("UskutecneneVykony", f => Klavesa(f, Keys.Insert)), Vyber("VyberVykonu"), Pomocnik.Okno("UskutecneneVykony", f => f.Close()),
				VDekurzu(d => Box(d, 1).Focus()), Menu("výkonyAZÚMToolStripMenuItem"),
				Pomocnik.Okno("UskutecneneVykony", f => { novyUZamceneho = Pomocnik.Prvky(f).OfType<ToolStrip>().First().Items.Cast<ToolStripItem>().First(i => i.Text == "Nový").Available; f.Close(); }));
			Assert.False(novyUZamceneho);
			// A single procedure row, tied to note 2, with pocet 1.
			Assert.Equal("1|2|01021|1", Pomocnik.Data("select idpacienta, iddekurzu, kod, pocet from uskutecnenevykony"));
		}

		[Fact]
		public void PoziceOknaASirkaSloupceSeObnovi()
		{
			Pomocnik.NovaDatabaze(Pacient);
			Rectangle okno = Rectangle.Empty;
			int sirka = 0;
			bool cekej = true;
			// The file's first save keeps the window alone, the next one its columns too.
			Dekurz(VDekurzu(d => { d.Bounds = new Rectangle(40, 50, 700, 500); cekej = Application.OpenForms["Cekej"] != null; }));
			// The second open reads back the bounds set in the first, then widens the datum
			// column, which the third open reads.
			Dekurz(VDekurzu(d => { okno = d.Bounds; Mrizka(d).Columns["datum"].Width = 150; }));
			Dekurz(VDekurzu(d => sirka = Mrizka(d).Columns["datum"].Width));
			Assert.Equal(new Rectangle(40, 50, 700, 500), okno);
			Assert.Equal(150, sirka);
			Assert.False(cekej);
		}

		[Fact]
		public void TucneSlovoZustanePoZnovuOtevreni()
		{
			const string tucnyStarsi = "{\\rtf1\\ansi {\\b Vcera}\\par}";
			Pomocnik.NovaDatabaze(Pacient + "INSERT INTO dekurz (idpacienta, idlekare, datumvysetreni, obsah) VALUES (1, 1, '2025-01-10 08:00:00', '" + tucnyStarsi + "');");
			// Makes the first six letters, "Bolest", of the new note bold.
			Dekurz(Pis(2, "Bolest hlavy"), VDekurzu(d => { Box(d, 2).Select(0, 6); Klikni(d, "Tučně"); }));
			bool tucne = false, starsiTucne = false;
			Dekurz(Pomocnik.Tlacitko("Yes"), VDekurzu(d =>
			{
				Box(d, 2).Select(0, 6);
				tucne = Box(d, 2).SelectionFont.Bold;
				Box(d, 1).Select(0, 5);
				starsiTucne = Box(d, 1).SelectionFont.Bold;
			}));
			Assert.True(tucne);
			Assert.True(starsiTucne);
			// The RTF bold control word "\b" is stored with the new note.
			Assert.Contains("\\b", Pomocnik.Data("select obsah from dekurz where id = 2"));
			// Loading is no edit, so the older note is not written back.
			Assert.Equal(tucnyStarsi, Pomocnik.Data("select obsah from dekurz where id = 1"));
		}

		[Fact]
		public void ZamekZaznamuPriKliknutiNaObrazek()
		{
			Pomocnik.NovaDatabaze(Pacient + StarsiZaznam);
			var zamky = new List<string>();
			Action<Form> stav = d => zamky.Add(Box(d, 1).ReadOnly + " " + Box(d, 2).ReadOnly);
			Dekurz(VDekurzu(d =>
			{
				// pictureBox11 is looked up by control name among all of Dekurz's controls, while
				// pictureBox1 is read from its field.
				Pomocnik.Klikni(Pomocnik.Prvky(d).First(p => p.Name == "pictureBox11"));
				stav(d);
				Pomocnik.Klikni(Pomocnik.Pole<PictureBox>(d, "pictureBox1"));
				stav(d);
			}), Stisk(2),
				Pomocnik.Tlacitko("Yes"), VDekurzu(stav));
			// Both boxes are editable after the first click, box 2 is read-only after the second,
			// and a key press in box 2 answered Yes makes it editable again.
			Assert.Equal(new[] { "False False", "False True", "False False" }, zamky);
		}
	}
}
