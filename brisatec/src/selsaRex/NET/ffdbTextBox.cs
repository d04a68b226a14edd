/*
 * Extends the WinForms TextBox with metadata linking it to a database column: the column name, the
 * OleDb data type, and flags for loading, saving, encryption and PouzeDatum. The control's own
 * text serves as the value, and the added properties only store what they are given. The
 * constructor runs the designer setup first and then applies its defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace brisatec.selsaRex {
    public class ffdbTextBox:TextBox {
        private String fDbPole;
        private OleDbType fTypDat;
        private bool fNacitat;
        private bool fUkladat;
        private bool fSifrovat;
        private bool fPouzeDatum;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the components container only when called with disposing true and the
            // container exists; base.Dispose always runs.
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
            // ffdbTextBox
            // 
            this.Size = new System.Drawing.Size(150, 127);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;

        public String dbPole {
            get { return fDbPole; }
            set { fDbPole = value; }
        }

        public OleDbType TypDat {
            get { return fTypDat; }
            set { fTypDat = value; }
        }

        public bool Nacitat {
            get { return fNacitat; }
            set { fNacitat = value; }
        }

        public bool Ukladat {
            get { return fUkladat; }
            set { fUkladat = value; }
        }

        public bool Sifrovat {
            get { return fSifrovat; }
            set { fSifrovat = value; }
        }

        public bool PouzeDatum {
            get { return fPouzeDatum; }
            set { fPouzeDatum = value; }
        }

        //--- basic Constructor
        public ffdbTextBox()
        {
            // InitializeComponent runs first, so the defaults below are applied after the designer
            // size is set. Sifrovat and PouzeDatum keep false, and dbPole stays null.
            InitializeComponent();

            Nacitat = true;
            Ukladat = true;
            TypDat = OleDbType.VarChar;
        }
    }
}
