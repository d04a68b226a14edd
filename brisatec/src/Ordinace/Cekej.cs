using System;
using System.Drawing;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// Small window asking the user to wait, shown over its owner and not modal. Calls come nested
	/// (a window opened from another starts its own), so a start while it shows changes nothing.
	/// </summary>
	public class Cekej : Form
	{
		static Cekej cekacka;

		public Cekej()
		{
			Label label1 = new Label();
			label1.Dock = DockStyle.Fill;
			label1.TextAlign = ContentAlignment.MiddleCenter;
			label1.Text = "Čekejte prosím ...";
			Controls.Add(label1);
			ClientSize = new Size(200, 50);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "Cekej";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "brisatec ORDINACE";
		}

		public static void spustCekacku(Form aOwner = null)
		{
			if (cekacka != null) return;
			cekacka = new Cekej();
			if (aOwner != null && aOwner.Visible)
			{
				cekacka.StartPosition = FormStartPosition.CenterParent;
				cekacka.Owner = aOwner;
			}
			cekacka.Show();
			cekacka.Refresh();
		}

		public static void zastavCekacku()
		{
			if (cekacka == null) return;
			// Disposed, not closed: Mono leaves a window open that is closed while another one is
			// being shown modal (the call comes from that window's Load).
			cekacka.Dispose();
			cekacka = null;
		}
	}
}
