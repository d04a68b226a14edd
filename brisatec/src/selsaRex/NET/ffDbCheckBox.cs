using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace brisatec.selsaRex {
    /// <summary>
    /// Check box that carries its database field name, data type and load and save flags.
    /// </summary>
    public class ffDbCheckBox : CheckBox {
        public String dbPole { get; set; } = "";
        public OleDbType TypDat { get; set; }
        public bool Nacitat { get; set; } = true;
        public bool Ukladat { get; set; } = true;
    }
}
