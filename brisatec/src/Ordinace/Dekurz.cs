/*
 * Shows one patient's progress notes, stored as rows of the dekurz table, as a column of notes
 * under each other, with a date grid on the left. The constructor picks the note to edit now: it
 * reuses today's newest uncancelled note if the user agrees, or inserts a new row. It then lays
 * out every note, using the designer's header and box for that note and read-only clones for the
 * others. Menu items find the target box through the grid's selected row and the name
 * "ffDbRichTextBoxPopis" + id, and append formatted text to it. Header panels and boxes carry
 * their record id in Tag, which focus, grid selection and refresh all rely on. Closing saves the
 * current note, or deletes it if it was newly inserted and left empty, and writes back other boxes
 * flagged as changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using brisatec.selsaRex;
using System.Data.OleDb;

namespace brisatec.Ordinace
{
    public partial class Dekurz : Form
    {
        private string textSelektu = "select FORMAT(datumvysetreni, \"dd.mm.yyyy\") as datum, FORMAT(datumvysetreni, \"hh:mm\") as cas, id, datumvysetreni, storno from dekurz as d where (idpacienta = @idpacienta)";
        /// <summary>
        /// Set only near the end of the constructor; until then the constructor works with its
        /// aIdPacienta argument instead.
        /// </summary>
        private int idPacienta = 0;
        /// <summary>
        /// Id of the note being edited now, which the close handler saves or deletes. It is set by
        /// the constructor and replaced by the new-note handler, so only the latest inserted note
        /// counts as current.
        /// </summary>
        private int idNovehoZaznamu = 0;
        private DateTime datumvysetreni = DateTime.Now;
        /// <summary>
        /// True once this window has inserted a row, either in the constructor or from the new-note
        /// menu; the close handler then deletes the current row if its text is blank.
        /// </summary>
        private bool novyZaznam = false;

        /// <summary>
        /// Running vertical offset inside panelDekurz where the next header goes; it only grows as
        /// headers and boxes are stacked.
        /// </summary>
        private int topLocation = 0;

        /// <summary>
        /// aIdPacienta is the dekurz.idpacienta value that every query here filters on.
        /// </summary>
        public Dekurz(int aIdPacienta)
        {
            // Must run first, because the designer's panelLekar and ffDbRichTextBoxPopis become
            // the current note's controls and the templates for every clone below.
            InitializeComponent();

            // datevalue compares only the date part, so a note saved at any hour today matches
            // DateTime.Today. Ordering by id descending puts the last inserted of today's notes in
            // row 0. Cancelled notes are skipped, so a cancelled note from today never gets
            // reused.
            string dotaz2 = "select id, datumvysetreni from dekurz where (storno is null or storno = 0) and datevalue(datumvysetreni) = datevalue(@datumvysetreni) and idpacienta = @idpacienta order by id desc";
            DataTable dt2 = brisatec.selsaRex.OleDb.dejData(dotaz2, Knihovna.pripojeniDatabaze, new string[] { "datumvysetreni", "idpacienta" }, new System.Data.OleDb.OleDbType[] {OleDbType.Date, OleDbType.Integer }, new object[] { DateTime.Today, aIdPacienta });
            // Only the newest matching row is considered, even if several notes exist for today.
            if (dt2.Rows.Count > 0)
            {
                datumvysetreni = Global.ObjectToDateTime(dt2.Rows[0]["datumvysetreni"]);
                idNovehoZaznamu = Global.ObjectToInteger(dt2.Rows[0]["id"]);

                // Asks only when a real id was read; answering anything but Yes resets the id to
                // 0, which makes the block below insert a fresh row.
                if (idNovehoZaznamu > 0)
                {
                    if (Global.Dotaz("Pro dnešní den již existuje záznam dekurzu tohoto pacienta, doplnit nové údaje do tohoto záznamu ?") != DialogResult.Yes) idNovehoZaznamu = 0;
                }
            }
            else idNovehoZaznamu = 0;

            // The wait indicator started here is stopped at the end of Dekurz_Load, so it covers
            // both the database work below and the grid setup on load.
            Cekej.spustCekacku(this);
            // Zero here means there is no note for today or the user declined to reuse it.
            if (idNovehoZaznamu == 0)
            {
                // The doctor comes from the user of the open main form "Hlavni", and the insurer
                // code from the patient record. The value returned by the call is taken as the new
                // row's id.
                idNovehoZaznamu = brisatec.selsaRex.OleDb.provedPrikaz("insert into dekurz (idpacienta, idlekare, datumvysetreni, kodpojistovny) values (@idpacienta, @idlekare, @datumvysetreni, @kodpojistovny)", Knihovna.pripojeniDatabaze, new string[] { "idpacienta", "idlekare", "datumvysetreni", "kodpojistovny" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer, OleDbType.Integer, OleDbType.Date, OleDbType.VarChar }, new object[] { aIdPacienta, (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare, DateTime.Now, Knihovna.dejPacienta("kodpojistovny", aIdPacienta) }, true);
                datumvysetreni = DateTime.Now;
                // Marks the row as inserted by this window, so the close handler may delete it if
                // the user leaves it empty.
                novyZaznam = true;
            }
            // Loads every note of the patient, cancelled ones included, ordered by examination
            // time, so the loop below stacks them oldest first.
            string dotazPotomTop = "select datumvysetreni, id, datumvysetreni, obsah, idlekare, storno from dekurz as d where (idpacienta = @idpacienta) order by datumvysetreni";
            DataTable dt = brisatec.selsaRex.OleDb.dejData(dotazPotomTop, Knihovna.pripojeniDatabaze, new string[] { "idpacienta" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { aIdPacienta });
            // The notes are stacked by date, the oldest at the top. The layout depends on the row
            // order, because topLocation only grows. Each note adds its header height and then its
            // box height. For example, a 31 px header followed by a 150 px box moves the next note
            // down by 181 px.
            foreach (DataRow ld in dt.Rows)
            {
                // The current note reuses the designer's header and box instead of a clone; all
                // other notes get clones.
                if (Global.ObjectToInteger(ld["id"]) == idNovehoZaznamu)
                {
                    // Renamed with the record id so the lookups
                    // panelDekurz.Controls["ffDbRichTextBoxPopis" + id] in the menu handlers and
                    // the close handler find it.
                    this.ffDbRichTextBoxPopis.Name = "ffDbRichTextBoxPopis" + Global.ObjectToInteger(ld["id"]).ToString();
                    // The same Inicializace true/false wrapping around loading Rtf is used for
                    // every clone and for the new-note box.
                    this.ffDbRichTextBoxPopis.Inicializace = true;
                    this.ffDbRichTextBoxPopis.Rtf = Global.ObjectToString(ld["obsah"]);
                    this.ffDbRichTextBoxPopis.Inicializace = false;
                    // The header is renamed the same way, so that typing into this note when it is
                    // locked finds it as "PanelLekar" + id.
                    this.panelLekar.Name = "PanelLekar" + Global.ObjectToInteger(ld["id"]).ToString();
                    // The designer box keeps its designer height (281 px), so the current note
                    // takes 31 + 281 = 312 px of the column, while each other note takes 31 + 150
                    // = 181 px.
                    this.panelLekar.Top = topLocation;
                    this.panelLekar.Tag = Global.ObjectToInteger(ld["id"]);
                    topLocation = topLocation + this.panelLekar.Height;
                    this.ffDbRichTextBoxPopis.Top = topLocation;
                    topLocation = topLocation + this.ffDbRichTextBoxPopis.Height;
                    // The box's Tag holds the record id, which the Enter handler uses to select
                    // the matching grid row and which stoupniNaBox matches against.
                    this.ffDbRichTextBoxPopis.Tag = idNovehoZaznamu;
                    // The header shows the stored doctor's podpis value for that note, not the
                    // current user's.
                    this.labelLekar.Text = Global.ObjectToString(Knihovna.dejUzivatele("podpis", Global.ObjectToInteger(ld["idlekare"])));
                    // Format is day.month.year followed by 24-hour time, for example "09.04.2020
                    // 14:07"; the same format is used in obnovaRamce and in the new-note handler.
                    this.labelDatumCas.Text = Global.ObjectToDateTime(ld["datumvysetreni"]).ToString("dd.MM.yyyy") + " " + Global.ObjectToDateTime(ld["datumvysetreni"]).ToString("HH:mm");
                    // Cancelled notes get the " STORNOVÁNO" suffix and a Tomato header; the
                    // DarkTurquoise branch also resets any colour left on the reused header.
                    if (Global.ObjectToBool(ld["storno"])) this.labelDatumCas.Text = this.labelDatumCas.Text + " STORNOVÁNO";
                    if (Global.ObjectToBool(ld["storno"])) this.panelLekar.BackColor = Color.Tomato;
                    else this.panelLekar.BackColor = Color.DarkTurquoise;
                }
                else
                {
                    // Clone(id) is expected to give the clone's child controls names ending in the
                    // id, because the labels are later found as "LabelLekar" + id and
                    // "LabelDatumCas" + id, and the lock icon as "PictureBox1" + id.
                    ffScrollablePanel el = this.panelLekar.Clone(Global.ObjectToInteger(ld["id"]));
                    // The template may already carry an id in its name, so the clone is named anew.
                    el.Name = "PanelLekar" + Global.ObjectToInteger(ld["id"]).ToString();
                    // Parenting to panelDekurz makes the header reachable by name from
                    // panelDekurz.Controls and from the box's Parent in the KeyPress handler.
                    el.Parent = this.panelDekurz;
                    el.Top = topLocation;
                    el.Tag = Global.ObjectToInteger(ld["id"]);
                    if (Global.ObjectToBool(ld["storno"])) el.BackColor = Color.Tomato;
                    else el.BackColor = Color.DarkTurquoise;
                    topLocation = topLocation + el.Height;

                    ffDbRichTextBox er = this.ffDbRichTextBoxPopis.Clone(Global.ObjectToInteger(ld["id"]));
                    // The template may already carry an id in its name, so the clone is named anew.
                    er.Name = "ffDbRichTextBoxPopis" + Global.ObjectToInteger(ld["id"]).ToString();
                    er.Inicializace = true;
                    er.Rtf = Global.ObjectToString(ld["obsah"]);
                    er.Inicializace = false;
                    er.Top = topLocation;
                    // Older notes always start at 150 px, whatever their content, which keeps the
                    // stacking arithmetic simple.
                    er.Height = 150;
                    er.Tag = Global.ObjectToInteger(ld["id"]);
                    // The clones get the same Enter, Leave and KeyPress handlers as the designer
                    // box so highlighting, grid sync and the unlock prompt work for every note.
                    er.Enter += new EventHandler(ffDbRichTextBoxPopis_Enter);
                    er.Leave += new EventHandler(ffDbRichTextBoxPopis_Leave);
                    er.KeyPress += new KeyPressEventHandler(ffDbRichTextBoxPopis_KeyPress);
                    // Older notes open locked; typing into one triggers the unlock question in
                    // ffDbRichTextBoxPopis_KeyPress.
                    er.ReadOnly = true;
                    topLocation = topLocation + er.Height;

                    (el.Controls["LabelLekar" + Global.ObjectToInteger(ld["id"]).ToString()] as Label).Text = Global.ObjectToString(Knihovna.dejUzivatele("podpis", Global.ObjectToInteger(ld["idlekare"])));
                    (el.Controls["LabelDatumCas" + Global.ObjectToInteger(ld["id"]).ToString()] as Label).Text = Global.ObjectToDateTime(ld["datumvysetreni"]).ToString("dd.MM.yyyy") + " " + Global.ObjectToDateTime(ld["datumvysetreni"]).ToString("HH:mm");
                    if (Global.ObjectToBool(ld["storno"])) (el.Controls["LabelDatumCas" + Global.ObjectToInteger(ld["id"]).ToString()] as Label).Text = (el.Controls["LabelDatumCas" + Global.ObjectToInteger(ld["id"]).ToString()] as Label).Text + " STORNOVÁNO";
                }
            }
            // Grows the inner panel so the scrolling panel can reach the last note. With three
            // notes, the current one in the middle, the column is 181 + 312 + 181 = 674 px, more
            // than the designer's 541, so the height becomes 674.
            if (panelDekurz.Height < topLocation) panelDekurz.Height = topLocation;

            idPacienta = aIdPacienta;
            // Builds "titul jmeno prijmeni - rodnecislo"; Trim removes the leading space when the
            // title is empty.
            this.labelPacient.Text = (Knihovna.dejPacienta("titul", aIdPacienta) + " " + Knihovna.dejPacienta("jmeno", aIdPacienta) + " " + Knihovna.dejPacienta("prijmeni", aIdPacienta)).Trim() + " - " + Knihovna.dejPacienta("rodnecislo", aIdPacienta);

            // The grid is bound through a BindingSource; its columns are shaped in Dekurz_Load.
            BindingSource b = new BindingSource();
            b.DataSource = brisatec.selsaRex.OleDb.dejData(textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idpacienta" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idPacienta });
            this.dataGridView1.DataSource = b;
        }

        /// <summary>
        /// The grid's columns are set, and then the saved position restored, once the window is
        /// loaded (Mono makes the columns anew when the window's handle is created).
        /// </summary>
        private void Dekurz_Load(object sender, EventArgs e)
        {
            // Column names here must match the aliases in textSelektu.
            this.dataGridView1.Columns["datum"].Width = 70;
            this.dataGridView1.Columns["datum"].HeaderText = "Datum";
            this.dataGridView1.Columns["cas"].DefaultCellStyle.Format = "dd.MM.yyyy";
            this.dataGridView1.Columns["cas"].Width = 40;
            this.dataGridView1.Columns["cas"].HeaderText = "Čas";
            this.dataGridView1.Columns["cas"].DefaultCellStyle.Format = "HH:mm";
            this.dataGridView1.Columns["id"].Visible = false;
            this.dataGridView1.Columns["datumvysetreni"].Visible = false;
            this.dataGridView1.Columns["storno"].Visible = false;
            // Sorting on the hidden datetime column keeps the rows in time order; sorting the
            // visible datum text would compare day first and mix months and years.
            this.dataGridView1.Sort(this.dataGridView1.Columns["datumvysetreni"], ListSortDirection.Ascending);

            // Selecting the current note's row matters because every menu handler targets the box
            // of the selected row.
            Global.GoToGridViewRow(dataGridView1, idNovehoZaznamu);

            // Restores the saved window position from the same file that Dekurz_FormClosing
            // writes.
            Global.nactiPoziciOkna(this, Knihovna.souborForms);
            // Ends the wait indicator that the constructor started.
            Cekej.zastavCekacku();
        }

        /// <summary>
        /// Only the designer header's icon is wired here; the click is passed on to the header's
        /// own ReturnPictureBox_Click, the same method the KeyPress handler calls for clone
        /// headers.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            panelLekar.ReturnPictureBox_Click(pictureBox1, e);
        }

        /// <summary>
        /// Runs after the window closes and writes the current note first, then every other note
        /// flagged as changed.
        /// </summary>
        private void Dekurz_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The current note's box, named "ffDbRichTextBoxPopis" + id in the constructor or the
            // new-note handler.
            ffDbRichTextBox aktualniBox = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + idNovehoZaznamu.ToString()];
            // Text is the plain text, so a note containing only spaces or line breaks counts as
            // empty. Only a row inserted by this window is removed; a reused note from today is
            // always updated, even when empty.
            if (novyZaznam && aktualniBox.Text.Trim().Length == 0)
            {
                // Deletes by id only; the box itself goes away with the form.
                brisatec.selsaRex.OleDb.provedPrikaz("delete from dekurz where id = @id", Knihovna.pripojeniDatabaze, new string[] { "id" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idNovehoZaznamu }, false);
            }
            else
            {
                // Saves the RTF of the current note and rewrites the doctor and insurer with the
                // closing user's values. diagnoza1 to diagnoza4 are always overwritten with empty
                // strings.
                brisatec.selsaRex.OleDb.provedPrikaz("update dekurz set idlekare = @idlekare, kodpojistovny = @kodpojistovny, obsah = @obsah, diagnoza1 = @diagnoza1, diagnoza2 = @diagnoza2, diagnoza3 = @diagnoza3, diagnoza4 = @diagnoza4 where id = @id", Knihovna.pripojeniDatabaze, new string[] { "idlekare", "kodpojistovny", "obsah", "diagnoza1", "diagnoza2", "diagnoza3", "diagnoza4", "id" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.Integer }, new object[] { (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare, Knihovna.dejPacienta("kodpojistovny", idPacienta), aktualniBox.Rtf, "", "", "", "", idNovehoZaznamu }, false);
            }

            //spurovat zmenene zaznamy
            List<Control> seznamKomponent = new List<Control>();
            // Fills the list with the form's ff components, which the loop then filters down to
            // rich-text boxes.
            Global.seznamffKomponent(this, seznamKomponent);

            foreach (Control cc in seznamKomponent)
            {
                // Only boxes whose ZmenaKdatabazi flag is set are written, so untouched notes cost
                // no database call.
                if (cc is ffDbRichTextBox)
                    if ((cc as ffDbRichTextBox).ZmenaKdatabazi)
                    {
                        int idBoxu = Global.ObjectToInteger((cc as ffDbRichTextBox).Tag);
                        // The current note is skipped because it was saved above; idBoxu > 0 skips
                        // any box whose Tag gives no positive id.
                        if ((idBoxu > 0) && (idNovehoZaznamu != idBoxu))
                        {
                            // Unlike the current note, only the content and the empty diagnoses
                            // are written here; the stored doctor and insurer stay as they were.
                            brisatec.selsaRex.OleDb.provedPrikaz("update dekurz set obsah = @obsah, diagnoza1 = @diagnoza1, diagnoza2 = @diagnoza2, diagnoza3 = @diagnoza3, diagnoza4 = @diagnoza4 where id = @id", Knihovna.pripojeniDatabaze, new string[] { "obsah", "diagnoza1", "diagnoza2", "diagnoza3", "diagnoza4", "id" }, new System.Data.OleDb.OleDbType[] { OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.VarChar, OleDbType.Integer }, new object[] { (cc as ffDbRichTextBox).Rtf, "", "", "", "", idBoxu }, false);   //musim pruchazet
                        }
                    }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired in the designer on the template box. The box only grows, to the content height
        /// plus 20 px: content 300 px in a 281 px box gives 320 px; content 200 px leaves it at
        /// 281.
        /// </summary>
        private void ffDbRichTextBoxPopis_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            if (e.NewRectangle.Height + 20 > (sender as RichTextBox).Height) (sender as RichTextBox).Height = e.NewRectangle.Height + 20;
        }

        /// <summary>
        /// Also called directly by obnovaRamce with null EventArgs, which is fine because e is not
        /// used.
        /// </summary>
        private void ffDbRichTextBoxPopis_Enter(object sender, EventArgs e)
        {
            // Points the formatting toolbar control at the focused box so its tools act on that
            // note.
            this.ffDbRichTextBoxControl1.controlledRichTextBox = (sender as RichTextBox);
            // Keeps the grid selection on the focused note, which is what the menu handlers read
            // to find their target box.
            Global.GoToGridViewRow(dataGridView1, Global.ObjectToInteger((sender as ffDbRichTextBox).Tag));
            (sender as ffDbRichTextBox).BackColor = Color.LemonChiffon;
        }

        /// <summary>
        /// Wired to both the click and the double-click of the grid, and called with a null e by
        /// the new-note handler; e is never read, only the current selection.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count == 1)
            {
                // The id cell is cast directly to int, so the id column must hold integer values.
                stoupniNaBox((int)this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value);
            }
        }

        /// <summary>
        /// Looks the box up by its Tag id rather than by name, so it finds clones and the designer
        /// box alike.
        /// </summary>
        private void stoupniNaBox(int idecko)
        {
            List<Control> seznamKomponent = new List<Control>();
            Global.seznamffKomponent(this, seznamKomponent);
            foreach (var item in seznamKomponent)
            {
                if (item is ffDbRichTextBox)
                {
                    if (Global.ObjectToInteger((item as ffDbRichTextBox).Tag) == idecko)
                    {
                        // A box that cannot take focus, such as one hidden or disabled, is
                        // silently skipped; if no box has the id, nothing happens.
                        if ((item as ffDbRichTextBox).CanFocus)
                        {
                            (item as ffDbRichTextBox).Focus();
                            (item as ffDbRichTextBox).Select((item as ffDbRichTextBox).Text.Length, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the window position before closing, with the same file that was used to restore it
        /// when the window was loaded.
        /// </summary>
        private void Dekurz_FormClosing(object sender, FormClosingEventArgs e)
        {
            Global.ulozPoziciOkna(this, Knihovna.souborForms);
        }

        private void ffDbRichTextBoxPopis_Leave(object sender, EventArgs e)
        {
            (sender as ffDbRichTextBox).BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Only reacts on locked notes; an editable note takes the key normally.
        /// </summary>
        private void ffDbRichTextBoxPopis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as ffDbRichTextBox).ReadOnly)
            {
                // On Yes it finds the note's header in the box's parent as "PanelLekar" + Tag and
                // its icon as "PictureBox1" + Tag, then runs the same unlock path as clicking that
                // icon, passing the KeyPressEventArgs as plain EventArgs.
                if (Global.Dotaz("Záznam uzamknut, odemčít pro zápis ?") == DialogResult.Yes)
                {
                    (((sender as ffDbRichTextBox).Parent as Panel).Controls["PanelLekar" + (sender as ffDbRichTextBox).Tag.ToString()] as ffScrollablePanel).ReturnPictureBox_Click((((sender as ffDbRichTextBox).Parent as Panel).Controls["PanelLekar" + (sender as ffDbRichTextBox).Tag.ToString()] as ffScrollablePanel).Controls["PictureBox1" + (sender as ffDbRichTextBox).Tag.ToString()] as PictureBox, e);
                }
            }
        }

        /// <summary>
        /// One menu item both cancels and restores: the question and the new value both come from
        /// the selected row's current storno flag.
        /// </summary>
        private void smazáníZáznamuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count == 1)
            {
                string hlaska;
                // The prompt quotes the row's datum and cas text, so the user sees which note is
                // affected.
                if (Global.ObjectToBool(this.dataGridView1["storno", this.dataGridView1.SelectedCells[0].RowIndex].Value))
                    hlaska = "Zrušit storno záznamu z \"" + this.dataGridView1["datum", this.dataGridView1.SelectedCells[0].RowIndex].Value + " " + this.dataGridView1["cas", this.dataGridView1.SelectedCells[0].RowIndex].Value + "\" ?";
                else hlaska = "Stornovat záznam z \"" + this.dataGridView1["datum", this.dataGridView1.SelectedCells[0].RowIndex].Value + " " + this.dataGridView1["cas", this.dataGridView1.SelectedCells[0].RowIndex].Value + "\" ?";

                if (Global.Dotaz(hlaska) == System.Windows.Forms.DialogResult.Yes)
                {
                    Cekej.spustCekacku();
                    // Writes the negation of the current flag, so a cancelled note becomes active
                    // and vice versa.
                    brisatec.selsaRex.OleDb.provedPrikaz("UPDATE dekurz SET storno = @storno where (id = @id)", Knihovna.pripojeniDatabaze, new string[] { "storno", "id" }, new System.Data.OleDb.OleDbType[] { OleDbType.Boolean, OleDbType.Integer }, new object[] { !Global.ObjectToBool(this.dataGridView1["storno", this.dataGridView1.SelectedCells[0].RowIndex].Value), (int)this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value }, false);
                    // The id is read from the selected row before the grid is reloaded on the next
                    // line.
                    obnovaRamce((int)this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value);
                    // Reloading the grid makes CellFormatting redraw the row with or without
                    // strikeout.
                    Global.RefreshGridView(this.dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idpacienta" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idPacienta });
                    Cekej.zastavCekacku();
                }
            }
        }

        /// <summary>
        /// Re-reads one note's storno, doctor and date and updates its header colour and date
        /// label, then runs the Enter handler on its box. dd.Rows[0] is read without a row check,
        /// so idRamce must exist in dekurz.
        /// </summary>
        private void obnovaRamce(int idRamce)
        {
            List<Control> seznamKomponent = new List<Control>();
            Global.seznamffKomponent(this, seznamKomponent);

            DataTable dd = brisatec.selsaRex.OleDb.dejData("SELECT id, storno, idlekare, datumvysetreni FROM dekurz WHERE id = @id", Knihovna.pripojeniDatabaze, new string[] { "id" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idRamce });
            foreach (var item in seznamKomponent)
            {
                if (item is ffScrollablePanel)
                {
                    if (Global.ObjectToInteger((item as ffScrollablePanel).Tag) == idRamce)
                    {
                        // Same colour rule as the constructor: Tomato when cancelled,
                        // DarkTurquoise otherwise.
                        if (Global.ObjectToBool(dd.Rows[0]["storno"])) (item as ffScrollablePanel).BackColor = Color.Tomato;
                        else (item as ffScrollablePanel).BackColor = Color.DarkTurquoise;
                        foreach (var ik in (item as ffScrollablePanel).Controls)
                        {
                            if (ik is Label)
                            {
                                // Matches by substring of the label's name, so any label whose
                                // name contains "labelDatumCas" exactly, case included, gets the
                                // new date text.
                                if ((ik as Label).Name.IndexOf("labelDatumCas") > -1)
                                {
                                    (ik as Label).Text = Global.ObjectToDateTime(dd.Rows[0]["datumvysetreni"]).ToString("dd.MM.yyyy") + " " + Global.ObjectToDateTime(dd.Rows[0]["datumvysetreni"]).ToString("HH:mm");
                                    if (Global.ObjectToBool(dd.Rows[0]["storno"])) (ik as Label).Text = (ik as Label).Text + " STORNOVÁNO";
                                }
                            }
                        }
                    }
                }

                if (item is ffDbRichTextBox)
                {
                    if (Global.ObjectToInteger((item as ffDbRichTextBox).Tag) == idRamce)
                    {
                        // Reselects the note's grid row and highlights its box as if it had been
                        // entered.
                        ffDbRichTextBoxPopis_Enter((item as ffDbRichTextBox), null);
                    }
                }
            }


        }

        /// <summary>
        /// Inserts a new note with the current time, the current user as doctor and the patient's
        /// insurer, and makes it the current note. The note that was current before is from then on
        /// saved only through the ZmenaKdatabazi loop on close.
        /// </summary>
        private void novýZýznamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            idNovehoZaznamu = brisatec.selsaRex.OleDb.provedPrikaz("insert into dekurz (idpacienta, idlekare, datumvysetreni, kodpojistovny) values (@idpacienta, @idlekare, @datumvysetreni, @kodpojistovny)", Knihovna.pripojeniDatabaze, new string[] { "idpacienta", "idlekare", "datumvysetreni", "kodpojistovny" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer, OleDbType.Integer, OleDbType.Date, OleDbType.VarChar }, new object[] { idPacienta, (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare, DateTime.Now, Knihovna.dejPacienta("kodpojistovny", idPacienta) }, true);
            datumvysetreni = DateTime.Now;
            novyZaznam = true;

            // Reloads the grid now so the new row exists when GoToGridViewRow selects it further
            // down.
            Global.RefreshGridView(this.dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idpacienta" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idPacienta });

            //najit posledni panel
            int max = 0;
            List<Control> seznamKomponent = new List<Control>();
            Global.seznamffKomponent(this, seznamKomponent);
            foreach (var item in seznamKomponent)
            {
                if (item is ffDbRichTextBox)
                {
                    // Finds the lowest box bottom over all boxes, the designer one included. If
                    // the last box sits at 493 with height 150, max is 643; the header goes at
                    // 643, the box at 674, and the column ends at 824.
                    if ((item as ffDbRichTextBox).Top + (item as ffDbRichTextBox).Height > max) max = (item as ffDbRichTextBox).Top + (item as ffDbRichTextBox).Height;
                }
            }

            // Clone(id) names the header's children with the new id, which the label lookups below
            // rely on.
            ffScrollablePanel elklon = panelLekar.Clone(idNovehoZaznamu);
            elklon.Name = "PanelLekar" + idNovehoZaznamu.ToString();
            elklon.Parent = panelDekurz;
            elklon.Top = max;
            elklon.Tag = idNovehoZaznamu;
            elklon.BackColor = Color.DarkTurquoise;
            max = max + elklon.Height;

            ffDbRichTextBox boxak = ffDbRichTextBoxPopis.Clone(idNovehoZaznamu);
            boxak.Name = "ffDbRichTextBoxPopis" + idNovehoZaznamu.ToString();
            boxak.Parent = panelDekurz;
            boxak.Inicializace = true;
            // The new note starts empty and editable.
            boxak.Rtf = "";
            boxak.Inicializace = false;
            boxak.Top = max;
            boxak.Height = 150;
            boxak.Tag = idNovehoZaznamu;
            boxak.Enter += new EventHandler(ffDbRichTextBoxPopis_Enter);
            boxak.Leave += new EventHandler(ffDbRichTextBoxPopis_Leave);
            boxak.KeyPress += new KeyPressEventHandler(ffDbRichTextBoxPopis_KeyPress);
            boxak.ReadOnly = false;
            max = max + boxak.Height;

            // Keeps the running offset in step so later layout continues below the new note.
            topLocation = max;

            (elklon.Controls["LabelLekar" + idNovehoZaznamu.ToString()] as Label).Text = Global.ObjectToString(Knihovna.dejUzivatele("podpis", (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare));
            (elklon.Controls["LabelDatumCas" + idNovehoZaznamu.ToString()] as Label).Text = DateTime.Now.ToString("dd.MM.yyyy") + " " + DateTime.Now.ToString("HH:mm");

            // Grows the inner panel so the scroller reaches the new note.
            if (panelDekurz.Height < max) panelDekurz.Height = max;
            Global.GoToGridViewRow(dataGridView1, idNovehoZaznamu);

            // Reuses the grid click handler to focus the new box and put the caret at its end, now
            // that its row is selected.
            dataGridView1_CellMouseDoubleClick(dataGridView1, null);
        }

        private void změnaDataAČasuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count == 1)
            {
                // The dialog edits the date and time of the selected note and returns its id when
                // something was changed, otherwise a value of zero or less.
                int idZmenenehoZaznamu = ZadaniDataCasu.spustZadaniDataCasu(Global.akceTabulky.atEditace, (int)this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value);
                if (idZmenenehoZaznamu > 0)
                {
                    Cekej.spustCekacku();
                    // The grid is reloaded first so the changed time shows there; obnovaRamce then
                    // updates the note's header label.
                    Global.RefreshGridView(this.dataGridView1, textSelektu, Knihovna.pripojeniDatabaze, new string[] { "idpacienta" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idPacienta });
                    obnovaRamce(idZmenenehoZaznamu);
                    Cekej.zastavCekacku();
                }
            }
        }

        /// <summary>
        /// All the insert handlers from here on target the box of the selected grid row, found by
        /// name; a missing box or a locked one makes the item do nothing unless a message is shown.
        /// </summary>
        private void podpisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
                if (!d.ReadOnly)
                {
                    // A zero-length selection inserts at the caret without replacing selected
                    // text.
                    d.SelectionLength = 0;
                    d.SelectedText = "\n" + Global.ObjectToString(Knihovna.dejUzivatele("podpis", (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare));
                    // Right-aligns the paragraph now holding the signature.
                    d.SelectionAlignment = HorizontalAlignment.Right;
                }
        }

        private void frázeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns the chosen phrase's id, or zero or less when nothing was chosen, in which
            // case nothing is inserted.
            int idVybranehoTextu = VyberTextu.spustVyberTextu();
            if (idVybranehoTextu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> bo = brisatec.selsaRex.OleDb.dejZaznam("texty", "id", idVybranehoTextu, new string[] { "obsah" }, Knihovna.pripojeniDatabaze);
                        // The stored RTF is loaded into a hidden temporary box and appended
                        // through SelectedRtf at the end of the note, which keeps its formatting
                        // and leaves existing text unchanged.
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Rtf = Global.ObjectToString(bo["obsah"]);
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        // Puts the caret after the inserted phrase and focuses the note so the
                        // user can continue typing.
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
            }
        }

        private void subjektivněToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
                if (!d.ReadOnly)
                {
                    d.SelectionLength = 0;
                    // Starts a new line labelled "Subj: " at the caret; the Obj and Dop items
                    // below work the same way.
                    d.SelectedText = "\nSubj: ";
                }
        }

        private void objektivněToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
                if (!d.ReadOnly)
                {
                    d.SelectionLength = 0;
                    d.SelectedText = "\nObj: ";
                }
        }

        private void doporučeníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
                if (!d.ReadOnly)
                {
                    d.SelectionLength = 0;
                    d.SelectedText = "\nDop: ";
                }
        }

        private void připojitSouborToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void konecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs for every cell being painted, so each cell of a cancelled row is struck through and
        /// all others get a regular font of the grid's face and size.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Global.ObjectToBool(this.dataGridView1["storno", e.RowIndex].Value))
            {
                e.CellStyle.Font = new Font(this.dataGridView1.Font.OriginalFontName, this.dataGridView1.Font.Size, FontStyle.Strikeout);
            }
            else
            {
                e.CellStyle.Font = new Font(this.dataGridView1.Font.OriginalFontName, this.dataGridView1.Font.Size, FontStyle.Regular);
            }
        }

        /// <summary>
        /// The dialog returns the chosen long-term illness id, or zero or less if none was chosen.
        /// The chosen row's code, name and note are appended at the end of the note under a bold
        /// heading.
        /// </summary>
        private void dlouhodobéNemociToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = DlouhodobeNemoci.spustDlouhodobeNemoci(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("dlouhodobenemoci", "id", idVybranehoZaznamu, new string[] { "diagnozakod", "diagnozanazev", "poznamka" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nDLOUHODOBÉ NEMOCI: \n" + Global.ObjectToString(dd["diagnozakod"]) + " - " + Global.ObjectToString(dd["diagnozanazev"]) + "\n" + Global.ObjectToString(dd["poznamka"]);
                            rt.SelectionStart = 0;
                            // The bold range is the leading line break plus the heading:
                            // "DLOUHODOBÉ NEMOCI:" has 18 characters, so 19 are selected. The
                            // other insert handlers use the same heading length plus one rule.
                            rt.SelectionLength = "DLOUHODOBÉ NEMOCI:".Length + 1;
                            // The size argument takes the box font's Size, in points.
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            // The selection is cleared so the RTF taken next carries the bold run
                            // only on the heading.
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// The picked id is only checked to be positive; the text lists every drug of the patient
        /// whose ukonceno is null or false, each as "kod - nazev (doplnek): davkovani".
        /// </summary>
        private void trvaleUžívanéLékyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = DlouhodobeLeky.spustDlouhodobeLeky(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        // @ukonceno is passed as false, so both unset and explicitly unfinished
                        // drugs are listed.
                        DataTable dt = brisatec.selsaRex.OleDb.dejData("SELECT lekkod, leknazev, lekdoplnek, poznamka, davkovani FROM dlouhodobeleky WHERE idpacienta = @idpacienta AND (ukonceno is null OR ukonceno = @ukonceno)", Knihovna.pripojeniDatabaze, new string[] { "idpacienta", "ukonceno" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer, OleDbType.Boolean }, new object[] { idPacienta, false });
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nTRVALE UŽÍVANÉ LÉKY: ";
                            foreach (DataRow dr in dt.Rows)
                                rt.Text = rt.Text + "\n" + dr["lekkod"].ToString() + " - " + dr["leknazev"].ToString() + " (" + dr["lekdoplnek"].ToString() + "): " + dr["davkovani"].ToString();
                            rt.Text = rt.Text + "\n";
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "TRVALE UŽÍVANÉ LÉKY:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// As with the drugs, a picked id only enables the insert; all allergy and risk rows of the
        /// patient are listed.
        /// </summary>
        private void alergieARizikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = AlergieRizika.spustAlergieRizika(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        DataTable dt = brisatec.selsaRex.OleDb.dejData("SELECT nazev, poznamka FROM alergierizika WHERE idpacienta = @idpacienta", Knihovna.pripojeniDatabaze, new string[] { "idpacienta" }, new System.Data.OleDb.OleDbType[] { OleDbType.Integer }, new object[] { idPacienta });
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nALERGIE A RIZIKA: ";
                            foreach (DataRow dr in dt.Rows)
                            {
                                // A blank poznamka leaves just the name; otherwise the line is
                                // "nazev: poznamka".
                                if (dr["poznamka"].ToString().Trim().Length > 0)
                                    rt.Text = rt.Text + "\n" + dr["nazev"].ToString() + ": " + dr["poznamka"].ToString();
                                else
                                    rt.Text = rt.Text + "\n" + dr["nazev"].ToString();
                            }
                            rt.Text = rt.Text + "\n";
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "ALERGIE A RIZIKA:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Appends one vaccination: name, dose, date, batch and expiry on a single line with the
        /// bold "OČKOVÁNÍ:" heading.
        /// </summary>
        private void injekceAOčkováníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = Ockovani.spustOckovani(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("ockovani", "id", idVybranehoZaznamu, new string[] { "nazev", "davka", "datum", "sarze", "expirace" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nOČKOVÁNÍ: " + Global.ObjectToString(dd["nazev"]) + ", dávka: " + Global.ObjectToInteger(dd["davka"]).ToString() + ", datum: " + Global.ObjectToDateTime(dd["datum"]).ToString("dd.MM.yyyy") + ", šarže: " + Global.ObjectToString(dd["sarze"]) + ", expirace: " + Global.ObjectToDateTime(dd["expirace"]).ToString("dd.MM.yyyy");
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "OČKOVÁNÍ:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Appends the chosen infectious disease as its year-month, diagnosis code and name.
        /// </summary>
        private void infekčníOnemocněníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = InfekcniNemoci.spustInfekcniNemoci(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("infekcninemoci", "id", idVybranehoZaznamu, new string[] { "rokmesic", "koddiagnozy", "nazevdiagnozy" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nINFEKČNÍ ONEMOCNÉNÍ: " + Global.ObjectToString(dd["rokmesic"]) + ", diag: " + Global.ObjectToString(dd["koddiagnozy"]) + ", " + Global.ObjectToString(dd["nazevdiagnozy"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "INFEKČNÍ ONEMOCNÉNÍ:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Unlike the other items, this prepends a heading chosen by typ to the anamnesis's stored
        /// RTF and appends the result, without a leading line break.
        /// </summary>
        private void anamnézaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = Anamnezy.spustAnamnezy(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("anamnezy", "id", idVybranehoZaznamu, new string[] { "obsah", "typ" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Rtf = Global.ObjectToString(dd["obsah"]);
                            // The selection is set to 0 after the load (Mono leaves it at the end),
                            // so SelectedText puts the heading at the start of the loaded RTF.
                            rt.SelectionStart = 0;
                            rt.SelectionLength = 0;
                            // typ 0 to 9 pick the heading; any other value adds no heading, and
                            // with an empty selection the bold font changes no existing text.
                            switch (Global.ObjectToInteger(dd["typ"]))
                            {
                                case 0:
                                    rt.SelectedText = "RA: \n";
                                    rt.SelectionStart = 0;
                                    // Selects the heading and its trailing space, for example
                                    // "RA:".Length + 1 = 4 characters, for the bold font set after
                                    // the switch.
                                    rt.SelectionLength = "RA:".Length + 1;
                                    break;
                                case 1:
                                    rt.SelectedText = "OA: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "OA:".Length + 1;
                                    break;
                                case 2:
                                    rt.SelectedText = "PA: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "PA:".Length + 1;
                                    break;
                                case 3:
                                    rt.SelectedText = "SA: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "SA:".Length + 1;
                                    break;
                                case 4:
                                    rt.SelectedText = "Odborná anamnéza: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "Odborná anamnéza:".Length + 1;
                                    break;
                                case 5:
                                    rt.SelectedText = "Alergická anamnéza: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "Alergická anamnéza:".Length + 1;
                                    break;
                                case 6:
                                    rt.SelectedText = "Úrazová anamnéza a operace: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "Úrazová anamnéza a operace:".Length + 1;
                                    break;
                                case 7:
                                    rt.SelectedText = "Status praesens: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "Status praesens:".Length + 1;
                                    break;
                                case 8:
                                    rt.SelectedText = "Léková anamnéza: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "Léková anamnéza:".Length + 1;
                                    break;
                                case 9:
                                    rt.SelectedText = "Nynější onemocnění: \n";
                                    rt.SelectionStart = 0;
                                    rt.SelectionLength = "Nynější onemocnění:".Length + 1;
                                    break;
                            }
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            // The whole anamnesis, with its new heading, is appended at the end of
                            // the note.
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Appends the chosen dispensary care entry: group code, name, diagnosis and start date.
        /// </summary>
        private void dispenzarizaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = Dispenzarizace.spustDispenzarizace(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("dispenzarizace", "id", idVybranehoZaznamu, new string[] { "kodskupiny", "nazev", "diagnozakod", "diagnozanazev", "od" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nDISPENZARIZACE: " + Global.ObjectToString(dd["kodskupiny"]) + ", " + Global.ObjectToString(dd["nazev"]) + ", diag.: " + Global.ObjectToString(dd["diagnozakod"]) + ", " + Global.ObjectToString(dd["diagnozanazev"]) + ", od: " + Global.ObjectToDateTime(dd["od"]).ToString("dd.MM.yyyy");
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "DISPENZARIZACE:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Appends the chosen hospital stay as from and to dates, diagnosis code and note.
        /// </summary>
        private void hospitalizaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = Hospitalizace.spustHospitalizace(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("hospitalizace", "id", idVybranehoZaznamu, new string[] { "od", "do", "oddeleni", "diagnozakod", "poznamka" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nHOSPITALIZACE: " + Global.ObjectToDateTime(dd["od"]).ToString("dd.MM.yyyy") + " - " + Global.ObjectToDateTime(dd["do"]).ToString("dd.MM.yyyy") + ", diag.: " + Global.ObjectToString(dd["diagnozakod"]) + ", " + Global.ObjectToString(dd["poznamka"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "HOSPITALIZACE:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Appends one blood pressure and pulse reading with its date, with no bold heading.
        /// </summary>
        private void tlakAPulzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = TlakPulz.spustTlakPulz(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("tlakpulz", "id", idVybranehoZaznamu, new string[] { "datum", "tlak", "pulz" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\n" + Global.ObjectToDateTime(dd["datum"]).ToString("dd.MM.yyyy") + " - TK: " + Global.ObjectToString(dd["tlak"]) + ", P: " + Global.ObjectToString(dd["pulz"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        private void hmotnostAVýškaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = HmotnostVyska.spustHmotnostVyska(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("hmotnostvyska", "id", idVybranehoZaznamu, new string[] { "datum", "hmotnost", "vyska" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            int bmi = 0;
                            // BMI is weight in kg divided by the square of height in metres,
                            // rounded: 80 kg and 180 cm give 80 / 3.24 = 24.69, so 25. Math.Round
                            // rounds halves to even, so 24.5 gives 24. A height of zero leaves BMI
                            // at 0.
                            if (Global.ObjectToInteger(dd["vyska"]) > 0) bmi = (int)Math.Round(Global.ObjectToInteger(dd["hmotnost"]) / Math.Pow(((double)Global.ObjectToInteger(dd["vyska"]) / 100), 2));
                            rt.Visible = false;
                            rt.Text = "\n" + Global.ObjectToDateTime(dd["datum"]).ToString("dd.MM.yyyy") + " - Hmotnost: " + Global.ObjectToInteger(dd["hmotnost"]).ToString() + " kg, Výška: " + Global.ObjectToInteger(dd["vyska"]).ToString() + " cm, BMI: " + bmi.ToString();
                            rt.SelectionStart = 0;
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// Appends the chosen sedimentation result as "FW date: value".
        /// </summary>
        private void sedimentaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = Sedimentace.spustSedimentace(idPacienta);
            if (idVybranehoZaznamu > 0)
            {
                ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
                if (d != null)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("sedimentace", "id", idVybranehoZaznamu, new string[] { "datum", "hodnota" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nFW " + Global.ObjectToDateTime(dd["datum"]).ToString("dd.MM.yyyy") + ": " + Global.ObjectToString(dd["hodnota"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        private void laboratořToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the laboratory dialog for the patient; nothing is inserted into the note.
            int idVybranehoZaznamu = Laboratore.spustLaboratore(idPacienta);
        }

        /// <summary>
        /// Opens the performed-procedures dialog for the patient, passing the selected note's id
        /// only when that note is unlocked and 0 otherwise.
        /// </summary>
        private void výkonyAZÚMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int idVybranehoZaznamu = 0;
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
            {
                if (!d.ReadOnly)
                    idVybranehoZaznamu = Global.ObjectToInteger(d.Tag);
                int dd = UskutecneneVykony.spustUskutecneneVykony(idPacienta, idVybranehoZaznamu);
            }
            else Global.Varovani("Vyberte dekurz (pro přidání výkonu nezamčený) !");
        }

        private void příméPlatbyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Here the dialog opens only after the target box was found, and the lock check comes
        /// after the dialog; a locked note shows the error once a record was picked.
        /// </summary>
        private void neschopnostiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
            {
                int idVybranehoZaznamu = Neschopenky.spustNeschopenky(idPacienta);
                if (idVybranehoZaznamu > 0)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("neschopenky", "id", idVybranehoZaznamu, new string[] { "cislo", "neschopenod", "koddiagnozy" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nPN: " + Global.ObjectToString(dd["cislo"]) + " " + Global.ObjectToDateTime(dd["neschopenod"]).ToString("dd.MM.yyyy") + " - dg.: " + Global.ObjectToString(dd["koddiagnozy"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "PN:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        private void receptyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
            {
                // The note's id from its Tag is passed to the prescriptions dialog, so a
                // prescription can be tied to the note.
                int idVybranehoZaznamu = VystaveneRecepty.spustVystaveneRecepty(idPacienta, Global.ObjectToInteger(d.Tag));
                if (idVybranehoZaznamu > 0)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("vystavenerecepty", "id", idVybranehoZaznamu, new string[] { "datum", "kodrec1", "kodrec2" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nRecept: " + Global.ObjectToDateTime(dd["datum"]).ToString("dd.MM.yyyy") + " - Léky: " + Global.ObjectToString(dd["kodrec1"]) + " " + Global.ObjectToString(dd["kodrec2"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "Recept:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }

        /// <summary>
        /// The fees dialog also gets the note's id; the chosen fee's payment date and procedure are
        /// then appended.
        /// </summary>
        private void regulačníPoplatjyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ffDbRichTextBox d = (ffDbRichTextBox)panelDekurz.Controls["ffDbRichTextBoxPopis" + Global.ObjectToInteger(this.dataGridView1["id", this.dataGridView1.SelectedCells[0].RowIndex].Value).ToString()];
            if (d != null)
            {
                int idVybranehoZaznamu = RegulacniPoplatky.spustRegulacniPoplatky(idPacienta, Global.ObjectToInteger(d.Tag));
                if (idVybranehoZaznamu > 0)
                    if (!d.ReadOnly)
                    {
                        Dictionary<string, Object> dd = brisatec.selsaRex.OleDb.dejZaznam("regpoplatky", "id", idVybranehoZaznamu, new string[] { "datumplatby", "vykon" }, Knihovna.pripojeniDatabaze);
                        using (ffDbRichTextBox rt = new ffDbRichTextBox())
                        {
                            rt.Visible = false;
                            rt.Text = "\nRegulační poplatek: " + Global.ObjectToDateTime(dd["datumplatby"]).ToString("dd.MM.yyyy") + " - Výkon: " + Global.ObjectToString(dd["vykon"]);
                            rt.SelectionStart = 0;
                            rt.SelectionLength = "Regulační poplatek:".Length + 1;
                            rt.SelectionFont = new Font("Arial", rt.Font.Size, FontStyle.Bold);
                            rt.SelectionLength = 0;
                            d.Select(d.TextLength, 0);
                            d.SelectedRtf = rt.Rtf;
                        }
                        d.Select(d.TextLength, 0);
                        d.Focus();
                    }
                    else Global.Chyba("Nelze vložit, vybrané pole je zamknuté !");
            }
        }
    }
}
