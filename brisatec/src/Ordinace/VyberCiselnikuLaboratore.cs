namespace brisatec.Ordinace
{
	/// <summary>
	/// Picks one test from the lab catalogue (cislaborator, imported by Knihovna).
	/// </summary>
	public class VyberCiselnikuLaboratore : VyberZaznamu
	{
		VyberCiselnikuLaboratore()
			: base("Výběr z číselníku laboratorních vyšetření", "select kod, nazev, jednotka, dolnimez, hornimez, id from cislaborator",
				new[] { "kod:Kód", "nazev:Název", "jednotka:Jednotka", "dolnimez:Dolní mez", "hornimez:Horní mez" }) {}

		public static int spustVyberCiselnikuLaboratore()
		{return new VyberCiselnikuLaboratore().spust();}
	}
}
