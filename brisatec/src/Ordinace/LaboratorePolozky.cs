/*
 * Shows the laboratory items of one request in a read-only grid and lets the user add items from a
 * catalogue or a whole profile, delete one or all items, enter result values row by row, and
 * search the grid. The constructor loads the rows into the grid through a BindingSource and gives
 * the search helper a DataView over the same table. Each change writes to the database first and
 * then reloads the grid with the same query and request id. The wait indicator started in the
 * constructor is stopped at the end of Load, and keyboard shortcuts call the same handlers as the
 * toolbar buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using brisatec.selsaRex;
using brisatec.Ordinace;

namespace brisatec.Ordinace
{
    public class LaboratorePolozky : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton4;
        private StatusStrip statusStrip1;
        private DataGridView dataGridView1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private IContainer components = null;

        /// <summary>
        /// Opens the form modally, owned by the open form named "Hlavni" (OpenForms gives null if
        /// there is none, and the dialog then has no explicit owner), and disposes it once the
        /// dialog closes.
        /// </summary>
        static public void spustLaboratorePolozky(int aIdZadanky, DateTime datumZadanky)
        {
            var F = new LaboratorePolozky(aIdZadanky, datumZadanky);
            F.Text = "Obsah žádanky dne \"" + datumZadanky.ToString("dd.MM.yyyy HH:mm") + "\" na labor. vyšetření";
            F.ShowDialog(Application.OpenForms["Hlavni"]);
            F.Dispose();
        }

        /// <summary>
        /// The Load handler and the other handlers look columns up by these names, so renaming a
        /// column here breaks them; id is loaded only so that rows can be updated or deleted.
        /// </summary>
        string textSelektu = "select kod, nazev, jednotka, dolnimez, hornimez, hodnota, id from laboratorepolozky where idzadanky = @idzadanky";
        Hledej hledej = new Hledej();
        int idZadanky = 0;

        public LaboratorePolozky(int aIdZadanky, DateTime datumZadanky)
        {
            // The wait indicator started here stays on through the data load and is stopped only
            // at the end of LaboratorePolozky_Load.
            Cekej.spustCekacku(this);
            // Set before the query runs, because the select and every later refresh filter on this
            // field.
            idZadanky = aIdZadanky;
            InitializeComponent();

            BindingSource bS = new BindingSource();
            bS.DataSource = OleDb.dejData(textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idzadanky" }, new OleDbType[] { OleDbType.Integer }, new object[] { idZadanky } );
            dataGridView1.DataSource = bS;
            // The search works on a DataView over the same table that was bound to the grid,
            // together with the grid and this form.
            hledej.dvHledej = new DataView(bS.DataSource as DataTable);
            hledej.dgvHledej = dataGridView1;
            hledej.foHledej = this;
        }

        /// <summary>
        /// The columns are set up once the grid is shown (Mono makes them anew when the window's
        /// handle is created).
        /// </summary>
        private void LaboratorePolozky_Load(object sender, EventArgs e)
        {
            dataGridView1.Columns["kod"].Width = 50;        dataGridView1.Columns["kod"].HeaderText = "Kód";
            dataGridView1.Columns["nazev"].Width = 200;     dataGridView1.Columns["nazev"].HeaderText = "Název";
            dataGridView1.Columns["jednotka"].Width = 60;   dataGridView1.Columns["jednotka"].HeaderText = "Jednotka";
            dataGridView1.Columns["dolnimez"].Width = 100;  dataGridView1.Columns["dolnimez"].HeaderText = "Dolní mez";
            dataGridView1.Columns["hornimez"].Width = 100;  dataGridView1.Columns["hornimez"].HeaderText = "Horní mez";
            dataGridView1.Columns["hodnota"].Width = 100;   dataGridView1.Columns["hodnota"].HeaderText = "Hodnota";
            dataGridView1.Columns["id"].Visible = false;
            // Rows sort by code ascending; RefreshGridView does the later reloads.
            dataGridView1.Sort(dataGridView1.Columns["kod"], ListSortDirection.Ascending);

            Global.nactiPoziciOkna(this, Knihovna.souborForms);
            Cekej.zastavCekacku();
        }

        private void LaboratorePolozky_FormClosing(object sender, FormClosingEventArgs e)
        {
            Global.ulozPoziciOkna(this, Knihovna.souborForms);
        }

        private void LaboratorePolozky_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode, not KeyValue: Mono's KeyValue carries the modifiers too, so Ctrl+Insert
            // would match no case.
            switch (e.KeyCode)
            {
                // Insert adds one catalogue item and Ctrl+Insert adds a whole profile; Delete
                // removes the selected row and Ctrl+Delete removes every item of the request.
                case Keys.Insert: if (e.Control) toolStripButton2_Click(sender, e); else toolStripButton1_Click(sender, e); break;
                case Keys.Delete: if (e.Control) toolStripButton7_Click(sender, e); else toolStripButton6_Click(sender, e); break;
                case Keys.Return: toolStripButton3_Click(sender, e); break;
                case Keys.Escape: this.Close(); break;
            }
        }

        private void LaboratorePolozky_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any printable character opens the search, with that character as its starting text;
            // character 22 is the control code Ctrl+V produces, matching the results button's
            // tooltip.
            if (e.KeyChar > 31) toolStripButton5_Click(sender, e);
            else switch (e.KeyChar)
                {
                    case (char)22: toolStripButton3_Click(sender, e); break;
                }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview lets the form's KeyDown act on Return first; here the grid marks
                // Enter handled and suppresses its KeyPress, so the grid does not act on it as
                // well.
                e.SuppressKeyPress = true;
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            string startText = "";
            if (e is KeyPressEventArgs) startText = (e as KeyPressEventArgs).KeyChar.ToString();
            // Places the search window against the form's right edge, 65 pixels below its top.
            hledej.ZobrazHledej(startText, this.Left + this.Width - hledej.Width, this.Top + 65);
       }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Runs only when exactly one row is selected; the id and name come from the row of the
            // first selected cell, and the grid reloads only if the user confirmed the delete.
            if (dataGridView1.SelectedRows.Count == 1)
                if (smazZaznam((int)dataGridView1["id", dataGridView1.SelectedCells[0].RowIndex].Value, (string)dataGridView1["nazev", dataGridView1.SelectedCells[0].RowIndex].Value))
                {
                    Cekej.spustCekacku(null);
                    Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idzadanky" }, new OleDbType[] { OleDbType.Integer }, new object[] { idZadanky });
                    Cekej.zastavCekacku();
                }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // A result above zero is the id of the catalogue entry the user picked.
            int noveID = VyberCiselnikuLaboratore.spustVyberCiselnikuLaboratore();
            if (noveID > 0)
            {
                var dic = OleDb.dejZaznam("cislaborator", "id", noveID, new string[] { "kod" }, Knihovna.pripojeniDatabaze);

                // The same code may appear only once per request, so a duplicate pick shows an
                // error and inserts nothing.
                if (!Knihovna.kontrolaExistenceVTabulce("laboratorepolozky", new string[] { "kod", "idzadanky" }, new object[] { Global.ObjectToString(dic["kod"]), idZadanky }, 0))
                {
                    Cekej.spustCekacku(null);
                    var novyData = vlozZaznam(noveID);
                    Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idzadanky" }, new OleDbType[] { OleDbType.Integer }, new object[] { idZadanky });
                    // vlozZaznam returned the new row's id, which puts the reloaded grid on the
                    // inserted item.
                    Global.GoToGridViewRow(dataGridView1, novyData);
                    Cekej.zastavCekacku();
                }
                else Global.Chyba("Vybrané lab. vyšetření \"" + Global.ObjectToString(dic["kod"]) + "\" je již obsaženo v tomto vyšetření !");
            }
        }

        /// <summary>
        /// Copies code, name, unit and both limits of one catalogue entry into a new item of this
        /// request and returns the new item's id.
        /// </summary>
        private int vlozZaznam(int noveIdCis)
        {
            var dic = OleDb.dejZaznam("cislaborator", "id", noveIdCis, new string[] { "kod", "nazev", "jednotka", "dolnimez", "hornimez" }, Knihovna.pripojeniDatabaze);

            string iSQL = "insert into laboratorepolozky (idzadanky, kod, nazev, jednotka, dolnimez, hornimez, idciselniku) " +
                "values (@idprofilu, @kod, @nazev, @jednotka, @dolnimez, @hornimez, @idciselniku)";
            OleDbCommand cmd = OleDb.prikazDatabaze(iSQL, Knihovna.pripojeniDatabaze);
            if (cmd.Connection.State == ConnectionState.Closed) cmd.Connection.Open();
            // OleDb binds parameters by position, not by name, so the Add calls must follow the
            // order of the values list.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@idzadanky", idZadanky);
            cmd.Parameters.AddWithValue("@kod", Global.ObjectToString(dic["kod"]));
            cmd.Parameters.AddWithValue("@nazev", Global.ObjectToString(dic["nazev"]));
            cmd.Parameters.AddWithValue("@jednotka", Global.ObjectToString(dic["jednotka"]));
            cmd.Parameters.AddWithValue("@dolnimez", Global.ObjectToDouble(dic["dolnimez"]));
            cmd.Parameters.AddWithValue("@hornimez", Global.ObjectToDouble(dic["hornimez"]));
            cmd.Parameters.AddWithValue("@idciselniku", noveIdCis);
            cmd.ExecuteNonQuery();
            cmd.Parameters.Clear();
            // @@Identity is read on the same command and connection straight after the insert, so
            // it gives the id that insert generated.
            cmd.CommandText = "Select @@Identity";
            return (int)cmd.ExecuteScalar();
        }

        /// <summary>
        /// Returns true only when the user answers Yes and the row has been deleted, which tells
        /// the caller whether to reload the grid.
        /// </summary>
        private bool smazZaznam(int aIdecko, string aText)
        {
            bool vysledek = false;
            if (Global.Dotaz("Smazat záznam \"" + aText + "\" ?") == DialogResult.Yes)
            {
                Global.SmazZaznam("laboratorepolozky", aIdecko, Knihovna.pripojeniDatabaze, "id");
                vysledek = true;
            }
            return vysledek;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Inserts every item of the chosen profile whose code is not yet in this request and
            // skips the rest.
            int noveIdProfilu = VyberProfiluLaboratore.spustVyberProfiluLaboratore();
            if (noveIdProfilu > 0)
            {
                Cekej.spustCekacku(null);
                // Ends as the id of the last item inserted and stays 0 when every code was already
                // present.
                int novyData = 0;
                DataTable dT = OleDb.dejData("select kod, nazev, jednotka, dolnimez, hornimez, idciselniku from cislaboratorpolozky where idprofilu = @idprofilu", 
                    Knihovna.pripojeniDatabaze, new string[] { "idprofilu" }, new OleDbType[] { OleDbType.Integer }, new object[] { noveIdProfilu });

                foreach (DataRow drr in dT.Rows)
                    if (!Knihovna.kontrolaExistenceVTabulce("laboratorepolozky", new string[] { "kod", "idzadanky" }, new object[] { Global.ObjectToString(drr["kod"]), idZadanky }, 0))
                    {
                        novyData = vlozZaznam(Global.ObjectToInteger(drr["idciselniku"]));
                    }
                var dic = OleDb.dejZaznam("cislaboratorprofil", "id", noveIdProfilu, new string[] { "nazev", "kod" }, Knihovna.pripojeniDatabaze);

                // Stores the profile's code and name, joined by one space, as the profile text of
                // this request's row in laboratore.
                OleDb.provedPrikaz("update laboratore set profil = @profil where id = @id",
                    Knihovna.pripojeniDatabaze,
                    new string[] { "@profil", "@id" },
                    new OleDbType[] { OleDbType.VarChar, OleDbType.Integer },
                    new object[] { Global.ObjectToString(dic["kod"]) + " " + Global.ObjectToString(dic["nazev"]), idZadanky },
                    false);
                
                Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idzadanky" }, new OleDbType[] { OleDbType.Integer }, new object[] { idZadanky });
                Global.GoToGridViewRow(dataGridView1, novyData);
                Cekej.zastavCekacku();
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Asks only when the grid has rows, then deletes every item whose idzadanky equals
            // this request.
            if (dataGridView1.Rows.Count > 0)
                if (Global.Dotaz("Smazat všechny záznamy tohoto vyšetření ?") == DialogResult.Yes)
                {
                    Cekej.spustCekacku(null);
                    Global.SmazZaznam("laboratorepolozky", idZadanky, Knihovna.pripojeniDatabaze, "idzadanky");
                    Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idzadanky" }, new OleDbType[] { OleDbType.Integer }, new object[] { idZadanky });
                    Cekej.zastavCekacku();
                }
        }

        /// <summary>
        /// Steps through rows from the current one, opening the result dialog for each; a positive
        /// choice saves the value and reloads the grid, choice 1 stops after saving, another
        /// positive choice moves on to the next row, and zero or less stops without saving.
        /// Example: from row 2 of 5, always choosing 2, rows 2, 3 and 4 are edited and the loop
        /// ends when i reaches 5.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                int i = dataGridView1.CurrentRow.Index;

                while (i < dataGridView1.RowCount)
                {
                    double noveHodnota;
                    // The stored value goes to the dialog as the text of its double value, and the
                    // new value comes back through noveHodnota.
                    int Volba = LaboratorePolozkyVysledek.spustLaboratorePolozkyVysledek(Global.ObjectToString(dataGridView1["kod", i].Value), Global.ObjectToString(dataGridView1["nazev", i].Value), Global.ObjectToString(dataGridView1["jednotka", i].Value), Global.ObjectToDouble(dataGridView1["hodnota", i].Value).ToString(), out noveHodnota);

                    if (Volba > 0)
                    {

                        OleDb.provedPrikaz("update laboratorepolozky set hodnota = @hodnota where id = @id",
                            Knihovna.pripojeniDatabaze,
                            new string[] { "@hodnota", "@id" },
                            new OleDbType[] { OleDbType.Double, OleDbType.Integer },
                            new object[] { noveHodnota, Global.ObjectToInteger(dataGridView1["id", i].Value) },
                            false);

                        // Reloading after each save shows the new value; i then indexes the
                        // reloaded grid.
                        Global.RefreshGridView(dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idzadanky" }, new OleDbType[] { OleDbType.Integer }, new object[] { idZadanky });
                        if (Volba == 1) break;
                    }
                    else break;

                    i++;
                }
            }
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double click runs the results edit, passing null event arguments, which that
            // handler does not read.
            this.toolStripButton3_Click(this.toolStripButton3, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons appear in the order given to AddRange, and KeyPreview on the form lets its key
        /// handlers see keys before the grid does.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LaboratorePolozky));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.dataGridView1 = new DataGridView();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton2,
                this.toolStripButton1,
                this.toolStripButton6,
                this.toolStripButton7,
                this.toolStripButton3,
                this.toolStripButton5,
                this.toolStripButton4});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(655, 30);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(86, 27);
            this.toolStripButton2.Text = "Vložit z profilu";
            this.toolStripButton2.ToolTipText = "Klávesy [Ctrl+Insert]";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(85, 27);
            this.toolStripButton1.Text = "Vložit položku";
            this.toolStripButton1.ToolTipText = "Klávesa [Insert]";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Image = ((Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(49, 27);
            this.toolStripButton6.Text = "Smazat";
            this.toolStripButton6.ToolTipText = "Klávesa [Delete]";
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Image = ((Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(69, 27);
            this.toolStripButton7.Text = "Smazat vše";
            this.toolStripButton7.ToolTipText = "Klávesy [Ctrl+Delete]";
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(57, 27);
            this.toolStripButton3.Text = "Výsledky";
            this.toolStripButton3.ToolTipText = "Klávesy [Ctrl+V]";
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
            // statusStrip1
            // 
            this.statusStrip1.Location = new Point(0, 495);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(655, 22);
            this.statusStrip1.TabIndex = 37;
            this.statusStrip1.Text = "statusStrip1";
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
            this.dataGridView1.Location = new Point(0, 30);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(655, 462);
            this.dataGridView1.TabIndex = 38;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // LaboratorePolozky
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(655, 517);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LaboratorePolozky";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LaboratorePolozky";
            this.Load += new EventHandler(this.LaboratorePolozky_Load);
            this.FormClosing += new FormClosingEventHandler(this.LaboratorePolozky_FormClosing);
            this.KeyDown += new KeyEventHandler(this.LaboratorePolozky_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.LaboratorePolozky_KeyPress);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
