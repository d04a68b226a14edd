using brisatec.selsaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// The list-and-pick window that the named pickers share: a grid of one select, Hledej on any
	/// key, Enter or a double-click picks the row and returns its id, Escape closes. Insert works
	/// where the picker gives novy, which returns the new row's id. Where it gives otevri, Enter or
	/// a double-click opens the row with it instead of picking it, and the window stays open.
	/// </summary>
	public class VyberZaznamu : Form
	{
		DataGridView dataGridView1;
		ToolStrip toolStrip1;
		protected Func<int> novy;
		protected Action<int> otevri;
		ToolStripButton tlacitkoNovy;
		ToolStripButton tlacitkoVybrat;
		Hledej hledej = new Hledej();
		string textSelektu;
		string[] nazvyParametru;
		OleDbType[] typyParametru;
		object[] hodnotyParametru;
		int Navrat = 0;

		/// <summary>
		/// aSloupce pairs each shown column with its header ("datum:Datum"); the others but id stay
		/// visible as they come, id is hidden. The grid is sorted by the first pair.
		/// </summary>
		public VyberZaznamu(string aTitulek, string aTextSelektu, string[] aSloupce, string[] aNazvyParametru = null, OleDbType[] aTypyParametru = null, object[] aHodnotyParametru = null)
		{
			Cekej.spustCekacku(this);
			textSelektu = aTextSelektu;
			nazvyParametru = aNazvyParametru;
			typyParametru = aTypyParametru;
			hodnotyParametru = aHodnotyParametru;
			InitializeComponent();
			Name = GetType().Name;
			Text = aTitulek;
			BindingSource bs = new BindingSource();
			bs.DataSource = OleDb.dejData(textSelektu, Knihovna.pripojeniDatabaze, nazvyParametru, typyParametru, hodnotyParametru);
			dataGridView1.DataSource = bs;
			hledej.dvHledej = new DataView(bs.DataSource as DataTable);
			hledej.dgvHledej = dataGridView1;
			hledej.foHledej = this;
			// The columns are set up once the grid is shown (Mono makes them anew when the
			// window's handle is created).
			Load += (o, e) =>
			{
				foreach (string sloupec in aSloupce)
				{
					string[] s = sloupec.Split(':');
					dataGridView1.Columns[s[0]].HeaderText = s[1];
				}
				dataGridView1.Columns["id"].Visible = false;
				dataGridView1.Sort(dataGridView1.Columns[aSloupce[0].Split(':')[0]], ListSortDirection.Ascending);
				Global.nactiPoziciOkna(this, Knihovna.souborForms);
			};
			Cekej.zastavCekacku();
		}

		/// <summary>
		/// Shows the window over the topmost open one; returns the picked id, 0 when nothing is
		/// picked.
		/// </summary>
		public int spust()
		{
			tlacitkoNovy.Visible = novy != null;
			if (otevri != null) tlacitkoVybrat.Text = "Otevřít";
			Form vlastnik = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != this);
			if (ShowDialog(vlastnik) == DialogResult.OK) return Navrat; else return 0;
		}

		void obnov(int aId)
		{
			Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, nazvyParametru, typyParametru, hodnotyParametru);
			Global.GoToGridViewRow(dataGridView1, aId);
		}

		protected int vybraneId()
		{
			if (dataGridView1.SelectedRows.Count == 1) return (int)dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value;
			else return 0;
		}

		private void VyberZaznamu_FormClosing(object sender, FormClosingEventArgs e)
		{Global.ulozPoziciOkna(this, Knihovna.souborForms);}

		private void VyberZaznamu_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					vyber_Click(sender, e); break;
				case Keys.Insert:
					if (novy != null) novy_Click(sender, e); break;
				case Keys.Escape:
					Close(); break;
			}
		}

		private void VyberZaznamu_KeyPress(object sender, KeyPressEventArgs e)
		{if (e.KeyChar > 31) hledej_Click(sender, e);}

		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;}

		private void vyber_Click(object sender, EventArgs e)
		{
			int id = vybraneId();
			if (id == 0) return;
			if (otevri != null)
			{
				otevri(id);
				obnov(id);
			}
			else
			{
				Navrat = id;
				DialogResult = DialogResult.OK;
			}
		}

		private void novy_Click(object sender, EventArgs e)
		{
			int id = novy();
			if (id > 0) obnov(id);
		}

		private void hledej_Click(object sender, EventArgs e)
		{
			string polozkaKey = "";
			if (e is KeyPressEventArgs) polozkaKey = (e as KeyPressEventArgs).KeyChar.ToString();
			hledej.ZobrazHledej(polozkaKey, this.Left + this.Width - hledej.Width, this.Top + 65);
		}

		private void InitializeComponent()
		{
			this.toolStrip1 = new ToolStrip();
			this.tlacitkoNovy = new ToolStripButton("Nový", null, new EventHandler(this.novy_Click)) { ToolTipText = "Klávesa [Insert]" };
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.tlacitkoNovy,
				new ToolStripButton("Hledej", null, new EventHandler(this.hledej_Click)) { ToolTipText = "Libovolná klávesa" },
				this.tlacitkoVybrat = new ToolStripButton("Vybrat", null, new EventHandler(this.vyber_Click)) { ToolTipText = "Klávesa [Enter]" },
				new ToolStripButton("Konec", null, (s, e) => Close()) { ToolTipText = "Klávesa [Esc]" }});
			this.dataGridView1 = new DataGridView();
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersWidth = 25;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.CellMouseDoubleClick += (s, e) => vyber_Click(s, e);
			this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
			this.ClientSize = new Size(600, 450);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.toolStrip1);
			this.KeyPreview = true;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormClosing += new FormClosingEventHandler(this.VyberZaznamu_FormClosing);
			this.KeyDown += new KeyEventHandler(this.VyberZaznamu_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.VyberZaznamu_KeyPress);
		}
	}
}
