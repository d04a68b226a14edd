namespace brisatec.Ordinace
{
	/// <summary>
	/// Picks one lab profile (cislaboratorprofil; its tests stand in cislaboratorpolozky).
	/// </summary>
	public class VyberProfiluLaboratore : VyberZaznamu
	{
		VyberProfiluLaboratore()
			: base("Výběr profilu laboratorních vyšetření", "select kod, nazev, id from cislaboratorprofil",
				new[] { "kod:Kód", "nazev:Název" }) {}

		public static int spustVyberProfiluLaboratore()
		{return new VyberProfiluLaboratore().spust();}
	}
}
