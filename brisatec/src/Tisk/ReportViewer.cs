/*
 * A Windows Forms window that previews printable reports built from embedded RDLC definitions,
 * with the viewer's toolbar and prompt texts replaced by Czech ones. The constructor builds the
 * designer controls and then the Czech message set. A caller then passes InitializeReport a report
 * file name, a display name and an array of keys. That method picks the tables the report needs by
 * its file name and fills them into the one shared OrdinaceDataSet over
 * Knihovna.pripojeniDatabaze. It registers the matching binding sources as named report data
 * sources, points the viewer at the embedded report and renders it. The form's Load event renders
 * the viewer again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using brisatec.Ordinace;
using brisatec.Ordinace.OrdinaceDataSetTableAdapters;
using Microsoft.Reporting.WinForms;
using brisatec.selsaRex;

namespace brisatec.Tisk
{
    public partial class ReportViewer : Form
    {
        // Zajistí texty anglických tlačítek v češtině
        private LocReport.CustomReportViewerMessages customMessages = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates reportViewer1, whose Messages
        /// object customizeMessages wraps.
        /// </summary>
        public ReportViewer()
        {
            InitializeComponent();
            customizeMessages();
        }

        // Zajistí texty anglických tlačítek v češtině
        private void customizeMessages()
        {
            // The wrapper gets the viewer's current Messages object. It is built once here but
            // only becomes visible when InitializeReport assigns it to reportViewer1.Messages,
            // after the viewer has been reset.
            customMessages = new LocReport.CustomReportViewerMessages(reportViewer1.Messages);
            customMessages.FindButtonText = "Hledej";
            customMessages.FindButtonToolTip = "Hledej";
            customMessages.FindNextButtonText = "Najdi další";
            customMessages.FindNextButtonToolTip = "Najdi další";
            customMessages.SearchTextBoxToolTip = "Hledej text";
            customMessages.TextNotFound = "Hledaný text nenalezen";
            customMessages.NoMoreMatches = "Žádný další výskyt";
            customMessages.BackButtonToolTip = "Zpět";
            customMessages.BackMenuItemText = "Zpět";
            customMessages.DocumentMapButtonToolTip = "dokument Explorer";
            customMessages.DocumentMapMenuItemText = "dokument Explorer";
            customMessages.ExportButtonToolTip = "Export";
            customMessages.ExportMenuItemText = "Export";
            customMessages.FalseValueText = "Špatně";
            customMessages.FirstPageButtonToolTip = "První stránka";
            customMessages.CurrentPageTextBoxToolTip = "Aktuální stránka";
            customMessages.LastPageButtonToolTip = "Poslední stránka";
            customMessages.NextPageButtonToolTip = "Další stránka";
            customMessages.PageOf = "z";
            customMessages.PageSetupButtonToolTip = "Vzhled stránky";
            customMessages.PageSetupMenuItemText = "Stránka nastavení";
            customMessages.ParameterAreaButtonToolTip = "Parametry";
            customMessages.PasswordPrompt = "Heslo";
            customMessages.PreviousPageButtonToolTip = "Předchozí stránka";
            customMessages.PrintButtonToolTip = "Tisknout";
            customMessages.PrintLayoutButtonToolTip = "Vzhled při tisku";
            customMessages.PrintLayoutMenuItemText = "Vzhled při tisku";
            customMessages.PrintMenuItemText = "Vytisknout";
            customMessages.ProgressText = "Sestavování reportu...";
            customMessages.RefreshButtonToolTip = "Obnovit";
            customMessages.RefreshMenuItemText = "Obnovit";
            customMessages.SelectAll = "Vybrat vše";
            customMessages.SelectAValue = "Vybrat";
            customMessages.StopButtonToolTip = "Stop";
            customMessages.StopMenuItemText = "Stop";
            // This second assignment overwrites the TextNotFound value set above, so "Text
            // nenalezen" is the value kept.
            customMessages.TextNotFound = "Text nenalezen";
            customMessages.TotalPagesToolTip = "Celkem stránek";
            customMessages.TrueValueText = "Správná hodnota";
            customMessages.UserNamePrompt = "Uživatelské jméno";
            customMessages.ViewReportButtonText = "Zobrazit sestavu";
            customMessages.ViewReportButtonToolTip = "Zobrazit sestavu";
            customMessages.ZoomControlToolTip = "Zvětšení";
            customMessages.ZoomMenuItemText = "Zvětšení";
            customMessages.ZoomToPageWidth = "Na šířku stránky";
            customMessages.ZoomToWholePage = "Na celou stránku";
        }


        /// <summary>
        /// Sets up and shows one report. aReportResource is the bare RDLC file name (for example
        /// "rpLeky.rdlc"), and aReportDisplayName goes into the viewer and the window title. klice
        /// carries the integer keys that some reports filter by, in a fixed order per report. Any
        /// exception, including a null aReportResource, a null or too short klice, or a database
        /// error from Fill, is caught at the end, and the remaining steps are skipped.
        /// </summary>
        public void InitializeReport(string aReportResource, string aReportDisplayName, object[] klice)
        {
            try
            {
                // Reset returns the viewer to its default state before anything for the new report
                // is set. That is why Messages and the display mode are applied again further
                // down, rather than relying on what earlier calls or the constructor set.
                reportViewer1.Reset();

                // Both sides are upper-cased, so the match ignores case; "RPDIAGNOZY.RDLC" also
                // selects this block. The checks are separate ifs, not else-if, so every
                // comparison runs, but the names differ, so at most one block acts. If none
                // matches, no source is added or filled here, yet the resource is still set and
                // refreshed below.
                if (aReportResource.ToUpper() == ("rpDiagnozy.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsDiagnozy", this.diagnozyBindingSource);
                    // Clearing first drops any sources from the designer or an earlier report. The
                    // first string of each ReportDataSource is the dataset name the report
                    // definition looks its data up by, so it must equal the name used inside the
                    // RDLC.
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    // The connection is set before Fill so the query runs over the application's
                    // shared connection. The designer sets ClearBeforeFill to true on every
                    // adapter, so each Fill replaces the table's rows instead of appending to rows
                    // left from an earlier report.
                    diagnozyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    diagnozyTableAdapter.Fill(this.ordinaceDataSet.diagnozy);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpPacienti.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsPacienti", this.pacientiBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    // The same pattern as the diagnosis block repeats for each single-table
                    // report. The listing reports up to rpIcpp fill their whole table with no key
                    // and ignore klice.
                    pacientiTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pacientiTableAdapter.Fill(this.ordinaceDataSet.pacienti);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpVykony.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsVykony", this.vykonyBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    vykonyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    vykonyTableAdapter.Fill(this.ordinaceDataSet.vykony);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpLeky.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsLeky", this.lekyBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    lekyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    lekyTableAdapter.Fill(this.ordinaceDataSet.leky);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpTransfuze.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsLekyIndiv", this.lekyIndivBindingSource);
                    // rpTransfuze is matched by its file name but reads the lekyindiv table, under
                    // the dataset name "dsLekyIndiv".
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    lekyIndivTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    lekyIndivTableAdapter.Fill(this.ordinaceDataSet.lekyindiv);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpZdrProstredky.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsZdrProstredky", this.zdrProstredkyBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    zdrProstredkyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    zdrProstredkyTableAdapter.Fill(this.ordinaceDataSet.zdrprostredky);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpOdbornosti.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsOdbornosti", this.odbornostiBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    odbornostiTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    odbornostiTableAdapter.Fill(this.ordinaceDataSet.odbornosti);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpDoprava.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsDoprava", this.DopravaBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    dopravaTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    dopravaTableAdapter.Fill(this.ordinaceDataSet.doprava);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpPojistovny.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsPojistovny", this.pojistovnyBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    pojistovnyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pojistovnyTableAdapter.Fill(this.ordinaceDataSet.pojistovny);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpIcpp.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsIcpp", this.icppBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    icppTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    icppTableAdapter.Fill(this.ordinaceDataSet.icpp);
                }

                // Bez tabulkového lineáře
                if (aReportResource.ToUpper() == ("rpRegistrace.rdlc").ToUpper())
                {
                    // Dataset
                    ReportDataSource reportDataSource_DS = new ReportDataSource("dsRegistrace", this.registraceBindingSource);
                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS);

                    // rpRegistrace is the one single-table report that takes a key. klice[0] is
                    // converted and passed to the adapter's Fill, so with klice = { 5 } the
                    // registrace table is filled with the rows that Fill's query selects for 5. A
                    // missing element throws IndexOutOfRangeException, which the catch below
                    // handles.
                    Int32 idRegistrace = selsaRex.Global.ObjectToInteger(klice[0]);
                    registraceTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    registraceTableAdapter.Fill(this.ordinaceDataSet.registrace, idRegistrace);
                }

                // Tabulkovy linear
                if (aReportResource.ToUpper() == ("rpLaborator.rdlc").ToUpper())
                {
                    // This report needs at least three keys, in the order laboratory, doctor,
                    // patient. klice[0] is used twice: for the laborator rows and for the
                    // laboratorhlavicka rows.
                    Int32 idLaborator = selsaRex.Global.ObjectToInteger(klice[0]); // Externi klic do tabulky laborator je ID_KARTA
                    Int32 idLekar = selsaRex.Global.ObjectToInteger(klice[1]);     // Externi klic do tabulky lekar je ID_LEKAR
                    Int32 idPacient = selsaRex.Global.ObjectToInteger(klice[2]);   // Externi klic do tabulky pacient je ID_PACIENT

                    // Four datasets feed this report. The patient data comes from the
                    // pacientlaboratore table, which the registration, sick-note and prescription
                    // reports below also use under the name "dsPacient".
                    ReportDataSource reportDataSource_DS1 = new ReportDataSource("dsLaborator", this.laboratorBindingSource);
                    ReportDataSource reportDataSource_DS2 = new ReportDataSource("dsLekar", this.lekarBindingSource);
                    ReportDataSource reportDataSource_DS3 = new ReportDataSource("dslaboratorhlavicka", this.laboratorhlavickaBindingSource);
                    ReportDataSource reportDataSource_DS4 = new ReportDataSource("dspacientlaboratore", this.pacientLaboratoreBindingSource);

                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS1);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS2);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS3);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS4);

                    // All four adapters get the shared connection before any Fill runs. If a later
                    // Fill throws, the tables filled before it keep their new rows, but the report
                    // is not refreshed in this call.
                    laboratorTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    lekarTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    laboratorhlavickaTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pacientlaboratoreTableAdapter.Connection = Knihovna.pripojeniDatabaze;

                    laboratorTableAdapter.Fill(this.ordinaceDataSet.laborator, idLaborator);
                    lekarTableAdapter.Fill(this.ordinaceDataSet.lekar, idLekar);
                    laboratorhlavickaTableAdapter.Fill(this.ordinaceDataSet.laboratorhlavicka, idLaborator);
                    pacientlaboratoreTableAdapter.Fill(this.ordinaceDataSet.pacientlaboratore, idPacient);
                }
                // Tabulkovy linear
                if (aReportResource.ToUpper() == ("rpRegulUpis.rdlc").ToUpper())
                {
                    // rpRegulUpis and rpRegulDoklad load exactly the same data with the same key
                    // order (fee record, doctor, patient). Only the report definition chosen at
                    // the end differs.
                    Int32 idReg = selsaRex.Global.ObjectToInteger(klice[0]);       // Externi klic do tabulky regpoplatky je ID_REG
                    Int32 idLekar = selsaRex.Global.ObjectToInteger(klice[1]);     // Externi klic do tabulky lekar je ID_REGLEKAR
                    Int32 idPacient = selsaRex.Global.ObjectToInteger(klice[2]);   // Externi klic do tabulky pacient je ID_PACIENT

                    ReportDataSource reportDataSource_DS1 = new ReportDataSource("dsRegPoplatky", this.regPoplatkyBindingSource);
                    ReportDataSource reportDataSource_DS2 = new ReportDataSource("dsLekar", this.lekarBindingSource);
                    // "dsPacient" is bound to pacientLaboratoreBindingSource, so the patient data
                    // here comes from the pacientlaboratore table, not from the pacienti table
                    // used by rpPacienti.
                    ReportDataSource reportDataSource_DS3 = new ReportDataSource("dsPacient", this.pacientLaboratoreBindingSource);

                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS1);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS2);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS3);

                    regpoplatkyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    lekarTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    // lekarTableAdapter and pacientlaboratoreTableAdapter are reused across
                    // reports. Their tables in ordinaceDataSet are refilled, and so replaced, each
                    // time one of these reports is chosen.
                    pacientlaboratoreTableAdapter.Connection = Knihovna.pripojeniDatabaze;

                    regpoplatkyTableAdapter.Fill(this.ordinaceDataSet.regpoplatky, idReg);
                    lekarTableAdapter.Fill(this.ordinaceDataSet.lekar, idLekar);
                    pacientlaboratoreTableAdapter.Fill(this.ordinaceDataSet.pacientlaboratore, idPacient);
                }
                // Tabulkovy linear
                if (aReportResource.ToUpper() == ("rpRegulDoklad.rdlc").ToUpper())
                {
                    // The same setup as rpRegulUpis; klice must again hold at least three values.
                    Int32 idReg = selsaRex.Global.ObjectToInteger(klice[0]);       // Externi klic do tabulky regpoplatky je ID_REG
                    Int32 idLekar = selsaRex.Global.ObjectToInteger(klice[1]);     // Externi klic do tabulky lekar je ID_REGLEKAR
                    Int32 idPacient = selsaRex.Global.ObjectToInteger(klice[2]);   // Externi klic do tabulky pacient je ID_PACIENT

                    ReportDataSource reportDataSource_DS1 = new ReportDataSource("dsRegPoplatky", this.regPoplatkyBindingSource);
                    ReportDataSource reportDataSource_DS2 = new ReportDataSource("dsLekar", this.lekarBindingSource);
                    ReportDataSource reportDataSource_DS3 = new ReportDataSource("dsPacient", this.pacientLaboratoreBindingSource);

                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS1);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS2);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS3);

                    regpoplatkyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    lekarTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pacientlaboratoreTableAdapter.Connection = Knihovna.pripojeniDatabaze;

                    regpoplatkyTableAdapter.Fill(this.ordinaceDataSet.regpoplatky, idReg);
                    lekarTableAdapter.Fill(this.ordinaceDataSet.lekar, idLekar);
                    pacientlaboratoreTableAdapter.Fill(this.ordinaceDataSet.pacientlaboratore, idPacient);
                }

                // Tabulkovy linear
                if (aReportResource.ToUpper() == ("rpNeschopenka.rdlc").ToUpper())
                {
                    // rpNeschopenka and rpNeschopHlaseni each take two keys, the sick-note record
                    // and the patient, and load the same two datasets.
                    Int32 idNesch = selsaRex.Global.ObjectToInteger(klice[0]); // Externi klic do tabulky neschopenky je ID_NESCH
                    Int32 idPacient = selsaRex.Global.ObjectToInteger(klice[1]);

                    ReportDataSource reportDataSource_DS1 = new ReportDataSource("dsNeschopenky", this.neschopenkyBindingSource);
                    ReportDataSource reportDataSource_DS2 = new ReportDataSource("dsPacient", this.pacientLaboratoreBindingSource);

                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS1);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS2);

                    neschopenkyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pacientlaboratoreTableAdapter.Connection = Knihovna.pripojeniDatabaze;

                    neschopenkyTableAdapter.Fill(this.ordinaceDataSet.neschopenky, idNesch);
                    pacientlaboratoreTableAdapter.Fill(this.ordinaceDataSet.pacientlaboratore, idPacient);
                }

                // Tabulkovy linear
                if (aReportResource.ToUpper() == ("rpNeschopHlaseni.rdlc").ToUpper())
                {
                    // Same data as rpNeschopenka. Only the embedded report definition applied at
                    // the end differs.
                    Int32 idNesch = selsaRex.Global.ObjectToInteger(klice[0]); // Externi klic do tabulky neschopenky je ID_NESCH
                    Int32 idPacient = selsaRex.Global.ObjectToInteger(klice[1]);

                    ReportDataSource reportDataSource_DS1 = new ReportDataSource("dsNeschopenky", this.neschopenkyBindingSource);
                    ReportDataSource reportDataSource_DS2 = new ReportDataSource("dsPacient", this.pacientLaboratoreBindingSource);

                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS1);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS2);

                    neschopenkyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pacientlaboratoreTableAdapter.Connection = Knihovna.pripojeniDatabaze;

                    neschopenkyTableAdapter.Fill(this.ordinaceDataSet.neschopenky, idNesch);
                    pacientlaboratoreTableAdapter.Fill(this.ordinaceDataSet.pacientlaboratore, idPacient);
                }

                // Tabulkovy linear
                if (aReportResource.ToUpper() == ("rpRecept.rdlc").ToUpper())
                {
                    // The prescription report takes two keys: klice[0] filters vystavenerecepty,
                    // and klice[1] filters the patient table bound as "dsPacient".
                    Int32 idRec = selsaRex.Global.ObjectToInteger(klice[0]); // Externi klic do tabulky vystaverecept je ID_VREC
                    Int32 idPacient = selsaRex.Global.ObjectToInteger(klice[1]);

                    ReportDataSource reportDataSource_DS1 = new ReportDataSource("dsRecept", this.vystavenereceptyBindingSource);
                    ReportDataSource reportDataSource_DS2 = new ReportDataSource("dsPacient", this.pacientLaboratoreBindingSource);

                    this.reportViewer1.LocalReport.DataSources.Clear();
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS1);
                    this.reportViewer1.LocalReport.DataSources.Add(reportDataSource_DS2);

                    vystavenereceptyTableAdapter.Connection = Knihovna.pripojeniDatabaze;
                    pacientlaboratoreTableAdapter.Connection = Knihovna.pripojeniDatabaze;

                    vystavenereceptyTableAdapter.Fill(this.ordinaceDataSet.vystavenerecepty, idRec);
                    pacientlaboratoreTableAdapter.Fill(this.ordinaceDataSet.pacientlaboratore, idPacient);
                }
                // Everything from here runs for every call that reaches it, whether or not a block
                // above matched. The title starts from the designer's prefix "Náhled sestavy -",
                // so "Léky" gives "Náhled sestavy - Léky".
                reportViewer1.LocalReport.DisplayName = aReportDisplayName;
                this.Text = "Náhled sestavy - " + aReportDisplayName;
                // The embedded resource, set last, is the one the viewer loads: its name is
                // namespace-qualified, as the designer sets it ("brisatec.Ordinace.rpDiagnozy.rdlc").
                reportViewer1.LocalReport.ReportPath = aReportResource;
                reportViewer1.LocalReport.ReportEmbeddedResource = "brisatec.Ordinace." + aReportResource;
                // Print layout shows the report as paged print output. The document map pane
                // starts collapsed.
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.DocumentMapCollapsed = true;

                // The window is maximized on every call, including when the same form instance is
                // reused for another report.
                WindowState = FormWindowState.Maximized;
                // The Czech texts are attached here, after Reset, so they apply to this rendering
                // whichever report was chosen.
                reportViewer1.Messages = customMessages;
                // The display mode is requested once more just before RefreshReport, which renders
                // the report from the data sources and embedded resource set above.
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // Only the exception's message text is passed on. The stack trace and exception
                // type go no further than this handler.
                Global.Chyba(ex.Message);
            }
        }

        /// <summary>
        /// This handler is wired to Load in InitializeComponent and runs when the form is first
        /// shown. If InitializeReport was called before showing, the report renders again with the
        /// sources and resource already in place.
        /// </summary>
        private void ReportViewer_Load(object sender, EventArgs e)
        {
            this.reportViewer1.RefreshReport();
        }

    }
}
