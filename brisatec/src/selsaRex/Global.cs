/*
 * Connects WinForms data-entry forms to an OleDb table and holds the small helpers this needs:
 * Czech message boxes, window and grid geometry kept in an XML file, input checks, a reversible
 * field cipher and conversions from database values. Most methods first flatten a form into a
 * control list with seznamffKomponent or seznamVsechKomponent. They then act on each ff* control
 * that has a dbPole column name and a Nacitat (read) or Ukladat (write) flag. PrazdnePoleFormu or
 * NaplnPoleFormu must run before UlozPoleFormu and the Kontrola* checks, because they set each
 * control's TypDat and MaxLength from the table schema, and saving and checking rely on those
 * values. The static constructor sets nullDate and the key bytes, which are shared by the date
 * handling and the cipher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Drawing;
using System.Diagnostics;
using System.Xml;


namespace brisatec.selsaRex
{
    /// <summary>
    /// The static constructor at the end runs before any member of the class is first used, so
    /// nullDate and the cipher key are set by the time any helper here runs.
    /// </summary>
    static public class Global
    {
        #region VyctovyTyp

        public enum jazyk
        {
            jCZ,
            jSK,
            jEN
        }

        ////###############

        public enum akceTabulky
        {
            /// <summary>
            /// UlozPoleFormu builds an INSERT only for atNovy; every other value here,
            /// atNovyUlozeny and atKopie included, makes it build an UPDATE keyed by id.
            /// </summary>
            atNovy,
            atEditace,
            atProhlidka,
            atSmazani,
            atSpecial,
            atKopie,
            atNovyUlozeny
        }

        #endregion


        /// <summary>
        /// nullDate je 1.1.1900
        /// </summary>
        static public DateTime nullDate;

        //################################################################################
        /// <summary>
        /// vráti verziu aplikácie
        /// </summary>
        /// <param name="aExeSoubor">citelná cesta k exe souboru</param>
        /// <returns></returns>
        static public string verzeAplikace(string aExeSoubor)
        {
            //čtení informací o exe souboru
            return FileVersionInfo.GetVersionInfo(aExeSoubor).ProductVersion;
        }
        //################################################################################

        static public long cisloVerze(String aVerze)
        {
            // Pads each dot-separated part to five digits and joins them, so versions compare as
            // plain numbers. For example "1.2.30" becomes "00001" + "00002" + "00030" and parses
            // to 10000200030, which is larger than 10000200009 from "1.2.9". Parts longer than
            // five digits are not cut and shift the later parts.
            string aCelaVerze = "";

            //vytvoření pole obsahujícího jednotlivé verze
            string[] aPoleVerzi = aVerze.Split('.');

            //cyklus doplňuje verze 
            for (int i = 0; i < aPoleVerzi.Length; i++)
            {
                // Pads on the left with zeros until the part is five characters long. A part of
                // five or more characters is left as it is.
                while (aPoleVerzi[i].Length < 5)
                {
                    aPoleVerzi[i] = "0" + aPoleVerzi[i];
                }
                // The pieces are joined without a separator. Only the fixed width keeps major,
                // minor and build in fixed decimal positions of the final number.
                aCelaVerze += aPoleVerzi[i];
            }

            // long.Parse accepts the leading zeros of the first part. A part that is not made of
            // digits makes it throw FormatException. An empty input gives a single "00000" and so
            // returns 0.
            return long.Parse(aCelaVerze);
        }
        //################################################################################

        static public DialogResult Dotaz(string aTextDotazu)
        {
            // The owner is the open form named "Hlavni". If no such form is open, the OpenForms
            // indexer gives null and the box is shown with no owner. Button1 is Yes, so Enter
            // confirms the question.
            return MessageBox.Show(Application.OpenForms["Hlavni"], aTextDotazu, "brisatec ORDINACE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }
        //################################################################################

        static public DialogResult Info(string aTextInfa)
        {
            // Same owner and title rules as Dotaz, with a single OK button and the information
            // icon; the return value is OK once the box is closed.
            return MessageBox.Show(Application.OpenForms["Hlavni"], aTextInfa, "brisatec ORDINACE", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        //################################################################################

        static public DialogResult Varovani(string aTextVarovani)
        {
            // Same as Info but with the warning icon. The Kontrola* checks below use it to report
            // the first invalid field.
            return MessageBox.Show(Application.OpenForms["Hlavni"], aTextVarovani, "brisatec ORDINACE", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        //################################################################################

        static public DialogResult Chyba(string aTextChyby)
        {
            // Same as Info but with the error icon. The form loaders use it to report column types
            // they cannot map to an OleDbType.
            return MessageBox.Show(Application.OpenForms["Hlavni"], aTextChyby, "brisatec ORDINACE", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }
        //################################################################################

        static public int dejVelikostPole(DataTable aSchema, string aNazevPole)
        {
            // Returns the ColumnSize of the first schema row whose ColumnName matches aNazevPole.
            // Both sides are upper-cased, so "Jmeno" matches "JMENO". If no column matches, the
            // result stays 0, which callers then write into MaxLength or VelikostDat.
            int aVelikostPole = 0;
            for (int i = 0; i < aSchema.Rows.Count; i++)
            {
                if (aSchema.Rows[i]["ColumnName"].ToString().ToUpper() == aNazevPole.ToUpper())
                {
                    // ColumnSize in a schema table from GetSchemaTable is a boxed Int32, which the
                    // direct unboxing cast needs.
                    aVelikostPole = (int)aSchema.Rows[i]["ColumnSize"];
                    break;
                }
            }
            return aVelikostPole;
        }
        //################################################################################

        /// <summary>
        /// Typ OleDb k typu pole, který nemá vlastní větev: ke jménu typu .NET ze schématu
        /// (System.Decimal, System.Int16, System.Byte) i ke jménu typu OleDb.
        /// </summary>
        static private OleDbType dejTypOleDb(string aTyp)
        {
            // Strips "System." so that a schema type name such as "System.Decimal" becomes
            // "Decimal" and parses case-insensitively to OleDbType.Decimal.
            aTyp = aTyp.Replace("System.", "");
            // Int16 and Byte get explicit mappings because OleDbType has no members with those
            // names, so Enum.Parse would fail on them.
            if (aTyp == "Int16") return OleDbType.SmallInt;
            if (aTyp == "Byte") return OleDbType.UnsignedTinyInt;
            // Any other name that is not an OleDbType member, the empty string included, makes
            // Enum.Parse throw ArgumentException. Every caller wraps this call in a try block.
            return (OleDbType)Enum.Parse(typeof(OleDbType), aTyp, true);
        }
        //################################################################################

        static public string dejTypPole(DataTable aSchema, string aNazevPole)
        {
            // Returns DataType.ToString() of the matching schema row, which is the full .NET type
            // name such as "System.Int32". The column name is matched the same case-insensitive
            // way as in dejVelikostPole.
            string aTypPole = "";
            for (int i = 0; i < aSchema.Rows.Count; i++)
            {
                if (aSchema.Rows[i]["ColumnName"].ToString().ToUpper() == aNazevPole.ToUpper())
                {
                    aTypPole = aSchema.Rows[i]["DataType"].ToString();
                    break;
                }
            }
            // When the column is not in the schema the empty string comes back. Callers then reach
            // their default branch, where dejTypOleDb fails and the field is reported or skipped.
            return aTypPole;
        }
        //################################################################################

        /// <summary>
        /// Provádí ukládání pozice Form při změně spuštění a normálního otevření. Ukládá také pozici DataGridView.
        /// </summary>
        /// <param name="aForm">Forma, u které je poviolána metoda ukládání pozice a velikosti</param>
        /// <param name="aSouborForms">Název a cesta k souboru xml, kde jsou uloženy parametry formulářů a DataGridView</param>
        static public void ulozPoziciOkna(System.Windows.Forms.Form aForm, string aSouborForms)
        {

            // An existing file is updated in place. A missing file is created with a "forms" root
            // and only this form's five geometry values. Grid column widths are written only in
            // the existing-file branch, so they first appear in the file on the second save.
            if (File.Exists(aSouborForms))
            {

                bool anNasel = false;

                XmlDocument xd = new XmlDocument();

                xd.Load(aSouborForms);

                XmlNode aRootNode = xd.DocumentElement;

                XmlNode aNode = null;

                // Form elements are matched to aForm.Name exactly and with case sensitivity. Only
                // the child elements already present are overwritten; a missing x, y or other
                // child is not added in this branch.
                foreach (XmlNode x in aRootNode.ChildNodes)
                {
                    if (x.Name == aForm.Name)
                    {
                        aNode = x;

                        anNasel = true;

                        foreach (XmlNode y in x.ChildNodes)
                        {
                            // Location and Size are the values the form reports at the time of the
                            // call. The windowstate text is the FormWindowState name, which
                            // nactiPoziciOkna compares as "Normal" or "Maximized".
                            if (y.Name == "x") y.InnerText = aForm.Location.X.ToString();
                            if (y.Name == "y") y.InnerText = aForm.Location.Y.ToString();
                            if (y.Name == "width") y.InnerText = aForm.Size.Width.ToString();
                            if (y.Name == "height") y.InnerText = aForm.Size.Height.ToString();
                            if (y.Name == "windowstate") y.InnerText = aForm.WindowState.ToString();
                        }

                    }
                }

                // A form seen for the first time gets a new element under the root with the same
                // five children. aNode is then pointed at it so the grid widths below are stored
                // beneath it.
                if (!anNasel)
                {

                    XmlNode aUzelForms = xd.CreateNode(XmlNodeType.Element, aForm.Name, null);

                    XmlNode aUzelX = xd.CreateNode(XmlNodeType.Element, "x", null);
                    XmlNode aUzelY = xd.CreateNode(XmlNodeType.Element, "y", null);
                    XmlNode aUzelSirka = xd.CreateNode(XmlNodeType.Element, "width", null);
                    XmlNode aUzelVyska = xd.CreateNode(XmlNodeType.Element, "height", null);
                    XmlNode aUzelStatyOkna = xd.CreateNode(XmlNodeType.Element, "windowstate", null);

                    aUzelX.InnerText = aForm.Location.X.ToString();
                    aUzelY.InnerText = aForm.Location.Y.ToString();
                    aUzelSirka.InnerText = aForm.Size.Width.ToString();
                    aUzelVyska.InnerText = aForm.Size.Height.ToString();
                    aUzelStatyOkna.InnerText = aForm.WindowState.ToString();

                    aUzelForms.AppendChild(aUzelX);
                    aUzelForms.AppendChild(aUzelY);
                    aUzelForms.AppendChild(aUzelSirka);
                    aUzelForms.AppendChild(aUzelVyska);
                    aUzelForms.AppendChild(aUzelStatyOkna);

                    aRootNode.AppendChild(aUzelForms);

                    aNode = aUzelForms;

                }

                //------------------------------ OKNA - DataGridView ------------------------------

                List<Control> aSeznamKomponent = new List<Control>();

                // seznamVsechKomponent goes into GroupBox, Panel, ffScrollablePanel and TabControl
                // only. TabPage derives from Panel, so grids on tab pages are found, but grids
                // inside other kinds of container are not visited.
                seznamVsechKomponent(aForm, aSeznamKomponent);

                foreach (Control aKomponenta in aSeznamKomponent)
                {
                    if (aKomponenta is DataGridView)
                    {
                        // The lookup is case-insensitive, so it finds the "datagridviews" element
                        // that the line below creates under a different capitalisation, and
                        // nactiPoziciOkna finds it the same way.
                        XmlNode aUzelDGVs = najdiUzel("dataGridviews", aNode);
                        if (aUzelDGVs == null)
                        {
                            aUzelDGVs = xd.CreateNode(XmlNodeType.Element, "datagridviews", null);
                            aNode.AppendChild(aUzelDGVs);
                        }

                        // Each grid gets its own element named after the control's Name, found or
                        // created under the form's datagridviews element.
                        XmlNode aUzelDGV = najdiUzel(aKomponenta.Name, aUzelDGVs);
                        if (aUzelDGV == null)
                        {
                            aUzelDGV = xd.CreateNode(XmlNodeType.Element, aKomponenta.Name, null);
                            aUzelDGVs.AppendChild(aUzelDGV);
                        }

                        int vPoradi = -1;

                        foreach (DataGridViewColumn aSloupec in (aKomponenta as DataGridView).Columns)
                        {
                            vPoradi++;

                            // Columns are keyed by their position ("column-0", "column-1", ...),
                            // not by their name. If the column order of a grid changes, stored
                            // widths are applied by position to whichever columns now sit there.
                            XmlNode aUzelColumns = najdiUzel("column-" + vPoradi.ToString(), aUzelDGV);
                            if (aUzelColumns == null)
                            {
                                aUzelColumns = xd.CreateNode(XmlNodeType.Element, "column-" + vPoradi.ToString(), null);
                                aUzelDGV.AppendChild(aUzelColumns);
                            }

                            XmlNode aUzelRozmer = najdiUzel("width", aUzelColumns);
                            if (aUzelRozmer == null)
                            {
                                aUzelRozmer = xd.CreateNode(XmlNodeType.Element, "width", null);
                                aUzelColumns.AppendChild(aUzelRozmer);
                            }

                            // The width is written for every column, hidden ones included.
                            // nactiPoziciOkna applies it back only to columns that are visible.
                            aUzelRozmer.InnerText = aSloupec.Width.ToString();

                        }

                    }
                }

                // Save rewrites the whole file, so all other forms' entries loaded above are
                // written back unchanged.
                xd.Save(aSouborForms);

            }
            else
            {

                XmlDocument xd = new XmlDocument();

                // The new root element is named "forms". Later loads reach it through
                // DocumentElement without checking its name.
                XmlNode aUzelForms = xd.CreateNode(XmlNodeType.Element, "forms", "");
                XmlNode aUzelForm = xd.CreateNode(XmlNodeType.Element, aForm.Name, "");

                xd.AppendChild(aUzelForms);

                aUzelForms.AppendChild(aUzelForm);

                XmlNode aUzelX = xd.CreateNode(XmlNodeType.Element, "x", null);
                XmlNode aUzelY = xd.CreateNode(XmlNodeType.Element, "y", null);
                XmlNode aUzelSirka = xd.CreateNode(XmlNodeType.Element, "width", null);
                XmlNode aUzelVyska = xd.CreateNode(XmlNodeType.Element, "height", null);
                XmlNode aUzelStatyOkna = xd.CreateNode(XmlNodeType.Element, "windowstate", null);
                
                aUzelX.InnerText = aForm.Location.X.ToString();
                aUzelY.InnerText = aForm.Location.Y.ToString();
                aUzelSirka.InnerText = aForm.Size.Width.ToString();
                aUzelVyska.InnerText = aForm.Size.Height.ToString();
                aUzelStatyOkna.InnerText = aForm.WindowState.ToString();
                
                aUzelForm.AppendChild(aUzelX);
                aUzelForm.AppendChild(aUzelY);
                aUzelForm.AppendChild(aUzelSirka);
                aUzelForm.AppendChild(aUzelVyska);
                aUzelForm.AppendChild(aUzelStatyOkna);

                // Only the first form saved creates the file, and its grids are not recorded until
                // a later save.
                xd.Save(aSouborForms);

            }
        }
        //################################################################################

        /// <summary>
        /// Prohlídka z nadřízeného XmlNode na obsah hledaného uzlu, kromě podřízených uzlů. Tzn. same uzly, ale žádné jejich podřízené uzly.
        /// </summary>
        /// <param name="aNazev">Název uzlu, který hledáme</param>
        /// <param name="aRodic">Rodič vyhledávacího XmlNode</param>
        /// <param name="doHloubky">Pokud je true jde se rekursivně do hloubky veškerého obsahu. Pokud false pouze na první úroveň.</param>
        /// <returns></returns>
        static public XmlNode najdiUzel(string aNazev, XmlNode aRodic, bool doHloubky = false)
        {
            // Scans the children of aRodic in document order and returns the first whose name
            // matches case-insensitively, or null. With doHloubky set, a child's whole subtree is
            // searched before its next sibling is tried. A node that matches is returned without
            // searching below it.
            XmlNode aVratit = null;
            foreach (XmlNode x in aRodic.ChildNodes)
            {
                if (x.Name.ToUpper() == aNazev.ToUpper())
                {
                    aVratit = x;
                    break;
                }
                else
                {
                    if (doHloubky)
                    {
                        // The recursive call passes doHloubky on, so the search goes as deep as
                        // the tree. The loop stops at the first non-null result from any branch.
                        aVratit = najdiUzel(aNazev, x, doHloubky);
                        if (aVratit != null)
                        {
                            break;
                        }
                    }
                }
            }

            return aVratit;
        }
        //################################################################################

        static public void nactiPoziciOkna(System.Windows.Forms.Form aForm, string aSouborForms)
        {
            // Starts from the form's current geometry, so any value missing from the file keeps
            // what the designer or constructor gave the form.
            int aLocationX = aForm.Location.X;
            int aLocationY = aForm.Location.Y;
            int aSizeWidth = aForm.Size.Width;
            int aSizeHeight = aForm.Size.Height;
            string aWindowState = aForm.WindowState.ToString();

            

            // With no file nothing is changed and the form opens with its own settings.
            if (File.Exists(aSouborForms))
            {

                XmlDocument xd = new XmlDocument();

                xd.Load(aSouborForms);

                XmlNode aRootNode = xd.DocumentElement;

                bool anNasel = false;

                foreach (XmlNode x in aRootNode.ChildNodes)
                {

                    // Element names are compared with the form Name exactly, matching how
                    // ulozPoziciOkna writes them.
                    if (x.Name == aForm.Name)
                    {
                        anNasel = true;

                        foreach (XmlNode y in x.ChildNodes)
                        {

                            // Int32.Parse throws FormatException on text that is not a number. A
                            // hand-edited or damaged file stops the load here with an exception.
                            if (y.Name == "x") aLocationX = Int32.Parse(y.InnerText.Trim());
                            if (y.Name == "y") aLocationY = Int32.Parse(y.InnerText.Trim());
                            if (y.Name == "width") aSizeWidth = Int32.Parse(y.InnerText.Trim());
                            if (y.Name == "height") aSizeHeight = Int32.Parse(y.InnerText.Trim());
                            if (y.Name == "windowstate") aWindowState = y.InnerText.Trim();
                        }

                        //------------------------------ OKNA ------------------------------
                        XmlNode aUzelDGVs = najdiUzel("dataGridviews", x);

                        // Grid widths are applied as soon as the form element is found, before any
                        // check on the window geometry, so they are restored even when position
                        // and size are rejected.
                        if (aUzelDGVs != null)
                        {
                            List<Control> aSeznamKomponent = new List<Control>();

                            seznamVsechKomponent(aForm, aSeznamKomponent);

                            foreach (Control aKomponenta in aSeznamKomponent)
                            {
                                if (aKomponenta is DataGridView)
                                {
                                    XmlNode aUzelDGV = najdiUzel(aKomponenta.Name, aUzelDGVs);
                                    if (aUzelDGV != null)
                                    {
                                        foreach (XmlNode y in aUzelDGV.ChildNodes)
                                        {
                                            int vPoradi = -1;
                                            // The text after the first '-' is read as the column
                                            // position, so "column-3" gives 3, which is then
                                            // checked against the grid's column count.
                                            int.TryParse(y.Name.Substring(y.Name.IndexOf('-') + 1), out vPoradi);

                                            if (vPoradi > -1)
                                            {
                                                XmlNode aUzelWidth = najdiUzel("width", y);
                                                if (aUzelWidth != null)
                                                {
                                                    int vSirka = -1;
                                                    int.TryParse(aUzelWidth.InnerText.Trim(), out vSirka);
                                                    // A position at or beyond Columns.Count is skipped,
                                                    // which covers files written when the grid had more
                                                    // columns. Hidden columns keep their current width.
                                                    if (vPoradi < (aKomponenta as DataGridView).Columns.Count) if (vSirka > -1 && (aKomponenta as DataGridView).Columns[vPoradi].Visible) (aKomponenta as DataGridView).Columns[vPoradi].Width = vSirka;
                                                }

                                            }
                                        }
                                    }

                                }
                            }

                        }

                        //----------------------------------------------------------------------

                    }
                }
 
                // Geometry is applied only when the form's element was found; a form never saved
                // keeps its default placement.
                if (anNasel)
                {

                    // A stored "Minimized", or any other text, matches neither branch, so the form
                    // keeps its designer size and position.
                    if (aWindowState == "Normal")
                    {
                        Point bounds = new Point(aLocationX, aLocationY);
                        Size size_bounds = new Size(aSizeWidth, aSizeHeight);

                        // The location check tests the whole rectangle against the primary
                        // screen's working area, measured from 0,0, while the size check tests
                        // only the dimensions.
                        bool vPlatnePosunuti = GeometryIsPlausibleLocation(bounds, size_bounds);
                        bool vPlatneRozliseni = GeometryIsPlausibleSize(size_bounds);

                        // Both checks passing restores the exact rectangle. StartPosition must
                        // become Manual, otherwise WinForms would replace Location with its own
                        // start position when the form is shown.
                        if (vPlatnePosunuti && vPlatneRozliseni)
                        {
                            aForm.Location = new Point(aLocationX, aLocationY);
                            aForm.Size = new Size(aSizeWidth, aSizeHeight);
                            aForm.StartPosition = FormStartPosition.Manual;
                            aForm.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            // For a position off the primary screen, for example x = 1000 with
                            // width 1000 against a 1920-wide working area (1000 + 1000 = 2000 >
                            // 1920), only the size is restored and the form keeps its own start
                            // position.
                            if (vPlatneRozliseni)
                            {
                                aForm.Size = new Size(aSizeWidth, aSizeHeight);
                            }
                        }

                    }
                    else if (aWindowState == "Maximized")
                    {

                        // A maximized form is given a fixed location of 100,100 and its existing
                        // size, not the stored values. These act as the bounds it returns to when
                        // the user restores it.
                        aForm.Location = new Point(100, 100);
                        aForm.StartPosition = FormStartPosition.Manual;
                        aForm.WindowState = FormWindowState.Maximized;

                    }

                }

            }

        }
        //################################################################################

        static private bool GeometryIsPlausibleLocation(Point loc, Size size)
        {
            /*
             * Check for unplausible locations 
             */
            if (loc.X < 0 || loc.Y < 0)
            {
                // Any negative coordinate is rejected, so a window stored on a monitor left of or
                // above the primary screen fails this check.
                return false;
            }

            // Check against screen width
            if (loc.X + size.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                // For example, with a working area 1920 wide, x = 800 and width 1200 gives 2000,
                // which is over the limit, so the location is rejected.
                return false;
            }

            // Check against screen height
            if (loc.Y + size.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                // The same test on the vertical axis: y plus the height must not exceed the
                // working area's height.
                return false;
            }

            // Reached only when the rectangle fits within 0,0 and the primary working area's width
            // and height.
            return true;
        }
        //################################################################################

        static private bool GeometryIsPlausibleSize(Size size)
        {
            /*
             * Check for unplausible sizes
             */

            return !(size.Height > Screen.PrimaryScreen.WorkingArea.Height || size.Width > Screen.PrimaryScreen.WorkingArea.Width);
        }
        //################################################################################
        /// <summary>
        /// Kontroluje zda zadané hodnoty v celočíselných polích formy jsou celá čísla.
        /// </summary>
        /// <param name="aForm">Forma, která je kontrolována</param>
        /// <returns></returns>
        static public bool KontrolaIntegerPoliFormu(System.Windows.Forms.Form aForm)
        {
            // Starts at true, so a form with no matching control passes. pIndex stays -1 unless a
            // parse fails.
            bool pIsInteger = true;
            int pIndex = -1;

            List<Control> aSeznamKomponent = new List<Control>();

            // Only ff* data controls are collected, in the order of each container's Controls
            // collection, depth first. That order decides which bad field is reported when there
            // are several.
            seznamffKomponent(aForm, aSeznamKomponent);

            for (int i = 0; i < aSeznamKomponent.Count; i++)
            {
                //kontrola obsahu ovládacích prvků
                if (aSeznamKomponent[i] is brisatec.selsaRex.ffdbTextBox)
                {
                    // Only ffdbTextBox controls whose TypDat is Integer are checked, and only
                    // while they are enabled and visible and not blank. TypDat is set by
                    // PrazdnePoleFormu or NaplnPoleFormu, so a form not yet loaded has nothing to
                    // check.
                    if (((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).TypDat == OleDbType.Integer) && ((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Text.Trim().Length > 0)
                        && (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Enabled && (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Visible)
                    {
                        try
                        {
                            // int.Parse uses the current culture and allows leading and trailing
                            // spaces. "12.5", "abc" and values outside the Int32 range throw, and
                            // the catch below handles every exception type alike.
                            int.Parse((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Text);
                            pIsInteger = true;
                        }
                        catch
                        {
                            pIsInteger = false;
                            // Records the failing position and stops, so only the first invalid
                            // field is reported.
                            pIndex = i;
                            break;
                        }
                    }
                }
            }

            if (!pIsInteger)
            {
                // pIndex is always set when pIsInteger is false, so this index lies inside the
                // list. The message quotes the rejected text.
                Varovani("Zadána neplatná hodnota celého čísla \"" + (aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Text + "\" !");
                // Focus moves to the failing box so the user can correct it straight after closing
                // the warning.
                if ((aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Enabled && (aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Visible) (aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Focus();
            }

            return pIsInteger;
        }
        //################################################################################

        static public bool KontrolaDoublePoliFormu(System.Windows.Forms.Form aForm)
        {
            // Same scheme as KontrolaIntegerPoliFormu, applied to text boxes whose TypDat is
            // Double.
            bool pIsDouble = true;
            int pIndex = -1;

            List<Control> aSeznamKomponent = new List<Control>();

            seznamffKomponent(aForm, aSeznamKomponent);

            for (int i = 0; i < aSeznamKomponent.Count; i++)
            {
                //kontrola obsahu ovládacích prvků
                if (aSeznamKomponent[i] is brisatec.selsaRex.ffdbTextBox)
                {
                    if ((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).TypDat == OleDbType.Double && ((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Text.Trim().Length > 0) 
                        && (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Enabled && (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Visible)
                    {
                        try
                        {
                            // double.Parse uses the current culture, so whether "1.5" or "1,5" is
                            // accepted depends on the machine's regional settings. Thousands
                            // separators are also allowed by the default number style.
                            double.Parse((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Text);
                            pIsDouble = true;
                        }
                        catch
                        {
                            pIsDouble = false;
                            pIndex = i;
                            break;
                        }
                    }
                }
            }

            if (!pIsDouble)
            {
                // Only the first failing field is named, and focus goes to it in the line below.
                Varovani("Zadána neplatná hodnota desetinného čísla \"" + (aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Text + "\" !");
                if ((aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Enabled && (aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Visible) (aSeznamKomponent[pIndex] as brisatec.selsaRex.ffdbTextBox).Focus();
            }

            return pIsDouble;
        }
        //################################################################################

        /// <summary>
        /// Kontroluje hodnoty v datumovém poli formy, pokud jsou to skutečně datumy.
        /// </summary>
        /// <param name="aForm">Forma, která je kontrolována</param>
        /// <returns></returns>
        static public bool KontrolaDatePoliFormu(System.Windows.Forms.Form aForm)
        {
            // Text boxes typed as DBTimeStamp or Date and date pickers are checked in one pass,
            // and the first failure in control order is reported.
            bool pIsDatum = true;
            int pIndex = -1;

            List<Control> aSeznamKomponent = new List<Control>();

            seznamffKomponent(aForm, aSeznamKomponent);

            for (int i = 0; i < aSeznamKomponent.Count; i++)
            {
                //kontrola obsahu ovládacích prvků
                if (aSeznamKomponent[i] is brisatec.selsaRex.ffdbTextBox)
                {
                    if (((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).TypDat == OleDbType.DBTimeStamp || (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).TypDat == OleDbType.Date) && ((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Text.Trim().Length > 0) && (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Enabled && (aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Visible)
                    {
                        try
                        {
                            // DateTime.Parse uses the current culture's date formats, so the same
                            // text can pass on one machine and fail on another.
                            DateTime.Parse((aSeznamKomponent[i] as brisatec.selsaRex.ffdbTextBox).Text);
                            pIsDatum = true;
                        }
                        catch
                        {
                            pIsDatum = false;
                            pIndex = i;
                            break;
                        }
                    }
                }

                //datetimepicker
                if (aSeznamKomponent[i] is brisatec.selsaRex.ffDbDateTimePicker)
                {
                    // Unlike text boxes, pickers are not skipped when blank; every enabled and
                    // visible date picker is checked.
                    if (((aSeznamKomponent[i] as brisatec.selsaRex.ffDbDateTimePicker).TypDat == OleDbType.DBTimeStamp || (aSeznamKomponent[i] as brisatec.selsaRex.ffDbDateTimePicker).TypDat == OleDbType.Date) && (aSeznamKomponent[i] as brisatec.selsaRex.ffDbDateTimePicker).Enabled && (aSeznamKomponent[i] as brisatec.selsaRex.ffDbDateTimePicker).Visible)
                    {
                        try
                        {
                            // The picker's displayed Text is parsed back, and a date at or before
                            // nullDate fails. A picker still holding the nullDate placeholder set
                            // by PrazdnePoleFormu therefore counts as not filled in, which makes
                            // such pickers mandatory.
                            if (DateTime.Parse((aSeznamKomponent[i] as brisatec.selsaRex.ffDbDateTimePicker).Text) <= nullDate)
                            {
                                pIsDatum = false;
                                pIndex = i;
                                break;
                            }
                            else pIsDatum = true;
                        }
                        catch
                        {
                            pIsDatum = false;
                            pIndex = i;
                            break;
                        }
                    }
                }
            }

            if (!pIsDatum)
            {
                // Uses the base Control members, so the same message and focus code works for both
                // text boxes and pickers.
                Varovani("Zadána neplatná hodnota datumu \"" + aSeznamKomponent[pIndex].Text + "\" !");
                if (aSeznamKomponent[pIndex].Enabled && aSeznamKomponent[pIndex].Visible) aSeznamKomponent[pIndex].Focus();
            }

            return pIsDatum;
        }
        //################################################################################

        static public string carkuZaTecku(string aSlovo)
        {
            // Replaces each '.' with ','. Each replacement keeps the string length, so the loop
            // index stays valid; for example "3.14" becomes "3,14" and "1.2.3" becomes "1,2,3".
            for (int i = 0; i < aSlovo.Length; i++)
            {
                if (aSlovo[i] == '.')
                {
                    aSlovo = aSlovo.Substring(0, i) + "," + aSlovo.Substring(i + 1);
                }
            }
            return aSlovo;
        }

        //################################################################################
        static public string denVTydnu(DateTime aDatum)
        {
            string aSlovo = "";
            // Maps DayOfWeek to the Czech day name. All seven values have a case, so the empty
            // default is returned only if the switch is bypassed.
            switch (aDatum.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    aSlovo = "Pondělí";
                    break;
                case DayOfWeek.Tuesday:
                    aSlovo = "Úterý";
                    break;
                case DayOfWeek.Wednesday:
                    aSlovo = "Středa";
                    break;
                case DayOfWeek.Thursday:
                    aSlovo = "Čtvrtek";
                    break;
                case DayOfWeek.Friday:
                    aSlovo = "Pátek";
                    break;
                case DayOfWeek.Saturday:
                    aSlovo = "Sobota";
                    break;
                case DayOfWeek.Sunday:
                    aSlovo = "Neděle";
                    break;
            }
            return aSlovo;
        }
        //************************************************

        static public int ObjectToInteger(object aObjekt)
        {
            // null and DBNull.Value both give 0. Any other value is unboxed directly, so it must
            // be a boxed Int32; a short, long or decimal column value throws InvalidCastException.
            if (aObjekt != null && aObjekt != DBNull.Value)
                return (int)aObjekt;
            else return 0;
        }
        //************************************************

        static public string ObjectToString(object aObjekt)
        {
            // null and DBNull give an empty string. Any non-string value, such as a number, throws
            // InvalidCastException instead of being converted.
            if (aObjekt != null && aObjekt != DBNull.Value)
                return (string)aObjekt;
            else return "";
        }
        //************************************************

        static public double ObjectToDouble(object aObjekt)
        {
            // Needs a boxed double; float, decimal or integer column values throw
            // InvalidCastException, and null or DBNull give 0.
            if (aObjekt != null && aObjekt != DBNull.Value)
                return (double)aObjekt;
            else return 0;
        }
        //************************************************

        static public bool ObjectToBool(object aObjekt)
        {
            // Needs a boxed bool; null or DBNull give false.
            if (aObjekt != null && aObjekt != DBNull.Value)
                return (bool)aObjekt;
            else return false;
        }
        //************************************************

        static public DateTime ObjectToDateTime(object aObjekt)
        {
            // A missing value becomes nullDate, not DateTime.MinValue. This is why the rest of the
            // class tests dates with "> nullDate" to decide whether a date is filled in.
            if (aObjekt != null && aObjekt != DBNull.Value)
                return (DateTime)aObjekt;
            else return nullDate;
        }
        //################################################################################

        static public void seznamffKomponent(Control aKontejner, List<Control> aSeznam)
        {
            // Walks the container tree depth first and appends to aSeznam, which the caller owns
            // and may already contain items.
            for (int i = 0; i < aKontejner.Controls.Count; i++)
            {
                // Only these container types are entered. TabPage derives from Panel, so pages of
                // a TabControl are walked, but ff* controls inside any other container type are
                // not collected.
                if (aKontejner.Controls[i] is GroupBox || aKontejner.Controls[i] is Panel || aKontejner.Controls[i] is TabControl || aKontejner.Controls[i] is ffScrollablePanel)
                {
                    // ffScrollablePanel is the one container added to the list itself, ahead of
                    // its children. The type checks in the callers ignore it.
                    if (aKontejner.Controls[i] is ffScrollablePanel) aSeznam.Add(aKontejner.Controls[i]);
                    seznamffKomponent(aKontejner.Controls[i], aSeznam);
                }
                else
                {
                    // Only the seven ff data control types are collected. Labels, buttons and
                    // other standard controls are left out.
                    if (aKontejner.Controls[i] is ffdbTextBox || aKontejner.Controls[i] is ffDbCheckBox || aKontejner.Controls[i] is ffDbRichTextBox || aKontejner.Controls[i] is ffDbBlackBox || aKontejner.Controls[i] is ffDbComboBox || aKontejner.Controls[i] is ffDbCheckedListBox || aKontejner.Controls[i] is ffDbDateTimePicker)
                        aSeznam.Add(aKontejner.Controls[i]);
                }
            }
        }
        //################################################################################

        static public void seznamVsechKomponent(Control aKontejner, List<Control> aSeznam)
        {
            // Collects every control reached: each listed container is added before its children,
            // and any other control is added without looking at its own children.
            for (int i = 0; i < aKontejner.Controls.Count; i++)
            {
                if (aKontejner.Controls[i] is GroupBox || aKontejner.Controls[i] is Panel || aKontejner.Controls[i] is ffScrollablePanel || aKontejner.Controls[i] is TabControl)
                {
                    aSeznam.Add(aKontejner.Controls[i]);

                    seznamVsechKomponent(aKontejner.Controls[i], aSeznam);
                }
                else
                {
                    aSeznam.Add(aKontejner.Controls[i]);
                }
            }
        }

        //################################################################################
        static public string sifrujString(string originalString)
        {
            // null and empty input are returned unchanged, so an empty field stays empty after
            // encryption.
            if (!string.IsNullOrEmpty(originalString))
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                // DES needs an eight-byte key and an eight-byte IV, and both are taken from the
                // static field bytes. desifrujString must use the same pair to read the data back.
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
                StreamWriter sw = new StreamWriter(cs);

                sw.Write(originalString);
                // The writer is flushed first so its buffered characters reach the CryptoStream.
                // FlushFinalBlock then encrypts the last, padded block into ms. Reading ms before
                // FlushFinalBlock would lose the tail.
                sw.Flush();
                cs.FlushFinalBlock();
                sw.Flush();

                // GetBuffer can return an array longer than the data, so only ms.Length bytes are
                // Base64 encoded. The result is longer than the input, which matters for column
                // sizes.
                return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
            }
            else return originalString;
        }
        //################################################################################
        static public string desifrujString(string cryptedString)
        {
            // null and empty input are returned unchanged, matching sifrujString.
            if (!string.IsNullOrEmpty(cryptedString))
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Convert.FromBase64String throws FormatException for text that is not Base64,
                // such as a plain value stored before the field was marked Sifrovat.
                MemoryStream ms = new MemoryStream(Convert.FromBase64String(cryptedString));
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs);

                // Decryption with the same key and IV undoes sifrujString. A wrong key or damaged
                // data makes CryptoStream throw CryptographicException, which NaplnPoleFormu does
                // not catch.
                return sr.ReadToEnd();
            }
            else return cryptedString;
        }
        //################################################################################

        /// <summary>
        /// Provádí naplnění polí formy daty z tabulky.
        /// </summary>
        /// <param name="aForm">Forma u které je volána metoda.</param>
        /// <param name="aTabulka">Název tabulky.</param>
        /// <param name="aID">Zadávaný identifikátor záznamu.</param>
        /// <param name="aPripojeniDatabaze">Připojení k aktuální databázi</param>
        static public void NaplnPoleFormu(System.Windows.Forms.Form aForm, string aTabulka, int aID, OleDbConnection aPripojeniDatabaze)
        {
            // Works in two passes: the first builds the column list from controls with dbPole set
            // and Nacitat true, the second reads one row and writes each value into its control.
            string aSQL = "";

            List<Control> aSeznamKomponent = new List<Control>();

            seznamffKomponent(aForm, aSeznamKomponent);

            //sestavení podmínky pro čtení ze SQL Serveru
            for (int i = 0; i < aSeznamKomponent.Count; i++)
            {
                if (aSeznamKomponent[i] is ffDbCheckBox)
                {
                    if ((aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim().Length > 0 && (aSeznamKomponent[i] as ffDbCheckBox).Nacitat)
                    {
                        aSQL += ", " + (aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffdbTextBox)
                {
                    if (((aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffdbTextBox).Nacitat))
                    {
                        aSQL += ", " + (aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffDbComboBox)
                {
                    if (((aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbComboBox).Nacitat))
                    {
                        aSQL += ", " + (aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffDbRichTextBox)
                {
                    if (((aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbRichTextBox).Nacitat))
                    {
                        aSQL += ", " + (aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim();
                    }
                }

                // A black box has no dbPole of its own. Each item's text is resolved by
                // HodnotaDleNazvu to a value object whose dbPole and Nacitat decide whether it
                // adds a column.
                if (aSeznamKomponent[i] is ffDbBlackBox)
                {
                    for (int j = 0; j < (aSeznamKomponent[i] as ffDbBlackBox).Items.Count; j++)
                    {
                        if ((((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbPole.Trim().Length > 0) && 
                            ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).Nacitat)
                        {
                            aSQL += ", " + ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbPole.Trim();
                        }
                    }
                }

                if (aSeznamKomponent[i] is ffDbDateTimePicker)
                {
                    if ((aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim().Length > 0 && ((aSeznamKomponent[i] as ffDbDateTimePicker).Nacitat))
                    {
                        aSQL += ", " + (aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffDbCheckedListBox)
                {
                    if ((aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim().Length > 0 && ((aSeznamKomponent[i] as ffDbCheckedListBox).Nacitat))
                    {
                        aSQL += ", " + (aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim();
                    }
                }
            }

            // When no control needs data, no query is run and the form is left untouched.
            if (aSQL.Trim().Length > 0)
            {
                // Substring(1) drops only the leading comma. For example ", jmeno, vek" with table
                // T and id 5 gives "select  jmeno, vek from T where id = 5".
                aSQL = "select " + aSQL.Substring(1, aSQL.Length - 1) + " from " + aTabulka + " where id = " + aID;

                OleDbCommand aPrikazDatabaze = OleDb.prikazDatabaze(aSQL, aPripojeniDatabaze);

                // Unlike UlozPoleFormu, this method makes no Open call, and ExecuteReader throws
                // InvalidOperationException on a closed connection, so the connection must already
                // be open at this point.
                OleDbDataReader aDataReader = aPrikazDatabaze.ExecuteReader();

                try
                {
                    // Only the first row is read. If no row has this id, every control keeps
                    // whatever it showed before.
                    if (aDataReader.HasRows)
                    {
                        aDataReader.Read();
                        // The schema of this SELECT gives each column's .NET type and size, which
                        // decide TypDat and MaxLength below.
                        DataTable aSchema = aDataReader.GetSchemaTable();

                        for (int i = 0; i < aSeznamKomponent.Count; i++)
                        {
                            //textová pole a checkbox
                            if (aSeznamKomponent[i] is ffDbCheckBox)
                            {
                                // bool.Parse works on the text of the value, so the column must be
                                // non-NULL; a NULL becomes DBNull, whose empty text makes
                                // bool.Parse throw.
                                if (((aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim().Length > 0)
                                && ((aSeznamKomponent[i] as ffDbCheckBox).Nacitat))
                                {
                                    (aSeznamKomponent[i] as ffDbCheckBox).TypDat = OleDbType.Boolean;
                                    (aSeznamKomponent[i] as ffDbCheckBox).Checked = bool.Parse(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbCheckBox).dbPole)).ToString());
                                }
                            }

                            //enumeraci
                            if (aSeznamKomponent[i] is ffDbCheckedListBox)
                            {
                                // The stored integer is used as the item index: the item at that
                                // position is checked and all others are cleared. A NULL column
                                // gives empty text, which int.Parse rejects, and an index outside
                                // Items makes the SelectedIndex setter throw.
                                if (((aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim().Length > 0)
                                && ((aSeznamKomponent[i] as ffDbCheckedListBox).Nacitat))
                                {
                                    (aSeznamKomponent[i] as ffDbCheckedListBox).TypDat = OleDbType.Integer;
                                    (aSeznamKomponent[i] as ffDbCheckedListBox).SelectedIndex = int.Parse(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbCheckedListBox).dbPole)).ToString());
                                    for (int j = 0; j < (aSeznamKomponent[i] as ffDbCheckedListBox).Items.Count; j++)
                                        if (j != (aSeznamKomponent[i] as ffDbCheckedListBox).SelectedIndex) (aSeznamKomponent[i] as ffDbCheckedListBox).SetItemChecked(j, false);
                                        else (aSeznamKomponent[i] as ffDbCheckedListBox).SetItemChecked(j, true);
                                }
                            }

                            //memo pole
                            if (aSeznamKomponent[i] is ffDbRichTextBox)
                            {
                                // Inicializace is true only while Rtf is assigned and is set back
                                // to false right after.
                                if (((aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim().Length > 0)
                                && ((aSeznamKomponent[i] as ffDbRichTextBox).Nacitat))
                                {
                                    (aSeznamKomponent[i] as ffDbRichTextBox).Inicializace = true;

                                    (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = OleDbType.VarChar;
                                    (aSeznamKomponent[i] as ffDbRichTextBox).Rtf = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbRichTextBox).dbPole)).ToString();

                                    (aSeznamKomponent[i] as ffDbRichTextBox).Inicializace = false;
                                }
                            }

                            //comboboxy
                            if (aSeznamKomponent[i] is ffDbComboBox)
                            {
                                // The combo box's TypDat is chosen from the column's .NET type,
                                // then MaxLength and, for integer columns, SelectedIndex are set
                                // from it.
                                if ((aSeznamKomponent[i] as ffDbComboBox).Nacitat && ((aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim().Length > 0))
                                {
                                    string aTyp = dejTypPole(aSchema, (aSeznamKomponent[i] as ffDbComboBox).dbPole);

                                    //zapisuji prohlížený typ dat
                                    switch (aTyp)
                                    {
                                        case "String":
                                        case "System.String":
                                            (aSeznamKomponent[i] as ffDbComboBox).TypDat = OleDbType.VarChar;
                                            // For a NULL column GetValue yields DBNull.Value,
                                            // whose ToString() is an empty string, so the box
                                            // shows empty text.
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)) != null) (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();
                                            else (aSeznamKomponent[i] as ffDbComboBox).Text = "";
                                            break;
                                        case "Int32":
                                        case "System.Int32":
                                            (aSeznamKomponent[i] as ffDbComboBox).TypDat = OleDbType.Integer;
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)) != null) (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();
                                            else (aSeznamKomponent[i] as ffDbComboBox).Text = "";
                                            break;
                                        case "Double":
                                        case "System.Double":
                                            (aSeznamKomponent[i] as ffDbComboBox).TypDat = OleDbType.Double;
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)) != null) (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();
                                            else (aSeznamKomponent[i] as ffDbComboBox).Text = "";
                                            break;
                                        case "Boolean":
                                        case "System.Boolean":
                                            (aSeznamKomponent[i] as ffDbComboBox).TypDat = OleDbType.Boolean;
                                            (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();
                                            break;
                                        case "DateTime":
                                        case "System.DateTime":
                                            (aSeznamKomponent[i] as ffDbComboBox).TypDat = OleDbType.DBTimeStamp;
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)) != null) (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();
                                            else (aSeznamKomponent[i] as ffDbComboBox).Text = "";
                                            break;
                                        default:
                                            //další typy dat vnitřně
                                            try
                                            {
                                                // A "DBTYPE_" prefix is removed before the name is
                                                // mapped to an OleDbType. If mapping fails, the
                                                // error is shown and the loop goes on, and the
                                                // control keeps its previous TypDat.
                                                if (aTyp.StartsWith("DBTYPE_")) aTyp = aTyp.Substring(7);
                                                (aSeznamKomponent[i] as ffDbComboBox).TypDat = dejTypOleDb(aTyp);
                                                (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();
                                            }
                                            catch
                                            {
                                                Chyba("Neznámý typ pole \"" + (aSeznamKomponent[i] as ffDbComboBox).Name + "\", \"" + (aSeznamKomponent[i] as ffDbComboBox).dbPole + "\": \"" + aTyp + "\" !");
                                            }
                                            break;
                                    }

                                    // Timestamps get a fixed 20-character limit. Every other type
                                    // takes the provider's ColumnSize as it is, and 0 when the
                                    // column is not found.
                                    if ((aSeznamKomponent[i] as ffDbComboBox).TypDat == OleDbType.DBTimeStamp) (aSeznamKomponent[i] as ffDbComboBox).MaxLength = 20;
                                    else (aSeznamKomponent[i] as ffDbComboBox).MaxLength = dejVelikostPole(aSchema, (aSeznamKomponent[i] as ffDbComboBox).dbPole);

                                    if ((aSeznamKomponent[i] as ffDbComboBox).TypDat == OleDbType.VarChar)
                                        (aSeznamKomponent[i] as ffDbComboBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString();

                                    // Integer combos store the item position, not the item text. A
                                    // value of 2 selects the third item, and a NULL or non-numeric
                                    // value clears the selection with -1. This overrides the Text
                                    // set in the Int32 case above.
                                    if ((aSeznamKomponent[i] as ffDbComboBox).TypDat == OleDbType.Integer)
                                    {
                                        int value = -1;
                                        if (int.TryParse(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbComboBox).dbPole)).ToString(), out value))
                                            (aSeznamKomponent[i] as ffDbComboBox).SelectedIndex = value;
                                        else
                                            (aSeznamKomponent[i] as ffDbComboBox).SelectedIndex = -1;
                                    }
                                }
                            }

                            //textová pole
                            if (aSeznamKomponent[i] is ffdbTextBox)
                            {
                                // Text boxes follow the combo box rules, plus decryption for
                                // Sifrovat fields and date formatting.
                                if (((aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim().Length > 0)
                                && ((aSeznamKomponent[i] as ffdbTextBox).Nacitat))
                                {
                                    string aTyp = dejTypPole(aSchema, (aSeznamKomponent[i] as ffdbTextBox).dbPole);

                                    switch (aTyp)
                                    {
                                        case "String":
                                        case "System.String":
                                            (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.VarChar;
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)) != null)
                                            {
                                                // For Sifrovat fields the stored text is decrypted
                                                // before it is shown. A NULL column gives empty
                                                // text, which desifrujString returns unchanged.
                                                if ((aSeznamKomponent[i] as ffdbTextBox).Sifrovat)
                                                    (aSeznamKomponent[i] as ffdbTextBox).Text = desifrujString(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString());
                                                else
                                                    (aSeznamKomponent[i] as ffdbTextBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString();
                                            }
                                            else (aSeznamKomponent[i] as ffdbTextBox).Text = "";
                                            break;
                                        case "Int32":
                                        case "System.Int32":
                                            (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.Integer;
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)) != null)
                                                (aSeznamKomponent[i] as ffdbTextBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString();
                                            else (aSeznamKomponent[i] as ffdbTextBox).Text = "";
                                            break;
                                        case "Double":
                                        case "System.Double":
                                            (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.Double;
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)) != null)
                                                (aSeznamKomponent[i] as ffdbTextBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString();
                                            else (aSeznamKomponent[i] as ffdbTextBox).Text = "";
                                            break;
                                        case "Boolean":
                                        case "System.Boolean":
                                            (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.Boolean;
                                            (aSeznamKomponent[i] as ffdbTextBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString();
                                            break;
                                        case "DateTime":
                                        case "System.DateTime":
                                            (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.DBTimeStamp;
                                            // A NULL date becomes nullDate through
                                            // ObjectToDateTime and so fails the "> nullDate" test.
                                            // NULL and placeholder dates both show as an empty
                                            // box.
                                            if (aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)) != null
                                                && ObjectToDateTime(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole))).Date > nullDate)
                                            {
                                                // PouzeDatum shows the date only, as day.month.year
                                                // without leading zeros. Otherwise the full value is
                                                // shown through DateTime.ToString in the current
                                                // culture.
                                                if ((aSeznamKomponent[i] as ffdbTextBox).PouzeDatum)
                                                    (aSeznamKomponent[i] as ffdbTextBox).Text = ObjectToDateTime(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole))).ToString("d.M.yyyy");
                                                else
                                                    (aSeznamKomponent[i] as ffdbTextBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString();
                                            }
                                            else (aSeznamKomponent[i] as ffdbTextBox).Text = "";
                                            break;
                                        default:
                                            //další typy dat vnitřně
                                            try
                                            {
                                                if (aTyp.StartsWith("DBTYPE_")) aTyp = aTyp.Substring(7);
                                                (aSeznamKomponent[i] as ffdbTextBox).TypDat = dejTypOleDb(aTyp);
                                                (aSeznamKomponent[i] as ffdbTextBox).Text = aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffdbTextBox).dbPole)).ToString();
                                            }
                                            catch
                                            {
                                                Chyba("Neznámý typ pole \"" + (aSeznamKomponent[i] as ffdbTextBox).Name + "\", \"" + (aSeznamKomponent[i] as ffdbTextBox).dbPole + "\": \"" + aTyp + "\" !");
                                            }
                                            break;
                                    }

                                    // MaxLength follows the same rule as for combo boxes.
                                    // UlozPoleFormu later uses it as the parameter size for this
                                    // column.
                                    if ((aSeznamKomponent[i] as ffdbTextBox).TypDat == OleDbType.DBTimeStamp) (aSeznamKomponent[i] as ffdbTextBox).MaxLength = 20;
                                    else (aSeznamKomponent[i] as ffdbTextBox).MaxLength = dejVelikostPole(aSchema, (aSeznamKomponent[i] as ffdbTextBox).dbPole);

                                }
                            }

                            //blackboxy
                            if (aSeznamKomponent[i] is ffDbBlackBox)
                            {
                                //Samotne ffDbBlackBox nemaji vyplneno dbPole, ale jejich jednotlive polozky nesouci hodnotu. Mezi ne patri ffRDB.
                                for (int j = 0; j < (aSeznamKomponent[i] as ffDbBlackBox).Items.Count; j++)
                                {
                                    // Each item with a dbPole and Nacitat receives its TypDat, its
                                    // raw value and its column size. The value is kept as
                                    // returned, so a NULL stays DBNull.Value.
                                    if ((((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbPole.Trim().Length > 0)
                                        && ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).Nacitat)
                                    {
                                        string aTyp = dejTypPole(aSchema, (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).dbPole);

                                        //zapisuji prohlížený typ dat
                                        switch (aTyp)
                                        {
                                            case "String":
                                            case "System.String":
                                                (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.VarChar;
                                                break;
                                            case "Int32":
                                            case "System.Int32":
                                                (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.Integer;
                                                break;
                                            case "Double":
                                            case "System.Double":
                                                (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.Double;
                                                break;
                                            case "Boolean":
                                            case "System.Boolean":
                                                (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.Boolean;
                                                break;
                                            case "DateTime":
                                            case "System.DateTime":
                                                (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.DBTimeStamp;
                                                break;
                                            default:
                                                //další typy dat vnitřně
                                                try
                                                {
                                                    if (aTyp.StartsWith("DBTYPE_")) aTyp = aTyp.Substring(7);
                                                    (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = dejTypOleDb(aTyp);
                                                }
                                                catch
                                                {
                                                    // The message names the black box and the item text,
                                                    // since the item has no control name of its own.
                                                    Chyba("Neznámý typ pole \"" + (aSeznamKomponent[i] as ffDbBlackBox).Name + "\", \"" + (aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString() + "\": \"" + aTyp + "\" !");
                                                }
                                                break;
                                        }

                                        (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).dbHodnota =
                                            aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).dbPole));

                                        (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).VelikostDat =
                                            dejVelikostPole(aSchema, (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).dbPole);
                                    }

                                }
                            }

                            //datetimepicker
                            if (aSeznamKomponent[i] is ffDbDateTimePicker)
                            {
                                // A NULL column becomes nullDate. PrazdnePoleFormu sets MinDate to
                                // nullDate for these pickers, so the placeholder date fits the
                                // allowed range.
                                if (((aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbDateTimePicker).Nacitat))
                                {
                                    (aSeznamKomponent[i] as ffDbDateTimePicker).TypDat = OleDbType.Date;
                                    (aSeznamKomponent[i] as ffDbDateTimePicker).Value = (ObjectToDateTime(aDataReader.GetValue(aDataReader.GetOrdinal((aSeznamKomponent[i] as ffDbDateTimePicker).dbPole))));
                                }
                            }

                        }

                    }
                }
                finally
                {

                    // Closing in finally releases the reader even when a parse in one of the
                    // controls throws. The exception still passes to the caller.
                    aDataReader.Close();
                }

            }
        }
        //################################################################################

        /// <summary>
        /// Provádí uložení naplněného vstupu formy do databáze a podle ID rozhodne 
        /// zda jde o přidání či editaci existujícího záznamu. Vrací nové ID, v případě
        /// úspěšného uložení, záměrně neprovádí zpět načtení prostuptem. Uživatel by 
        /// mohl načíst větu byť s jinou filtrací.
        /// </summary>
        /// <param name="aForm">Forma u které je volána metoda.</param>
        /// <param name="aTabulka">Název tabulky.</param>
        /// <param name="aAkceTabulky">Text je doplňující. Specifikuje detailněji akci v rámci pouze update</param>
        /// <param name="aPripojeniDatabaze">Připojení k aktuální databázi</param>
        /// <param name="aID">ID záznamu, který se zapisuje. Pokud je nula je zadán do databáze úplně nový vstup, pokud je větší než nula existující se upravuje.</param>
        /// <returns></returns>
        static public int UlozPoleFormu(System.Windows.Forms.Form aForm, string aTabulka, akceTabulky aAkceTabulky, OleDbConnection aPripojeniDatabaze, int aID = 0)
        {
            // The four lists are filled in step, one entry per saved column: name, value, type and
            // size. Every branch below must add exactly one item to each, or the parameters below
            // would be paired with the wrong values.
            string aSQL = "";
            // aPolePodminka holds the "@name" placeholders used only for INSERT. aNewDatasPodminka
            // holds the column list for INSERT, or "name = @name" pairs for UPDATE.
            string aPolePodminka = "";
            string aNewDatasPodminka = "";

            List<string> aPoleParametru = new List<string>();
            List<object> aHodnotyParametru = new List<object>();
            List<OleDbType> aTypyParametru = new List<OleDbType>();
            List<int> aVelikosti = new List<int>();

            List<Control> aSeznamKomponent = new List<Control>();

            seznamffKomponent(aForm, aSeznamKomponent);

            //připravím si dat stringy pro generování SQL + vnějším forcyklem zavolám správné metody zpřístupnění desktopových komponent
            for (int i = 0; i < aSeznamKomponent.Count; i++)
            {
                if (aSeznamKomponent[i] is ffDbCheckBox)
                {
                    if (((aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbCheckBox).Ukladat))
                    {
                        aPoleParametru.Add((aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim());
                        aHodnotyParametru.Add((aSeznamKomponent[i] as ffDbCheckBox).Checked);
                        aTypyParametru.Add(OleDbType.Boolean);
                        // A check box is saved as Boolean with a size of 1, whatever TypDat it was
                        // given on load.
                        aVelikosti.Add(1);

                        // The action decides the SQL shape: atNovy builds the INSERT lists, any
                        // other action builds the SET pairs.
                        if (aAkceTabulky == akceTabulky.atNovy)
                        {
                            aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim();
                            aPolePodminka += ", @" + (aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim();
                        }
                        else aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim() + " = @" + (aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim();
                    }

                }

                if (aSeznamKomponent[i] is ffDbRichTextBox)
                {
                    if (((aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbRichTextBox).Ukladat))
                    {
                        aPoleParametru.Add((aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim());
                        aHodnotyParametru.Add((aSeznamKomponent[i] as ffDbRichTextBox).Rtf);
                        aTypyParametru.Add(OleDbType.VarChar);
                        // A size of 0 lets the parameter take its length from the value, so long
                        // RTF text is not cut to a column size.
                        aVelikosti.Add(0);

                        if (aAkceTabulky == akceTabulky.atNovy)
                        {
                            aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim();
                            aPolePodminka += ", @" + (aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim();
                        }
                        else aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim() + " = @" + (aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffDbComboBox)
                {
                    if (((aSeznamKomponent[i] as ffDbComboBox).Ukladat && (aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim().Length > 0))
                    {
                        aPoleParametru.Add((aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim());
                        // The two complementary conditions add exactly one value and one size.
                        // Non-integer combos send their text with MaxLength as size; integer
                        // combos send SelectedIndex, which is -1 when nothing is selected.
                        if ((aSeznamKomponent[i] as ffDbComboBox).TypDat != OleDbType.Integer)
                        {
                            aHodnotyParametru.Add((aSeznamKomponent[i] as ffDbComboBox).Text);
                            aVelikosti.Add((aSeznamKomponent[i] as ffDbComboBox).MaxLength);
                        }

                        if ((aSeznamKomponent[i] as ffDbComboBox).TypDat == OleDbType.Integer)
                        {
                            aHodnotyParametru.Add((aSeznamKomponent[i] as ffDbComboBox).SelectedIndex);
                            aVelikosti.Add(20);
                        }

                        aTypyParametru.Add((aSeznamKomponent[i] as ffDbComboBox).TypDat);

                        if (aAkceTabulky == akceTabulky.atNovy)
                        {
                            aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim();
                            aPolePodminka += ", @" + (aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim();
                        }
                        else aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim() + " = @" + (aSeznamKomponent[i] as ffDbComboBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffDbCheckedListBox)
                {
                    if (((aSeznamKomponent[i] as ffDbCheckedListBox).Ukladat && (aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim().Length > 0))
                    {
                        aPoleParametru.Add((aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim());

                        // The checked list saves its SelectedIndex, the same number NaplnPoleFormu
                        // turns back into the single checked item.
                        aHodnotyParametru.Add((aSeznamKomponent[i] as ffDbCheckedListBox).SelectedIndex);
                        aVelikosti.Add(20);

                        aTypyParametru.Add((aSeznamKomponent[i] as ffDbCheckedListBox).TypDat);

                        if (aAkceTabulky == akceTabulky.atNovy)
                        {
                            aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim();
                            aPolePodminka += ", @" + (aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim();
                        }
                        else aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim() + " = @" + (aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffdbTextBox)
                {
                    if (((aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffdbTextBox).Ukladat))
                    {
                        aPoleParametru.Add((aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim());
                        // An empty box is saved as DBNull, not as an empty string. Sifrovat boxes
                        // send the Base64 ciphertext, and other boxes send their raw text, leaving
                        // conversion to TypDat to the parameter.
                        if ((aSeznamKomponent[i] as ffdbTextBox).Text.Length > 0) if ((aSeznamKomponent[i] as ffdbTextBox).Sifrovat) aHodnotyParametru.Add(sifrujString((aSeznamKomponent[i] as ffdbTextBox).Text));
                            else aHodnotyParametru.Add((aSeznamKomponent[i] as ffdbTextBox).Text);
                        else aHodnotyParametru.Add(DBNull.Value);
                        // TypDat and MaxLength come from the last PrazdnePoleFormu or
                        // NaplnPoleFormu run on this form, so one of them must have run before
                        // saving.
                        aTypyParametru.Add((aSeznamKomponent[i] as ffdbTextBox).TypDat);
                        aVelikosti.Add((aSeznamKomponent[i] as ffdbTextBox).MaxLength);

                        if (aAkceTabulky == akceTabulky.atNovy)
                        {
                            aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim();
                            aPolePodminka += ", @" + (aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim();
                        }
                        else aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim() + " = @" + (aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim();
                    }
                }

                if (aSeznamKomponent[i] is ffDbBlackBox)
                {
                    for (int j = 0; j < (aSeznamKomponent[i] as ffDbBlackBox).Items.Count; j++)
                    {
                        // Items with blank text are skipped here, a check the load methods do not
                        // make.
                        if (((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString().Trim().Length > 0) && 
                            (((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbPole.Trim().Length > 0) && 
                            (((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).Ukladat))
                        {
                            aPoleParametru.Add(((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbPole.Trim());

                            // A null dbHodnota is sent as DBNull so the column becomes NULL.
                            if (((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbHodnota == null)
                                aHodnotyParametru.Add(DBNull.Value);
                            else
                                aHodnotyParametru.Add(((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbHodnota);

                            aTypyParametru.Add(((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).TypDat);
                            aVelikosti.Add(((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).VelikostDat);

                            if (aAkceTabulky == akceTabulky.atNovy)
                            {
                                aNewDatasPodminka += ", " + ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString().Trim())).dbPole;
                                aPolePodminka += ", @" + ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString().Trim())).dbPole;
                            }
                            else aNewDatasPodminka += ", " + ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString().Trim())).dbPole + " = @" + ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString().Trim())).dbPole;
                        }
                    }
                }

                if (aSeznamKomponent[i] is ffDbDateTimePicker)
                {
                    if (((aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbDateTimePicker).Ukladat))
                    {
                        aPoleParametru.Add((aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim());
                        // The nullDate placeholder, or any earlier date, is saved as NULL, so an
                        // untouched picker from PrazdnePoleFormu leaves the column empty.
                        if ((aSeznamKomponent[i] as ffDbDateTimePicker).Value <= nullDate) aHodnotyParametru.Add(DBNull.Value);
                        else aHodnotyParametru.Add((aSeznamKomponent[i] as ffDbDateTimePicker).Value);
                        aTypyParametru.Add(OleDbType.Date);
                        aVelikosti.Add(20);

                        if (aAkceTabulky == akceTabulky.atNovy)
                        {
                            aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim();
                            aPolePodminka += ", @" + (aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim();
                        }
                        else aNewDatasPodminka += ", " + (aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim() + " = @" + (aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim();
                    }
                }
            }

            // With nothing to save no SQL runs, and aID comes back unchanged.
            if (aNewDatasPodminka.Trim().Length > 0)
            {
                // For example, columns a and b give "insert into T( a, b) values ( @a, @b)" for
                // atNovy and "update T set  a = @a, b = @b where id = 7" otherwise. The insert
                // ignores aID.
                if (aAkceTabulky == akceTabulky.atNovy) aSQL = "insert into " + aTabulka + "(" + aNewDatasPodminka.Substring(1, aNewDatasPodminka.Length - 1) + ") values (" + aPolePodminka.Substring(1, aPolePodminka.Length - 1) + ")";
                else aSQL = "update " + aTabulka + " set " + aNewDatasPodminka.Substring(1, aNewDatasPodminka.Length - 1) + " where id = " + aID.ToString() + "";

                OleDbCommand aPrikazDatabaze = OleDb.prikazDatabaze(aSQL, aPripojeniDatabaze);

                //kontrola otevřenosti dat
                if (aPrikazDatabaze.Connection.State == ConnectionState.Closed) aPrikazDatabaze.Connection.Open();

                try
                {
                    aPrikazDatabaze.Parameters.Clear();

                    //Přidávám parametry
                    for (int i = 0; i < aPoleParametru.Count; i++)
                    {
                        // OleDb binds parameters by position, not by name. The parameters are
                        // added in the order of the placeholders, which is correct only because
                        // both were built in the same loop.
                        aPrikazDatabaze.Parameters.Add("@" + aPoleParametru[i], aTypyParametru[i], aVelikosti[i], aPoleParametru[i]).Value = aHodnotyParametru[i];
                    }

                    //přidávám transakci
                    OleDbTransaction aTransakce = aPrikazDatabaze.Connection.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                    aPrikazDatabaze.Transaction = aTransakce;

                    aPrikazDatabaze.ExecuteNonQuery();

                    aTransakce.Commit();

                    if (aAkceTabulky == akceTabulky.atNovy)
                    {
                        aPrikazDatabaze.Parameters.Clear();

                        //nový dotaz na ID
                        aPrikazDatabaze.CommandText = "Select @@Identity";
                        // @@Identity is kept per connection, so it must be read here, before the
                        // finally block closes the connection. The unboxing cast needs the value
                        // to be an Int32.
                        aID = (int)aPrikazDatabaze.ExecuteScalar();
                    }

                }
                finally
                {
                    if (aPrikazDatabaze.Connection.State == ConnectionState.Open) aPrikazDatabaze.Connection.Close();
                }

            }

            // Returns the new id after an insert, or the id passed in after an update or when
            // nothing was saved.
            return aID;
        }
        //################################################################################

        /// <summary>
        /// Provádí obnovení DataGridView daty z jiné databáze.
        /// </summary>
        /// <param name="aDataGridView">DataGridView.</param>
        /// <param name="aDotaz">Dotaz pro databázi.</param>
        /// <param name="aPripojeniDatabaze">Připojení k aktuální databázi</param>
        /// <param name="nazvyParametru">Názvy parametrů dotazu.</param>
        /// <param name="typyParametru">Typy parametrů dotazu.</param>
        /// <param name="hodnotyParametru">Hodnoty parametrů dotazu.</param>
        static public void RefreshGridView(DataGridView aDataGridView, string aDotaz, OleDbConnection aPripojeniDatabaze, string[] nazvyParametru = null, OleDbType[] typyParametru = null, object[] hodnotyParametru = null)
        {
            //pokus o zachování pozice před refreshem
            int aCurrentRow = 0;
            // The current cell and the sort column and direction are captured before rebinding,
            // because replacing the data resets them.
            int aCurrentColumn = 0;

            if (aDataGridView.CurrentCell != null) aCurrentRow = aDataGridView.CurrentCell.RowIndex;
            if (aDataGridView.CurrentCell != null) aCurrentColumn = aDataGridView.CurrentCell.ColumnIndex;

            string aColumnName = aDataGridView.SortedColumn != null ? aDataGridView.SortedColumn.Name : "";
            ListSortDirection aSortDirection;
            if (aDataGridView.SortOrder == SortOrder.Descending) aSortDirection = ListSortDirection.Descending;
            else aSortDirection = ListSortDirection.Ascending;

            //Přiřadím DataSource do BindingSource 
            (aDataGridView.DataSource as BindingSource).DataSource = OleDb.dejData(aDotaz, aPripojeniDatabaze, nazvyParametru, typyParametru, hodnotyParametru);

            //Saecházím zpět vlastnosti
            if (aColumnName.Length > 0) aDataGridView.Sort(aDataGridView.Columns[aColumnName], aSortDirection);

            try
            {
                // The previous cell is restored by row and column position, not by record. Errors
                // from a shorter result or a cell that cannot be current are ignored.
                // GoToGridViewRow selects a row by id.
                aDataGridView.CurrentCell = aDataGridView[aCurrentColumn, aCurrentRow];
            }
            catch { }
        }
        //################################################################################

        /// <summary>
        /// Je volána v AkceOnAdd, kdy po stisknutí tlačítka add dat v record navigátoru jsou 
        /// servisním programem naplněna pole datumem na vstup aktivních dat.
        /// </summary>
        /// <param name="aForm">Forma, která je prázdněna</param>
        /// <param name="aTabulka">Název tabulky, se kterou je spoučeno form</param>
        /// <param name="aPripojeniDatabaze">připojování k aktuální databázi</param>
        static public void PrazdnePoleFormu(System.Windows.Forms.Form aForm, string aTabulka, OleDbConnection aPripojeniDatabaze)
        {
            // id = -1 is expected to match no row; the reader still supplies the column schema,
            // which is all this method needs.
            string aSQL = "select * from " + aTabulka + " where id = -1";

            OleDbCommand aPrikazDatabaze = OleDb.prikazDatabaze(aSQL, aPripojeniDatabaze);

            OleDbDataReader aDataReader = aPrikazDatabaze.ExecuteReader();

            DataTable aSchema = aDataReader.GetSchemaTable();
            // The reader is closed as soon as the schema is taken, so no reader stays open on the
            // connection during the loop.
            aDataReader.Close();

            //sestavím si seznam ovládacích prvků, přímo řadících se do formu
            List<Control> aSeznamKomponent = new List<Control>();

            seznamffKomponent(aForm, aSeznamKomponent);

            // Clears each bound control and sets its TypDat and MaxLength from the schema, the
            // same way NaplnPoleFormu does, so a new record can be checked and inserted.
            for (int i = 0; i < aSeznamKomponent.Count; i++)
            {
                //textová pole a checkbox
                if (aSeznamKomponent[i] is ffDbCheckBox)
                {
                    if (((aSeznamKomponent[i] as ffDbCheckBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbCheckBox).Nacitat))
                    {
                        (aSeznamKomponent[i] as ffDbCheckBox).Checked = false;
                        (aSeznamKomponent[i] as ffDbCheckBox).TypDat = OleDbType.Boolean;
                    }
                }

                //enumeraci
                if (aSeznamKomponent[i] is ffDbCheckedListBox)
                {
                    // -1 leaves nothing selected, and UlozPoleFormu would save -1 unless the user
                    // picks an item.
                    if (((aSeznamKomponent[i] as ffDbCheckedListBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbCheckedListBox).Nacitat))
                    {
                        (aSeznamKomponent[i] as ffDbCheckedListBox).SelectedIndex = -1;
                        (aSeznamKomponent[i] as ffDbCheckedListBox).TypDat = OleDbType.Integer;
                    }
                }

                //textová pole
                if (aSeznamKomponent[i] is ffdbTextBox)
                {
                    if (((aSeznamKomponent[i] as ffdbTextBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffdbTextBox).Nacitat))
                    {
                        (aSeznamKomponent[i] as ffdbTextBox).Text = "";

                        string aTyp = dejTypPole(aSchema, (aSeznamKomponent[i] as ffdbTextBox).dbPole);

                        switch (aTyp)
                        {
                            case "String":
                            case "System.String":
                                (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.VarChar;
                                break;
                            case "Int32":
                            case "System.Int32":
                                (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.Integer;
                                break;
                            case "Double":
                            case "System.Double":
                                (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.Double;
                                break;
                            case "Boolean":
                            case "System.Boolean":
                                (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.Boolean;
                                break;
                            case "DateTime":
                            case "System.DateTime":
                                (aSeznamKomponent[i] as ffdbTextBox).TypDat = OleDbType.DBTimeStamp;
                                break;
                            default:
                                //varování, že pole nemá požadovaný typ
                                try
                                {
                                    // Unknown types are reported with Chyba and the box keeps its
                                    // previous TypDat, just as when a record is loaded.
                                    if (aTyp.StartsWith("DBTYPE_")) aTyp = aTyp.Substring(7);
                                    (aSeznamKomponent[i] as ffdbTextBox).TypDat = dejTypOleDb(aTyp);
                                }
                                catch
                                {
                                    Chyba("Neznámý typ pole \"" + (aSeznamKomponent[i] as ffdbTextBox).Name + "\", \"" + (aSeznamKomponent[i] as ffdbTextBox).dbPole + "\": \"" + aTyp + "\" !");
                                }
                                break;
                        }

                        if ((aSeznamKomponent[i] as ffdbTextBox).TypDat == OleDbType.DBTimeStamp) (aSeznamKomponent[i] as ffdbTextBox).MaxLength = 20;
                        else (aSeznamKomponent[i] as ffdbTextBox).MaxLength = dejVelikostPole(aSchema, (aSeznamKomponent[i] as ffdbTextBox).dbPole);

                    }
                }

                //memo pole
                if (aSeznamKomponent[i] is ffDbRichTextBox)
                {
                    if (((aSeznamKomponent[i] as ffDbRichTextBox).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbRichTextBox).Nacitat))
                    {
                        (aSeznamKomponent[i] as ffDbRichTextBox).Text = "";
                        string aTyp = dejTypPole(aSchema, (aSeznamKomponent[i] as ffDbRichTextBox).dbPole);

                        switch (aTyp)
                        {
                            case "String":
                            case "System.String":
                                (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = OleDbType.VarChar;
                                break;
                            case "Int32":
                            case "System.Int32":
                                (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = OleDbType.Integer;
                                break;
                            case "Double":
                            case "System.Double":
                                (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = OleDbType.Double;
                                break;
                            case "Boolean":
                            case "System.Boolean":
                                (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = OleDbType.Boolean;
                                break;
                            case "DateTime":
                            case "System.DateTime":
                                (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = OleDbType.DBTimeStamp;
                                break;
                            default:
                                //varování, že pole nemá požadovaný typ
                                try
                                {
                                    if (aTyp.StartsWith("DBTYPE_")) aTyp = aTyp.Substring(7);
                                    (aSeznamKomponent[i] as ffDbRichTextBox).TypDat = dejTypOleDb(aTyp);
                                }
                                catch
                                {
                                    Chyba("Neznámý typ pole \"" + (aSeznamKomponent[i] as ffDbRichTextBox).Name + "\", \"" + (aSeznamKomponent[i] as ffDbRichTextBox).dbPole + "\": \"" + aTyp + "\" !");
                                }
                                break;
                        }

                        // The same MaxLength rule as for text boxes: 20 for timestamps, otherwise
                        // the column size from the schema.
                        if ((aSeznamKomponent[i] as ffDbRichTextBox).TypDat == OleDbType.DBTimeStamp) (aSeznamKomponent[i] as ffDbRichTextBox).MaxLength = 20;
                        else (aSeznamKomponent[i] as ffDbRichTextBox).MaxLength = dejVelikostPole(aSchema, (aSeznamKomponent[i] as ffDbRichTextBox).dbPole);
                    }
                }

                //blackboxy
                if (aSeznamKomponent[i] is ffDbBlackBox)
                {
                    //Samotne ffDbBlackBox nemaji vyplneno dbPole, ale jejich jednotlive polozky nesouci hodnotu. Mezi ne patri ffRDB.
                    for (int j = 0; j < (aSeznamKomponent[i] as ffDbBlackBox).Items.Count; j++)
                    {
                        // Black box items get TypDat and VelikostDat only. Their dbHodnota is left
                        // as it was, so UlozPoleFormu sends whatever value the item already holds.
                        if ((((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString())).Nacitat)
                        {
                            string aTyp = dejTypPole(aSchema, (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).dbPole);

                            switch (aTyp)
                            {
                                case "String":
                                case "System.String":
                                    (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.VarChar;
                                    break;
                                case "Int32":
                                case "System.Int32":
                                    (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.Integer;
                                    break;
                                case "Double":
                                case "System.Double":
                                    (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.Double;
                                    break;
                                case "Boolean":
                                case "System.Boolean":
                                    (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.Boolean;
                                    break;
                                case "DateTime":
                                case "System.DateTime":
                                    (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = OleDbType.DBTimeStamp;
                                    break;
                                default:
                                    // Unlike the other default branches, a type that cannot be
                                    // mapped for a black box item is skipped without a message.
                                    try
                                    {
                                        if (aTyp.StartsWith("DBTYPE_")) aTyp = aTyp.Substring(7);
                                        (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).TypDat = dejTypOleDb(aTyp);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                            }

                            (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).VelikostDat = dejVelikostPole(aSchema, (aSeznamKomponent[i] as ffDbBlackBox).HodnotaDleNazvu((aSeznamKomponent[i] as ffDbBlackBox).Items[j].ToString()).dbPole);
                        }

                    }
                }

                //datetimepicker
                if (aSeznamKomponent[i] is ffDbDateTimePicker)
                {
                    // Date pickers are set to nullDate as a placeholder. KontrolaDatePoliFormu
                    // rejects it until the user picks a date, and UlozPoleFormu saves it as NULL.
                    if (((aSeznamKomponent[i] as ffDbDateTimePicker).dbPole.Trim().Length > 0) && ((aSeznamKomponent[i] as ffDbDateTimePicker).Nacitat))
                    {
                        (aSeznamKomponent[i] as ffDbDateTimePicker).MinDate = nullDate;
                        (aSeznamKomponent[i] as ffDbDateTimePicker).MaxDate = DateTime.MaxValue;
                        (aSeznamKomponent[i] as ffDbDateTimePicker).Value = nullDate;
                        (aSeznamKomponent[i] as ffDbDateTimePicker).TypDat = OleDbType.Date;
                    }
                }
            }
        }
        //################################################################################

        /// <summary>
        /// Provádí nastavení focusu na záznam v DataGridView
        /// </summary>
        /// <param name="aDataGridView">DataGridView. Je poviolam metodou, ve které chci zpřístupnit komponentu pro využití</param>
        /// <param name="aId">ID záznamu, na který poitíčjeme focus</param>
        static public void GoToGridViewRow(DataGridView aDataGridView, int aId)
        {
            // Scans the rows in order for the first one whose "id" cell equals aId. The grid must
            // have a column named "id" holding boxed Int32 values for the cast to work.
            for (int i = 0; i < aDataGridView.RowCount; i++)
            {
                if ((int)aDataGridView["id", i].Value == aId)
                {
                    // Setting CurrentCell selects the row and scrolls it into view. If no row
                    // matches, the current cell is left unchanged.
                    aDataGridView.CurrentCell = aDataGridView[0, i];
                    return;
                }
            }
        }
        //################################################################################

        /// <summary>
        /// Provádí smazání záznamu v databázi, preferuji smazání podle hlavního klíče - ID.
        /// </summary>
        /// <param name="aTabulka">Název tabulky.</param>
        /// <param name="aID">ID záznamu, který je zadáván ke smazání.</param>
        /// <param name="aPripojeniDatabaze">Připojení k aktuální databázi</param>
        /// <param name="identifikator">Název sloupce identifikátoru.</param>
        static public void SmazZaznam(string aTabulka, int aID, OleDbConnection aPripojeniDatabaze, string identifikator = "id")
        {
            // For example, table T, id 42 and the default column give "delete from T where id =
            // 42". identifikator lets a table keyed by another column use the same method.
            string aSQL = "delete from " + aTabulka + " where " + identifikator + " = " + aID.ToString();

            OleDbCommand aPrikazDatabaze = OleDb.prikazDatabaze(aSQL, aPripojeniDatabaze);

            // The connection is opened and closed with the same pattern as in UlozPoleFormu, so it
            // ends closed after the delete.
            if (aPrikazDatabaze.Connection.State == ConnectionState.Closed) aPrikazDatabaze.Connection.Open();

            try
            {
                // The delete runs in its own ReadCommitted transaction. If ExecuteNonQuery throws,
                // Commit is skipped and closing the connection rolls it back.
                OleDbTransaction aTransakce = aPrikazDatabaze.Connection.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                aPrikazDatabaze.Transaction = aTransakce;

                aPrikazDatabaze.ExecuteNonQuery();

                aTransakce.Commit();
            }
            finally
            {
                if (aPrikazDatabaze.Connection.State == ConnectionState.Open) aPrikazDatabaze.Connection.Close();
            }
        }
        //################################################################################

        /// <summary>
        /// V rozsahu povolenych datumu v nektych tabulkach bran v potaz je v clenech proceduru, 
        /// ktere vedou tento test v prubehu programu.
        /// </summary>
        /// <param name="datumOd">Počáteční datum platnosti účtu.</param>
        /// <param name="datumDo">Konečné datum platnosti účtu.</param>
        /// <returns></returns>
        static public bool vRozsahuObdobi(DateTime datumOd, DateTime datumDo)
        {
            // Either bound can be left open by passing a value at or before nullDate, such as one
            // from ObjectToDateTime on NULL. Only the date parts are compared, and both ends are
            // inclusive.
            bool lzeVratit = true;

            // For example, a start of tomorrow gives false, while a start of today at any time of
            // day gives true.
            if (datumOd > nullDate) lzeVratit = datumOd.Date <= DateTime.Today;
            // The end is tested only while the result is still true. With an open start and an end
            // of yesterday, yesterday >= today is false, so the period is out of range.
            if (lzeVratit == true && datumDo > nullDate) lzeVratit = datumDo.Date >= DateTime.Today;

            return lzeVratit;
        }
        //################################################################################
        /// <summary>
        /// Unicode is 2 bytes per character. All ASCII characters have the same ASCII code
        /// in Unicode: e.g. ASCII 'A' = 65 = Unicode 'A'. So prepending an ASCII string with
        /// Unicode 0's is redundant as the ASCII string is *inherently* Unicode.
        ///
        /// The Encryption key bytes.
        /// </summary>
        static private byte[] bytes;
        //************************************************

        /// <summary>
        /// Provádí inicializaci statické třídy. Jde o statickou třídu, která vystupuje 
        /// jako kontejner všech důležitých záležitostí.
        /// </summary>
        static Global()
        {
            //nastavení nulového datumu pro prohledávání db
            nullDate = DateTime.MinValue.AddYears(1899);

            // Encoding.ASCII gives one byte per character, so the literal's length sets the key
            // length, which must be eight bytes for the DES key and IV used by sifrujString and
            // desifrujString.
            bytes = Encoding.ASCII.GetBytes("DateTime");
        }
        //################################################################################
    }
}
