/*
 * Drives the dose picker VyberDavky and the dose entry dialog ZadaniMedikace through the main
 * window, answering each modal window with queued steps, then checks the davky table with sqlite3.
 */
using brisatec.Ordinace;
using brisatec.selsaRex;
using System.Windows.Forms;
using Xunit;
using static Ordinace.Tests.Ovladani;

namespace Ordinace.Tests
{
	public class VyberDavkyTests
	{
		[Fact]
		public void DavkaPridanaZkopirovanaOpravenaASmazana()
		{
			Pomocnik.NovaDatabaze();
			string predSmazanim = null;
			int vybrana = 0;
			SHlavnim(() =>
			{
				// The copy keeps dd 2 until Opravit sets it to 1, which the snapshot taken before
				// deletion shows.
				Pomocnik.Odpovidej(
					Na("VyberDavky", f => Klavesa(f, Keys.Insert)),
					Na("ZadaniMedikace", f => Zadej(f, "OK", "davka", "1-0-1", "dd", "2")),
					Na("VyberDavky", f => { Radek(f, "davka", "1-0-1"); Klikni(f, "Kopie"); }),
					Na("ZadaniMedikace", f => Zadej(f, "OK", "davka", "0-0-1")),
					Na("VyberDavky", f => { Radek(f, "davka", "0-0-1"); Klikni(f, "Opravit"); }),
					Na("ZadaniMedikace", f => Zadej(f, "OK", "dd", "1")),
					Na("VyberDavky", f => { predSmazanim = Pomocnik.Data("select davka, dd from davky order by id"); Radek(f, "davka", "1-0-1"); Klavesa(f, Keys.Delete); }),
					Pomocnik.Tlacitko("Yes"),
					Na("VyberDavky", f => { Radek(f, "davka", "0-0-1"); Klikni(f, "Vybrat"); }));
				// Returns the id of the chosen row: 2, since the copy got id 2 and row 1 was
				// deleted.
				vybrana = VyberDavky.spustVyberDavky();
			});
			Assert.Equal("1-0-1|2.0\n0-0-1|1.0", predSmazanim);
			Assert.Equal("2|0-0-1|1.0", Pomocnik.Data("select id, davka, dd from davky"));
			Assert.Equal(2, vybrana);
		}

		[Fact]
		public void OdmitnuteSmazaniAZrusenaOpravaNicNemeni()
		{
			Pomocnik.NovaDatabaze("INSERT INTO davky (davka, dd) VALUES ('1-0-0', 1);");
			int smazani = 0, oprava = -1;
			SHlavnim(() =>
			{
				Pomocnik.Odpovidej(Pomocnik.Tlacitko("No"));
				// Declining the delete confirmation makes the call return -1; cancelling an edit
				// returns 0.
				smazani = ZadaniMedikace.spustZadaniMedikace(Global.akceTabulky.atSmazani, 1, "1-0-0");
				Pomocnik.Odpovidej(Na("ZadaniMedikace", f => Zadej(f, "Storno", "davka", "2-0-0")));
				oprava = ZadaniMedikace.spustZadaniMedikace(Global.akceTabulky.atEditace, 1, null);
			});
			Assert.Equal(-1, smazani);
			Assert.Equal(0, oprava);
			Assert.Equal("1-0-0|1.0", Pomocnik.Data("select davka, dd from davky"));
		}
	}
}
