/*
 * Exposes a panel's horizontal and vertical scroll range, position, enabled state and visibility
 * as flat properties that read and write its HorizontalScroll and VerticalScroll. Clone builds a
 * copy with the same placement and look, rebuilds each child control in it, and attaches the copy
 * to the same parent. Copied pictures are wired to ReturnPictureBox_Click on the copy, which flips
 * ReadOnly on rich text boxes in the parent that share the panel's Tag.
 */
using System;
using System.Windows.Forms;

namespace brisatec.selsaRex {
    /// <summary>
    /// Panel whose scroll settings are set as properties; they map onto the panel's own
    /// horizontal and vertical scroll properties.
    /// </summary>
    public class ffScrollablePanel : Panel {
        public int AutoScrollHorizontalMinimum {
            get { return HorizontalScroll.Minimum; }
            set { HorizontalScroll.Minimum = value; }
        }

        public int AutoScrollHorizontalMaximum {
            get { return HorizontalScroll.Maximum; }
            set { HorizontalScroll.Maximum = value; }
        }

        public int AutoScrollHPos {
            get { return HorizontalScroll.Value; }
            // Scroll properties throw ArgumentOutOfRangeException for a Value outside
            // Minimum..Maximum, so set the range before the position.
            set { HorizontalScroll.Value = value; }
        }

        public int AutoScrollVerticalMinimum {
            get { return VerticalScroll.Minimum; }
            set { VerticalScroll.Minimum = value; }
        }

        public int AutoScrollVerticalMaximum {
            get { return VerticalScroll.Maximum; }
            set { VerticalScroll.Maximum = value; }
        }

        public int AutoScrollVPos {
            get { return VerticalScroll.Value; }
            set { VerticalScroll.Value = value; }
        }

        public bool EnableAutoScrollHorizontal {
            get { return HorizontalScroll.Enabled; }
            set { HorizontalScroll.Enabled = value; }
        }

        public bool EnableAutoScrollVertical {
            get { return VerticalScroll.Enabled; }
            set { VerticalScroll.Enabled = value; }
        }

        public bool VisibleAutoScrollHorizontal {
            get { return HorizontalScroll.Visible; }
            set { HorizontalScroll.Visible = value; }
        }

        public bool VisibleAutoScrollVertical {
            get { return VerticalScroll.Visible; }
            set { VerticalScroll.Visible = value; }
        }

        /// <summary>
        /// A copy with the same look, named Name + id, placed in this panel's parent. Its child
        /// controls are copied the same way; a copied picture's click locks or unlocks the note.
        /// </summary>
        public ffScrollablePanel Clone(int aId) {
            ffScrollablePanel lKopie = new ffScrollablePanel();
            lKopie.Name = Name + aId.ToString();
            lKopie.Bounds = Bounds;
            lKopie.Anchor = Anchor;
            lKopie.BackColor = BackColor;
            lKopie.Margin = Margin;
            // A child named "lbl" cloned with aId 3 becomes "lbl3", matching the panel's own
            // naming.
            foreach (Control lPrvek in Controls) {
                // The child's runtime type needs a public parameterless constructor, or
                // CreateInstance throws.
                Control lKopiePrvku = (Control)Activator.CreateInstance(lPrvek.GetType());
                lKopiePrvku.Name = lPrvek.Name + aId.ToString();
                lKopiePrvku.Bounds = lPrvek.Bounds;
                lKopiePrvku.Anchor = lPrvek.Anchor;
                lKopiePrvku.Font = lPrvek.Font;
                lKopiePrvku.Text = lPrvek.Text;
                lKopiePrvku.Cursor = lPrvek.Cursor;
                lKopiePrvku.Tag = lPrvek.Tag;
                // Only labels and pictures get type-specific properties; other children keep only
                // the common ones copied above.
                if (lPrvek is Label) {
                    (lKopiePrvku as Label).AutoSize = (lPrvek as Label).AutoSize;
                    (lKopiePrvku as Label).TextAlign = (lPrvek as Label).TextAlign;
                }
                if (lPrvek is PictureBox) {
                    (lKopiePrvku as PictureBox).Image = (lPrvek as PictureBox).Image;
                    (lKopiePrvku as PictureBox).SizeMode = (lPrvek as PictureBox).SizeMode;
                    // The handler captures the copy, so a click looks up its Parent and Tag rather
                    // than the original panel's.
                    lKopiePrvku.Click += delegate(object sender, EventArgs e) { lKopie.ReturnPictureBox_Click(sender as PictureBox, e); };
                }
                lKopie.Controls.Add(lKopiePrvku);
            }
            // Setting Parent adds the copy to the parent's Controls; with no parent it stays
            // detached.
            lKopie.Parent = Parent;
            return lKopie;
        }

        /// <summary>
        /// The lock picture's click: locks or unlocks the note box in the same parent whose Tag
        /// equals this panel's Tag.
        /// </summary>
        public void ReturnPictureBox_Click(PictureBox aPictureBox, EventArgs e) {
            // Throws NullReferenceException if the panel has no parent.
            foreach (Control lPrvek in Parent.Controls) {
                // Tags are compared as text, and two null Tags count as equal, so a panel without
                // a Tag toggles every rich text box without one.
                if (lPrvek is RichTextBox && Equals(lPrvek.Tag?.ToString(), Tag?.ToString())) {
                    (lPrvek as RichTextBox).ReadOnly = !(lPrvek as RichTextBox).ReadOnly;
                }
            }
        }
    }
}
