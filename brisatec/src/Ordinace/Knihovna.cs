/*
 * Holds shared static state and helper routines for an Access database reached through OleDb. This
 * includes the file locations worked out when the type is first used, one shared connection, a
 * default report period, and routines that import code lists, read single values, check for
 * duplicate rows, compact the database and look for a newer program build. During an import,
 * importujCiselnik calls smazCiselnik, which removes non-own rows and closes the connection, then
 * reopens it and feeds a single reused insert command. That command is fed from ParsujString for
 * text files or from an XmlTextReader for list 13. The value readers open the shared connection
 * when it is closed and leave it open, while CompactAccessDB closes it before replacing the
 * database file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Xml;
using System.Xml.Linq;
using System.Net;
using System.IO;
using brisatec.selsaRex;
using ICSharpCode.SharpZipLib.Zip;

namespace brisatec.Ordinace
{
    /// <summary>
    /// Static field initialisers run in textual order the first time any member is used. So
    /// souborNastaveni must stay above souborDatabaze, which reads it, and souborDatabaze above
    /// pripojeniDatabaze, which uses it. An exception in any of them, such as malformed XML in the
    /// configuration file, reaches callers as a TypeInitializationException on first use of the
    /// class.
    /// </summary>
    public static class Knihovna
    {
        /// <summary>
        /// Path in the user's Personal special folder; it is built once at type initialisation, so
        /// later changes to that folder are not picked up while the program runs.
        /// </summary>
        public static string souborForms = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ordinace.forms.xml";
        /// <summary>
        /// Resolved before souborDatabaze because nazevDatabaze reads this field; moving this line
        /// below the next one would make nazevDatabaze see null.
        /// </summary>
        public static string souborNastaveni = nazevNastaveni();
        /// <summary>
        /// Database file path, taken from the configuration file when it names both a folder and a
        /// file, otherwise the Ordinace.mdb default next to the executable.
        /// </summary>
        public static string souborDatabaze = nazevDatabaze();
        /// <summary>
        /// The single connection shared by every routine here; each routine opens it on demand when
        /// closed, and smazCiselnik and CompactAccessDB close it, so no caller may assume it is
        /// open.
        /// </summary>
        public static OleDbConnection pripojeniDatabaze = OleDb.dejPripojeniDatabaze(souborDatabaze, "");
        /// <summary>
        /// First day of the month before the current one: day 1 of this month moved back one month,
        /// and in January AddMonths rolls back into December of the previous year.
        /// </summary>
        public static DateTime sestavaOd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
        /// <summary>
        /// Day 1 of the current month minus one day, which is always the last day of the previous
        /// month, so together with sestavaOd it spans exactly the whole previous calendar month.
        /// </summary>
        public static DateTime sestavaDo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1);
        /// <summary>
        /// Together with hodnotaBodu, a public static double that starts with a fixed value here;
        /// any code may overwrite it at run time, and the new value is then seen everywhere.
        /// </summary>
        public static double hodnotaKapitace = 49;
        public static double hodnotaBodu = 0.9;

        //metoda zjistí název konfiguračního souboru ze spouštěcího řádku
        public static string nazevNastaveni()
        {
            // Default used when no command line argument is given: a fixed file name in the folder
            // that holds the executable.
            string retval = Path.GetDirectoryName(Application.ExecutablePath) + "\\ordinace.config.xml";
            // GetCommandLineArgs includes the program itself at index 0, so a length above 1 means
            // the user passed at least one argument. Only the first one is taken as the
            // configuration path, and it is used as given, without any existence check.
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                retval = Environment.GetCommandLineArgs()[1];
            }
            return retval;
        }

        //metoda zjistí název databáze z konfiguračního souboru
        public static string nazevDatabaze()
        {
            // Fallback path that is returned whenever the configuration file is missing or does
            // not supply both a folder and a file name.
            string retval = Path.GetDirectoryName(Application.ExecutablePath) + "\\Ordinace.mdb";
            string cesta = "";
            string nazev = "";
            // Reads souborNastaveni, so this must run after that field is set. If the file exists
            // but is not valid XML, XmlDocument.Load throws, and because this is called from a
            // static initialiser, the whole class fails to initialise.
            if (File.Exists(souborNastaveni))
            {
                XmlDocument m_xmld;
                XmlNode rootNode;
                m_xmld = new XmlDocument();
                m_xmld.Load(souborNastaveni);
                //uzel Aplikace
                rootNode = m_xmld.DocumentElement;
                // Scans every direct child of the root element. Section and node names are
                // compared in upper case, so matching ignores letter case. Because there is no
                // break, a later DATABAZE section or a later NAZEV/CESTA node overrides an earlier
                // one.
                foreach (XmlNode uzelSekce in rootNode.ChildNodes)
                {
                    if (uzelSekce.Name.ToUpper() == "DATABAZE")
                    {
                        foreach (XmlNode uzel in uzelSekce.ChildNodes)
                        {
                            // NAZEV supplies the file name and CESTA the folder; their inner text
                            // is taken verbatim, including any surrounding spaces.
                            if (uzel.Name.ToUpper() == "NAZEV".ToUpper())
                            {
                                nazev = uzel.InnerText;
                            }
                            if (uzel.Name.ToUpper() == "CESTA".ToUpper())
                            {
                                cesta = uzel.InnerText;
                            }
                        }
                    }
                }
                // A CESTA of exactly "." is expanded to the executable's folder with a trailing
                // backslash, so a relative database location always resolves against the program
                // folder and not the working directory.
                if (cesta == ".")
                {
                    cesta = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
                }
                // Ensures the folder ends with a backslash before concatenation, so CESTA
                // "D:\Data" and NAZEV "x.mdb" give "D:\Data\x.mdb" rather than "D:\Datax.mdb". The
                // length guard keeps Substring from being called on an empty string.
                if (cesta.Length > 0 && cesta.Substring(cesta.Length - 1, 1) != "\\") cesta = cesta + "\\";
                // Both parts must be non-blank after trimming; if either is missing, the default
                // from above is kept, and a CESTA alone or a NAZEV alone is ignored.
                if (cesta.Trim().Length > 0 && nazev.Trim().Length > 0)
                {
                    retval = cesta + nazev;
                }
            }
            return retval;
        }

        //metoda naimportuje číselník do databáze
        public static bool importujCiselnik(int aCo, ToolStripProgressBar aProgress, ToolStripStatusLabel aStatus)
        {
            //dialog pro výběr souboru
            if (Global.Dotaz("Před importem se odstraní všechny stávající záznamy v číselníku (mimo vlastních záznamů), pokračovat ?") == DialogResult.Yes)
            {
                // The dialog starts in the program folder, offers zip archives first through
                // FilterIndex 1 and permits a single file, so m_dialog.FileName always holds
                // exactly one path after OK.
                OpenFileDialog m_dialog = new OpenFileDialog();
                m_dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                m_dialog.Filter = "soubory zip (*.zip)|*.zip|Všechny soubory (*.*)|*.*";
                m_dialog.FilterIndex = 1;
                m_dialog.RestoreDirectory = true;
                m_dialog.Multiselect = false;
                // aCo selects the list throughout this method and in smazCiselnik and
                // ParsujString. Values 0 to 13 are handled; any other value leaves the default
                // dialog title and, further on, an empty insert statement.
                switch (aCo)
                {
                    case 0: m_dialog.Title = "Výběr souboru pro import do klasifikace nemocí"; break;
                    case 1: m_dialog.Title = "Výběr souboru pro import do sazebníku výkonů"; break;
                    case 2: m_dialog.Title = "Výběr souboru pro import do číselníku léků"; break;
                    case 3: m_dialog.Title = "Výběr souboru pro import do číselníku IPLP"; break;
                    case 4: m_dialog.Title = "Výběr souboru pro import do číselníku zdravotnické techniky"; break;
                    case 5: m_dialog.Title = "Výběr souboru pro import do číselníku smluvních odborností"; break;
                    case 6: m_dialog.Title = "Výběr souboru pro import do číselníku dopravních výkonů"; break;
                    case 7: m_dialog.Title = "Výběr souboru pro import do číselníku zdravotních pojišťoven"; break;
                    case 8: m_dialog.Title = "Výběr souboru pro import do číselníku PSČ"; break;
                    case 9: m_dialog.Title = "Výběr souboru pro import do číselníku IČPP"; break;
                    case 10: m_dialog.Title = "Výběr souboru pro import do číselníku věkových indexů"; break;
                    case 11: m_dialog.Title = "Výběr souboru pro import do číselníku degresních koeficientů"; break;
                    case 12: m_dialog.Title = "Výběr souboru pro import do seznamu očkování"; break;
                    case 13: m_dialog.Title = "Výběr souboru pro import do číselníku laboratorních vyšetření"; break;
                }

                //máme vybraný soubor
                if (m_dialog.ShowDialog() == DialogResult.OK)
                {
                    // Lets pending window messages run so the area uncovered by the closed dialog
                    // repaints before the long-running work below starts.
                    Application.DoEvents();

                    // Stays empty if a zip archive has no entries, which later leads to the "no
                    // import data" error branch.
                    string soubor = "";

                    //je to soubor
                    if (File.Exists(m_dialog.FileName))
                    {

                        //archív zip - rozbalíme do adresáře TEMP
                        if (string.Compare(Path.GetExtension(m_dialog.FileName), ".zip", true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                        {
                            // Only the name of the first entry is taken as the file to import. The
                            // loop breaks straight away, and the archive is opened just to learn
                            // that name before FastZip extracts the whole archive below.
                            using (ZipFile m_zip = new ZipFile(m_dialog.FileName))
                            {
                                foreach (ZipEntry item in m_zip)
                                {
                                    // The entry name is joined to the temp folder, so an entry
                                    // stored inside a subfolder yields a path with that subfolder,
                                    // which matches where FastZip extracts it.
                                    soubor = Path.GetTempPath() + item.Name;
                                    break;
                                }
                            }

                            //smazání dočasného souboru pokud existuje
                            if (File.Exists(soubor)) File.Delete(soubor);

                            // rozbalení zip archivu 
                            FastZip m_fastZip = new FastZip();
                            // Extracts every entry into the temp folder. The earlier delete of the
                            // target file makes sure the File.Exists check below reflects this
                            // extraction and not a copy left from an earlier import.
                            m_fastZip.ExtractZip(m_dialog.FileName, Path.GetTempPath(), "");
                        }
                        else
                        {
                            // A non-zip file is read in place, with no copy made.
                            soubor = m_dialog.FileName;
                        }

                        //máme soubor
                        if (soubor.Trim().Length > 0)
                        {
                            //existuje
                            if (File.Exists(soubor))
                            {
                                // Counts processed items for the final message: inserted rows for
                                // list 13, and lines read for the other lists, including lines
                                // skipped for having too few fields.
                                int pocet = 0;
                                // The wait window and wait cursor are shown before any database
                                // work, and the finally block below hides them again even when
                                // parsing or an insert throws.
                                Cekej.spustCekacku(null);
                                Cursor.Current = Cursors.WaitCursor;
                                try
                                {
                                    // Deletes the existing non-own rows before reading the new
                                    // data. No transaction wraps the delete and the inserts, so a
                                    // failure part-way leaves the table holding only the own rows
                                    // plus whatever was inserted before the failure.
                                    smazCiselnik(aCo);

                                    //import
                                    Encoding encoding = Encoding.GetEncoding(852);
                                    string prikaz = "";
                                    // Chooses the code page used to read the file, per list: lists
                                    // 3 and 8 to 13 use 1250, the rest use 852. Any other aCo
                                    // keeps the 852 set just above.
                                    switch (aCo)
                                    {
                                        case 0: encoding = Encoding.GetEncoding(852); break;
                                        case 1: encoding = Encoding.GetEncoding(852); break;
                                        case 2: encoding = Encoding.GetEncoding(852); break;
                                        case 3: encoding = Encoding.GetEncoding(1250); break;
                                        case 4: encoding = Encoding.GetEncoding(852); break;
                                        case 5: encoding = Encoding.GetEncoding(852); break;
                                        case 6: encoding = Encoding.GetEncoding(852); break;
                                        case 7: encoding = Encoding.GetEncoding(852); break;
                                        case 8: encoding = Encoding.GetEncoding(1250); break;
                                        case 9: encoding = Encoding.GetEncoding(1250); break;
                                        case 10: encoding = Encoding.GetEncoding(1250); break;
                                        case 11: encoding = Encoding.GetEncoding(1250); break;
                                        case 12: encoding = Encoding.GetEncoding(1250); break;
                                        case 13: encoding = Encoding.GetEncoding(1250); break;
                                    }
                                    string[] lines = null;
                                    XmlTextReader xml = null;

                                    //číselník laboratorních vyšetření
                                    if (aCo == 13)
                                    {
                                        // First pass over the XML only counts reader nodes, so the
                                        // progress bar maximum equals the number of Read calls the
                                        // import loop below will make on the same file.
                                        xml = new XmlTextReader(new StreamReader(soubor, encoding));
                                        int xco = 0;
                                        // Every node counts, including whitespace, comments and
                                        // end tags. The import loop below also advances the bar
                                        // once per Read, so the two stay in step.
                                        while (xml.Read()) { xco++; }
                                        xml.ResetState();
                                        xml.Close();
                                        aProgress.Minimum = 0;
                                        aProgress.Maximum = xco;
                                        aProgress.Value = pocet;
                                    }
                                    //ostatní číselníky
                                    else
                                    {
                                        // The whole text file is loaded at once; the number of
                                        // lines sets the progress maximum, and the loop below
                                        // moves the bar once per line.
                                        lines = File.ReadAllLines(soubor, encoding);
                                        aProgress.Minimum = 0;
                                        aProgress.Maximum = lines.Length;
                                        aProgress.Value = pocet;
                                    }
                                    // Refreshing the status strip forces the bar and label to
                                    // paint now, because the import loop runs on the UI thread and
                                    // would otherwise block repainting.
                                    aStatus.Visible = true;
                                    aProgress.Visible = true;
                                    aStatus.Owner.Refresh();

                                    // The OleDb provider binds these placeholders by position
                                    // rather than by name. So in each case below, the
                                    // Parameters.Add calls must follow exactly the column order of
                                    // the matching statement, and adding, removing or reordering a
                                    // column means changing both in step.
                                    switch (aCo)
                                    {
                                        case 0: prikaz = "insert into diagnozy (kod, zna, poh, vod, vdo, naz, vlastni) values (@kod, @zna, @poh, @vod, @vdo, @naz, @vlastni)"; break;
                                        case 1: prikaz = "insert into vykony (kod, odb, ome, omo, naz, vys, zum, tvy, ctn, pmz, pma, pjp, bod, kat, uma, ubo, vlastni) values (@kod, @odb, @ome, @omo, @naz, @vys, @zum, @tvy, @ctn, @pmz, @pma, @pjp, @bod, @kat, @uma, @ubo, @vlastni)"; break;
                                        case 2: prikaz = "insert into leky (kod, naz, dop, cesta, forma, baleni, sila, obal, vyr, zem, drz, zemdrz, uhr1, orc, mfc, lim1, ome1, ind1, puhr1, uhrproc, zvl, dnc, txl, tax, atc, atc3, atc1, s_reg, odtd, odtdj, odtdp, ekv, endx, dat, zap1, uhr2, zap2, nezap, zpvyd, lim2, ome2, ind2, upo2, rp1, rp2, rp3, vlastni) values (@kod, @naz, @dop, @cesta, @forma, @baleni, @sila, @obal, @vyr, @zem, @drz, @zemdrz, @uhr1, @orc, @mfc, @lim1, @ome1, @ind1, @puhr1, @uhrproc, @zvl, @dnc, @txl, @tax, @atc, @atc3, @atc1, @s_reg, @odtd, @odtdj, @odtdp, @ekv, @endx, @dat, @zap1, @uhr2, @zap2, @nezap, @zpvyd, @lim2, @ome2, @ind2, @upo2, @rp1, @rp2, @rp3, @vlastni)"; break;
                                        case 3: prikaz = "insert into lekyindiv (kod, naz, dop, cesta, forma, baleni, sila, obal, typ, mjd, mno, uhr1, mfc, lim1, ome1, ind1, puhr1, uhrproc, zvl, txl, tax, atc, atc3, atc1, zap1, uhr2, zap2, nezap, zpvyd, rp1, rp2, rp3, rp4, rp5, vlastni) values (@kod, @naz, @dop, @cesta, @forma, @baleni, @sila, @obal, @typ, @mjd, @mno, @uhr1, @mfc, @lim1, @ome1, @ind1, @puhr1, @uhrproc, @zvl, @txl, @tax, @atc, @atc3, @atc1, @zap1, @uhr2, @zap2, @nezap, @zpvyd, @rp1, @rp2, @rp3, @rp4, @rp5, @vlastni)"; break;
                                        case 4: prikaz = "insert into zdrprostredky (kod, naz, dop, pro, typ, mjd, vyr, zem, maxx, mfc, reu, lim, ome, upo, uhp, zvl, udo, skp, dat, kat, rp1, rp2, rp3, rp4, rp5, vlastni) values (@kod, @naz, @dop, @pro, @typ, @mjd, @vyr, @zem, @maxx, @mfc, @reu, @lim, @ome, @upo, @uhp, @zvl, @udo, @skp, @dat, @kat, @rp1, @rp2, @rp3, @rp4, @rp5, @vlastni)"; break;
                                        case 5: prikaz = "insert into odbornosti (kod, naz, ph1, ph2, ph3, ph4, ph5, pa1, pa2, sodb, vlastni) values (@kod, @naz, @ph1, @ph2, @ph3, @ph4, @ph5, @pa1, @pa2, @sodb, @vlastni)"; break;
                                        case 6: prikaz = "insert into doprava (kod, naz, txt, tle, tos, pnm, pzn, ren, cen, bod, dokl, pwkm, pvkc, vakm, vakc, smsaz, smbod, smpau, szpmn, minuh, drun, druk, rez1, rez2, rez3, rez4, rez5, rez6, rez7, rez8, vlastni) values (@kod, @naz, @txt, @tle, @tos, @pnm, @pzn, @ren, @cen, @bod, @dokl, @pwkm, @pvkc, @vakm, @vakc, @smsaz, @smbod, @smpau, @szpmn, @minuh, @drun, @druk, @rez1, @rez2, @rez3, @rez4, @rez5, @rez6, @rez7, @rez8, @vlastni)"; break;
                                        case 7: prikaz = "insert into pojistovny (kod, nazev, adresa1, adresa2, obec, psc, telefon, mobil, email, web, jmeno, ic, dic, bod, pocet, splatnost, vlastni) values (@kod, @nazev, @adresa1, @adresa2, @obec, @psc, @telefon, @mobil, @email, @web, @jmeno, @ic, @dic, @bod, @pocet, @splatnost, @vlastni)"; break;
                                        case 8: prikaz = "insert into psc (nazcobce, psc, nazpost, kodokresu, nazokresu, nazobce, vlastni) values (@nazcobce, @psc, @nazpost, @kodokresu, @nazokresu, @nazobce, @vlastni)"; break;
                                        case 9: prikaz = "insert into icpp (icpp, odb, od, do, nazz, nap, adr2, adr1, psc, pri, uzi, nesmlvzp, kod, vlastni) values (@icpp, @odb, @od, @do, @nazz, @nap, @adr2, @adr1, @psc, @pri, @uzi, @nesmlvzp, @kod, @vlastni)"; break;
                                        case 10: prikaz = "insert into vekkoeficient (kod, vekod, vekdo, vekkoef, datod, datdo, vlastni) values (@kod, @vekod, @vekdo, @vekkoef, @datod, @datdo, @vlastni)"; break;
                                        case 11: prikaz = "insert into degreskoef (pojistencu, koeficient, vlastni) values (@pojistencu, @koeficient, @vlastni)"; break;
                                        case 12: prikaz = "insert into cisockovani (kod, davka, poradi, nazev, poznamka, zactyd, zacmes, zacrok, kontyd, konmes, konrok, ochrana, autokop, nazlatky, sarze, expirace, vlastni) values (@kod, @davka, @poradi, @nazev, @poznamka, @zactyd, @zacmes, @zacrok, @kontyd, @konmes, @konrok, @ochrana, @autokop, @nazlatky, @sarze, @expirace, @vlastni)"; break;
                                        case 13: prikaz = "insert into cislaborator (kod, nazev, jednotka, dolnimez, hornimez, systemtext, procedura, vlastni) values (@kod, @nazev, @jednotka, @dolnimez, @hornimez, @systemtext, @procedura, @vlastni)"; break;
                                    }
                                    // One command object is reused for every row; only its
                                    // parameters are rebuilt for each line or element.
                                    OleDbCommand insert = OleDb.prikazDatabaze(prikaz, pripojeniDatabaze);
                                    // smazCiselnik closes the shared connection in its finally
                                    // block, so it is normally closed at this point and must be
                                    // opened again before inserting. The state check avoids
                                    // calling Open on an already open connection, which would
                                    // throw.
                                    if (insert.Connection.State == ConnectionState.Closed) insert.Connection.Open();

                                    //číselník laboratorních vyšetření
                                    if (aCo == 13)
                                    {
                                        // A fresh reader is needed because the counting pass above
                                        // already consumed and closed the first one; the using
                                        // block disposes this second reader when the loop ends or
                                        // throws.
                                        xml = new XmlTextReader(new StreamReader(soubor, encoding));
                                        using (xml)
                                        while (xml.Read())
                                        {
                                            // Parameters are cleared and the attribute map is
                                            // rebuilt for every node, so nothing from a previous
                                            // element can leak into the next insert.
                                            bool ok = false;
                                            insert.Parameters.Clear();
                                            Dictionary<string, object> sl = new Dictionary<string, object>();
                                            // Only elements named VETA, in any letter case, are
                                            // considered rows; all other nodes merely move the
                                            // progress bar.
                                            if ((xml.NodeType == XmlNodeType.Element) && xml.Name.ToUpper() == "VETA")
                                            {
                                                // Each attribute is matched by upper-cased name to
                                                // one column. Unknown attributes are ignored but
                                                // still set ok, so ok alone only shows that the
                                                // element had attributes, and the count check below
                                                // decides whether a row is written.
                                                while (xml.MoveToNextAttribute())
                                                {
                                                    if (xml.Name.ToUpper() == "KLIC") sl.Add("kod", xml.Value.Trim());
                                                    if (xml.Name.ToUpper() == "NAZEV") sl.Add("nazev", xml.Value.Trim());
                                                    if (xml.Name.ToUpper() == "NJEDN") sl.Add("jednotka", xml.Value.Trim());
                                                    // MIN and MAX are passed through Global.carkuZaTecku
                                                    // and then double.Parse with the current culture. A
                                                    // value that cannot be parsed throws
                                                    // FormatException, which ends the whole import after
                                                    // the finally block has hidden the progress display.
                                                    if (xml.Name.ToUpper() == "MIN") sl.Add("dolnimez", double.Parse(Global.carkuZaTecku(xml.Value.Trim())));
                                                    if (xml.Name.ToUpper() == "MAX") sl.Add("hornimez", double.Parse(Global.carkuZaTecku(xml.Value.Trim())));
                                                    if (xml.Name.ToUpper() == "NSYST") sl.Add("systemtext", xml.Value.Trim());
                                                    if (xml.Name.ToUpper() == "KODPROC") sl.Add("procedura", xml.Value.Trim());
                                                    ok = true;
                                                }
                                            }
                                            // A row is inserted only when all seven known
                                            // attributes were present, since each adds one
                                            // distinct key; an element missing any one of them is
                                            // skipped silently and not counted in pocet.
                                            if (ok && sl.Count == 7)
                                            {
                                                insert.Parameters.Add("@kod", OleDbType.VarChar, 20, "kod").Value = Global.ObjectToString(sl["kod"]);
                                                insert.Parameters.Add("@nazev", OleDbType.VarChar, 100, "nazev").Value = Global.ObjectToString(sl["nazev"]);
                                                insert.Parameters.Add("@jednotka", OleDbType.VarChar, 50, "jednotka").Value = Global.ObjectToString(sl["jednotka"]);
                                                insert.Parameters.Add("@dolnimez", OleDbType.Double, 20, "dolnimez").Value = Global.ObjectToDouble(sl["dolnimez"]);
                                                insert.Parameters.Add("@hornimez", OleDbType.Double, 20, "hornimez").Value = Global.ObjectToDouble(sl["hornimez"]);
                                                insert.Parameters.Add("@systemtext", OleDbType.VarChar, 50, "systemtext").Value = Global.ObjectToString(sl["systemtext"]);
                                                insert.Parameters.Add("@procedura", OleDbType.VarChar, 50, "procedura").Value = Global.ObjectToString(sl["procedura"]);
                                                // Imported rows are always stored with vlastni
                                                // false, which marks them as replaceable by the next
                                                // import, because smazCiselnik deletes exactly those
                                                // rows.
                                                insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                insert.ExecuteNonQuery();
                                                pocet++;
                                            }
                                            // Advanced for every node read, inserted or not,
                                            // matching the node count used for the bar's maximum.
                                            aProgress.Value = aProgress.Value + 1;
                                        }
                                    }
                                    //ostatní číselníky
                                    else
                                    {
                                        // Each line becomes one candidate row; blank or short
                                        // lines fail the field-count checks in the switch and are
                                        // skipped without an error.
                                        foreach (string line in lines)
                                        {
                                            // Splits on the list's delimiter, with quoted sections
                                            // kept whole. Quote characters never reach the
                                            // returned fields.
                                            var words = ParsujString(line, aCo);
                                            // Strips one leading and one trailing double quote
                                            // from each non-blank field; fields that are empty or
                                            // only spaces are left as they are.
                                            for (int i = 0; i < words.Count; i++)
                                            {
                                                if (words[i].Trim().Length > 0)
                                                {
                                                    if (words[i].Substring(0, 1) == "\"") words[i] = words[i].Substring(1, words[i].Length - 1);
                                                    if (words[i].Substring(words[i].Length - 1, 1) == "\"") words[i] = words[i].Substring(0, words[i].Length - 1);
                                                }
                                            }
                                            // Stays false when the line has too few fields for the
                                            // list, or when aCo matches no case, so no statement
                                            // runs for that line.
                                            bool ok = false;

                                            //máme obnovit číselník
                                            insert.Parameters.Clear();
                                            switch (aCo)
                                            {
                                                #region diagnózy
                                                //diagnózy
                                                case 0: if (words.Count >= 6)
                                                    {
                                                        // Requires at least six fields and maps fields 0 to
                                                        // 5 straight onto the columns in statement order;
                                                        // any extra fields are ignored.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 5, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@zna", OleDbType.VarChar, 1, "zna").Value = words[1].Trim();
                                                        insert.Parameters.Add("@poh", OleDbType.VarChar, 1, "poh").Value = words[2].Trim();
                                                        insert.Parameters.Add("@vod", OleDbType.VarChar, 2, "vod").Value = words[3].Trim();
                                                        insert.Parameters.Add("@vdo", OleDbType.VarChar, 2, "vdo").Value = words[4].Trim();
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 70, "naz").Value = words[5].Trim();
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                #endregion diagnózy
                                                #region výkony
                                                //výkony
                                                case 1: if (words.Count >= 16)
                                                    {
                                                        // Needs at least 16 fields. The size passed to each
                                                        // text parameter is the length given to the provider
                                                        // and should match the column width.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 5, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@odb", OleDbType.VarChar, 3, "odb").Value = words[1].Trim();
                                                        insert.Parameters.Add("@ome", OleDbType.VarChar, 1, "ome").Value = words[2].Trim();
                                                        insert.Parameters.Add("@omo", OleDbType.VarChar, 30, "omo").Value = words[3].Trim();
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 254, "naz").Value = words[4].Trim();
                                                        insert.Parameters.Add("@vys", OleDbType.VarChar, 254, "vys").Value = words[5].Trim();
                                                        insert.Parameters.Add("@zum", OleDbType.VarChar, 1, "zum").Value = words[6].Trim();
                                                        // Numeric columns follow one pattern: a blank field
                                                        // becomes DBNull, otherwise the text is parsed.
                                                        // Doubles pass through Global.carkuZaTecku first,
                                                        // while integers go straight to int.Parse, so an
                                                        // integer field written with a decimal separator
                                                        // throws FormatException.
                                                        if (words[7].Trim() == "") insert.Parameters.Add("@tvy", OleDbType.Double, 20, "tvy").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@tvy", OleDbType.Double, 20, "tvy").Value = double.Parse(Global.carkuZaTecku(words[7].Trim()));
                                                        if (words[8].Trim() == "") insert.Parameters.Add("@ctn", OleDbType.Double, 20, "ctn").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ctn", OleDbType.Double, 20, "ctn").Value = double.Parse(Global.carkuZaTecku(words[8].Trim()));
                                                        // pmz, pma and bod are sent as OleDbType.Integer; a
                                                        // value outside the Int32 range throws
                                                        // OverflowException in int.Parse and ends the
                                                        // import.
                                                        if (words[9].Trim() == "") insert.Parameters.Add("@pmz", OleDbType.Integer, 20, "pmz").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pmz", OleDbType.Integer, 20, "pmz").Value = int.Parse(words[9].Trim());
                                                        if (words[10].Trim() == "") insert.Parameters.Add("@pma", OleDbType.Integer, 20, "pma").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pma", OleDbType.Integer, 20, "pma").Value = int.Parse(words[10].Trim());
                                                        insert.Parameters.Add("@pjp", OleDbType.VarChar, 1, "pjp").Value = words[11].Trim();
                                                        if (words[12].Trim() == "") insert.Parameters.Add("@bod", OleDbType.Integer, 20, "bod").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@bod", OleDbType.Integer, 20, "bod").Value = int.Parse(words[12].Trim());
                                                        insert.Parameters.Add("@kat", OleDbType.VarChar, 2, "kat").Value = words[13].Trim();
                                                        if (words[14].Trim() == "") insert.Parameters.Add("@uma", OleDbType.Double, 20, "uma").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uma", OleDbType.Double, 20, "uma").Value = double.Parse(Global.carkuZaTecku(words[14].Trim()));
                                                        if (words[15].Trim() == "") insert.Parameters.Add("@ubo", OleDbType.Double, 20, "ubo").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ubo", OleDbType.Double, 20, "ubo").Value = double.Parse(Global.carkuZaTecku(words[15].Trim()));
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                #endregion výkony
                                                #region léky
                                                //léky
                                                case 2: if (words.Count >= 46)
                                                    {
                                                        // The drug list needs at least 46 fields, mapped
                                                        // one-to-one onto indices 0 to 45 in the order of
                                                        // the insert statement for leky.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 7, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 70, "naz").Value = words[1].Trim();
                                                        insert.Parameters.Add("@dop", OleDbType.VarChar, 30, "dop").Value = words[2].Trim();
                                                        insert.Parameters.Add("@cesta", OleDbType.VarChar, 7, "cesta").Value = words[3].Trim();
                                                        insert.Parameters.Add("@forma", OleDbType.VarChar, 19, "forma").Value = words[4].Trim();
                                                        insert.Parameters.Add("@baleni", OleDbType.VarChar, 22, "baleni").Value = words[5].Trim();
                                                        insert.Parameters.Add("@sila", OleDbType.VarChar, 15, "sila").Value = words[6].Trim();
                                                        insert.Parameters.Add("@obal", OleDbType.VarChar, 3, "obal").Value = words[7].Trim();
                                                        insert.Parameters.Add("@vyr", OleDbType.VarChar, 3, "vyr").Value = words[8].Trim();
                                                        insert.Parameters.Add("@zem", OleDbType.VarChar, 3, "zem").Value = words[9].Trim();
                                                        insert.Parameters.Add("@drz", OleDbType.VarChar, 4, "drz").Value = words[10].Trim();
                                                        insert.Parameters.Add("@zemdrz", OleDbType.VarChar, 3, "zemdrz").Value = words[11].Trim();
                                                        // Price and percentage fields such as uhr1, orc and
                                                        // mfc are doubles that may be blank; blank becomes
                                                        // NULL in the table rather than zero.
                                                        if (words[12].Trim() == "") insert.Parameters.Add("@uhr1", OleDbType.Double, 20, "uhr1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhr1", OleDbType.Double, 20, "uhr1").Value = double.Parse(Global.carkuZaTecku(words[12].Trim()));
                                                        if (words[13].Trim() == "") insert.Parameters.Add("@orc", OleDbType.Double, 20, "orc").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@orc", OleDbType.Double, 20, "orc").Value = double.Parse(Global.carkuZaTecku(words[13].Trim()));
                                                        if (words[14].Trim() == "") insert.Parameters.Add("@mfc", OleDbType.Double, 20, "mfc").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@mfc", OleDbType.Double, 20, "mfc").Value = double.Parse(Global.carkuZaTecku(words[14].Trim()));
                                                        insert.Parameters.Add("@lim1", OleDbType.VarChar, 2, "lim1").Value = words[15].Trim();
                                                        insert.Parameters.Add("@ome1", OleDbType.VarChar, 27, "ome1").Value = words[16].Trim();
                                                        insert.Parameters.Add("@ind1", OleDbType.VarChar, 1, "ind1").Value = words[17].Trim();
                                                        insert.Parameters.Add("@puhr1", OleDbType.VarChar, 1, "puhr1").Value = words[18].Trim();
                                                        if (words[19].Trim() == "") insert.Parameters.Add("@uhrproc", OleDbType.Double, 20, "uhrproc").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhrproc", OleDbType.Double, 20, "uhrproc").Value = double.Parse(Global.carkuZaTecku(words[19].Trim()));
                                                        insert.Parameters.Add("@zvl", OleDbType.VarChar, 1, "zvl").Value = words[20].Trim();
                                                        insert.Parameters.Add("@dnc", OleDbType.VarChar, 1, "dnc").Value = words[21].Trim();
                                                        insert.Parameters.Add("@txl", OleDbType.VarChar, 1, "txl").Value = words[22].Trim();
                                                        if (words[23].Trim() == "") insert.Parameters.Add("@tax", OleDbType.Double, 20, "tax").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@tax", OleDbType.Double, 20, "tax").Value = double.Parse(Global.carkuZaTecku(words[23].Trim()));
                                                        insert.Parameters.Add("@atc", OleDbType.VarChar, 7, "atc").Value = words[24].Trim();
                                                        insert.Parameters.Add("@atc3", OleDbType.VarChar, 3, "atc3").Value = words[25].Trim();
                                                        insert.Parameters.Add("@atc1", OleDbType.VarChar, 1, "atc1").Value = words[26].Trim();
                                                        insert.Parameters.Add("@s_reg", OleDbType.VarChar, 1, "s_reg").Value = words[27].Trim();
                                                        insert.Parameters.Add("@odtd", OleDbType.VarChar, 4, "odtd").Value = words[28].Trim();
                                                        insert.Parameters.Add("@odtdj", OleDbType.VarChar, 2, "odtdj").Value = words[29].Trim();
                                                        if (words[30].Trim() == "") insert.Parameters.Add("@odtdp", OleDbType.Double, 20, "odtdp").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@odtdp", OleDbType.Double, 20, "odtdp").Value = double.Parse(Global.carkuZaTecku(words[30].Trim()));
                                                        if (words[31].Trim() == "") insert.Parameters.Add("@ekv", OleDbType.Double, 20, "ekv").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ekv", OleDbType.Double, 20, "ekv").Value = double.Parse(Global.carkuZaTecku(words[31].Trim()));
                                                        insert.Parameters.Add("@endx", OleDbType.VarChar, 1, "endx").Value = words[32].Trim();
                                                        insert.Parameters.Add("@dat", OleDbType.VarChar, 8, "dat").Value = words[33].Trim();
                                                        if (words[34].Trim() == "") insert.Parameters.Add("@zap1", OleDbType.Double, 20, "zap1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zap1", OleDbType.Double, 20, "zap1").Value = double.Parse(Global.carkuZaTecku(words[34].Trim()));
                                                        if (words[35].Trim() == "") insert.Parameters.Add("@uhr2", OleDbType.Double, 20, "uhr2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhr2", OleDbType.Double, 20, "uhr2").Value = double.Parse(Global.carkuZaTecku(words[35].Trim()));
                                                        if (words[36].Trim() == "") insert.Parameters.Add("@zap2", OleDbType.Double, 20, "zap2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zap2", OleDbType.Double, 20, "zap2").Value = double.Parse(Global.carkuZaTecku(words[36].Trim()));
                                                        insert.Parameters.Add("@nezap", OleDbType.VarChar, 1, "nezap").Value = words[37].Trim();
                                                        insert.Parameters.Add("@zpvyd", OleDbType.VarChar, 1, "zpvyd").Value = words[38].Trim();
                                                        insert.Parameters.Add("@lim2", OleDbType.VarChar, 2, "lim2").Value = words[39].Trim();
                                                        insert.Parameters.Add("@ome2", OleDbType.VarChar, 27, "ome2").Value = words[40].Trim();
                                                        insert.Parameters.Add("@ind2", OleDbType.VarChar, 1, "ind2").Value = words[41].Trim();
                                                        insert.Parameters.Add("@upo2", OleDbType.VarChar, 1, "upo2").Value = words[42].Trim();
                                                        if (words[43].Trim() == "") insert.Parameters.Add("@rp1", OleDbType.Double, 20, "rp1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp1", OleDbType.Double, 20, "rp1").Value = double.Parse(Global.carkuZaTecku(words[43].Trim()));
                                                        insert.Parameters.Add("@rp2", OleDbType.VarChar, 15, "rp2").Value = words[44].Trim();
                                                        if (words[45].Trim() == "") insert.Parameters.Add("@rp3", OleDbType.Double, 20, "rp3").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp3", OleDbType.Double, 20, "rp3").Value = double.Parse(Global.carkuZaTecku(words[45].Trim()));
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                #endregion léky
                                                //IPLP
                                                case 3: if (words.Count >= 34)
                                                    {
                                                        // This list shares many column names with the drug
                                                        // list, but its field positions differ (for example
                                                        // uhr1 is field 11 here and field 12 there), so the
                                                        // two cases cannot be merged by copying indices.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 7, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 70, "naz").Value = words[1].Trim();
                                                        insert.Parameters.Add("@dop", OleDbType.VarChar, 80, "dop").Value = words[2].Trim();
                                                        insert.Parameters.Add("@cesta", OleDbType.VarChar, 7, "cesta").Value = words[3].Trim();
                                                        insert.Parameters.Add("@forma", OleDbType.VarChar, 19, "forma").Value = words[4].Trim();
                                                        insert.Parameters.Add("@baleni", OleDbType.VarChar, 22, "baleni").Value = words[5].Trim();
                                                        insert.Parameters.Add("@sila", OleDbType.VarChar, 15, "sila").Value = words[6].Trim();
                                                        insert.Parameters.Add("@obal", OleDbType.VarChar, 3, "obal").Value = words[7].Trim();
                                                        insert.Parameters.Add("@typ", OleDbType.VarChar, 2, "typ").Value = words[8].Trim();
                                                        insert.Parameters.Add("@mjd", OleDbType.VarChar, 4, "mjd").Value = words[9].Trim();
                                                        insert.Parameters.Add("@mno", OleDbType.VarChar, 8, "mno").Value = words[10].Trim();
                                                        if (words[11].Trim() == "") insert.Parameters.Add("@uhr1", OleDbType.Double, 20, "uhr1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhr1", OleDbType.Double, 20, "uhr1").Value = double.Parse(Global.carkuZaTecku(words[11].Trim()));
                                                        if (words[12].Trim() == "") insert.Parameters.Add("@mfc", OleDbType.Double, 20, "mfc").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@mfc", OleDbType.Double, 20, "mfc").Value = double.Parse(Global.carkuZaTecku(words[12].Trim()));
                                                        insert.Parameters.Add("@lim1", OleDbType.VarChar, 2, "lim1").Value = words[13].Trim();
                                                        insert.Parameters.Add("@ome1", OleDbType.VarChar, 27, "ome1").Value = words[14].Trim();
                                                        insert.Parameters.Add("@ind1", OleDbType.VarChar, 1, "ind1").Value = words[15].Trim();
                                                        insert.Parameters.Add("@puhr1", OleDbType.VarChar, 1, "puhr1").Value = words[16].Trim();
                                                        if (words[17].Trim() == "") insert.Parameters.Add("@uhrproc", OleDbType.Double, 20, "uhrproc").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhrproc", OleDbType.Double, 20, "uhrproc").Value = double.Parse(Global.carkuZaTecku(words[17].Trim()));
                                                        insert.Parameters.Add("@zvl", OleDbType.VarChar, 1, "zvl").Value = words[18].Trim();
                                                        insert.Parameters.Add("@txl", OleDbType.VarChar, 1, "txl").Value = words[19].Trim();
                                                        if (words[20].Trim() == "") insert.Parameters.Add("@tax", OleDbType.Double, 20, "tax").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@tax", OleDbType.Double, 20, "tax").Value = double.Parse(Global.carkuZaTecku(words[20].Trim()));
                                                        insert.Parameters.Add("@atc", OleDbType.VarChar, 7, "atc").Value = words[21].Trim();
                                                        insert.Parameters.Add("@atc3", OleDbType.VarChar, 3, "atc3").Value = words[22].Trim();
                                                        insert.Parameters.Add("@atc1", OleDbType.VarChar, 1, "atc1").Value = words[23].Trim();
                                                        if (words[24].Trim() == "") insert.Parameters.Add("@zap1", OleDbType.Double, 20, "zap1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zap1", OleDbType.Double, 20, "zap1").Value = double.Parse(Global.carkuZaTecku(words[24].Trim()));
                                                        if (words[25].Trim() == "") insert.Parameters.Add("@uhr2", OleDbType.Double, 20, "uhr2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhr2", OleDbType.Double, 20, "uhr2").Value = double.Parse(Global.carkuZaTecku(words[25].Trim()));
                                                        if (words[26].Trim() == "") insert.Parameters.Add("@zap2", OleDbType.Double, 20, "zap2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zap2", OleDbType.Double, 20, "zap2").Value = double.Parse(Global.carkuZaTecku(words[26].Trim()));
                                                        insert.Parameters.Add("@nezap", OleDbType.VarChar, 1, "nezap").Value = words[27].Trim();
                                                        insert.Parameters.Add("@zpvyd", OleDbType.VarChar, 1, "zpvyd").Value = words[28].Trim();
                                                        insert.Parameters.Add("@rp1", OleDbType.VarChar, 1, "rp1").Value = words[29].Trim();
                                                        if (words[30].Trim() == "") insert.Parameters.Add("@rp2", OleDbType.Double, 20, "rp2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp2", OleDbType.Double, 20, "rp2").Value = double.Parse(Global.carkuZaTecku(words[30].Trim()));
                                                        insert.Parameters.Add("@rp3", OleDbType.VarChar, 15, "rp3").Value = words[31].Trim();
                                                        if (words[32].Trim() == "") insert.Parameters.Add("@rp4", OleDbType.Double, 20, "rp4").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp4", OleDbType.Double, 20, "rp4").Value = double.Parse(Global.carkuZaTecku(words[32].Trim()));
                                                        if (words[33].Trim() == "") insert.Parameters.Add("@rp5", OleDbType.Integer, 20, "rp5").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp5", OleDbType.Integer, 20, "rp5").Value = int.Parse(words[33].Trim());
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                //zdravotnická technika
                                                case 4: if (words.Count >= 25)
                                                    {
                                                        // Needs at least 25 fields; text columns are
                                                        // trimmed, and the numeric columns maxx, mfc, reu,
                                                        // uhp, rp2, rp4 and rp5 become NULL when blank.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 7, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 70, "naz").Value = words[1].Trim();
                                                        insert.Parameters.Add("@dop", OleDbType.VarChar, 80, "dop").Value = words[2].Trim();
                                                        insert.Parameters.Add("@pro", OleDbType.VarChar, 1, "pro").Value = words[3].Trim();
                                                        insert.Parameters.Add("@typ", OleDbType.VarChar, 2, "typ").Value = words[4].Trim();
                                                        insert.Parameters.Add("@mjd", OleDbType.VarChar, 4, "mjd").Value = words[5].Trim();
                                                        insert.Parameters.Add("@vyr", OleDbType.VarChar, 3, "vyr").Value = words[6].Trim();
                                                        insert.Parameters.Add("@zem", OleDbType.VarChar, 3, "zem").Value = words[7].Trim();
                                                        if (words[8].Trim() == "") insert.Parameters.Add("@maxx", OleDbType.Double, 20, "maxx").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@maxx", OleDbType.Double, 20, "maxx").Value = double.Parse(Global.carkuZaTecku(words[8].Trim()));
                                                        if (words[9].Trim() == "") insert.Parameters.Add("@mfc", OleDbType.Double, 20, "mfc").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@mfc", OleDbType.Double, 20, "mfc").Value = double.Parse(Global.carkuZaTecku(words[9].Trim()));
                                                        if (words[10].Trim() == "") insert.Parameters.Add("@reu", OleDbType.Double, 20, "reu").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@reu", OleDbType.Double, 20, "reu").Value = double.Parse(Global.carkuZaTecku(words[10].Trim()));
                                                        insert.Parameters.Add("@lim", OleDbType.VarChar, 1, "lim").Value = words[11].Trim();
                                                        insert.Parameters.Add("@ome", OleDbType.VarChar, 27, "ome").Value = words[12].Trim();
                                                        insert.Parameters.Add("@upo", OleDbType.VarChar, 1, "upo").Value = words[13].Trim();
                                                        if (words[14].Trim() == "") insert.Parameters.Add("@uhp", OleDbType.Double, 20, "uhp").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@uhp", OleDbType.Double, 20, "uhp").Value = double.Parse(Global.carkuZaTecku(words[14].Trim()));
                                                        insert.Parameters.Add("@zvl", OleDbType.VarChar, 1, "zvl").Value = words[15].Trim();
                                                        insert.Parameters.Add("@udo", OleDbType.VarChar, 10, "udo").Value = words[16].Trim();
                                                        insert.Parameters.Add("@skp", OleDbType.VarChar, 1, "skp").Value = words[17].Trim();
                                                        insert.Parameters.Add("@dat", OleDbType.VarChar, 8, "dat").Value = words[18].Trim();
                                                        insert.Parameters.Add("@kat", OleDbType.VarChar, 5, "kat").Value = words[19].Trim();
                                                        insert.Parameters.Add("@rp1", OleDbType.VarChar, 1, "rp1").Value = words[20].Trim();
                                                        if (words[21].Trim() == "") insert.Parameters.Add("@rp2", OleDbType.Double, 20, "rp2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp2", OleDbType.Double, 20, "rp2").Value = double.Parse(Global.carkuZaTecku(words[21].Trim()));
                                                        insert.Parameters.Add("@rp3", OleDbType.VarChar, 15, "rp3").Value = words[22].Trim();
                                                        if (words[23].Trim() == "") insert.Parameters.Add("@rp4", OleDbType.Double, 20, "rp4").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp4", OleDbType.Double, 20, "rp4").Value = double.Parse(Global.carkuZaTecku(words[23].Trim()));
                                                        if (words[24].Trim() == "") insert.Parameters.Add("@rp5", OleDbType.Double, 20, "rp5").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rp5", OleDbType.Double, 20, "rp5").Value = double.Parse(Global.carkuZaTecku(words[24].Trim()));
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                //odbornosti
                                                case 5: if (words.Count >= 10)
                                                    {
                                                        // Fields 2 to 8 fill ph1 to ph5, pa1 and pa2 as
                                                        // nullable doubles, and field 9 fills sodb.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 3, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 60, "naz").Value = words[1].Trim();
                                                        if (words[2].Trim() == "") insert.Parameters.Add("@ph1", OleDbType.Double, 20, "ph1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ph1", OleDbType.Double, 20, "ph1").Value = double.Parse(Global.carkuZaTecku(words[2].Trim()));
                                                        if (words[3].Trim() == "") insert.Parameters.Add("@ph2", OleDbType.Double, 20, "ph2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ph2", OleDbType.Double, 20, "ph2").Value = double.Parse(Global.carkuZaTecku(words[3].Trim()));
                                                        if (words[4].Trim() == "") insert.Parameters.Add("@ph3", OleDbType.Double, 20, "ph3").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ph3", OleDbType.Double, 20, "ph3").Value = double.Parse(Global.carkuZaTecku(words[4].Trim()));
                                                        if (words[5].Trim() == "") insert.Parameters.Add("@ph4", OleDbType.Double, 20, "ph4").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ph4", OleDbType.Double, 20, "ph4").Value = double.Parse(Global.carkuZaTecku(words[5].Trim()));
                                                        if (words[6].Trim() == "") insert.Parameters.Add("@ph5", OleDbType.Double, 20, "ph5").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ph5", OleDbType.Double, 20, "ph5").Value = double.Parse(Global.carkuZaTecku(words[6].Trim()));
                                                        if (words[7].Trim() == "") insert.Parameters.Add("@pa1", OleDbType.Double, 20, "pa1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pa1", OleDbType.Double, 20, "pa1").Value = double.Parse(Global.carkuZaTecku(words[7].Trim()));
                                                        if (words[8].Trim() == "") insert.Parameters.Add("@pa2", OleDbType.Double, 20, "pa2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pa2", OleDbType.Double, 20, "pa2").Value = double.Parse(Global.carkuZaTecku(words[8].Trim()));
                                                        insert.Parameters.Add("@sodb", OleDbType.VarChar, 3, "sodb").Value = words[9].Trim();
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                //doprava
                                                case 6: if (words.Count >= 30)
                                                    {
                                                        // Needs at least 30 fields. The first field goes
                                                        // into kod exactly as split, while all other text
                                                        // fields are trimmed.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 2, "kod").Value = words[0];
                                                        insert.Parameters.Add("@naz", OleDbType.VarChar, 254, "naz").Value = words[1].Trim();
                                                        insert.Parameters.Add("@txt", OleDbType.VarChar, 254, "txt").Value = words[2].Trim();
                                                        if (words[3].Trim() == "") insert.Parameters.Add("@tle", OleDbType.Double, 20, "tle").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@tle", OleDbType.Double, 20, "tle").Value = double.Parse(Global.carkuZaTecku(words[3].Trim()));
                                                        if (words[4].Trim() == "") insert.Parameters.Add("@tos", OleDbType.Double, 20, "tos").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@tos", OleDbType.Double, 20, "tos").Value = double.Parse(Global.carkuZaTecku(words[4].Trim()));
                                                        if (words[5].Trim() == "") insert.Parameters.Add("@pnm", OleDbType.Double, 20, "pnm").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pnm", OleDbType.Double, 20, "pnm").Value = double.Parse(Global.carkuZaTecku(words[5].Trim()));
                                                        if (words[6].Trim() == "") insert.Parameters.Add("@pzn", OleDbType.Double, 20, "pzn").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pzn", OleDbType.Double, 20, "pzn").Value = double.Parse(Global.carkuZaTecku(words[6].Trim()));
                                                        if (words[7].Trim() == "") insert.Parameters.Add("@ren", OleDbType.Double, 20, "ren").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ren", OleDbType.Double, 20, "ren").Value = double.Parse(Global.carkuZaTecku(words[7].Trim()));
                                                        if (words[8].Trim() == "") insert.Parameters.Add("@cen", OleDbType.Double, 20, "cen").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@cen", OleDbType.Double, 20, "cen").Value = double.Parse(Global.carkuZaTecku(words[8].Trim()));
                                                        if (words[9].Trim() == "") insert.Parameters.Add("@bod", OleDbType.Double, 20, "bod").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@bod", OleDbType.Double, 20, "bod").Value = double.Parse(Global.carkuZaTecku(words[9].Trim()));
                                                        // dokl, minuh, drun, druk and rez1 to rez8 are
                                                        // integer columns parsed with int.Parse, so these
                                                        // fields must hold whole numbers or be blank.
                                                        if (words[10].Trim() == "") insert.Parameters.Add("@dokl", OleDbType.Integer, 20, "dokl").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@dokl", OleDbType.Integer, 20, "dokl").Value = int.Parse(words[10].Trim());
                                                        insert.Parameters.Add("@pwkm", OleDbType.VarChar, 1, "pwkm").Value = words[11].Trim();
                                                        insert.Parameters.Add("@pvkc", OleDbType.VarChar, 1, "pvkc").Value = words[12].Trim();
                                                        insert.Parameters.Add("@vakm", OleDbType.VarChar, 1, "vakm").Value = words[13].Trim();
                                                        insert.Parameters.Add("@vakc", OleDbType.VarChar, 1, "vakc").Value = words[14].Trim();
                                                        insert.Parameters.Add("@smsaz", OleDbType.VarChar, 1, "smsaz").Value = words[15].Trim();
                                                        insert.Parameters.Add("@smbod", OleDbType.VarChar, 1, "smbod").Value = words[16].Trim();
                                                        insert.Parameters.Add("@smpau", OleDbType.VarChar, 1, "smpau").Value = words[17].Trim();
                                                        insert.Parameters.Add("@szpmn", OleDbType.VarChar, 1, "szpmn").Value = words[18].Trim();
                                                        if (words[19].Trim() == "") insert.Parameters.Add("@minuh", OleDbType.Integer, 20, "minuh").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@minuh", OleDbType.Integer, 20, "minuh").Value = int.Parse(words[19].Trim());
                                                        if (words[20].Trim() == "") insert.Parameters.Add("@drun", OleDbType.Integer, 20, "drun").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@drun", OleDbType.Integer, 20, "drun").Value = int.Parse(words[20].Trim());
                                                        if (words[21].Trim() == "") insert.Parameters.Add("@druk", OleDbType.Integer, 20, "druk").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@druk", OleDbType.Integer, 20, "druk").Value = int.Parse(words[21].Trim());
                                                        if (words[22].Trim() == "") insert.Parameters.Add("@rez1", OleDbType.Integer, 20, "rez1").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez1", OleDbType.Integer, 20, "rez1").Value = int.Parse(words[22].Trim());
                                                        if (words[23].Trim() == "") insert.Parameters.Add("@rez2", OleDbType.Integer, 20, "rez2").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez2", OleDbType.Integer, 20, "rez2").Value = int.Parse(words[23].Trim());
                                                        if (words[24].Trim() == "") insert.Parameters.Add("@rez3", OleDbType.Integer, 20, "rez3").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez3", OleDbType.Integer, 20, "rez3").Value = int.Parse(words[24].Trim());
                                                        if (words[25].Trim() == "") insert.Parameters.Add("@rez4", OleDbType.Integer, 20, "rez4").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez4", OleDbType.Integer, 20, "rez4").Value = int.Parse(words[25].Trim());
                                                        if (words[26].Trim() == "") insert.Parameters.Add("@rez5", OleDbType.Integer, 20, "rez5").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez5", OleDbType.Integer, 20, "rez5").Value = int.Parse(words[26].Trim());
                                                        if (words[27].Trim() == "") insert.Parameters.Add("@rez6", OleDbType.Integer, 20, "rez6").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez6", OleDbType.Integer, 20, "rez6").Value = int.Parse(words[27].Trim());
                                                        if (words[28].Trim() == "") insert.Parameters.Add("@rez7", OleDbType.Integer, 20, "rez7").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez7", OleDbType.Integer, 20, "rez7").Value = int.Parse(words[28].Trim());
                                                        if (words[29].Trim() == "") insert.Parameters.Add("@rez8", OleDbType.Integer, 20, "rez8").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@rez8", OleDbType.Integer, 20, "rez8").Value = int.Parse(words[29].Trim());
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                //zdravotní pojišťovny
                                                case 7: if (words.Count >= 30)
                                                    {
                                                        // Lines with fewer than 30 fields are skipped,
                                                        // although only fields 0 to 15 are mapped to
                                                        // parameters here.
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 3, "kod").Value = words[0].Trim();
                                                        insert.Parameters.Add("@nazev", OleDbType.VarChar, 100, "nazev").Value = words[1].Trim();
                                                        insert.Parameters.Add("@adresa1", OleDbType.VarChar, 100, "adresa1").Value = words[2].Trim();
                                                        insert.Parameters.Add("@adresa2", OleDbType.VarChar, 100, "adresa2").Value = words[3].Trim();
                                                        insert.Parameters.Add("@obec", OleDbType.VarChar, 100, "obec").Value = words[4].Trim();
                                                        insert.Parameters.Add("@psc", OleDbType.VarChar, 6, "psc").Value = words[5].Trim();
                                                        insert.Parameters.Add("@telefon", OleDbType.VarChar, 30, "telefon").Value = words[6].Trim();
                                                        insert.Parameters.Add("@mobil", OleDbType.VarChar, 30, "mobil").Value = words[7].Trim();
                                                        insert.Parameters.Add("@email", OleDbType.VarChar, 100, "email").Value = words[8].Trim();
                                                        insert.Parameters.Add("@web", OleDbType.VarChar, 100, "web").Value = words[9].Trim();
                                                        insert.Parameters.Add("@jmeno", OleDbType.VarChar, 30, "jmeno").Value = words[10].Trim();
                                                        insert.Parameters.Add("@ic", OleDbType.VarChar, 10, "ic").Value = words[11].Trim();
                                                        insert.Parameters.Add("@dic", OleDbType.VarChar, 20, "dic").Value = words[12].Trim();
                                                        // bod is parsed to an int, whereas pocet and
                                                        // splatnost below are passed as their trimmed text
                                                        // to integer-typed parameters, leaving the
                                                        // conversion to the provider.
                                                        if (words[13].Trim() == "") insert.Parameters.Add("@bod", OleDbType.Integer, 20, "bod").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@bod", OleDbType.Integer, 20, "bod").Value = int.Parse(words[13].Trim());
                                                        if (words[14].Trim() == "") insert.Parameters.Add("@pocet", OleDbType.Integer, 20, "pocet").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pocet", OleDbType.Integer, 20, "pocet").Value = words[14].Trim();
                                                        if (words[15].Trim() == "") insert.Parameters.Add("@splatnost", OleDbType.Integer, 20, "splatnost").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@splatnost", OleDbType.Integer, 20, "splatnost").Value = words[15].Trim();
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                //PSČ
                                                case 8: if (words.Count >= 6)
                                                    {
                                                        // The postcode file is split on ';' by ParsujString,
                                                        // and the first six fields map in order, starting
                                                        // with the community name and ending with the
                                                        // municipality name.
                                                        insert.Parameters.Add("@nazcobce", OleDbType.VarChar, 100, "nazcobce").Value = words[0].Trim();
                                                        insert.Parameters.Add("@psc", OleDbType.VarChar, 5, "psc").Value = words[1].Trim();
                                                        insert.Parameters.Add("@nazpost", OleDbType.VarChar, 100, "nazpost").Value = words[2].Trim();
                                                        insert.Parameters.Add("@kodokresu", OleDbType.VarChar, 5, "kodokresu").Value = words[3].Trim();
                                                        insert.Parameters.Add("@nazokresu", OleDbType.VarChar, 100, "nazokresu").Value = words[4].Trim();
                                                        insert.Parameters.Add("@nazobce", OleDbType.VarChar, 100, "nazobce").Value = words[5].Trim();
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                //iČPP
                                                case 9: if (words.Count >= 13)
                                                    {
                                                        // Date fields in this list use the fixed yyyyMMdd
                                                        // layout with the invariant culture, so parsing does
                                                        // not depend on the machine's regional settings; any
                                                        // other layout throws FormatException.
                                                        IFormatProvider culture = System.Globalization.CultureInfo.InvariantCulture;
                                                        insert.Parameters.Add("@icpp", OleDbType.VarChar, 8, "icpp").Value = words[0].Trim();
                                                        insert.Parameters.Add("@odb", OleDbType.VarChar, 3, "odb").Value = words[1].Trim();
                                                        // od and do are nullable dates: blank fields store
                                                        // NULL, otherwise ParseExact must succeed, for
                                                        // example the eight digits of year, month and day
                                                        // written with no separators.
                                                        if (words[2].Trim() == "") insert.Parameters.Add("@od", OleDbType.Date, 50, "od").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@od", OleDbType.Date, 50, "od").Value = DateTime.ParseExact(words[2].Trim(), "yyyyMMdd", culture);
                                                        if (words[3].Trim() == "") insert.Parameters.Add("@do", OleDbType.Date, 50, "do").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@do", OleDbType.Date, 50, "do").Value = DateTime.ParseExact(words[3].Trim(), "yyyyMMdd", culture);
                                                        insert.Parameters.Add("@nazz", OleDbType.VarChar, 80, "nazz").Value = words[4].Trim();
                                                        insert.Parameters.Add("@nap", OleDbType.VarChar, 80, "nap").Value = words[5].Trim();
                                                        insert.Parameters.Add("@adr2", OleDbType.VarChar, 80, "adr2").Value = words[6].Trim();
                                                        insert.Parameters.Add("@adr1", OleDbType.VarChar, 80, "adr1").Value = words[7].Trim();
                                                        insert.Parameters.Add("@psc", OleDbType.VarChar, 5, "psc").Value = words[8].Trim();
                                                        insert.Parameters.Add("@pri", OleDbType.VarChar, 80, "pri").Value = words[9].Trim();
                                                        // uzi is three-valued: a blank field gives NULL,
                                                        // exactly "T" gives true, and any other non-blank
                                                        // text, including a lower-case "t", gives false.
                                                        if (words[10].Trim() == "") insert.Parameters.Add("@uzi", OleDbType.Boolean, 1, "uzi").Value = DBNull.Value;
                                                        else
                                                        {
                                                            insert.Parameters.Add("@uzi", OleDbType.Boolean, 1, "uzi").Value = (words[10].Trim() == "T");
                                                        }
                                                        insert.Parameters.Add("@nesmlvzp", OleDbType.VarChar, 1, "nesmlvzp").Value = words[11].Trim();
                                                        insert.Parameters.Add("@kod", OleDbType.VarChar, 8, "kod").Value = words[12].Trim();
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                // Age coefficient list, split on ',': kod, vekod and
                                                // vekdo are nullable integers, vekkoef a nullable
                                                // double, and datod and datdo short text kept as
                                                // read.
                                                case 10: if (words.Count >= 6)
                                                    {
                                                        // int.Parse accepts surrounding whitespace and a
                                                        // leading sign, but not separators or decimals.
                                                        if (words[0].Trim() == "") insert.Parameters.Add("@kod", OleDbType.Integer, 20, "kod").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@kod", OleDbType.Integer, 20, "kod").Value = int.Parse(words[0].Trim());
                                                        if (words[1].Trim() == "") insert.Parameters.Add("@vekod", OleDbType.Integer, 20, "vekod").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@vekod", OleDbType.Integer, 20, "vekod").Value = int.Parse(words[1].Trim());
                                                        if (words[2].Trim() == "") insert.Parameters.Add("@vekdo", OleDbType.Integer, 20, "vekdo").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@vekdo", OleDbType.Integer, 20, "vekdo").Value = int.Parse(words[2].Trim());
                                                        if (words[3].Trim() == "") insert.Parameters.Add("@vekkoef", OleDbType.Double, 20, "vekkoef").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@vekkoef", OleDbType.Double, 20, "vekkoef").Value = double.Parse(Global.carkuZaTecku(words[3].Trim()));
                                                        // datod and datdo are stored as text of declared
                                                        // size 4 and are not parsed as dates.
                                                        insert.Parameters.Add("@datod", OleDbType.VarChar, 4, "datod").Value = words[4].Trim();
                                                        insert.Parameters.Add("@datdo", OleDbType.VarChar, 4, "datdo").Value = words[5].Trim();
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                // Degression list, split on '|': each line needs two
                                                // fields, a number of insured persons and a
                                                // coefficient, both nullable doubles.
                                                case 11: if (words.Count >= 2)
                                                    {
                                                        // pojistencu is stored as a double even though it
                                                        // counts people, so a file value with a fractional
                                                        // part is accepted.
                                                        if (words[0].Trim() == "") insert.Parameters.Add("@pojistencu", OleDbType.Double, 20, "pojistencu").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@pojistencu", OleDbType.Double, 20, "pojistencu").Value = double.Parse(Global.carkuZaTecku(words[0].Trim()));
                                                        if (words[1].Trim() == "") insert.Parameters.Add("@koeficient", OleDbType.Double, 20, "koeficient").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@koeficient", OleDbType.Double, 20, "koeficient").Value = double.Parse(Global.carkuZaTecku(words[1].Trim()));
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                                // Vaccination list, split on '|', needs at least 16
                                                // fields; the invariant culture is used for the
                                                // expirace date below.
                                                case 12: if (words.Count >= 16)
                                                    {
                                                        // Only expirace uses this culture; the integer
                                                        // fields go through int.Parse with the current
                                                        // culture.
                                                        IFormatProvider culture = System.Globalization.CultureInfo.InvariantCulture;
                                                        if (words[0].Trim() == "") insert.Parameters.Add("@kod", OleDbType.Integer, 20, "kod").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@kod", OleDbType.Integer, 20, "kod").Value = int.Parse(words[0].Trim());
                                                        if (words[1].Trim() == "") insert.Parameters.Add("@davka", OleDbType.Integer, 20, "davka").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@davka", OleDbType.Integer, 20, "davka").Value = int.Parse(words[1].Trim());
                                                        insert.Parameters.Add("@poradi", OleDbType.VarChar, 12, "poradi").Value = words[2].Trim();
                                                        insert.Parameters.Add("@nazev", OleDbType.VarChar, 30, "nazev").Value = words[3].Trim();
                                                        insert.Parameters.Add("@poznamka", OleDbType.VarChar, 255, "poznamka").Value = words[4].Trim();
                                                        if (words[5].Trim() == "") insert.Parameters.Add("@zactyd", OleDbType.Integer, 20, "zactyd").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zactyd", OleDbType.Integer, 20, "zactyd").Value = int.Parse(words[5].Trim());
                                                        if (words[6].Trim() == "") insert.Parameters.Add("@zacmes", OleDbType.Integer, 20, "zacmes").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zacmes", OleDbType.Integer, 20, "zacmes").Value = int.Parse(words[6].Trim());
                                                        if (words[7].Trim() == "") insert.Parameters.Add("@zacrok", OleDbType.Integer, 20, "zacrok").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@zacrok", OleDbType.Integer, 20, "zacrok").Value = int.Parse(words[7].Trim());
                                                        if (words[8].Trim() == "") insert.Parameters.Add("@kontyd", OleDbType.Integer, 20, "kontyd").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@kontyd", OleDbType.Integer, 20, "kontyd").Value = int.Parse(words[8].Trim());
                                                        if (words[9].Trim() == "") insert.Parameters.Add("@konmes", OleDbType.Integer, 20, "konmes").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@konmes", OleDbType.Integer, 20, "konmes").Value = int.Parse(words[9].Trim());
                                                        if (words[10].Trim() == "") insert.Parameters.Add("@konrok", OleDbType.Integer, 20, "konrok").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@konrok", OleDbType.Integer, 20, "konrok").Value = int.Parse(words[10].Trim());
                                                        if (words[11].Trim() == "") insert.Parameters.Add("@ochrana", OleDbType.Integer, 20, "ochrana").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@ochrana", OleDbType.Integer, 20, "ochrana").Value = int.Parse(words[11].Trim());
                                                        // autokop follows the same three-valued rule as uzi:
                                                        // blank gives NULL, "T" gives true, and anything
                                                        // else gives false.
                                                        if (words[12].Trim() == "") insert.Parameters.Add("@autokop", OleDbType.Boolean, 1, "autokop").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@autokop", OleDbType.Boolean, 1, "autokop").Value = (words[12].Trim() == "T");
                                                        insert.Parameters.Add("@nazlatky", OleDbType.VarChar, 35, "nazlatky").Value = words[13].Trim();
                                                        insert.Parameters.Add("@sarze", OleDbType.VarChar, 20, "sarze").Value = words[14].Trim();
                                                        // expirace must be blank or an exact yyyyMMdd
                                                        // string; any other form stops the import with a
                                                        // FormatException.
                                                        if (words[15].Trim() == "") insert.Parameters.Add("@expirace", OleDbType.Date, 20, "expirace").Value = DBNull.Value;
                                                        else insert.Parameters.Add("@expirace", OleDbType.Date, 20, "expirace").Value = DateTime.ParseExact(words[15].Trim(), "yyyyMMdd", culture);
                                                        insert.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                                                        ok = true;
                                                    }
                                                    break;
                                            }
                                            //máme prikaz k provedení
                                            if (ok) insert.ExecuteNonQuery();
                                            // The bar is set before pocet is incremented, so after
                                            // the last line it shows lines.Length - 1, which never
                                            // exceeds the maximum set earlier.
                                            aProgress.Value = pocet;
                                            // Counts every line, including those skipped because
                                            // they had too few fields, so the success message
                                            // reports lines read rather than rows inserted for
                                            // text lists.
                                            pocet++;
                                        }
                                    }
                                }
                                finally
                                {
                                    // Runs even when parsing or an insert throws, so the wait
                                    // window, progress bar, label and cursor are always restored.
                                    // The exception then leaves the method and the success message
                                    // below is not shown.
                                    Cekej.zastavCekacku();
                                    aProgress.Visible = false;
                                    aStatus.Visible = false;
                                    Cursor.Current = Cursors.Default;
                                }
                                // Reached only when the try block completes; the shown path is the
                                // one chosen in the dialog, even when the data came from a file
                                // extracted from an archive.
                                Global.Info("Import ze souboru \"" + m_dialog.FileName + "\" proběhl úspěšně (" + pocet.ToString() + " záznamů)!");
                                return true;
                            }
                            else
                            {
                                // Shown when the expected extracted file, or the chosen file
                                // itself, does not exist at import time.
                                Global.Chyba("Soubor archívu \"" + m_dialog.FileName + "\" nelze rozbalit, patrně poškozený archív !");
                                return false;
                            }
                        }
                        //není
                        else
                        {
                            // Shown when the chosen archive has no entries, so no file name was
                            // found for import.
                            Global.Chyba("Soubor archívu \"" + m_dialog.FileName + "\" neobsahoval informace pro import !");
                            return false;
                        }
                    }
                    //není
                    else
                    {
                        // Covers a path that vanished between being chosen in the dialog and this
                        // check.
                        Global.Chyba("Soubor \"" + m_dialog.FileName + "\" neexistuje !");
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        //metoda smaže číselník z databáze
        public static void smazCiselnik(int aCo)
        {
            //máme smazat číselník
            string prikaz = "";
            // Deletes only rows whose vlastni flag is false, so rows the user entered, stored with
            // vlastni true, survive a reimport. For aCo outside 0 to 13 the statement text stays
            // empty.
            switch (aCo)
            {
                case 0: prikaz = "delete from diagnozy where vlastni = @vlastni"; break;
                case 1: prikaz = "delete from vykony where vlastni = @vlastni"; break;
                case 2: prikaz = "delete from leky where vlastni = @vlastni"; break;
                case 3: prikaz = "delete from lekyindiv where vlastni = @vlastni"; break;
                case 4: prikaz = "delete from zdrprostredky where vlastni = @vlastni"; break;
                case 5: prikaz = "delete from odbornosti where vlastni = @vlastni"; break;
                case 6: prikaz = "delete from doprava where vlastni = @vlastni"; break;
                case 7: prikaz = "delete from pojistovny where vlastni = @vlastni"; break;
                case 8: prikaz = "delete from psc where vlastni = @vlastni"; break;
                case 9: prikaz = "delete from icpp where vlastni = @vlastni"; break;
                case 10: prikaz = "delete from vekkoeficient where vlastni = @vlastni"; break;
                case 11: prikaz = "delete from degreskoef where vlastni = @vlastni"; break;
                case 12: prikaz = "delete from cisockovani where vlastni = @vlastni"; break;
                case 13: prikaz = "delete from cislaborator where vlastni = @vlastni"; break;
            }
            // Opens the shared connection when closed. The finally block closes it again
            // regardless of its earlier state, so callers relying on an open connection must
            // reopen it, as importujCiselnik does.
            OleDbCommand delete = OleDb.prikazDatabaze(prikaz, pripojeniDatabaze);
            if (delete.Connection.State == ConnectionState.Closed) delete.Connection.Open();
            try
            {
                // Every handled list binds the same single boolean parameter, so all 14 cases
                // share one body.
                switch (aCo)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13: delete.Parameters.Clear();
                        // The false value picks out imported rows; the statement never touches
                        // rows where vlastni is true.
                        delete.Parameters.Add("@vlastni", OleDbType.Boolean, 1, "vlastni").Value = false;
                        break;
                }
                // Runs even when the statement text is empty; for an unknown aCo any provider
                // error is thrown to the caller after the finally block has closed the connection.
                delete.ExecuteNonQuery();
            }
            finally
            {
                // Closes the connection only when it is open, so an Open failure above does not
                // cause a second exception here.
                if (delete.Connection.State == ConnectionState.Open) delete.Connection.Close();
            }
        }

        //metoda kontroluje existenci záznamu v tabulce, nebo jeho neduplicitu
        public static bool kontrolaExistenceVTabulce(string aTabulka, string[] aNazvyPoli, object[] aHodnotyPoli, int aVlastniId)
        {
            // Returns true when another row in the table, different from aVlastniId, already holds
            // all the given field values.
            bool retval = false;
            // Table and field names are inserted directly into the SQL text, so they must be valid
            // identifiers. For table "pojistovny" and fields {"kod"} the text becomes "select
            // COUNT(*) from pojistovny where ID <> @ID and kod = @kod ".
            string prikaz = "select COUNT(*) from " + aTabulka + " where ID <> @ID ";
            // aNazvyPoli and aHodnotyPoli are paired by index, so aHodnotyPoli needs at least as
            // many items as aNazvyPoli, otherwise indexing throws.
            for (int i = 0; i < aNazvyPoli.Count(); i++)
            {
                prikaz += "and " + aNazvyPoli[i] + " = @" + aNazvyPoli[i] + " ";
            }
            // Opens the shared connection if needed and leaves it open afterwards.
            OleDbCommand select = OleDb.prikazDatabaze(prikaz, pripojeniDatabaze);
            if (select.Connection.State == ConnectionState.Closed) select.Connection.Open();
            select.Parameters.Clear();
            // Excluding the caller's own ID keeps a record being edited from counting as its own
            // duplicate.
            select.Parameters.Add("@ID", OleDbType.Integer, 8, "ID").Value = aVlastniId;
            for (int i = 0; i < aNazvyPoli.Count(); i++)
            {
                if (aHodnotyPoli[i] == null) select.Parameters.AddWithValue("@" + aNazvyPoli, DBNull.Value);
                else select.Parameters.AddWithValue("@" + aNazvyPoli, aHodnotyPoli[i]);
            }
            select.ExecuteNonQuery();
            // COUNT(*) always yields a single number, so Convert.ToInt32 gets a value even when
            // nothing matches, and any nonzero count means the values are taken.
            retval = Convert.ToInt32(select.ExecuteScalar()) != 0;
            return retval;
        }

        //metoda vrací hodnotu z daného pole tabulky nastavení
        public static object dejNastaveni(string aPole)
        {
            // aPole is placed straight into the select list, so it must name a column, or an
            // expression, of the nastaveni table. The result is read from the first row returned.
            OleDbCommand select = OleDb.prikazDatabaze("select " + aPole + " as pole from nastaveni", pripojeniDatabaze);
            if (select.Connection.State == ConnectionState.Closed) select.Connection.Open();
            select.ExecuteNonQuery();
            return select.ExecuteScalar();
        }

        //metoda vrací hodnotu z daného pole tabulky uživatelé pro daný záznam z tabulky uživatelé
        public static object dejUzivatele(string aPole, int aId)
        {
            // ExecuteScalar returns null when no row has the given id, and DBNull.Value when the
            // row exists but the field is empty, so callers must handle both.
            OleDbCommand select = OleDb.prikazDatabaze("select " + aPole + " as pole from uzivatele where id = @id", pripojeniDatabaze);
            select.Parameters.Add("@id", OleDbType.Integer).Value = aId;
            if (select.Connection.State == ConnectionState.Closed) select.Connection.Open();
            select.ExecuteNonQuery();
            return select.ExecuteScalar();
        }

        //metoda vrací hodnotu z daného pole tabulky pracoviště pro daný záznam z tabulky pracoviště
        public static object dejPracoviste(string aPole, int aId)
        {
            // Same pattern as dejUzivatele for the pracoviste table: the field name is inserted
            // into the SQL text and the id is bound as an integer parameter.
            OleDbCommand select = OleDb.prikazDatabaze("select " + aPole + " as pole from pracoviste where id = @id", pripojeniDatabaze);
            select.Parameters.Add("@id", OleDbType.Integer).Value = aId;
            if (select.Connection.State == ConnectionState.Closed) select.Connection.Open();
            select.ExecuteNonQuery();
            return select.ExecuteScalar();
        }

        //metoda vrací hodnotu z daného pole tabulky pacienti pro daný záznam z tabulky pacienti
        public static object dejPacienta(string aPole, int aId)
        {
            // Same pattern for the pacienti table; the connection is opened when closed and left
            // open for later calls.
            OleDbCommand select = OleDb.prikazDatabaze("select " + aPole + " as pole from pacienti where id = @id", pripojeniDatabaze);
            select.Parameters.Add("@id", OleDbType.Integer).Value = aId;
            if (select.Connection.State == ConnectionState.Closed) select.Connection.Open();
            select.ExecuteNonQuery();
            return select.ExecuteScalar();
        }

        //metoda pársuje stringy aRetez a vrací je jako List<string>
        public static List<string> ParsujString(string aRetez, int aCo)
        {
            // The result always has at least one element, because the remaining text is added
            // after the loop, so an empty input returns a list with one empty string.
            List<string> retval = new List<string>();
            char odel;
            // Lists 3, 9, 11 and 12 are split on '|', list 8 on ';', and every other value on ',';
            // list 13 is never passed here because it is read as XML.
            switch (aCo)
            {
                case 3: odel = '|'; break;
                case 8: odel = ';'; break;
                case 9: odel = '|'; break;
                case 11: odel = '|'; break;
                case 12: odel = '|'; break;
                default: odel = ','; break;
            }
            string s = "";
            // h counts double quotes seen since the last split. A delimiter is treated as text
            // only while exactly one quote has been seen, so a delimiter sits inside a field only
            // between its opening and closing quote.
            int h = 0;
            for (int i = 0; i < aRetez.Length; i++)
            {
                // Quote characters are never copied into the field. For `a,"b,c",d` with ',' the
                // result is "a", "b,c", "d": the first quote sets h to 1, the comma inside is
                // kept, the closing quote makes h 2, and the next comma splits again.
                if (aRetez[i] != '\"')
                {
                    // After a split h goes back to 0; a third quote in one field makes h 3, so
                    // delimiters split again from that point.
                    if (aRetez[i] == odel && h != 1)
                    {
                        retval.Add(s);
                        s = "";
                        h = 0;
                    }
                    else
                    {
                        s = s + aRetez[i];
                    }
                }
                else
                {
                    // Only the count changes here; an empty quoted field `""` leaves s empty and h
                    // at 2, so the next delimiter still ends it as an empty string.
                    h = h + 1;
                }
            }
            // Adds the text after the last delimiter, so a line ending with a delimiter yields an
            // extra empty field at the end.
            retval.Add(s);
            return retval;
        }

        //metoda provede komprimaci databáze Access
        public static void CompactAccessDB()
        {
            // Shows the wait window and pumps messages so it paints before the slow, blocking
            // compaction starts.
            Cekej.spustCekacku(null);
            Application.DoEvents();
            bool chyba = false;
            // The open forms are copied to a list first, because closing a form changes
            // Application.OpenForms, and changing that collection while iterating it would throw.
            List<Form> m_forms = new List<Form>();
            foreach (Form m_form in Application.OpenForms)
            {
                m_forms.Add(m_form);
            }
            // Leaves the main form and the wait window open and closes every other form, so no
            // form keeps using the database while its file is replaced.
            foreach (Form m_form in m_forms) //cyklus zavření všech formů kromě hlavního a čekacího formu
            {
                if (!(m_form is Hlavni) && !(m_form is Cekej)) m_form.Close();
            }
            string soubor = souborDatabaze;
            // Source connection string for the compaction; it points at the current database file
            // with an empty password.
            string provider = "Provider=Microsoft.JET.OLEDB.4.0;Data source=" + soubor + ";Jet OLEDB:Database Password=";
            // The shared connection must be closed first, because compaction needs exclusive
            // access to the file; after this routine it stays closed until a later caller opens it
            // again.
            OleDb.ZavriDatabazi(pripojeniDatabaze);
            // Creates the Jet replication COM object by ProgID through late binding. If that
            // component is not registered, GetTypeFromProgID returns null and this line throws
            // outside the try block below.
            object o = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
            // The compacted copy is written to a fixed name in the temp folder and later moved
            // over the original.
            string dtemp = Path.GetTempPath() + "temp.mdb";
            // The two arguments are the source and destination connection strings, passed to
            // CompactDatabase in that order.
            object[] args = new object[2] { provider, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dtemp + ";Jet OLEDB:Engine Type=5" };
            try
            {
                // Any leftover temp.mdb is removed first, because CompactDatabase cannot write to
                // an existing destination file.
                if (File.Exists(dtemp)) File.Delete(dtemp);
                // Invoked by reflection through the COM object's type. Any failure, including the
                // original file still being locked, is caught, reported as missing exclusive
                // access, and leaves the original file untouched.
                o.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, o, args);
            }
            catch { chyba = true; Global.Varovani("Operace se nezdařila, aplikace nemůže zajistit potřebný výhradní přístup k databázi !"); }

            // The original is replaced only after a successful compaction, so a failed compaction
            // never deletes the database.
            if (!chyba)
            {
                string db = soubor;
                try
                {
                    // Deletes the original and then moves the compacted copy into its place. If
                    // the move fails after the delete, the database exists only as temp.mdb in the
                    // temp folder.
                    File.Delete(db);
                    // File.Move keeps the original file name, so souborDatabaze and the shared
                    // connection string remain valid without change.
                    File.Move(dtemp, db);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
                    o = null;
                }
                catch { Global.Varovani("Operace se nezdařila, aplikace nemůže zajistit potřebný výhradní přístup k databázi !"); chyba = true; }
            }
            // The wait window is closed on every path; the success message appears only when both
            // compaction and the file swap succeeded.
            Cekej.zastavCekacku();
            if (!chyba) Global.Info("Oprava databáze dokončena !");
        }

        //metoda kontroluje, jestli na serveru existuje novější verze programu
        public static bool kontrolaAktualizace()
        {
            // Returns true only when a newer build is found and the user agrees to update now;
            // every failure or a negative answer returns false.
            bool retval = false;
            // The whole check, including downloads, is skipped unless the configuration file
            // enables the check at startup.
            if (provadetAktualizaciPoStartu())
            {
                Cekej.spustCekacku(null);
                string url = "http://updates.example/support/";
                string cestaBase = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
                string src = "ordinace.xml";
                string urlSrc = null;
                // One WebClient is used for all downloads below, so the proxy set here also
                // applies to the version file.
                WebClient m_web = new WebClient();
                // A proxy is configured only when the nastaveni table holds a non-empty
                // proxyserver. Port, user, password and domain are read from the same table, and
                // each dejNastaveni call runs a separate query.
                if (!string.IsNullOrEmpty(Global.ObjectToString(Knihovna.dejNastaveni("proxyserver"))))
                {
                    m_web.Proxy = new WebProxy(Global.ObjectToString(Knihovna.dejNastaveni("proxyserver")), Global.ObjectToInteger(Knihovna.dejNastaveni("proxyport")));
                    m_web.Proxy.Credentials = new NetworkCredential(Global.ObjectToString(Knihovna.dejNastaveni("proxyuser")), Global.ObjectToString(Knihovna.dejNastaveni("proxypassword")), Global.ObjectToString(Knihovna.dejNastaveni("proxyuserdomain")));
                }
                // Fetches each of the four helper files only if it is missing from the program
                // folder. Any failure is swallowed, and a failure stops the remaining downloads in
                // this block without affecting the version check.
                try
                {
                    // The src variable is reused for each file name in turn and set back to the
                    // version file name afterwards.
                    src = "Aktualizace.exe";
                    if (!File.Exists(cestaBase + src))
                    {
                        urlSrc = url + src;
                        m_web.DownloadFile(urlSrc, cestaBase + src);
                    }
                    src = "selsaRex.NET.dll";
                    if (!File.Exists(cestaBase + src))
                    {
                        urlSrc = url + src;
                        m_web.DownloadFile(urlSrc, cestaBase + src);
                    }
                    src = "ICSharpCode.SharpZipLib.dll";
                    if (!File.Exists(cestaBase + src))
                    {
                        urlSrc = url + src;
                        m_web.DownloadFile(urlSrc, cestaBase + src);
                    }
                    src = "MRG.Controls.UI.dll";
                    if (!File.Exists(cestaBase + src))
                    {
                        if (!File.Exists(cestaBase + src))
                        {
                            urlSrc = url + src;
                            m_web.DownloadFile(urlSrc, cestaBase + src);
                        }
                    }
                }
                catch { }
                // The version description file is always downloaded fresh into the temp folder.
                src = "ordinace.xml";
                urlSrc = url + src;

                //máme soubor na disku
                if (File.Exists(Path.GetTempPath() + src)) File.Delete(Path.GetTempPath() + src);

                try
                {
                    // If the download fails, the catch below leaves retval false, and the stale
                    // copy deleted just before cannot be read by mistake.
                    m_web.DownloadFile(urlSrc, Path.GetTempPath() + src);
                    //kontrola verze
                    if (File.Exists(Path.GetTempPath() + src))
                    {
                        string verze = Application.ProductVersion;
                        string soubor = "ordinace.zip";
                        using (XmlReader rdr = System.Xml.XmlReader.Create(Path.GetTempPath() + src))
                        {
                            // Walks the whole document. Each firma element is read as an XElement,
                            // and only one whose ico child equals the ico value in nastaveni
                            // supplies the server-side file name and version.
                            rdr.MoveToContent();
                            while (rdr.Read())
                            {
                                if (rdr.NodeType == XmlNodeType.Element)
                                {
                                    // Element names are compared case-sensitively here, unlike the
                                    // configuration file lookups, which ignore case.
                                    if (rdr.Name == "firma")
                                    {
                                        // ReadFrom consumes the whole firma element and leaves the
                                        // reader past its end, so its child elements are not
                                        // visited again by the outer loop.
                                        XElement x = XNode.ReadFrom(rdr) as XElement;
                                        // A firma element without an ico, soubor or verze child,
                                        // or a null ico setting, throws; the catch below then
                                        // turns the whole check into false.
                                        if (x != null && x.Element("ico").Value == dejNastaveni("ico").ToString())
                                        {
                                            soubor = x.Element("soubor").Value;
                                            verze = x.Element("verze").Value;
                                        }
                                    }
                                }
                            }
                        }
                        // Both version strings are converted with Global.cisloVerze and compared
                        // numerically. When no firma matched, verze still equals the running
                        // version, so the result stays false.
                        if (Global.cisloVerze(verze) > Global.cisloVerze(Application.ProductVersion))
                        { //je na serveru nov.verze, než v mojí aplikaci
                            retval = true;
                        }
                    }
                }
                catch { }
                // The wait window closes before the question is asked, so the dialog is not
                // covered by it.
                Cekej.zastavCekacku();
                if (retval)
                {
                    // A newer version found is only reported as true when the user answers Yes; No
                    // turns the result back to false.
                    if (Global.Dotaz("Na Internetu nalezena novější verze programu, přejete si provést aktualizaci nyní ?") == DialogResult.Yes)
                    {
                        retval = true;
                    }
                    else { retval = false; }
                }
            }
            return retval;
        }
        
        //metoda vrátí bool, jestli se máme dotazovat na aktualizaci po spuštění aplikace, načte hodnotu z konfiguračního souboru
        public static bool provadetAktualizaciPoStartu()
        {
            // Returns false when the configuration file is missing or has no matching section or
            // node, so the update check is off unless it is enabled explicitly.
            bool retval = false;
            if (File.Exists(souborNastaveni))
            {
                XmlDocument m_xmld;
                XmlNode rootNode;
                m_xmld = new XmlDocument();
                m_xmld.Load(souborNastaveni);
                //uzel Aplikace
                rootNode = m_xmld.DocumentElement;
                // Only the first section named Aktualizace, in any letter case, is examined,
                // because the outer loop breaks after it whether or not PoStartu was found.
                foreach (XmlNode uzelSekce in rootNode.ChildNodes)
                {
                    if (uzelSekce.Name.ToUpper() == "Aktualizace".ToUpper())
                    {
                        foreach (XmlNode uzel in uzelSekce.ChildNodes)
                        {
                            if (uzel.Name.ToUpper() == "PoStartu".ToUpper())
                            {
                                // True only when the node text equals "Ano" ignoring case;
                                // surrounding spaces are not trimmed, so " ano" gives false.
                                retval = uzel.InnerText.ToUpper() == "Ano".ToUpper();
                                break;
                            }
                        }
                        // Stops after the first matching section, so a later Aktualizace section
                        // is never consulted.
                        break;
                    }
                }
            }
            return retval;
        }

        //metoda vypočítá doby trvání dvou dat
        public static double DifferenceTotalYears(DateTime start, DateTime end)
        {
            // Counts whole calendar months from the differences in year and month, ignoring the
            // time of day.
            int months = (end.Year - start.Year) * 12 + (end.Month - start.Month);
            // One month is taken off when the end day falls before the start day. For a year
            // difference of 1, a month difference of 6, an end day of 10 and a start day of 15,
            // months is 12 + 6 - 1 = 17.
            if (end.Day < start.Day)
            {
                months--;
            }
            // Dividing by 12.0 gives a fractional result that changes only in steps of whole
            // months: 17 months gives about 1.4167, and an end before the start gives a negative
            // value.
            return months / 12.0;
        }

        //metoda otevře výchozí emailový klient s předvyplněnými daty v prikazu
        public static void generujEmail(string prikaz)
        {
            // Any exception from Process.Start, for example when nothing is associated with the
            // given string, is turned into the error message instead of propagating.
            try
            {
                // The string is handed to the shell as is; for a mailto string the shell opens
                // whatever program is registered for that scheme.
                System.Diagnostics.Process.Start(prikaz);
            }
            catch
            {
                Global.Chyba("E-mail nelze vygenerovat, není nastaven výchozí e-mailový účet !");
            }
        }
    }
}
