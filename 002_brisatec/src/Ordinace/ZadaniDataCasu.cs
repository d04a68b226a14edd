using brisatec.selsaRex;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// Entry window for the date and time of one note (dekurz.datumvysetreni), bound through
	/// selsaRex; returns the note's id when saved, 0 otherwise.
	/// </summary>
	public class ZadaniDataCasu : Form
	{
		ffDbDateTimePicker ffDbDateTimePickerDatum;
		Global.akceTabulky akce;
		int idDekurzu = 0;
		int Navrat = 0;

		public static int spustZadaniDataCasu(Global.akceTabulky aAkce, int aIdDekurzu)
		{
			using (ZadaniDataCasu zadani = new ZadaniDataCasu(aAkce, aIdDekurzu))
			{
				if (zadani.ShowDialog(Application.OpenForms["Dekurz"]) == DialogResult.OK) return zadani.Navrat; else return 0;
			}
		}

		public ZadaniDataCasu(Global.akceTabulky aAkce, int aIdDekurzu)
		{
			akce = aAkce;
			idDekurzu = aIdDekurzu;
			InitializeComponent();
			Global.NaplnPoleFormu(this, "dekurz", idDekurzu, Knihovna.pripojeniDatabaze);
		}

		private void ulozit_Click(object sender, EventArgs e)
		{
			if (Global.KontrolaDatePoliFormu(this))
			{
				Navrat = Global.UlozPoleFormu(this, "dekurz", akce, Knihovna.pripojeniDatabaze, idDekurzu);
				DialogResult = DialogResult.OK;
			}
		}

		private void InitializeComponent()
		{
			this.ffDbDateTimePickerDatum = new ffDbDateTimePicker();
			this.ffDbDateTimePickerDatum.dbPole = "datumvysetreni";
			this.ffDbDateTimePickerDatum.Format = DateTimePickerFormat.Custom;
			// The check parses the shown text in the current culture, so it is shown in that culture.
			this.ffDbDateTimePickerDatum.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			this.ffDbDateTimePickerDatum.Location = new Point(110, 15);
			this.ffDbDateTimePickerDatum.Name = "ffDbDateTimePickerDatum";
			this.ffDbDateTimePickerDatum.Size = new Size(150, 20);
			Label label1 = new Label() { Text = "Datum a čas:", Location = new Point(12, 18), AutoSize = true };
			Button ulozit = new Button() { Text = "Uložit", Name = "ulozit", Location = new Point(104, 50), Size = new Size(75, 23) };
			ulozit.Click += new EventHandler(this.ulozit_Click);
			Button storno = new Button() { Text = "Storno", Name = "storno", Location = new Point(185, 50), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
			this.ClientSize = new Size(275, 85);
			this.Controls.AddRange(new Control[] { label1, this.ffDbDateTimePickerDatum, ulozit, storno });
			this.AcceptButton = ulozit;
			this.CancelButton = storno;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZadaniDataCasu";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Změna data a času";
		}
	}
}
