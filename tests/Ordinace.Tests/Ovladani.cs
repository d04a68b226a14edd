using brisatec.Ordinace;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Ordinace.Tests
{
	/// <summary>
	/// Driving a window as a user would: keys, buttons, fields and grid rows.
	/// </summary>
	public static class Ovladani
	{
		/// <summary>
		/// Runs the action on the UI thread with the main window shown (message boxes and the
		/// doctor come from it), closing it afterwards.
		/// </summary>
		public static void SHlavnim(Action aAkce)
		{
			chyba = null;
			Pomocnik.NaUI(() =>
			{
				var hlavni = new Hlavni();
				hlavni.Show();
				try { aAkce(); }
				finally { uklid?.Stop(); hlavni.Close(); }
			});
			if (chyba != null) throw new Exception(chyba.Message, chyba);
		}

		static Exception chyba;
		static Timer uklid;

		/// <summary>
		/// A step that acts on the window of that Name once the step has returned, so that a modal
		/// window the action opens can be answered by the next step.
		/// </summary>
		public static Func<Form, bool> Na(string aOkno, Action<Form> aAkce)
		{
			return Pomocnik.Okno(aOkno, f => f.BeginInvoke(new Action(() =>
			{
				try { aAkce(f); }
				catch (Exception e)
				{
					// The windows would wait for steps that no longer come: close them one by one
					// until the test's call returns, and fail the test with the error.
					chyba = e;
					uklid = new Timer { Interval = 100 };
					uklid.Tick += (s, a) => Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Name != "Hlavni" && o.Name != "Cekej")?.Close();
					uklid.Start();
				}
			})));
		}

		public static void Klavesa(Form aOkno, Keys aKlavesa)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aOkno, new object[] { new KeyEventArgs(aKlavesa) });
		}

		/// <summary>
		/// Clicks the button or toolbar button with this text.
		/// </summary>
		public static void Klikni(Form aOkno, string aText)
		{
			var tlacitko = Pomocnik.Prvky(aOkno).OfType<Button>().FirstOrDefault(b => b.Text == aText);
			if (tlacitko != null) Pomocnik.Klikni(tlacitko);
			else Pomocnik.Prvky(aOkno).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(b => b.Text == aText).PerformClick();
		}

		/// <summary>
		/// Fills fields by name ("hmotnost", "80", ...) and clicks the button.
		/// </summary>
		public static void Zadej(Form aOkno, string aTlacitko, params string[] aPoleAHodnoty)
		{
			for (int i = 0; i < aPoleAHodnoty.Length; i += 2) aOkno.Controls[aPoleAHodnoty[i]].Text = aPoleAHodnoty[i + 1];
			Klikni(aOkno, aTlacitko);
		}

		public static DataGridView Mrizka(Form aOkno)
		{
			return Pomocnik.Prvky(aOkno).OfType<DataGridView>().First();
		}

		/// <summary>
		/// Moves the grid to the row whose column aSloupec shows aHodnota.
		/// </summary>
		public static void Radek(Form aOkno, string aSloupec, string aHodnota)
		{
			var mrizka = Mrizka(aOkno);
			var radek = mrizka.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[aSloupec].Value) == aHodnota);
			mrizka.CurrentCell = radek.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		}

		public static string Sloupec(Form aOkno, string aSloupec)
		{
			return string.Join(",", Mrizka(aOkno).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[aSloupec].Value)));
		}
	}
}
