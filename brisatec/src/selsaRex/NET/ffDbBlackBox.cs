using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace brisatec.selsaRex {
    /// <summary>
    /// Hidden list box whose item texts name the records; fZaznamy holds one Zaznam per item,
    /// matched by position.
    /// </summary>
    public class ffDbBlackBox : ListBox
    {
        private List<Zaznam> fZaznamy = new List<Zaznam>();

        /// <summary>
        /// Returns the record for a name, or a fresh default Zaznam (load and save on, encrypt off)
        /// when the name is not listed, so callers never get null.
        /// </summary>
        public Zaznam HodnotaDleNazvu(string aNazevPromenne)
        {
            int lIndex = hledejDleNazvu(aNazevPromenne);
            if (lIndex >= fZaznamy.Count) ffDbBlackBox_SizeChanged(this, EventArgs.Empty);

            if (lIndex > -1)
                return fZaznamy[lIndex];
            else
                return new Zaznam();
        }

        //--- basic Constructor
        public ffDbBlackBox() {
            InitializeComponent();
            this.Visible = false;
            this.TabStop = false;
            this.BackColor = Color.Gray;
        }

        /// <summary>
        /// Case-insensitive search by item text; returns the first match, or -1 when nothing
        /// matches.
        /// </summary>
        private int hledejDleNazvu(string aNazev)
        {
            int lVystup = -1;

            for (int i = 0; i < Items.Count; i++)
            {
                // Both sides are upper-cased, so a null aNazev throws here.
                if (Items[i].ToString().ToUpper() == aNazev.ToUpper())
                {
                    lVystup = i;
                    break;
                }
            }

            return lVystup;
        }

        private void ffDbBlackBox_Validated(object sender, EventArgs e) {

        }

        /// <summary>
        /// Records are created when the size changes, and when an item that has none yet is looked
        /// up by name.
        /// </summary>
        private void ffDbBlackBox_SizeChanged(object sender, EventArgs e) {
            Zaznam lZaznam;

            for (int i = 0; i < Items.Count; i++)
            {
                // Only items past the end of fZaznamy get a record; existing records are kept even
                // if the items were reordered or removed.
                if (i >= fZaznamy.Count)
                {
                    lZaznam = new Zaznam();
                    lZaznam.dbHodnota = "";
                    lZaznam.dbPole = this.Items[i].ToString();
                    // Records made here have loading, saving and encryption off, unlike the Zaznam
                    // defaults.
                    lZaznam.Nacitat = false;
                    lZaznam.Sifrovat = false;
                    lZaznam.Ukladat = false;
                    lZaznam.TypDat = OleDbType.Empty;

                    fZaznamy.Add(lZaznam);
                }
            }// for
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ffDbBlackBox
            // 
            this.SizeChanged += new System.EventHandler(ffDbBlackBox_SizeChanged);

            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;
    }
}
