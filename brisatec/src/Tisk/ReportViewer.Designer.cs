namespace brisatec.Tisk
{
    partial class ReportViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.diagnozyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ordinaceDataSet = new brisatec.Ordinace.OrdinaceDataSet();
            this.zdrProstredkyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vykonyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.diagnozyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.diagnozyTableAdapter();
            this.pacientiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pacientiTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.pacientiTableAdapter();
            this.vykonyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.vykonyTableAdapter();
            this.lekyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lekyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.lekyTableAdapter();
            this.lekyIndivBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lekyIndivTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.lekyindivTableAdapter();
            this.zdrProstredkyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.zdrprostredkyTableAdapter();
            this.odbornostiBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.odbornostiTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.odbornostiTableAdapter();
            this.DopravaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dopravaTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.dopravaTableAdapter();
            this.pojistovnyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pojistovnyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.pojistovnyTableAdapter();
            this.icppBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.icppTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.icppTableAdapter();
            this.registraceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.registraceTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.registraceTableAdapter();
            this.laboratorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.laboratorTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.laboratorTableAdapter();
            this.pacientLaboratoreBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pacientlaboratoreTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.pacientlaboratoreTableAdapter();
            this.lekarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lekarTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.lekarTableAdapter();
            this.laboratorhlavickaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.laboratorhlavickaTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.laboratorhlavickaTableAdapter();
            this.regPoplatkyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regpoplatkyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.regpoplatkyTableAdapter();
            this.neschopenkyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.neschopenkyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.neschopenkyTableAdapter();
            this.vystavenereceptyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vystavenereceptyTableAdapter = new brisatec.Ordinace.OrdinaceDataSetTableAdapters.vystavenereceptyTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.diagnozyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordinaceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdrProstredkyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vykonyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacientiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lekyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lekyIndivBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odbornostiBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DopravaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojistovnyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icppBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registraceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laboratorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacientLaboratoreBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lekarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laboratorhlavickaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regPoplatkyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.neschopenkyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vystavenereceptyBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "dsDiagnozy";
            reportDataSource1.Value = this.diagnozyBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "brisatec.Ordinace.rpDiagnozy.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(704, 242);
            this.reportViewer1.TabIndex = 0;
            // 
            // diagnozyBindingSource
            // 
            this.diagnozyBindingSource.DataMember = "diagnozy";
            this.diagnozyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // ordinaceDataSet
            // 
            this.ordinaceDataSet.DataSetName = "OrdinaceDataSet";
            this.ordinaceDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // zdrProstredkyBindingSource
            // 
            this.zdrProstredkyBindingSource.DataMember = "zdrprostredky";
            this.zdrProstredkyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // vykonyBindingSource
            // 
            this.vykonyBindingSource.DataMember = "vykony";
            this.vykonyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // diagnozyTableAdapter
            // 
            this.diagnozyTableAdapter.ClearBeforeFill = true;
            // 
            // pacientiBindingSource
            // 
            this.pacientiBindingSource.DataMember = "pacienti";
            this.pacientiBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // pacientiTableAdapter
            // 
            this.pacientiTableAdapter.ClearBeforeFill = true;
            // 
            // vykonyTableAdapter
            // 
            this.vykonyTableAdapter.ClearBeforeFill = true;
            // 
            // lekyBindingSource
            // 
            this.lekyBindingSource.DataMember = "leky";
            this.lekyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // lekyTableAdapter
            // 
            this.lekyTableAdapter.ClearBeforeFill = true;
            // 
            // lekyIndivBindingSource
            // 
            this.lekyIndivBindingSource.DataMember = "lekyindiv";
            this.lekyIndivBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // lekyIndivTableAdapter
            // 
            this.lekyIndivTableAdapter.ClearBeforeFill = true;
            // 
            // zdrProstredkyTableAdapter
            // 
            this.zdrProstredkyTableAdapter.ClearBeforeFill = true;
            // 
            // odbornostiBindingSource
            // 
            this.odbornostiBindingSource.DataMember = "odbornosti";
            this.odbornostiBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // odbornostiTableAdapter
            // 
            this.odbornostiTableAdapter.ClearBeforeFill = true;
            // 
            // DopravaBindingSource
            // 
            this.DopravaBindingSource.DataMember = "doprava";
            this.DopravaBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // dopravaTableAdapter
            // 
            this.dopravaTableAdapter.ClearBeforeFill = true;
            // 
            // pojistovnyBindingSource
            // 
            this.pojistovnyBindingSource.DataMember = "pojistovny";
            this.pojistovnyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // pojistovnyTableAdapter
            // 
            this.pojistovnyTableAdapter.ClearBeforeFill = true;
            // 
            // icppBindingSource
            // 
            this.icppBindingSource.DataMember = "icpp";
            this.icppBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // icppTableAdapter
            // 
            this.icppTableAdapter.ClearBeforeFill = true;
            // 
            // registraceBindingSource
            // 
            this.registraceBindingSource.DataMember = "registrace";
            this.registraceBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // registraceTableAdapter
            // 
            this.registraceTableAdapter.ClearBeforeFill = true;
            // 
            // laboratorBindingSource
            // 
            this.laboratorBindingSource.DataMember = "laborator";
            this.laboratorBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // laboratorTableAdapter
            // 
            this.laboratorTableAdapter.ClearBeforeFill = true;
            // 
            // pacientLaboratoreBindingSource
            // 
            this.pacientLaboratoreBindingSource.DataMember = "pacientlaboratore";
            this.pacientLaboratoreBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // pacientlaboratoreTableAdapter
            // 
            this.pacientlaboratoreTableAdapter.ClearBeforeFill = true;
            // 
            // lekarBindingSource
            // 
            this.lekarBindingSource.DataMember = "lekar";
            this.lekarBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // lekarTableAdapter
            // 
            this.lekarTableAdapter.ClearBeforeFill = true;
            // 
            // laboratorhlavickaBindingSource
            // 
            this.laboratorhlavickaBindingSource.DataMember = "laboratorhlavicka";
            this.laboratorhlavickaBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // laboratorhlavickaTableAdapter
            // 
            this.laboratorhlavickaTableAdapter.ClearBeforeFill = true;
            // 
            // regPoplatkyBindingSource
            // 
            this.regPoplatkyBindingSource.DataMember = "regpoplatky";
            this.regPoplatkyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // regpoplatkyTableAdapter
            // 
            this.regpoplatkyTableAdapter.ClearBeforeFill = true;
            // 
            // neschopenkyBindingSource
            // 
            this.neschopenkyBindingSource.DataMember = "neschopenky";
            this.neschopenkyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // neschopenkyTableAdapter
            // 
            this.neschopenkyTableAdapter.ClearBeforeFill = true;
            // 
            // vystavenereceptyBindingSource
            // 
            this.vystavenereceptyBindingSource.DataMember = "vystavenerecepty";
            this.vystavenereceptyBindingSource.DataSource = this.ordinaceDataSet;
            // 
            // vystavenereceptyTableAdapter
            // 
            this.vystavenereceptyTableAdapter.ClearBeforeFill = true;
            // 
            // ReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 242);
            this.Controls.Add(this.reportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportViewer";
            this.ShowInTaskbar = false;
            this.Text = "Náhled sestavy -";
            this.Load += new System.EventHandler(this.ReportViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.diagnozyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordinaceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zdrProstredkyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vykonyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacientiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lekyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lekyIndivBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odbornostiBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DopravaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojistovnyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icppBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registraceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laboratorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pacientLaboratoreBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lekarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laboratorhlavickaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regPoplatkyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.neschopenkyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vystavenereceptyBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private brisatec.Ordinace.OrdinaceDataSet ordinaceDataSet;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.diagnozyTableAdapter diagnozyTableAdapter;
        private System.Windows.Forms.BindingSource pacientiBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.pacientiTableAdapter pacientiTableAdapter;
        private System.Windows.Forms.BindingSource diagnozyBindingSource;
        private System.Windows.Forms.BindingSource vykonyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.vykonyTableAdapter vykonyTableAdapter;
        private System.Windows.Forms.BindingSource lekyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.lekyTableAdapter lekyTableAdapter;
        private System.Windows.Forms.BindingSource lekyIndivBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.lekyindivTableAdapter lekyIndivTableAdapter;
        private System.Windows.Forms.BindingSource zdrProstredkyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.zdrprostredkyTableAdapter zdrProstredkyTableAdapter;
        private System.Windows.Forms.BindingSource odbornostiBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.odbornostiTableAdapter odbornostiTableAdapter;
        private System.Windows.Forms.BindingSource DopravaBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.dopravaTableAdapter dopravaTableAdapter;
        private System.Windows.Forms.BindingSource pojistovnyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.pojistovnyTableAdapter pojistovnyTableAdapter;
        private System.Windows.Forms.BindingSource icppBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.icppTableAdapter icppTableAdapter;
        private System.Windows.Forms.BindingSource registraceBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.registraceTableAdapter registraceTableAdapter;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource laboratorBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.laboratorTableAdapter laboratorTableAdapter;
        private System.Windows.Forms.BindingSource pacientLaboratoreBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.pacientlaboratoreTableAdapter pacientlaboratoreTableAdapter;
        private System.Windows.Forms.BindingSource lekarBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.lekarTableAdapter lekarTableAdapter;
        private System.Windows.Forms.BindingSource laboratorhlavickaBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.laboratorhlavickaTableAdapter laboratorhlavickaTableAdapter;
        private System.Windows.Forms.BindingSource regPoplatkyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.regpoplatkyTableAdapter regpoplatkyTableAdapter;
        private System.Windows.Forms.BindingSource neschopenkyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.neschopenkyTableAdapter neschopenkyTableAdapter;
        private System.Windows.Forms.BindingSource vystavenereceptyBindingSource;
        private brisatec.Ordinace.OrdinaceDataSetTableAdapters.vystavenereceptyTableAdapter vystavenereceptyTableAdapter;
    }
}
