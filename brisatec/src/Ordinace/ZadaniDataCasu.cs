using brisatec.selsaRex;

namespace brisatec.Ordinace
{
	/// <summary>
	/// Entry window for the date and time of one note (dekurz.datumvysetreni).
	/// </summary>
	public class ZadaniDataCasu : ZadaniZaznamu
	{
		ZadaniDataCasu(Global.akceTabulky aAkce, int aIdDekurzu)
			: base("Změna data a času", "dekurz", aAkce, aIdDekurzu)
		{
			pridejPole("Datum a čas", "datumvysetreni");
		}

		/// <summary>
		/// Returns the note's id when saved, 0 otherwise.
		/// </summary>
		public static int spustZadaniDataCasu(Global.akceTabulky aAkce, int aIdDekurzu)
		{return new ZadaniDataCasu(aAkce, aIdDekurzu).spust(null);}
	}
}
