using brisatec.selsaRex;
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// A patient's lab requests: Insert makes a new one (now, the doctor of the main window) and
	/// opens its contents, Enter or a double-click opens the contents of the selected one.
	/// </summary>
	public class Laboratore : VyberZaznamu
	{
		int idPacienta;

		Laboratore(int aIdPacienta)
			: base("Laboratorní vyšetření",
				"select l.datum, l.profil, u.podpis as lekar, l.id from laboratore as l left join uzivatele as u on l.idlekare = u.id where l.idpacienta = @idpacienta",
				new[] { "datum:Datum", "profil:Profil", "lekar:Lékař" },
				new[] { "idpacienta" }, new[] { OleDbType.Integer }, new object[] { aIdPacienta })
		{
			idPacienta = aIdPacienta;
			novy = novaZadanka;
			otevri = otevriZadanku;
		}

		/// <summary>
		/// Returns the id of the request selected when the window closes.
		/// </summary>
		public static int spustLaboratore(int aIdPacienta)
		{
			Laboratore laboratore = new Laboratore(aIdPacienta);
			laboratore.spust();
			return laboratore.vybraneId();
		}

		static DateTime datumZadanky(int aId)
		{return Global.ObjectToDateTime(OleDb.dejZaznam("laboratore", "id", aId, new[] { "datum" }, Knihovna.pripojeniDatabaze)["datum"]);}

		void otevriZadanku(int aId)
		{LaboratorePolozky.spustLaboratorePolozky(aId, datumZadanky(aId));}

		int novaZadanka()
		{
			int id = OleDb.provedPrikaz("insert into laboratore (idpacienta, idlekare, datum) values (@idpacienta, @idlekare, @datum)",
				Knihovna.pripojeniDatabaze,
				new[] { "idpacienta", "idlekare", "datum" },
				new[] { OleDbType.Integer, OleDbType.Integer, OleDbType.Date },
				new object[] { idPacienta, (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare, DateTime.Now },
				true);
			otevriZadanku(id);
			return id;
		}
	}
}
