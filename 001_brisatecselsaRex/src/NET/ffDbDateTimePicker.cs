using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace brisatec.selsaRex {
    /// <summary>
    /// Date picker that carries its database field name, data type and load and save flags.
    /// </summary>
    public class ffDbDateTimePicker : DateTimePicker {
        private String fDbPole = "";
        private OleDbType fTypDat;
        private bool fNacitat = true;
        private bool fUkladat = true;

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
    }
}
