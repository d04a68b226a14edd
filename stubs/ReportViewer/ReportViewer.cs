// A stand-in of Microsoft's report viewer control (Microsoft.Reporting.WinForms), which no registry
// here serves: only the members Ordinace calls. It renders no .rdlc layout; RefreshReport shows the
// report's display name and a grid of each data source's rows.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string DisplayName { get; set; }
        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; private set; } = new LocalReport();
        public IReportViewerMessages Messages { get; set; }
        public bool DocumentMapCollapsed { get; set; }

        public ReportViewer()
        {
            AutoScroll = true;
        }

        /// <summary>
        /// Drops the report and its data sources.
        /// </summary>
        public void Reset()
        {
            LocalReport = new LocalReport();
            Controls.Clear();
        }

        /// <summary>
        /// The stand-in has one display: the grids.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
        }

        /// <summary>
        /// Shows the display name and, under it, one grid a data source (named after it).
        /// </summary>
        public void RefreshReport()
        {
            Controls.Clear();
            Controls.Add(new Label { Text = LocalReport.DisplayName, Dock = DockStyle.Top, Height = 30, Font = new Font(Font.FontFamily, 14, FontStyle.Bold) });
            foreach (ReportDataSource ds in LocalReport.DataSources)
            {
                GroupBox skupina = new GroupBox { Text = ds.Name, Dock = DockStyle.Top, Height = 180 };
                skupina.Controls.Add(new DataGridView { Name = ds.Name, DataSource = ds.Value, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false });
                Controls.Add(skupina);
                skupina.BringToFront();
            }
        }
    }
}
