/*
 * Describes one database field for a form: the column name, its value, its OleDb type and size,
 * and flags for whether the field is loaded, saved and encrypted. The properties only store and
 * return what they are given, with no checks on the values.
 */
using System;
using System.Data.OleDb;


namespace brisatec.selsaRex {
    /// <summary>
    /// pouzije se v graficko fronte, aby spravce databaze mohl ovlivnit chovani
    /// </summary>
    public class Zaznam {
        private String fDbPole;
        private object fDbHodnota;
        private OleDbType fTypDat;
        private bool fNacitat;
        private bool fUkladat;
        private bool fSifrovat;
        private int fVelikostDat;

        /// <summary>
        /// Sets the defaults: loaded and saved, not encrypted. dbPole and dbHodnota stay null,
        /// TypDat stays OleDbType.Empty and VelikostDat stays zero.
        /// </summary>
        public Zaznam()
        {
            fNacitat = true;
            fUkladat = true;
            fSifrovat = false;
        }

        public String dbPole {
            get { return fDbPole; }
            set { fDbPole = value; }
        }

        public object dbHodnota {
            get { return fDbHodnota; }
            set { fDbHodnota = value; }
        }

        public OleDbType TypDat {
            get { return fTypDat; }
            set { fTypDat = value; }
        }

        public bool Nacitat
        {
            get { return fNacitat; }
            set { fNacitat = value; }
        }

        public bool Ukladat
        {
            get { return fUkladat; }
            set { fUkladat = value; }
        }

        public bool Sifrovat
        {
            get { return fSifrovat; }
            set { fSifrovat = value; }
        }

        public int VelikostDat
        {
            get { return fVelikostDat; }
            set { fVelikostDat = value; }
        }
    }
}
