/*
 * A small modal search box that moves a grid's current row to the first row whose sorted column
 * matches the typed text. The caller must set dgvHledej, dvHledej and foHledej before calling
 * ZobrazHledej. Each text change first tries an exact BindingSource.Find, and for Double columns
 * falls back to a prefix filter on the DataView. Return or Escape closes the box.
 */
using brisatec.selsaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	public class Hledej : Form
	{
		public DataGridView dgvHledej;
		public DataView dvHledej;
		public Form foHledej;
		private TextBox textBox1;
		private IContainer components = null;

		public Hledej() { InitializeComponent(); }

		public void ZobrazHledej(string hledaneSlovo, int polohaVlevo, int polohaNahore)
		{
			if (dgvHledej != null && dvHledej != null && foHledej != null)
			{
				Left = polohaVlevo;
				Top = polohaNahore;
				// The title reads SortedColumn, so the grid must be sorted before the box is
				// shown.
				Text = "Hledej: " + dgvHledej.SortedColumn.HeaderText;
				textBox1.Text = hledaneSlovo;
				// Puts the caret after the first character, so typing continues after the key that
				// opened the box.
				textBox1.Select(1, 0);
				ShowDialog(foHledej);
			}
			else
			{
				Global.Chyba("Nelze hledat, nejsou definovány všechny potřebné komponenty !");
			}
		}

		private void Hledej_KeyPress(object sender, KeyPressEventArgs e)
		{if (e.KeyChar == (char)Keys.Return || e.KeyChar == (char)Keys.Escape) Close();}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Empty text leaves the grid position unchanged.
			if (!string.IsNullOrEmpty((sender as TextBox).Text))
			{
                BindingSource bs = dgvHledej.DataSource as BindingSource;
                int radkaIndex = -1;
                // Text that is not (yet) a value of the sorted column, such as a date typed in
                // part, is no exact match.
                try { radkaIndex = bs.Find(dgvHledej.SortedColumn.Name, (sender as TextBox).Text); }
                catch (FormatException) { }
                catch (OverflowException) { }
                if (radkaIndex == -1)
                {
                    // The view follows the grid's table, which Global.RefreshGridView replaces.
                    if (dvHledej.Table != bs.DataSource) dvHledej = new DataView(bs.DataSource as DataTable);
                    if (dvHledej.Table.Columns[dgvHledej.SortedColumn.Name].DataType == Type.GetType("System.Double"))
                    {
                        // Exact matches on doubles rarely hit while typing, so each value is
                        // matched as text by prefix: typing "7" matches 72.5 and 70. Quotes are
                        // doubled to keep the RowFilter literal intact.
                        dvHledej.RowFilter = string.Format("Convert(" + dgvHledej.SortedColumn.Name + ", 'System.String') LIKE '{0}*'", (sender as TextBox).Text.Replace("'", "''"));
                        if (dvHledej.Count > 0)
                        {
                            // The first row in the view's order is located in the grid by its
                            // value.
                            radkaIndex = bs.Find(dgvHledej.SortedColumn.Name, dvHledej[0][dgvHledej.SortedColumn.Name]);
                        }
                    }
                }
                // Setting Position moves the grid's current row.
                if (radkaIndex > -1) bs.Position = radkaIndex;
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
			this.textBox1 = new TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(187, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
			// 
			// Hledej
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new Size(187, 18);
			this.Controls.Add(this.textBox1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new Size(203, 56);
			this.MinimizeBox = false;
			this.Name = "Hledej";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Hledej";
			this.KeyPress += new KeyPressEventHandler(this.Hledej_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
