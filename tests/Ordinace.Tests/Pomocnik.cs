using brisatec.Ordinace;
using brisatec.selsaRex;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ordinace.Tests
{
	/// <summary>
	/// Test helpers: a fresh database from Ordinace.sql for each test, one UI thread for all
	/// windows, and a timer that answers modal windows as a user would.
	/// </summary>
	public static class Pomocnik
	{
		static readonly string adresar = AppDomain.CurrentDomain.BaseDirectory;
		static Thread vlaknoUI;
		static readonly AutoResetEvent prace = new AutoResetEvent(false);
		static readonly AutoResetEvent hotovo = new AutoResetEvent(false);
		static Action akce;
		static string soubor;
		static bool zaseknuto;
		static Exception chyba;

		/// <summary>
		/// A new database from the schema plus the given SQL, made the program's connection.
		/// </summary>
		public static string NovaDatabaze(string data = "")
		{
			soubor = Path.Combine(Path.GetTempPath(), "ordinace-test-" + Guid.NewGuid().ToString("N") + ".mdb");
			Sqlite(soubor, File.ReadAllText(Path.Combine(adresar, "Ordinace.sql")) + data);
			Knihovna.pripojeniDatabaze = OleDb.dejPripojeniDatabaze(soubor, "");
			Knihovna.souborForms = Path.Combine(Path.GetTempPath(), "ordinace-test-" + Guid.NewGuid().ToString("N") + ".forms.xml");
			return soubor;
		}

		/// <summary>
		/// Runs SQL on the database with the sqlite3 tool; returns what it prints (one line a row,
		/// columns separated by |).
		/// </summary>
		public static string Sqlite(string soubor, string sql)
		{
			var p = Process.Start(new ProcessStartInfo("sqlite3", "-bail \"" + soubor + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 });
			using (var vstup = new StreamWriter(p.StandardInput.BaseStream, new UTF8Encoding(false))) vstup.Write(sql);
			string vystup = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
			return vystup.Trim();
		}

		public static string Data(string sql)
		{
			return Sqlite(soubor, sql);
		}

		/// <summary>
		/// Runs the action on the one thread that owns every window of the tests.
		/// </summary>
		public static void NaUI(Action aAkce)
		{
			if (vlaknoUI == null)
			{
				vlaknoUI = new Thread(() => { while (true) { prace.WaitOne(); try { akce(); chyba = null; } catch (Exception e) { chyba = e; } finally { kroky.Clear(); casovac?.Stop(); hotovo.Set(); } } });
				vlaknoUI.IsBackground = true;
				vlaknoUI.SetApartmentState(ApartmentState.STA);
				vlaknoUI.Start();
			}
			// A window that nobody answers keeps the thread: the test fails rather than hangs.
			if (zaseknuto) throw new TimeoutException("An earlier test left a window open.");
			akce = aAkce;
			prace.Set();
			if (!hotovo.WaitOne(TimeSpan.FromMinutes(2))) { zaseknuto = true; throw new TimeoutException("A window stayed open."); }
			if (chyba != null) throw new Exception(chyba.Message, chyba);
		}

		static readonly Queue<Func<Form, bool>> kroky = new Queue<Func<Form, bool>>();
		static System.Windows.Forms.Timer casovac;

		/// <summary>
		/// Answers the windows that open next, in order: each step gets the topmost open window
		/// and returns true when it has answered it.
		/// </summary>
		public static void Odpovidej(params Func<Form, bool>[] aKroky)
		{
			foreach (var k in aKroky) kroky.Enqueue(k);
			if (casovac == null)
			{
				casovac = new System.Windows.Forms.Timer { Interval = 100 };
				casovac.Tick += (s, e) =>
				{
					if (kroky.Count == 0) { casovac.Stop(); return; }
					Form horni = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Name != "Cekej");
					if (horni != null && kroky.Peek()(horni)) kroky.Dequeue();
				};
			}
			casovac.Start();
		}

		/// <summary>
		/// A step that clicks the button with this text (Mono's message box: "Yes", "No", "OK").
		/// </summary>
		public static Func<Form, bool> Tlacitko(string aText)
		{
			return f =>
			{
				var tlacitko = Prvky(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == aText);
				if (tlacitko == null) return false;
				Klikni(tlacitko);
				return true;
			};
		}

		/// <summary>
		/// A step that runs an action on the window whose Name is given.
		/// </summary>
		public static Func<Form, bool> Okno(string aNazev, Action<Form> aAkce)
		{
			return f =>
			{
				if (f.Name != aNazev) return false;
				aAkce(f);
				return true;
			};
		}

		/// <summary>
		/// A step that types the path into Mono's file dialog (a CommonDialog+DialogForm) and clicks Open.
		/// </summary>
		public static Func<Form, bool> Soubor(string aCesta)
		{
			return f =>
			{
				if (f.GetType().Name != "DialogForm") return false;
				f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = aCesta;
				return Tlacitko("Open")(f);
			};
		}

		public static void Klikni(Control aPrvek)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aPrvek, new object[] { EventArgs.Empty });
		}

		public static IEnumerable<Control> Prvky(Control aKontejner)
		{
			foreach (Control c in aKontejner.Controls)
			{
				yield return c;
				foreach (var d in Prvky(c)) yield return d;
			}
		}

		public static T Pole<T>(object aObjekt, string aNazev)
		{
			return (T)aObjekt.GetType().GetField(aNazev, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(aObjekt);
		}
	}
}
