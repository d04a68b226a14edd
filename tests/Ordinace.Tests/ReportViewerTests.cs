/*
 * Checks that the ReportViewer window fills each report's data sources from a fresh database.
 * Code-list reports show every row of their table, and document reports show only the rows of the
 * keys passed. The viewer's own texts come out in Czech, and a report that needs keys but gets
 * none ends with a message box. Each test first builds its database with Pomocnik.NovaDatabaze,
 * then runs the window on the shared UI thread through Pomocnik.NaUI. Results are stored in locals
 * and asserted only after that thread has returned.
 */
using brisatec.Tisk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ordinace.Tests
{
	public class ReportViewerTests
	{
		/// <summary>
		/// Opens the preview as other code does; returns the ids each data source shows
		/// ("dsA=1,2;dsB=3", data sources by name).
		/// </summary>
		static string Nahled(string aSestava, object[] aKlice)
		{
			string ukazano = null;
			Pomocnik.NaUI(() =>
			{
				var f = new ReportViewer();
				f.InitializeReport(aSestava, "Sestava", aKlice);
				f.Show();
				// Grids are ordered by Name with ordinal comparison so the string does not depend
				// on control order; each grid must have an "id" column, or the cell lookup throws.
				ukazano = string.Join(";", Pomocnik.Prvky(f).OfType<DataGridView>().OrderBy(g => g.Name, StringComparer.Ordinal)
					.Select(g => g.Name + "=" + string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["id"].Value))));
				// The window is closed inside the UI action, so none stays open for the next test.
				f.Close();
			});
			return ukazano;
		}

		[Theory]
		[InlineData("rpDiagnozy.rdlc", "diagnozy", "dsDiagnozy")]
		[InlineData("rpPacienti.rdlc", "pacienti", "dsPacienti")]
		[InlineData("rpVykony.rdlc", "vykony", "dsVykony")]
		[InlineData("rpLeky.rdlc", "leky", "dsLeky")]
		[InlineData("rpTransfuze.rdlc", "lekyindiv", "dsLekyIndiv")]
		[InlineData("rpZdrProstredky.rdlc", "zdrprostredky", "dsZdrProstredky")]
		[InlineData("rpOdbornosti.rdlc", "odbornosti", "dsOdbornosti")]
		[InlineData("rpDoprava.rdlc", "doprava", "dsDoprava")]
		[InlineData("rpPojistovny.rdlc", "pojistovny", "dsPojistovny")]
		[InlineData("rpIcpp.rdlc", "icpp", "dsIcpp")]
		public void KodovnikUkazeVsechnyRadky(string aSestava, string aTabulka, string aZdroj)
		{
			// With null keys the report must show both rows, e.g. rpDiagnozy gives
			// "dsDiagnozy=1,2".
			Pomocnik.NovaDatabaze($"insert into {aTabulka} (id) values (1), (2);");
			Assert.Equal(aZdroj + "=1,2", Nahled(aSestava, null));
		}

		// Each table's own ids, so a row read from another table or by another key shows.
		const string doklady = @"
			insert into registrace (id) values (1), (2);
			insert into regpoplatky (id) values (3), (4);
			insert into neschopenky (id) values (5), (6);
			insert into vystavenerecepty (id) values (7), (8);
			insert into laboratore (id) values (9), (10);
			insert into laboratorepolozky (id, idzadanky) values (11, 10), (12, 10), (13, 9);
			insert into uzivatele (id) values (21), (22);
			insert into pacienti (id) values (31), (32);";

		/// <summary>
		/// For rpLaborator the keys 10, 22, 32 pick request 10, its items 11 and 12 (13 belongs to
		/// request 9), user 22 and patient 32.
		/// </summary>
		[Theory]
		[InlineData("rpRegistrace.rdlc", new object[] { 2 }, "dsRegistrace=2")]
		[InlineData("rpLaborator.rdlc", new object[] { 10, 22, 32 }, "dsLaborator=11,12;dsLekar=22;dslaboratorhlavicka=10;dspacientlaboratore=32")]
		[InlineData("rpRegulUpis.rdlc", new object[] { 4, 22, 32 }, "dsLekar=22;dsPacient=32;dsRegPoplatky=4")]
		[InlineData("rpRegulDoklad.rdlc", new object[] { 4, 22, 32 }, "dsLekar=22;dsPacient=32;dsRegPoplatky=4")]
		[InlineData("rpNeschopenka.rdlc", new object[] { 6, 32 }, "dsNeschopenky=6;dsPacient=32")]
		[InlineData("rpNeschopHlaseni.rdlc", new object[] { 6, 32 }, "dsNeschopenky=6;dsPacient=32")]
		[InlineData("rpRecept.rdlc", new object[] { 8, 32 }, "dsPacient=32;dsRecept=8")]
		public void DokladUkazeRadkySvychKlicu(string aSestava, object[] aKlice, string aUkazano)
		{
			Pomocnik.NovaDatabaze(doklady);
			Assert.Equal(aUkazano, Nahled(aSestava, aKlice));
		}

		[Fact]
		public void CeskeTextyDojdouDoProhlizece()
		{
			Pomocnik.NovaDatabaze();
			Microsoft.Reporting.WinForms.IReportViewerMessages texty = null;
			Pomocnik.NaUI(() =>
			{
				var f = new ReportViewer();
				f.InitializeReport("rpDiagnozy.rdlc", "Diagnózy", null);
				// The inner viewer is a private field, read by reflection to reach its message
				// texts.
				texty = Pomocnik.Pole<Microsoft.Reporting.WinForms.ReportViewer>(f, "reportViewer1").Messages;
				f.Close();
			});
			Assert.Equal("Hledej", texty.FindButtonText);
			Assert.Equal("Text nenalezen", texty.TextNotFound);
		}

		[Fact]
		public void ChybejiciKlicKonciHlaskou()
		{
			Pomocnik.NovaDatabaze();
			bool hlaska = false;
			Pomocnik.NaUI(() =>
			{
				var f = new ReportViewer();
				// The step is queued before InitializeReport because the modal message box blocks
				// that call until the timer answers it; the step records whether it found an OK
				// button.
				Pomocnik.Odpovidej(o => hlaska = Pomocnik.Tlacitko("OK")(o));
				f.InitializeReport("rpRegistrace.rdlc", "Registrace", null);
				f.Close();
			});
			Assert.True(hlaska);
		}
	}
}
