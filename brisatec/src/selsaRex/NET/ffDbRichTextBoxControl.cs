using System;
using System.Drawing;
using System.Windows.Forms;

namespace brisatec.selsaRex {
    /// <summary>
    /// Formatting panel for a rich text box: bold, italic and underline of the selection and
    /// left, centre or right alignment of its paragraphs. A locked (read-only) box is left as it is.
    /// </summary>
    public class ffDbRichTextBoxControl : UserControl {
        private RichTextBox fControlledRichTextBox;

        public RichTextBox controlledRichTextBox {
            get { return fControlledRichTextBox; }
            set { fControlledRichTextBox = value; }
        }

        public ffDbRichTextBoxControl() {
            // Tool strip buttons take no focus, so the box keeps its selection while clicked.
            ToolStrip lNastroje = new ToolStrip();
            lNastroje.Dock = DockStyle.Fill;
            lNastroje.GripStyle = ToolStripGripStyle.Hidden;
            lNastroje.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            lNastroje.Items.Add(new ToolStripButton("Tučně", null, (s, e) => zmenStyl(FontStyle.Bold)) { Name = "tucne", Font = new Font(lNastroje.Font, FontStyle.Bold) });
            lNastroje.Items.Add(new ToolStripButton("Kurzíva", null, (s, e) => zmenStyl(FontStyle.Italic)) { Name = "kurziva", Font = new Font(lNastroje.Font, FontStyle.Italic) });
            lNastroje.Items.Add(new ToolStripButton("Podtržení", null, (s, e) => zmenStyl(FontStyle.Underline)) { Name = "podtrzeni", Font = new Font(lNastroje.Font, FontStyle.Underline) });
            lNastroje.Items.Add(new ToolStripButton("Vlevo", null, (s, e) => zarovnej(HorizontalAlignment.Left)) { Name = "vlevo" });
            lNastroje.Items.Add(new ToolStripButton("Na střed", null, (s, e) => zarovnej(HorizontalAlignment.Center)) { Name = "nastred" });
            lNastroje.Items.Add(new ToolStripButton("Vpravo", null, (s, e) => zarovnej(HorizontalAlignment.Right)) { Name = "vpravo" });
            Controls.Add(lNastroje);
        }

        /// <summary>
        /// Turns the style on or off for the selection; a selection of mixed fonts takes the
        /// box's font.
        /// </summary>
        private void zmenStyl(FontStyle aStyl) {
            if (fControlledRichTextBox == null || fControlledRichTextBox.ReadOnly) return;
            Font lFont = fControlledRichTextBox.SelectionFont ?? fControlledRichTextBox.Font;
            fControlledRichTextBox.SelectionFont = new Font(lFont, lFont.Style ^ aStyl);
        }

        private void zarovnej(HorizontalAlignment aZarovnani) {
            if (fControlledRichTextBox == null || fControlledRichTextBox.ReadOnly) return;
            fControlledRichTextBox.SelectionAlignment = aZarovnani;
        }
    }
}
