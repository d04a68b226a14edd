using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace brisatec.selsaRex {
    /// <summary>
    /// Rich text box bound to a memo field. ZmenaKdatabazi turns true once the text changes
    /// while Inicializace is off, so that loading stored text does not count as an edit.
    /// </summary>
    public class ffDbRichTextBox : RichTextBox {
        public String dbPole { get; set; } = "";
        public OleDbType TypDat { get; set; } = OleDbType.VarChar;
        public bool Nacitat { get; set; } = true;
        public bool Ukladat { get; set; } = true;
        public bool Sifrovat { get; set; }
        public bool Inicializace { get; set; }
        public bool ZmenaKdatabazi { get; set; }
        string rtfPredVytvorenim;

        /// <summary>
        /// The text as RTF. Mono's RichTextBox writes a letter past Latin-1 as \'10D (č), which
        /// no reader takes; such letters are written as \u269? here, which it reads back. RTF set
        /// before the handle exists loses its character formatting under Mono when the handle is
        /// created, so it is set again then.
        /// </summary>
        public new string Rtf {
            get { return Regex.Replace(base.Rtf, @"\\'(1[0-9A-F]{2})", m => "\\u" + Convert.ToInt32(m.Groups[1].Value, 16) + "?"); }
            set {
                base.Rtf = value;
                rtfPredVytvorenim = IsHandleCreated ? null : value;
            }
        }

        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            if (rtfPredVytvorenim == null) return;
            bool lInicializace = Inicializace;
            Inicializace = true;
            base.Rtf = rtfPredVytvorenim;
            Inicializace = lInicializace;
            rtfPredVytvorenim = null;
        }

        protected override void OnTextChanged(EventArgs e) {
            if (!Inicializace) ZmenaKdatabazi = true;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// A copy with the same look and binding, named Name + id, placed in this box's parent.
        /// </summary>
        public ffDbRichTextBox Clone(int aId) {
            ffDbRichTextBox lKopie = new ffDbRichTextBox();
            lKopie.Name = Name + aId.ToString();
            lKopie.Bounds = Bounds;
            lKopie.Anchor = Anchor;
            lKopie.Font = Font;
            lKopie.BackColor = BackColor;
            lKopie.ForeColor = ForeColor;
            lKopie.BorderStyle = BorderStyle;
            lKopie.ScrollBars = ScrollBars;
            lKopie.AcceptsTab = AcceptsTab;
            lKopie.HideSelection = HideSelection;
            lKopie.WordWrap = WordWrap;
            lKopie.dbPole = dbPole;
            lKopie.TypDat = TypDat;
            lKopie.Nacitat = Nacitat;
            lKopie.Ukladat = Ukladat;
            lKopie.Sifrovat = Sifrovat;
            lKopie.Parent = Parent;
            return lKopie;
        }
    }
}
