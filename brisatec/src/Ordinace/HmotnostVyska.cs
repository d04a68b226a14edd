/*
 * Lists one patient's weight and height records with BMI and opens ZadaniHmotnostVyska to add,
 * edit or delete them. It also opens a shared Hledej box for searching and hands the chosen
 * record's id back to the caller. spustHmotnostVyska shows the form modally, owned by the Dekurz
 * form. After each change the grid is reloaded through Global.RefreshGridView with the same query
 * and patient parameter.
 */
using brisatec.selsaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	public class HmotnostVyska : Form
	{
		private StatusStrip statusStrip1;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private ToolStripButton toolStripButton3;
		private ToolStripButton toolStripButton5;
		private ToolStripButton toolStripButton6;
		private ToolStripButton toolStripButton4;
		private DataGridView dataGridView1;
		private IContainer components = null;

		public static int spustHmotnostVyska(int aIdPacienta)
		{
			using (HmotnostVyska hmotnostVyska = new HmotnostVyska(aIdPacienta))
			{
				// The id is returned only when the dialog ends with OK; any other close gives 0.
				if (hmotnostVyska.ShowDialog(Application.OpenForms["Dekurz"]) == DialogResult.OK) return hmotnostVyska.Navrat; else return 0;
			}
		}

		/// <summary>
		/// BMI is weight over the square of height in metres, rounded to a whole number: 70 and 175
		/// give 70 / 1.75² ≈ 22.86, so 23. A height of 0 yields 0 instead of a division by zero.
		/// </summary>
		string textSelektu = "select datum, hmotnost, vyska, IIF(vyska > 0, ROUND(hmotnost / ((vyska/100) ^ 2)), 0) as bmi, id from hmotnostvyska where idpacienta = @idpacienta";
		Hledej hledej = new Hledej();
		int idPacienta = 0;
		/// <summary>
		/// Navrat holds the id returned by spustHmotnostVyska and is set only by
		/// toolStripButton6_Click.
		/// </summary>
		int Navrat = 0;

		public HmotnostVyska(int aIdPacienta)
		{
			// The wait indicator is stopped at the end of HmotnostVyska_Load, so it covers both
			// the query and the grid setup.
			Cekej.spustCekacku(this);
			idPacienta = aIdPacienta;
			InitializeComponent();
			BindingSource bs = new BindingSource();
			bs.DataSource = OleDb.dejData(textSelektu, Knihovna.pripojeniDatabaze,
				new[] { "idpacienta" },
				new[] { OleDbType.Integer },
				new object[] { idPacienta });
			dataGridView1.DataSource = bs;
			// Hledej searches a view over the same table the grid shows.
			hledej.dvHledej = new DataView(bs.DataSource as DataTable);
			hledej.dgvHledej = dataGridView1;
			hledej.foHledej = this;
		}

		/// <summary>
		/// The columns are set up once the grid is shown (Mono makes them anew when the window's
		/// handle is created).
		/// </summary>
		private void HmotnostVyska_Load(object sender, EventArgs e)
		{
			dataGridView1.Columns["datum"].Width = 110; dataGridView1.Columns["datum"].HeaderText = "Datum";
			dataGridView1.Columns["hmotnost"].Width = 100; dataGridView1.Columns["hmotnost"].HeaderText = "Hmotnost";
			dataGridView1.Columns["vyska"].Width = 100; dataGridView1.Columns["vyska"].HeaderText = "Výška";
            dataGridView1.Columns["bmi"].Width = 100; dataGridView1.Columns["bmi"].HeaderText = "BMI";
            dataGridView1.Columns["id"].Visible = false;
			// Sorting by date gives Hledej its default search column and puts the latest date in
			// the last row.
			dataGridView1.Sort(dataGridView1.Columns["datum"], ListSortDirection.Ascending);
			if (dataGridView1.Rows.Count > 0)
			{
				// The last row is selected and scrolled into view.
				int radkaIndex = dataGridView1.Rows.Count - 1;
				// Mono has selected the first row by the time the window loads.
				dataGridView1.ClearSelection();
				dataGridView1.Rows[radkaIndex].Selected = true;
				dataGridView1.Rows[radkaIndex].Cells[0].Selected = true;
				dataGridView1.FirstDisplayedScrollingRowIndex = radkaIndex;
			}
			// Restores the window position that HmotnostVyska_FormClosing saves.
			Global.nactiPoziciOkna(this, Knihovna.souborForms);
			Cekej.zastavCekacku();
		}

		private void HmotnostVyska_FormClosing(object sender, FormClosingEventArgs e)
		{Global.ulozPoziciOkna(this, Knihovna.souborForms);}

		private void HmotnostVyska_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyValue)
			{
				// With KeyPreview set, the form sees Enter before the grid does, and Enter returns
				// the selected record.
				case (int)Keys.Enter:
					toolStripButton6_Click(sender, e); break;
				case (int)Keys.Insert:
					toolStripButton1_Click(sender, e); break;
				case (int)Keys.Delete:
					toolStripButton3_Click(sender, e); break;
				case (int)Keys.Escape:
					Close(); break;
			}
		}

		private void HmotnostVyska_KeyPress(object sender, KeyPressEventArgs e)
		{if (e.KeyChar > 31) toolStripButton5_Click(sender, e);}

		private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{toolStripButton2_Click(sender, e);}

		private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
		{if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;}

		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			Navrat = 0;
			Close();
		}

		private void toolStripButton6_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedRows.Count == 1)
			{
				// The id comes from the hidden id column of the row holding the first selected
				// cell.
				Navrat = int.Parse(dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value.ToString());
				// Setting DialogResult closes the modal form.
				DialogResult = DialogResult.OK;
			}
		}

		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			string polozkaKey = "";
			if (e is KeyPressEventArgs) polozkaKey = (e as KeyPressEventArgs).KeyChar.ToString();
			// Places the search box flush with this form's right edge and 65 pixels below its top,
			// adding the MDI parent's offset when there is one. For example, Left 100, Width 454
			// and a box 203 wide give 351.
			hledej.ZobrazHledej(polozkaKey, (MdiParent != null ? MdiParent.Left : 0) + this.Left + this.Width - hledej.Width, (MdiParent != null ? MdiParent.Top : 0) + this.Top + 65);
		}

		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedRows.Count == 1)
			{
				// The date is passed for display in the delete dialog. Any result other than -1
				// reloads the grid.
				if (ZadaniHmotnostVyska.spustZadaniHmotnostVyska(
					Global.akceTabulky.atSmazani,
					idPacienta,
					int.Parse(dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value.ToString()),
					dataGridView1["datum", dataGridView1.SelectedCells[0].RowIndex].Value.ToString()) != -1)
				{
					Cekej.spustCekacku(null);
					Global.RefreshGridView(
						dataGridView1,
						textSelektu, Knihovna.pripojeniDatabaze,
						new[] { "idpacienta" },
						new[] { OleDbType.Integer },
						new object[] { idPacienta });
					Cekej.zastavCekacku();
				}
			}
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedRows.Count == 1)
			{
				int idHmotnostvyska = ZadaniHmotnostVyska.spustZadaniHmotnostVyska(
					Global.akceTabulky.atEditace,
					idPacienta,
					int.Parse(dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value.ToString()),
					null);
				// The grid is reloaded only when a positive id comes back.
				if (idHmotnostvyska > 0)
				{
					Cekej.spustCekacku(null);
					Global.RefreshGridView(
						dataGridView1,
						textSelektu, Knihovna.pripojeniDatabaze,
						new[] { "idpacienta" },
						new[] { OleDbType.Integer },
						new object[] { idPacienta });
					Cekej.zastavCekacku();
				}
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			int idHmotnostvyska = ZadaniHmotnostVyska.spustZadaniHmotnostVyska(
					Global.akceTabulky.atNovy,
					idPacienta,
					0,
					null);
			if (idHmotnostvyska > 0)
			{
				Cekej.spustCekacku(null);
				Global.RefreshGridView(
					dataGridView1,
					textSelektu, Knihovna.pripojeniDatabaze,
					new[] { "idpacienta" },
					new[] { OleDbType.Integer },
					new object[] { idPacienta });
				// After the reload, the newly inserted record is located by its id and made
				// current.
				Global.GoToGridViewRow(dataGridView1, idHmotnostvyska);
				Cekej.zastavCekacku();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HmotnostVyska));
			this.statusStrip1 = new StatusStrip();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripButton3 = new ToolStripButton();
			this.toolStripButton5 = new ToolStripButton();
			this.toolStripButton6 = new ToolStripButton();
			this.toolStripButton4 = new ToolStripButton();
			this.dataGridView1 = new DataGridView();
			this.toolStrip1.SuspendLayout();
			((ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new Point(0, 495);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(454, 22);
			this.statusStrip1.TabIndex = 38;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripButton1,
				this.toolStripButton2,
				this.toolStripButton3,
				this.toolStripButton5,
				this.toolStripButton6,
				this.toolStripButton4});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(454, 30);
			this.toolStrip1.TabIndex = 39;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new Size(39, 27);
			this.toolStripButton1.Text = "Nový";
			this.toolStripButton1.ToolTipText = "Klávesa [Insert]";
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new Size(50, 27);
			this.toolStripButton2.Text = "Opravit";
			this.toolStripButton2.ToolTipText = "Klávesa [Enter]";
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new Size(49, 27);
			this.toolStripButton3.Text = "Smazat";
			this.toolStripButton3.ToolTipText = "Klávesa [Delete]";
			this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton5.Image = ((Image)(resources.GetObject("toolStripButton5.Image")));
			this.toolStripButton5.ImageTransparentColor = Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new Size(45, 27);
			this.toolStripButton5.Text = "Hledej";
			this.toolStripButton5.ToolTipText = "Libovolná klávesa";
			this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton6.Image = ((Image)(resources.GetObject("toolStripButton6.Image")));
			this.toolStripButton6.ImageTransparentColor = Color.Magenta;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Size = new Size(102, 27);
			this.toolStripButton6.Text = "Vložit do dekurzu";
			this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton4.Image = ((Image)(resources.GetObject("toolStripButton4.Image")));
			this.toolStripButton4.ImageTransparentColor = Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new Size(44, 27);
			this.toolStripButton4.Text = "Konec";
			this.toolStripButton4.ToolTipText = "Klávesa [Esc]";
			this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToOrderColumns = true;
			this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new Point(-2, 29);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersWidth = 25;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new Size(459, 463);
			this.dataGridView1.TabIndex = 40;
			this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
			this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
			// 
			// HmotnostVyska
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(454, 517);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "HmotnostVyska";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "HmotnostVyska";
			this.Load += new EventHandler(this.HmotnostVyska_Load);
			this.FormClosing += new FormClosingEventHandler(this.HmotnostVyska_FormClosing);
			this.KeyDown += new KeyEventHandler(this.HmotnostVyska_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.HmotnostVyska_KeyPress);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
