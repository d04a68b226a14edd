using brisatec.selsaRex;

namespace brisatec.Ordinace
{
	/// <summary>
	/// Entry window for one named dose (VyberDavky): the dosage text and the daily dose.
	/// </summary>
	public class ZadaniMedikace : ZadaniZaznamu
	{
		ZadaniMedikace(Global.akceTabulky aAkce, int aId)
			: base("Dávka medikace", "davky", aAkce, aId)
		{
			pridejPole("Dávkování", "davka");
			pridejPole("Denní dávka", "dd");
		}

		/// <summary>
		/// New, edit and copy return the saved row's id (0 when cancelled); delete asks about the
		/// dose aDavka and returns its id, -1 when it is not done.
		/// </summary>
		public static int spustZadaniMedikace(Global.akceTabulky aAkce, int aId, string aDavka)
		{return new ZadaniMedikace(aAkce, aId).spust(aDavka);}
	}
}
