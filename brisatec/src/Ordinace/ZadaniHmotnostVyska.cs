using brisatec.selsaRex;

namespace brisatec.Ordinace
{
	/// <summary>
	/// Entry window for one weight and height row of a patient (HmotnostVyska).
	/// </summary>
	public class ZadaniHmotnostVyska : ZadaniZaznamu
	{
		ZadaniHmotnostVyska(Global.akceTabulky aAkce, int aIdPacienta, int aId)
			: base("Hmotnost a výška", "hmotnostvyska", aAkce, aId)
		{
			pridejPole("Datum", "datum").PouzeDatum = true;
			pridejPole("Hmotnost (kg)", "hmotnost");
			pridejPole("Výška (cm)", "vyska");
			pridejSkrytePole("idpacienta", aIdPacienta);
		}

		/// <summary>
		/// New and edit return the saved row's id (0 when cancelled); delete asks about the row of
		/// aDatum and returns its id, -1 when it is not done.
		/// </summary>
		public static int spustZadaniHmotnostVyska(Global.akceTabulky aAkce, int aIdPacienta, int aId, string aDatum)
		{return new ZadaniHmotnostVyska(aAkce, aIdPacienta, aId).spust(aDatum);}
	}
}
