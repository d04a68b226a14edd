/*
 * A modal picker over the rows of the davky table. The constructor loads them with a select into a
 * BindingSource bound to the grid. spustVyberDavky shows the window and returns the hidden id of
 * the chosen row, or 0 when the dialog does not end with OK. Toolbar buttons and keys open
 * ZadaniMedikace to add, copy, edit or delete a row, then reload the grid with the same select.
 * The Hledej helper shares the grid, a DataView over the loaded table and this form, and any
 * printable key opens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
    public class VyberDavky : Form
    {
        private ToolStripButton toolStripButton1;
        private Button button1;
        private DataGridView dataGridView1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton5;
        private Button button2;
        private ToolStripButton toolStripButton6;

        /// <summary>
        /// The OK paths in this class first check that exactly one row is selected, so
        /// SelectedCells[0] gives that row and its hidden id column is read from it.
        /// </summary>
        public static int
        spustVyberDavky()
        {
            int
                vysl = 0;
            VyberDavky
                vd = new VyberDavky();
            if (vd.ShowDialog(Application.OpenForms["Hlavni"]) == DialogResult.OK)
            {
                vysl = (int)vd.dataGridView1["id", vd.dataGridView1.SelectedCells[0].RowIndex].Value;
            }
            vd.Dispose();
            return vysl;
        }
        /// <summary>
        /// The same select is reused for every reload after an edit, so the column names it returns
        /// must match those set up in VyberDavky_Load and read by the handlers.
        /// </summary>
        string
            textSelektu = "select davka, dd, id from davky";

        Hledej
            hledej = new Hledej();

        private System.ComponentModel.IContainer
            components = null;

        public
        VyberDavky()
        {
            // The wait indicator started here is stopped at the end of VyberDavky_Load, so it
            // covers both the data load and the first display.
            Cekej.spustCekacku(this);
            InitializeComponent();
            BindingSource
                bs = new BindingSource();

            bs.DataSource = selsaRex.OleDb.dejData(textSelektu, Knihovna.pripojeniDatabaze);
            dataGridView1.DataSource = bs;
            hledej.dvHledej = new DataView(bs.DataSource as DataTable);
            hledej.dgvHledej = dataGridView1;
            hledej.foHledej = this;
        }

        /// <summary>
        /// The columns are set up once the grid is shown (Mono makes them anew when the window's
        /// handle is created).
        /// </summary>
        private void
        VyberDavky_Load(object sender, EventArgs e)
        {
            dataGridView1.Columns["davka"].Width = 350;
            dataGridView1.Columns["davka"].HeaderText = "Název";
            dataGridView1.Columns["dd"].Width = 100;
            dataGridView1.Columns["dd"].HeaderText = "Denní dávka";
            dataGridView1.Columns["dd"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Hidden but still read by spustVyberDavky and the edit handlers to identify the
            // selected row.
            dataGridView1.Columns["id"].Visible = false;
            dataGridView1.Sort(dataGridView1.Columns["davka"], System.ComponentModel.ListSortDirection.Ascending);
            selsaRex.Global.nactiPoziciOkna(this, Knihovna.souborForms);
            Cekej.zastavCekacku();
        }

        private void
        button1_Click(object sender, EventArgs e)
        {
            // button1 carries DialogResult.OK, so clicking it would close the form; resetting to
            // None keeps it open unless exactly one row is selected.
            if (dataGridView1.SelectedRows.Count != 1)
                DialogResult =  DialogResult.None;
        }

        private void VyberDavky_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Position is saved on every close, including Cancel and Escape, and read back when the
            // window loads.
            selsaRex.Global.ulozPoziciOkna(this, Knihovna.souborForms);
        }

        private void
        dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
                DialogResult = DialogResult.OK;        
        }

        private void
        toolStripButton5_Click(object sender, EventArgs e)
        {
            string
                s = "";
            // The same handler serves a toolbar click, with plain EventArgs and empty search text,
            // and VyberDavky_KeyPress, whose typed character starts the search text.
            if (e is KeyPressEventArgs)
                s = (e as KeyPressEventArgs).KeyChar.ToString();
            // Places the search window at the form's right edge, 30 pixels below its top; for
            // example Left 100, Width 500 and a search width of 200 give x = 400.
            hledej.ZobrazHledej(s, Left + Width - hledej.Width, Top + 30);
        }

        private void
        toolStripButton3_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count != 1)
                return;

            // Passes the row's id and name; a result of -1 skips the reload, and any other result
            // reloads the grid.
            if (ZadaniMedikace.spustZadaniMedikace(selsaRex.Global.akceTabulky.atSmazani, 
                                                (int)dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value, 
                                                dataGridView1["davka", dataGridView1.SelectedCells[0].RowIndex].Value.ToString()) == -1)
                 return;
            
            Cekej.spustCekacku(null);
            selsaRex.Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze);
            Cekej.zastavCekacku();
        }

        private void
        toolStripButton2_Click(object sender, EventArgs e)
        {
            int
                vysl;
            if (dataGridView1.SelectedRows.Count != 1)
                return;
            vysl = ZadaniMedikace.spustZadaniMedikace(selsaRex.Global.akceTabulky.atEditace, (int)dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value, null);
            // Zero or a negative result from the edit window skips the reload.
            if (vysl <= 0)
                return;

            Cekej.spustCekacku(null);
            selsaRex.Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze);
            Cekej.zastavCekacku();
        }

        private void
        toolStripButton1_Click(object sender, EventArgs e)
        {
            int
                vysl = ZadaniMedikace.spustZadaniMedikace(selsaRex.Global.akceTabulky.atNovy, 0, null);
            if (vysl <= 0)
                return;
            Cekej.spustCekacku(null);
            selsaRex.Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze);
            // The positive result from the edit window is passed on so that, after the reload, the
            // grid moves to the row it identifies.
            selsaRex.Global.GoToGridViewRow(dataGridView1, vysl);
            Cekej.zastavCekacku();
        }

        private void
        toolStripButton6_Click(object sender, EventArgs e)
        {
            int
                vysl;
            if (dataGridView1.SelectedRows.Count != 1)
                return;
            // Works like the new-row handler but starts the edit window from the selected row's
            // id.
            vysl = ZadaniMedikace.spustZadaniMedikace(selsaRex.Global.akceTabulky.atKopie, (int)dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value, null);
            if (vysl <= 0)
                return;

            Cekej.spustCekacku(null);
            selsaRex.Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze);
            selsaRex.Global.GoToGridViewRow(dataGridView1, vysl);
            Cekej.zastavCekacku();
        }

        private void
        VyberDavky_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the grid does. Insert and
            // Delete reuse the toolbar handlers, and Escape closes without a choice.
            switch (e.KeyValue)
            {
                case (int)Keys.Enter:
                    if (dataGridView1.SelectedRows.Count == 1)
                        DialogResult = DialogResult.OK;
                    break;
                case (int)Keys.Insert:
                    toolStripButton1_Click(sender, e);
                    break;
                case (int)Keys.Delete:
                    toolStripButton3_Click(sender, e);
                    break;
                case (int)Keys.Escape:
                    Close();
                    break;
            }
        }

        private void
        VyberDavky_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Codes 0 to 31 are control characters, such as Enter (13) and Escape (27), so only
            // printable keys open the search.
            if (e.KeyChar > 31)
                toolStripButton5_Click(sender, e);
        }

        private void
        dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The form's KeyDown has already handled Enter; suppressing it here stops the
                // grid's own Enter handling, which would move the selection down a row.
                e.SuppressKeyPress = true;
            }
        }

        protected override void
        Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Vybrat and Storno are the Accept and Cancel buttons with OK and Cancel results. The grid
        /// is read-only with full-row selection, and the toolbar buttons show text only.
        /// </summary>
        private void
        InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager
                resources = new System.ComponentModel.ComponentResourceManager(typeof(VyberDavky));
            button1 = new Button();
            dataGridView1 = new DataGridView();
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripButton6 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton5 = new ToolStripButton();
            button2 = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();

            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(339, 492);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 15;
            button1.Text = "Vybrat";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);

            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToOrderColumns = true;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(0, 31);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersWidth = 25;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(499, 459);
            dataGridView1.TabIndex = 13;
            dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDoubleClick);
            dataGridView1.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);

            toolStrip1.AutoSize = false;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButton1,
                toolStripButton6,
                toolStripButton2,
                toolStripButton3,
                toolStripButton5});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(499, 30);
            toolStrip1.TabIndex = 14;
            toolStrip1.Text = "toolStrip1";

            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(39, 27);
            toolStripButton1.Text = "Nový";
            toolStripButton1.ToolTipText = "Klávesa [Insert]";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);

            toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            toolStripButton6.ImageTransparentColor = Color.Magenta;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Size = new Size(41, 27);
            toolStripButton6.Text = "Kopie";
            toolStripButton6.ToolTipText = "Klávesy [Ctrl+K]";
            toolStripButton6.Click += new EventHandler(toolStripButton6_Click);

            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(50, 27);
            toolStripButton2.Text = "Opravit";
            toolStripButton2.ToolTipText = "Klávesa [Enter]";
            toolStripButton2.Click += new EventHandler(toolStripButton2_Click);

            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(49, 27);
            toolStripButton3.Text = "Smazat";
            toolStripButton3.ToolTipText = "Klávesa [Delete]";
            toolStripButton3.Click += new EventHandler(toolStripButton3_Click);

            toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton5.Image = (Image)resources.GetObject("toolStripButton5.Image");
            toolStripButton5.ImageTransparentColor = Color.Magenta;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new Size(45, 27);
            toolStripButton5.Text = "Hledej";
            toolStripButton5.ToolTipText = "Libovolná klávesa";
            toolStripButton5.Click += new EventHandler(toolStripButton5_Click);

            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.DialogResult = DialogResult.Cancel;
            button2.Location = new Point(420, 492);
            button2.Name = "button2";
            button2.Size = new Size(75, 23);
            button2.TabIndex = 16;
            button2.Text = "Storno";
            button2.UseVisualStyleBackColor = true;

            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button2;
            ClientSize = new Size(499, 517);
            Controls.Add(button1);
            Controls.Add(dataGridView1);
            Controls.Add(toolStrip1);
            Controls.Add(button2);
            KeyPreview = true;
            Name = "VyberDavky";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Výběr z dávek medikací";
            Load += new EventHandler(VyberDavky_Load);
            FormClosing += new FormClosingEventHandler(VyberDavky_FormClosing);
            KeyDown += new KeyEventHandler(VyberDavky_KeyDown);
            KeyPress += new KeyPressEventHandler(VyberDavky_KeyPress);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
