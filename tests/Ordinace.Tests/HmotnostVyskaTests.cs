/*
 * Drives the weight and height window for patient 1 through adding, editing and deleting a row.
 * Each window is answered in turn by Ovladani's handlers, and the stored row and the bmi column
 * are checked after each step.
 */
using brisatec.Ordinace;
using System.Windows.Forms;
using Xunit;
using static Ordinace.Tests.Ovladani;

namespace Ordinace.Tests
{
	public class HmotnostVyskaTests
	{
		[Fact]
		public void RadekPridanOpravenASmazanSBmi()
		{
			Pomocnik.NovaDatabaze("INSERT INTO pacienti (prijmeni) VALUES ('Novák');");
			string pridany = null, bmiPridany = null, bmiOpraveny = null, poSmazani = null;
			SHlavnim(() =>
			{
				Pomocnik.Odpovidej(
					Na("HmotnostVyska", f => Klavesa(f, Keys.Insert)),
					Na("ZadaniHmotnostVyska", f => Zadej(f, "OK", "datum", "2.2.2024", "hmotnost", "80", "vyska", "180")),
					Na("HmotnostVyska", f => { pridany = Pomocnik.Data("select idpacienta, hmotnost, vyska from hmotnostvyska"); bmiPridany = Sloupec(f, "bmi"); Klikni(f, "Opravit"); }),
					Na("ZadaniHmotnostVyska", f => Zadej(f, "OK", "vyska", "0")),
					Na("HmotnostVyska", f => { bmiOpraveny = Sloupec(f, "bmi"); Klavesa(f, Keys.Delete); }),
					Pomocnik.Tlacitko("Yes"),
					Na("HmotnostVyska", f => { poSmazani = Sloupec(f, "bmi"); Klavesa(f, Keys.Escape); }));
				HmotnostVyska.spustHmotnostVyska(1);
			});
			Assert.Equal("1|80|180", pridany);
			// 80 over 1.8 squared is about 24.7, shown rounded as 25; a height of 0 then shows 0
			// rather than failing.
			Assert.Equal("25", bmiPridany);
			Assert.Equal("0", bmiOpraveny);
			Assert.Equal("", poSmazani);
			Assert.Equal("", Pomocnik.Data("select * from hmotnostvyska"));
		}
	}
}
