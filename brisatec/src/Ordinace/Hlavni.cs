/*
 * Lists the patients of the pacienti table in a read-only grid, and opens the selected one's notes
 * (Dekurz) as a modal dialog on Enter or a double-click. The constructor reads the doctor id and
 * the patient rows. Load sets up the columns and the window position, Shown checks for an update,
 * and FormClosing saves the position. Other windows find this one through
 * Application.OpenForms["Hlavni"], which matches the Name set in InitializeComponent.
 */
using brisatec.selsaRex;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// The main window: the list of patients, the code-list imports and the database repair, and
	/// the status strip that an import shows its progress in.
	/// </summary>
	public class Hlavni : Form
	{
		/// <summary>
		/// The doctor working in the program.
		/// </summary>
		public class Uzivatel
		{
			public int IdLekare;
		}

		/// <summary>
		/// Public because Laboratore and RegulacniPoplatky read IdLekare from the open main window
		/// when they insert a row.
		/// </summary>
		public Uzivatel uzivatel = new Uzivatel();
		public DataGridView dataGridView1;
		public ToolStripProgressBar toolStripProgressBar1;
		public ToolStripStatusLabel toolStripStatusLabel1;
		string textSelektu = "select titul, jmeno, prijmeni, rodnecislo, id from pacienti";

		/// <summary>
		/// An entry's position becomes its menu item's Tag, and so the number handed to
		/// Knihovna.importujCiselnik. Reordering or inserting entries changes which import an item
		/// starts.
		/// </summary>
		static readonly string[] nazvyCiselniku = { "Klasifikace nemocí", "Sazebník výkonů", "Číselník léků", "Číselník IPLP",
			"Zdravotnická technika", "Smluvní odbornosti", "Dopravní výkony", "Zdravotní pojišťovny", "PSČ", "IČPP",
			"Věkové indexy", "Degresní koeficienty", "Seznam očkování", "Laboratorní vyšetření" };

		public Hlavni()
		{
			InitializeComponent();
			// The doctor is the user with the lowest id in uzivatele.
			uzivatel.IdLekare = Global.ObjectToInteger(OleDb.dejData("select min(id) as id from uzivatele", Knihovna.pripojeniDatabaze).Rows[0]["id"]);
			BindingSource bs = new BindingSource();
			bs.DataSource = OleDb.dejData(textSelektu, Knihovna.pripojeniDatabaze);
			dataGridView1.DataSource = bs;
		}

		/// <summary>
		/// The columns are named once the grid is shown (Mono makes them anew when the window's
		/// handle is created).
		/// </summary>
		private void Hlavni_Load(object sender, EventArgs e)
		{
			dataGridView1.Columns["titul"].HeaderText = "Titul";
			dataGridView1.Columns["jmeno"].HeaderText = "Jméno";
			dataGridView1.Columns["prijmeni"].HeaderText = "Příjmení";
			dataGridView1.Columns["rodnecislo"].HeaderText = "Rodné číslo";
			// The column is hidden, but otevriPacienta still reads the patient id from it.
			dataGridView1.Columns["id"].Visible = false;
			dataGridView1.Sort(dataGridView1.Columns["prijmeni"], ListSortDirection.Ascending);
			Global.nactiPoziciOkna(this, Knihovna.souborForms);
		}

		/// <summary>
		/// The update check: when a newer version is taken, the downloaded updater runs and the
		/// program closes.
		/// </summary>
		private void Hlavni_Shown(object sender, EventArgs e)
		{
			if (Knihovna.kontrolaAktualizace())
			{
				Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Aktualizace.exe"));
				Close();
			}
		}

		private void Hlavni_FormClosing(object sender, FormClosingEventArgs e)
		{Global.ulozPoziciOkna(this, Knihovna.souborForms);}

		private void import_Click(object sender, EventArgs e)
		{Knihovna.importujCiselnik((int)(sender as ToolStripMenuItem).Tag, toolStripProgressBar1, toolStripStatusLabel1);}

		private void opravaDatabaze_Click(object sender, EventArgs e)
		{Knihovna.CompactAccessDB();}

		private void Hlavni_KeyDown(object sender, KeyEventArgs e)
		{if (e.KeyCode == Keys.Return) otevriPacienta();}

		/// <summary>
		/// With KeyPreview on, Hlavni_KeyDown sees Enter first and opens the selected patient.
		/// Suppressing the key here stops the grid from then moving the selection down a row.
		/// </summary>
		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;}

		private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{otevriPacienta();}

		/// <summary>
		/// Opens the selected patient's notes, modal over the main window.
		/// </summary>
		private void otevriPacienta()
		{
			if (dataGridView1.SelectedRows.Count == 1)
			{
				// The unboxing cast needs the id column to hold Int32 values. The using disposes
				// the notes window once its dialog closes.
				int idPacienta = (int)dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value;
				using (Dekurz dekurz = new Dekurz(idPacienta)) dekurz.ShowDialog(this);
			}
		}

		private void InitializeComponent()
		{
			MenuStrip menuStrip1 = new MenuStrip();
			ToolStripMenuItem ciselniky = new ToolStripMenuItem("Číselníky");
			for (int i = 0; i < nazvyCiselniku.Length; i++)
			{
				ToolStripMenuItem polozka = new ToolStripMenuItem("Import - " + nazvyCiselniku[i]);
				polozka.Tag = i;
				polozka.Click += new EventHandler(this.import_Click);
				ciselniky.DropDownItems.Add(polozka);
			}
			ToolStripMenuItem servis = new ToolStripMenuItem("Servis");
			servis.DropDownItems.Add("Oprava databáze", null, new EventHandler(this.opravaDatabaze_Click));
			menuStrip1.Items.AddRange(new ToolStripItem[] { ciselniky, servis });
			StatusStrip statusStrip1 = new StatusStrip();
			this.toolStripProgressBar1 = new ToolStripProgressBar();
			this.toolStripProgressBar1.Visible = false;
			this.toolStripStatusLabel1 = new ToolStripStatusLabel("Import");
			this.toolStripStatusLabel1.Visible = false;
			statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripProgressBar1 });
			this.dataGridView1 = new DataGridView();
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersWidth = 25;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
			this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
			this.ClientSize = new Size(640, 480);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(menuStrip1);
			this.Controls.Add(statusStrip1);
			this.MainMenuStrip = menuStrip1;
			this.KeyPreview = true;
			this.Name = "Hlavni";
			this.Text = "brisatec ORDINACE";
			this.Load += new EventHandler(this.Hlavni_Load);
			this.Shown += new EventHandler(this.Hlavni_Shown);
			this.FormClosing += new FormClosingEventHandler(this.Hlavni_FormClosing);
			this.KeyDown += new KeyEventHandler(this.Hlavni_KeyDown);
		}
	}
}
