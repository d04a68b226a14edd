using brisatec.selsaRex;
using brisatec.Ordinace;
namespace brisatec.Ordinace
{
    partial class Dekurz
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dekurz));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panelPacient = new System.Windows.Forms.Panel();
            this.labelPacient = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.smazáníZáznamuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novýZýznamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.změnaDataAČasuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podpisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frázeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subjektivněToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objektivněToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doporučeníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.připojitSouborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.konecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.dlouhodobéNemociToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trvaleUžívanéLékyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alergieARizikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.injekceAOčkováníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infekčníOnemocněníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.anamnézaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dispenzarizaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hospitalizaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tlakAPulzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hmotnostAVýškaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sedimentaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laboratořToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.výkonyAZÚMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.poukazNaVyšetřeníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regulačníPoplatjyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rychláZáchrannáSlužbaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.příméPlatbyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton5 = new System.Windows.Forms.ToolStripDropDownButton();
            this.výměnnýListPoukazToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lékařskáZprávaNálezToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konsiliárníVyšetřeníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speciálníVyšetřeníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agendaŘPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton6 = new System.Windows.Forms.ToolStripDropDownButton();
            this.neschopnostiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ošetřováníČlenaRodinyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receptyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magistralitairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hlášeníÚrazuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.příkazKTransportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.poukazyNaOrtopedickouPomůckuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zvýšeníÚhradyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lázněToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.poukazNaVyšetřeníToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ffDbRichTextBoxControl1 = new brisatec.selsaRex.ffDbRichTextBoxControl();
            this.ffDbRichTextBoxPopis = new brisatec.selsaRex.ffDbRichTextBox();
            this.ffScrollablePanel1 = new brisatec.selsaRex.ffScrollablePanel();
            this.panelDekurz = new System.Windows.Forms.Panel();
            this.panelLekar = new brisatec.selsaRex.ffScrollablePanel();
            this.labelLekar = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelDatumCas = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelPacient.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.ffScrollablePanel1.SuspendLayout();
            this.panelDekurz.SuspendLayout();
            this.panelLekar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 61);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(138, 462);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // panelPacient
            // 
            this.panelPacient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPacient.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panelPacient.Controls.Add(this.labelPacient);
            this.panelPacient.Location = new System.Drawing.Point(0, 29);
            this.panelPacient.Name = "panelPacient";
            this.panelPacient.Size = new System.Drawing.Size(858, 31);
            this.panelPacient.TabIndex = 3;
            // 
            // labelPacient
            // 
            this.labelPacient.AutoSize = true;
            this.labelPacient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPacient.Location = new System.Drawing.Point(20, 10);
            this.labelPacient.Name = "labelPacient";
            this.labelPacient.Size = new System.Drawing.Size(77, 13);
            this.labelPacient.TabIndex = 0;
            this.labelPacient.Text = "labelPacient";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(778, 496);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "Konec";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.toolStripDropDownButton5,
            this.toolStripDropDownButton6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 30);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smazáníZáznamuToolStripMenuItem,
            this.novýZýznamToolStripMenuItem,
            this.toolStripMenuItem1,
            this.změnaDataAČasuToolStripMenuItem,
            this.podpisToolStripMenuItem,
            this.frázeToolStripMenuItem,
            this.subjektivněToolStripMenuItem,
            this.objektivněToolStripMenuItem,
            this.doporučeníToolStripMenuItem,
            this.připojitSouborToolStripMenuItem,
            this.toolStripMenuItem2,
            this.konecToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(58, 27);
            this.toolStripDropDownButton1.Text = "Editace";
            // 
            // smazáníZáznamuToolStripMenuItem
            // 
            this.smazáníZáznamuToolStripMenuItem.Name = "smazáníZáznamuToolStripMenuItem";
            this.smazáníZáznamuToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.smazáníZáznamuToolStripMenuItem.Text = "Storno / Zrušení storna záznamu";
            this.smazáníZáznamuToolStripMenuItem.Click += new System.EventHandler(this.smazáníZáznamuToolStripMenuItem_Click);
            // 
            // novýZýznamToolStripMenuItem
            // 
            this.novýZýznamToolStripMenuItem.Name = "novýZýznamToolStripMenuItem";
            this.novýZýznamToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.novýZýznamToolStripMenuItem.Text = "Nový záznam";
            this.novýZýznamToolStripMenuItem.Click += new System.EventHandler(this.novýZýznamToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(242, 6);
            // 
            // změnaDataAČasuToolStripMenuItem
            // 
            this.změnaDataAČasuToolStripMenuItem.Name = "změnaDataAČasuToolStripMenuItem";
            this.změnaDataAČasuToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.změnaDataAČasuToolStripMenuItem.Text = "Změna data a času";
            this.změnaDataAČasuToolStripMenuItem.Click += new System.EventHandler(this.změnaDataAČasuToolStripMenuItem_Click);
            // 
            // podpisToolStripMenuItem
            // 
            this.podpisToolStripMenuItem.Name = "podpisToolStripMenuItem";
            this.podpisToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.podpisToolStripMenuItem.Text = "Vložení podpisu";
            this.podpisToolStripMenuItem.Click += new System.EventHandler(this.podpisToolStripMenuItem_Click);
            // 
            // frázeToolStripMenuItem
            // 
            this.frázeToolStripMenuItem.Name = "frázeToolStripMenuItem";
            this.frázeToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.frázeToolStripMenuItem.Text = "Fráze";
            this.frázeToolStripMenuItem.Click += new System.EventHandler(this.frázeToolStripMenuItem_Click);
            // 
            // subjektivněToolStripMenuItem
            // 
            this.subjektivněToolStripMenuItem.Name = "subjektivněToolStripMenuItem";
            this.subjektivněToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.subjektivněToolStripMenuItem.Text = "Subjektivně";
            this.subjektivněToolStripMenuItem.Click += new System.EventHandler(this.subjektivněToolStripMenuItem_Click);
            // 
            // objektivněToolStripMenuItem
            // 
            this.objektivněToolStripMenuItem.Name = "objektivněToolStripMenuItem";
            this.objektivněToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.objektivněToolStripMenuItem.Text = "Objektivně";
            this.objektivněToolStripMenuItem.Click += new System.EventHandler(this.objektivněToolStripMenuItem_Click);
            // 
            // doporučeníToolStripMenuItem
            // 
            this.doporučeníToolStripMenuItem.Name = "doporučeníToolStripMenuItem";
            this.doporučeníToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.doporučeníToolStripMenuItem.Text = "Doporučení";
            this.doporučeníToolStripMenuItem.Click += new System.EventHandler(this.doporučeníToolStripMenuItem_Click);
            // 
            // připojitSouborToolStripMenuItem
            // 
            this.připojitSouborToolStripMenuItem.Name = "připojitSouborToolStripMenuItem";
            this.připojitSouborToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.připojitSouborToolStripMenuItem.Text = "Připojit soubor";
            this.připojitSouborToolStripMenuItem.Visible = false;
            this.připojitSouborToolStripMenuItem.Click += new System.EventHandler(this.připojitSouborToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(242, 6);
            // 
            // konecToolStripMenuItem
            // 
            this.konecToolStripMenuItem.Name = "konecToolStripMenuItem";
            this.konecToolStripMenuItem.Size = new System.Drawing.Size(245, 22);
            this.konecToolStripMenuItem.Text = "Konec";
            this.konecToolStripMenuItem.Click += new System.EventHandler(this.konecToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dlouhodobéNemociToolStripMenuItem,
            this.trvaleUžívanéLékyToolStripMenuItem,
            this.alergieARizikaToolStripMenuItem,
            this.injekceAOčkováníToolStripMenuItem,
            this.infekčníOnemocněníToolStripMenuItem,
            this.toolStripSeparator1,
            this.anamnézaToolStripMenuItem,
            this.dispenzarizaceToolStripMenuItem,
            this.hospitalizaceToolStripMenuItem});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(97, 27);
            this.toolStripDropDownButton2.Text = "Základní údaje";
            // 
            // dlouhodobéNemociToolStripMenuItem
            // 
            this.dlouhodobéNemociToolStripMenuItem.Name = "dlouhodobéNemociToolStripMenuItem";
            this.dlouhodobéNemociToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.dlouhodobéNemociToolStripMenuItem.Text = "Dlouhodobé nemoci";
            this.dlouhodobéNemociToolStripMenuItem.Click += new System.EventHandler(this.dlouhodobéNemociToolStripMenuItem_Click);
            // 
            // trvaleUžívanéLékyToolStripMenuItem
            // 
            this.trvaleUžívanéLékyToolStripMenuItem.Name = "trvaleUžívanéLékyToolStripMenuItem";
            this.trvaleUžívanéLékyToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.trvaleUžívanéLékyToolStripMenuItem.Text = "Trvale užívané léky";
            this.trvaleUžívanéLékyToolStripMenuItem.Click += new System.EventHandler(this.trvaleUžívanéLékyToolStripMenuItem_Click);
            // 
            // alergieARizikaToolStripMenuItem
            // 
            this.alergieARizikaToolStripMenuItem.Name = "alergieARizikaToolStripMenuItem";
            this.alergieARizikaToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.alergieARizikaToolStripMenuItem.Text = "Alergie a rizika";
            this.alergieARizikaToolStripMenuItem.Click += new System.EventHandler(this.alergieARizikaToolStripMenuItem_Click);
            // 
            // injekceAOčkováníToolStripMenuItem
            // 
            this.injekceAOčkováníToolStripMenuItem.Name = "injekceAOčkováníToolStripMenuItem";
            this.injekceAOčkováníToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.injekceAOčkováníToolStripMenuItem.Text = "Injekce a očkování";
            this.injekceAOčkováníToolStripMenuItem.Click += new System.EventHandler(this.injekceAOčkováníToolStripMenuItem_Click);
            // 
            // infekčníOnemocněníToolStripMenuItem
            // 
            this.infekčníOnemocněníToolStripMenuItem.Name = "infekčníOnemocněníToolStripMenuItem";
            this.infekčníOnemocněníToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.infekčníOnemocněníToolStripMenuItem.Text = "Infekční onemocnění";
            this.infekčníOnemocněníToolStripMenuItem.Click += new System.EventHandler(this.infekčníOnemocněníToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // anamnézaToolStripMenuItem
            // 
            this.anamnézaToolStripMenuItem.Name = "anamnézaToolStripMenuItem";
            this.anamnézaToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.anamnézaToolStripMenuItem.Text = "Anamnéza";
            this.anamnézaToolStripMenuItem.Click += new System.EventHandler(this.anamnézaToolStripMenuItem_Click);
            // 
            // dispenzarizaceToolStripMenuItem
            // 
            this.dispenzarizaceToolStripMenuItem.Name = "dispenzarizaceToolStripMenuItem";
            this.dispenzarizaceToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.dispenzarizaceToolStripMenuItem.Text = "Dispenzarizace";
            this.dispenzarizaceToolStripMenuItem.Click += new System.EventHandler(this.dispenzarizaceToolStripMenuItem_Click);
            // 
            // hospitalizaceToolStripMenuItem
            // 
            this.hospitalizaceToolStripMenuItem.Name = "hospitalizaceToolStripMenuItem";
            this.hospitalizaceToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.hospitalizaceToolStripMenuItem.Text = "Hospitalizace";
            this.hospitalizaceToolStripMenuItem.Click += new System.EventHandler(this.hospitalizaceToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlakAPulzToolStripMenuItem,
            this.hmotnostAVýškaToolStripMenuItem,
            this.sedimentaceToolStripMenuItem,
            this.laboratořToolStripMenuItem});
            this.toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(115, 27);
            this.toolStripDropDownButton3.Text = "Základní vyšetření";
            // 
            // tlakAPulzToolStripMenuItem
            // 
            this.tlakAPulzToolStripMenuItem.Name = "tlakAPulzToolStripMenuItem";
            this.tlakAPulzToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.tlakAPulzToolStripMenuItem.Text = "Tlak a pulz";
            this.tlakAPulzToolStripMenuItem.Click += new System.EventHandler(this.tlakAPulzToolStripMenuItem_Click);
            // 
            // hmotnostAVýškaToolStripMenuItem
            // 
            this.hmotnostAVýškaToolStripMenuItem.Name = "hmotnostAVýškaToolStripMenuItem";
            this.hmotnostAVýškaToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.hmotnostAVýškaToolStripMenuItem.Text = "Hmotnost a výška";
            this.hmotnostAVýškaToolStripMenuItem.Click += new System.EventHandler(this.hmotnostAVýškaToolStripMenuItem_Click);
            // 
            // sedimentaceToolStripMenuItem
            // 
            this.sedimentaceToolStripMenuItem.Name = "sedimentaceToolStripMenuItem";
            this.sedimentaceToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.sedimentaceToolStripMenuItem.Text = "Sedimentace";
            this.sedimentaceToolStripMenuItem.Click += new System.EventHandler(this.sedimentaceToolStripMenuItem_Click);
            // 
            // laboratořToolStripMenuItem
            // 
            this.laboratořToolStripMenuItem.Name = "laboratořToolStripMenuItem";
            this.laboratořToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.laboratořToolStripMenuItem.Text = "Laboratoř";
            this.laboratořToolStripMenuItem.Click += new System.EventHandler(this.laboratořToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.výkonyAZÚMToolStripMenuItem,
            this.poukazNaVyšetřeníToolStripMenuItem,
            this.regulačníPoplatjyToolStripMenuItem,
            this.rychláZáchrannáSlužbaToolStripMenuItem,
            this.příméPlatbyToolStripMenuItem});
            this.toolStripDropDownButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton4.Image")));
            this.toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(53, 27);
            this.toolStripDropDownButton4.Text = "Platby";
            // 
            // výkonyAZÚMToolStripMenuItem
            // 
            this.výkonyAZÚMToolStripMenuItem.Name = "výkonyAZÚMToolStripMenuItem";
            this.výkonyAZÚMToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.výkonyAZÚMToolStripMenuItem.Text = "Výkony a ZÚM";
            this.výkonyAZÚMToolStripMenuItem.Click += new System.EventHandler(this.výkonyAZÚMToolStripMenuItem_Click);
            // 
            // poukazNaVyšetřeníToolStripMenuItem
            // 
            this.poukazNaVyšetřeníToolStripMenuItem.Name = "poukazNaVyšetřeníToolStripMenuItem";
            this.poukazNaVyšetřeníToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.poukazNaVyšetřeníToolStripMenuItem.Text = "Poukaz na vyšetření";
            this.poukazNaVyšetřeníToolStripMenuItem.Visible = false;
            // 
            // regulačníPoplatjyToolStripMenuItem
            // 
            this.regulačníPoplatjyToolStripMenuItem.Name = "regulačníPoplatjyToolStripMenuItem";
            this.regulačníPoplatjyToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.regulačníPoplatjyToolStripMenuItem.Text = "Regulační poplatky";
            this.regulačníPoplatjyToolStripMenuItem.Click += new System.EventHandler(this.regulačníPoplatjyToolStripMenuItem_Click);
            // 
            // rychláZáchrannáSlužbaToolStripMenuItem
            // 
            this.rychláZáchrannáSlužbaToolStripMenuItem.Name = "rychláZáchrannáSlužbaToolStripMenuItem";
            this.rychláZáchrannáSlužbaToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.rychláZáchrannáSlužbaToolStripMenuItem.Text = "Rychlá záchranná služba";
            this.rychláZáchrannáSlužbaToolStripMenuItem.Visible = false;
            // 
            // příméPlatbyToolStripMenuItem
            // 
            this.příméPlatbyToolStripMenuItem.Name = "příméPlatbyToolStripMenuItem";
            this.příméPlatbyToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.příméPlatbyToolStripMenuItem.Text = "Přímé platby";
            this.příméPlatbyToolStripMenuItem.Visible = false;
            this.příméPlatbyToolStripMenuItem.Click += new System.EventHandler(this.příméPlatbyToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton5
            // 
            this.toolStripDropDownButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.výměnnýListPoukazToolStripMenuItem,
            this.lékařskáZprávaNálezToolStripMenuItem,
            this.konsiliárníVyšetřeníToolStripMenuItem,
            this.speciálníVyšetřeníToolStripMenuItem,
            this.agendaŘPToolStripMenuItem});
            this.toolStripDropDownButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton5.Image")));
            this.toolStripDropDownButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton5.Name = "toolStripDropDownButton5";
            this.toolStripDropDownButton5.Size = new System.Drawing.Size(56, 27);
            this.toolStripDropDownButton5.Text = "Zprávy";
            this.toolStripDropDownButton5.Visible = false;
            // 
            // výměnnýListPoukazToolStripMenuItem
            // 
            this.výměnnýListPoukazToolStripMenuItem.Name = "výměnnýListPoukazToolStripMenuItem";
            this.výměnnýListPoukazToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.výměnnýListPoukazToolStripMenuItem.Text = "Výměnný list - poukaz";
            // 
            // lékařskáZprávaNálezToolStripMenuItem
            // 
            this.lékařskáZprávaNálezToolStripMenuItem.Name = "lékařskáZprávaNálezToolStripMenuItem";
            this.lékařskáZprávaNálezToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.lékařskáZprávaNálezToolStripMenuItem.Text = "Lékařská zpráva - nález";
            // 
            // konsiliárníVyšetřeníToolStripMenuItem
            // 
            this.konsiliárníVyšetřeníToolStripMenuItem.Name = "konsiliárníVyšetřeníToolStripMenuItem";
            this.konsiliárníVyšetřeníToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.konsiliárníVyšetřeníToolStripMenuItem.Text = "Konsiliární vyšetření";
            // 
            // speciálníVyšetřeníToolStripMenuItem
            // 
            this.speciálníVyšetřeníToolStripMenuItem.Name = "speciálníVyšetřeníToolStripMenuItem";
            this.speciálníVyšetřeníToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.speciálníVyšetřeníToolStripMenuItem.Text = "Speciální vyšetření";
            // 
            // agendaŘPToolStripMenuItem
            // 
            this.agendaŘPToolStripMenuItem.Name = "agendaŘPToolStripMenuItem";
            this.agendaŘPToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.agendaŘPToolStripMenuItem.Text = "Agenda ŘP";
            // 
            // toolStripDropDownButton6
            // 
            this.toolStripDropDownButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neschopnostiToolStripMenuItem,
            this.ošetřováníČlenaRodinyToolStripMenuItem,
            this.receptyToolStripMenuItem,
            this.magistralitairToolStripMenuItem,
            this.hlášeníÚrazuToolStripMenuItem,
            this.příkazKTransportuToolStripMenuItem,
            this.poukazyNaOrtopedickouPomůckuToolStripMenuItem,
            this.zvýšeníÚhradyToolStripMenuItem,
            this.lázněToolStripMenuItem,
            this.poukazNaVyšetřeníToolStripMenuItem1});
            this.toolStripDropDownButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton6.Image")));
            this.toolStripDropDownButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton6.Name = "toolStripDropDownButton6";
            this.toolStripDropDownButton6.Size = new System.Drawing.Size(63, 27);
            this.toolStripDropDownButton6.Text = "Doklady";
            // 
            // neschopnostiToolStripMenuItem
            // 
            this.neschopnostiToolStripMenuItem.Name = "neschopnostiToolStripMenuItem";
            this.neschopnostiToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.neschopnostiToolStripMenuItem.Text = "Neschopnosti";
            this.neschopnostiToolStripMenuItem.Click += new System.EventHandler(this.neschopnostiToolStripMenuItem_Click);
            // 
            // ošetřováníČlenaRodinyToolStripMenuItem
            // 
            this.ošetřováníČlenaRodinyToolStripMenuItem.Name = "ošetřováníČlenaRodinyToolStripMenuItem";
            this.ošetřováníČlenaRodinyToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.ošetřováníČlenaRodinyToolStripMenuItem.Text = "Ošetřování člena rodiny";
            this.ošetřováníČlenaRodinyToolStripMenuItem.Visible = false;
            // 
            // receptyToolStripMenuItem
            // 
            this.receptyToolStripMenuItem.Name = "receptyToolStripMenuItem";
            this.receptyToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.receptyToolStripMenuItem.Text = "Recepty";
            this.receptyToolStripMenuItem.Click += new System.EventHandler(this.receptyToolStripMenuItem_Click);
            // 
            // magistralitairToolStripMenuItem
            // 
            this.magistralitairToolStripMenuItem.Name = "magistralitairToolStripMenuItem";
            this.magistralitairToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.magistralitairToolStripMenuItem.Text = "Magistraliter";
            this.magistralitairToolStripMenuItem.Visible = false;
            // 
            // hlášeníÚrazuToolStripMenuItem
            // 
            this.hlášeníÚrazuToolStripMenuItem.Name = "hlášeníÚrazuToolStripMenuItem";
            this.hlášeníÚrazuToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.hlášeníÚrazuToolStripMenuItem.Text = "Hlášení úrazu";
            this.hlášeníÚrazuToolStripMenuItem.Visible = false;
            // 
            // příkazKTransportuToolStripMenuItem
            // 
            this.příkazKTransportuToolStripMenuItem.Name = "příkazKTransportuToolStripMenuItem";
            this.příkazKTransportuToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.příkazKTransportuToolStripMenuItem.Text = "Příkaz k transportu";
            this.příkazKTransportuToolStripMenuItem.Visible = false;
            // 
            // poukazyNaOrtopedickouPomůckuToolStripMenuItem
            // 
            this.poukazyNaOrtopedickouPomůckuToolStripMenuItem.Name = "poukazyNaOrtopedickouPomůckuToolStripMenuItem";
            this.poukazyNaOrtopedickouPomůckuToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.poukazyNaOrtopedickouPomůckuToolStripMenuItem.Text = "Poukazy na ortopedickou pomůcku";
            this.poukazyNaOrtopedickouPomůckuToolStripMenuItem.Visible = false;
            // 
            // zvýšeníÚhradyToolStripMenuItem
            // 
            this.zvýšeníÚhradyToolStripMenuItem.Name = "zvýšeníÚhradyToolStripMenuItem";
            this.zvýšeníÚhradyToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.zvýšeníÚhradyToolStripMenuItem.Text = "Zvýšení úhrady";
            this.zvýšeníÚhradyToolStripMenuItem.Visible = false;
            // 
            // lázněToolStripMenuItem
            // 
            this.lázněToolStripMenuItem.Name = "lázněToolStripMenuItem";
            this.lázněToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.lázněToolStripMenuItem.Text = "Lázně";
            this.lázněToolStripMenuItem.Visible = false;
            // 
            // poukazNaVyšetřeníToolStripMenuItem1
            // 
            this.poukazNaVyšetřeníToolStripMenuItem1.Name = "poukazNaVyšetřeníToolStripMenuItem1";
            this.poukazNaVyšetřeníToolStripMenuItem1.Size = new System.Drawing.Size(262, 22);
            this.poukazNaVyšetřeníToolStripMenuItem1.Text = "Poukaz na vyšetření";
            this.poukazNaVyšetřeníToolStripMenuItem1.Visible = false;
            // 
            // ffDbRichTextBoxControl1
            // 
            this.ffDbRichTextBoxControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ffDbRichTextBoxControl1.controlledRichTextBox = this.ffDbRichTextBoxPopis;
            this.ffDbRichTextBoxControl1.Location = new System.Drawing.Point(693, 61);
            this.ffDbRichTextBoxControl1.Name = "ffDbRichTextBoxControl1";
            this.ffDbRichTextBoxControl1.Size = new System.Drawing.Size(165, 207);
            this.ffDbRichTextBoxControl1.TabIndex = 1;
            // 
            // ffDbRichTextBoxPopis
            // 
            this.ffDbRichTextBoxPopis.AcceptsTab = true;
            this.ffDbRichTextBoxPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ffDbRichTextBoxPopis.dbPole = null;
            this.ffDbRichTextBoxPopis.HideSelection = false;
            this.ffDbRichTextBoxPopis.Inicializace = false;
            this.ffDbRichTextBoxPopis.Location = new System.Drawing.Point(0, 32);
            this.ffDbRichTextBoxPopis.Nacitat = true;
            this.ffDbRichTextBoxPopis.Name = "ffDbRichTextBoxPopis";
            this.ffDbRichTextBoxPopis.Sifrovat = false;
            this.ffDbRichTextBoxPopis.Size = new System.Drawing.Size(534, 281);
            this.ffDbRichTextBoxPopis.TabIndex = 3;
            this.ffDbRichTextBoxPopis.Tag = "0";
            this.ffDbRichTextBoxPopis.Text = "Záznam o léčbě";
            this.ffDbRichTextBoxPopis.TypDat = System.Data.OleDb.OleDbType.VarChar;
            this.ffDbRichTextBoxPopis.Ukladat = true;
            this.ffDbRichTextBoxPopis.WordWrap = false;
            this.ffDbRichTextBoxPopis.Enter += new System.EventHandler(this.ffDbRichTextBoxPopis_Enter);
            this.ffDbRichTextBoxPopis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ffDbRichTextBoxPopis_KeyPress);
            this.ffDbRichTextBoxPopis.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.ffDbRichTextBoxPopis_ContentsResized);
            this.ffDbRichTextBoxPopis.Leave += new System.EventHandler(this.ffDbRichTextBoxPopis_Leave);
            // 
            // ffScrollablePanel1
            // 
            this.ffScrollablePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ffScrollablePanel1.AutoScroll = true;
            this.ffScrollablePanel1.AutoScrollHorizontalMaximum = 100;
            this.ffScrollablePanel1.AutoScrollHorizontalMinimum = 0;
            this.ffScrollablePanel1.AutoScrollHPos = 0;
            this.ffScrollablePanel1.AutoScrollVerticalMaximum = 100;
            this.ffScrollablePanel1.AutoScrollVerticalMinimum = 0;
            this.ffScrollablePanel1.AutoScrollVPos = 0;
            this.ffScrollablePanel1.Controls.Add(this.panelDekurz);
            this.ffScrollablePanel1.EnableAutoScrollHorizontal = false;
            this.ffScrollablePanel1.EnableAutoScrollVertical = true;
            this.ffScrollablePanel1.Location = new System.Drawing.Point(140, 61);
            this.ffScrollablePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.ffScrollablePanel1.Name = "ffScrollablePanel1";
            this.ffScrollablePanel1.Size = new System.Drawing.Size(552, 462);
            this.ffScrollablePanel1.TabIndex = 0;
            this.ffScrollablePanel1.VisibleAutoScrollHorizontal = false;
            this.ffScrollablePanel1.VisibleAutoScrollVertical = true;
            // 
            // panelDekurz
            // 
            this.panelDekurz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDekurz.Controls.Add(this.ffDbRichTextBoxPopis);
            this.panelDekurz.Controls.Add(this.panelLekar);
            this.panelDekurz.Location = new System.Drawing.Point(0, 0);
            this.panelDekurz.Margin = new System.Windows.Forms.Padding(0);
            this.panelDekurz.Name = "panelDekurz";
            this.panelDekurz.Size = new System.Drawing.Size(534, 541);
            this.panelDekurz.TabIndex = 2;
            // 
            // panelLekar
            // 
            this.panelLekar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLekar.AutoScroll = true;
            this.panelLekar.AutoScrollHorizontalMaximum = 100;
            this.panelLekar.AutoScrollHorizontalMinimum = 0;
            this.panelLekar.AutoScrollHPos = 0;
            this.panelLekar.AutoScrollVerticalMaximum = 100;
            this.panelLekar.AutoScrollVerticalMinimum = 0;
            this.panelLekar.AutoScrollVPos = 0;
            this.panelLekar.BackColor = System.Drawing.Color.DarkTurquoise;
            this.panelLekar.Controls.Add(this.labelLekar);
            this.panelLekar.Controls.Add(this.pictureBox1);
            this.panelLekar.Controls.Add(this.labelDatumCas);
            this.panelLekar.EnableAutoScrollHorizontal = false;
            this.panelLekar.EnableAutoScrollVertical = false;
            this.panelLekar.Location = new System.Drawing.Point(0, 0);
            this.panelLekar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelLekar.Name = "panelLekar";
            this.panelLekar.Size = new System.Drawing.Size(534, 31);
            this.panelLekar.TabIndex = 2;
            this.panelLekar.VisibleAutoScrollHorizontal = false;
            this.panelLekar.VisibleAutoScrollVertical = false;
            // 
            // labelLekar
            // 
            this.labelLekar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLekar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelLekar.Location = new System.Drawing.Point(324, 10);
            this.labelLekar.Name = "labelLekar";
            this.labelLekar.Size = new System.Drawing.Size(198, 13);
            this.labelLekar.TabIndex = 3;
            this.labelLekar.Text = "labelLekar";
            this.labelLekar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::brisatec.Ordinace.Properties.Resources.unlock_48;
            this.pictureBox1.Location = new System.Drawing.Point(5, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = "lock";
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labelDatumCas
            // 
            this.labelDatumCas.AutoSize = true;
            this.labelDatumCas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDatumCas.Location = new System.Drawing.Point(34, 10);
            this.labelDatumCas.Name = "labelDatumCas";
            this.labelDatumCas.Size = new System.Drawing.Size(91, 13);
            this.labelDatumCas.TabIndex = 1;
            this.labelDatumCas.Text = "labelDatumCas";
            this.labelDatumCas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Dekurz
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(858, 524);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panelPacient);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ffDbRichTextBoxControl1);
            this.Controls.Add(this.ffScrollablePanel1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(874, 562);
            this.Name = "Dekurz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dekurz";
            this.Load += new System.EventHandler(this.Dekurz_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dekurz_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dekurz_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelPacient.ResumeLayout(false);
            this.panelPacient.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ffScrollablePanel1.ResumeLayout(false);
            this.panelDekurz.ResumeLayout(false);
            this.panelLekar.ResumeLayout(false);
            this.panelLekar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ffScrollablePanel ffScrollablePanel1;
        private ffDbRichTextBoxControl ffDbRichTextBoxControl1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panelPacient;
        private System.Windows.Forms.Label labelPacient;
        private System.Windows.Forms.Panel panelDekurz;
        private ffDbRichTextBox ffDbRichTextBoxPopis;
        private ffScrollablePanel panelLekar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelDatumCas;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelLekar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem smazáníZáznamuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem novýZýznamToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem změnaDataAČasuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podpisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frázeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem subjektivněToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objektivněToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doporučeníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem připojitSouborToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem konecToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem dlouhodobéNemociToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trvaleUžívanéLékyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alergieARizikaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem injekceAOčkováníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infekčníOnemocněníToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem anamnézaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dispenzarizaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hospitalizaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem tlakAPulzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hmotnostAVýškaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sedimentaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem laboratořToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripMenuItem výkonyAZÚMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem poukazNaVyšetřeníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regulačníPoplatjyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rychláZáchrannáSlužbaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem příméPlatbyToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton5;
        private System.Windows.Forms.ToolStripMenuItem výměnnýListPoukazToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lékařskáZprávaNálezToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem konsiliárníVyšetřeníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speciálníVyšetřeníToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agendaŘPToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton6;
        private System.Windows.Forms.ToolStripMenuItem neschopnostiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ošetřováníČlenaRodinyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receptyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem magistralitairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hlášeníÚrazuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem příkazKTransportuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem poukazyNaOrtopedickouPomůckuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zvýšeníÚhradyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lázněToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem poukazNaVyšetřeníToolStripMenuItem1;
    }
}
