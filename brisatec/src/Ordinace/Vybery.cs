/*
 * Builds named pickers on VyberZaznamu, each with a static spust method that shows it modally and
 * returns its result. VyberZaznamuPacienta writes the select from the shown columns and limits it
 * to one patient's rows. Most pickers only pick and return the chosen id, or 0. UskutecneneVykony,
 * VystaveneRecepty and RegulacniPoplatky also set novy. That picks a code through VyberVykonu or
 * VyberLeku, inserts a row for the patient and returns its id, so the base window refreshes and
 * selects the new row.
 */
using brisatec.selsaRex;
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace brisatec.Ordinace
{
	/// <summary>
	/// A picker of one patient's rows in a table, showing the given columns ("datum:Datum").
	/// </summary>
	public class VyberZaznamuPacienta : VyberZaznamu
	{
		protected VyberZaznamuPacienta(string aTitulek, string aTabulka, string[] aSloupce, int aIdPacienta)
			: base(aTitulek, "select " + string.Join(", ", aSloupce.Select(s => s.Split(':')[0])) + ", id from " + aTabulka + " where idpacienta = @idpacienta", aSloupce,
				new[] { "idpacienta" }, new[] { OleDbType.Integer }, new object[] { aIdPacienta }) { }
	}

	// The pickers of the records that Dekurz inserts into the note.

	public class DlouhodobeNemoci : VyberZaznamuPacienta
	{
		/// <summary>
		/// With neither novy nor otevri set, spust returns the id of the row picked with Enter or a
		/// double-click, or 0 when the window closes without a pick.
		/// </summary>
		DlouhodobeNemoci(int aIdPacienta) : base("Dlouhodobé nemoci", "dlouhodobenemoci", new[] { "diagnozakod:Kód", "diagnozanazev:Diagnóza", "poznamka:Poznámka" }, aIdPacienta) { }
		public static int spustDlouhodobeNemoci(int aIdPacienta) { return new DlouhodobeNemoci(aIdPacienta).spust(); }
	}

	public class DlouhodobeLeky : VyberZaznamuPacienta
	{
		DlouhodobeLeky(int aIdPacienta) : base("Trvale užívané léky", "dlouhodobeleky", new[] { "leknazev:Lék", "lekkod:Kód", "lekdoplnek:Doplněk", "davkovani:Dávkování", "poznamka:Poznámka", "ukonceno:Ukončeno" }, aIdPacienta) { }
		public static int spustDlouhodobeLeky(int aIdPacienta) { return new DlouhodobeLeky(aIdPacienta).spust(); }
	}

	public class AlergieRizika : VyberZaznamuPacienta
	{
		AlergieRizika(int aIdPacienta) : base("Alergie a rizika", "alergierizika", new[] { "nazev:Název", "poznamka:Poznámka" }, aIdPacienta) { }
		public static int spustAlergieRizika(int aIdPacienta) { return new AlergieRizika(aIdPacienta).spust(); }
	}

	public class Ockovani : VyberZaznamuPacienta
	{
		Ockovani(int aIdPacienta) : base("Injekce a očkování", "ockovani", new[] { "datum:Datum", "nazev:Název", "davka:Dávka", "sarze:Šarže", "expirace:Expirace" }, aIdPacienta) { }
		public static int spustOckovani(int aIdPacienta) { return new Ockovani(aIdPacienta).spust(); }
	}

	public class InfekcniNemoci : VyberZaznamuPacienta
	{
		InfekcniNemoci(int aIdPacienta) : base("Infekční onemocnění", "infekcninemoci", new[] { "rokmesic:Rok a měsíc", "koddiagnozy:Kód", "nazevdiagnozy:Diagnóza" }, aIdPacienta) { }
		public static int spustInfekcniNemoci(int aIdPacienta) { return new InfekcniNemoci(aIdPacienta).spust(); }
	}

	public class Anamnezy : VyberZaznamuPacienta
	{
		Anamnezy(int aIdPacienta) : base("Anamnéza", "anamnezy", new[] { "typ:Typ", "obsah:Obsah" }, aIdPacienta) { }
		public static int spustAnamnezy(int aIdPacienta) { return new Anamnezy(aIdPacienta).spust(); }
	}

	public class Dispenzarizace : VyberZaznamuPacienta
	{
		Dispenzarizace(int aIdPacienta) : base("Dispenzarizace", "dispenzarizace", new[] { "od:Od", "kodskupiny:Skupina", "nazev:Název", "diagnozakod:Kód", "diagnozanazev:Diagnóza" }, aIdPacienta) { }
		public static int spustDispenzarizace(int aIdPacienta) { return new Dispenzarizace(aIdPacienta).spust(); }
	}

	public class Hospitalizace : VyberZaznamuPacienta
	{
		Hospitalizace(int aIdPacienta) : base("Hospitalizace", "hospitalizace", new[] { "od:Od", "do:Do", "oddeleni:Oddělení", "diagnozakod:Diagnóza", "poznamka:Poznámka" }, aIdPacienta) { }
		public static int spustHospitalizace(int aIdPacienta) { return new Hospitalizace(aIdPacienta).spust(); }
	}

	public class TlakPulz : VyberZaznamuPacienta
	{
		TlakPulz(int aIdPacienta) : base("Tlak a pulz", "tlakpulz", new[] { "datum:Datum", "tlak:Tlak", "pulz:Pulz" }, aIdPacienta) { }
		public static int spustTlakPulz(int aIdPacienta) { return new TlakPulz(aIdPacienta).spust(); }
	}

	public class Sedimentace : VyberZaznamuPacienta
	{
		Sedimentace(int aIdPacienta) : base("Sedimentace", "sedimentace", new[] { "datum:Datum", "hodnota:Hodnota" }, aIdPacienta) { }
		public static int spustSedimentace(int aIdPacienta) { return new Sedimentace(aIdPacienta).spust(); }
	}

	public class Neschopenky : VyberZaznamuPacienta
	{
		Neschopenky(int aIdPacienta) : base("Neschopnosti", "neschopenky", new[] { "neschopenod:Od", "cislo:Číslo", "koddiagnozy:Diagnóza" }, aIdPacienta) { }
		public static int spustNeschopenky(int aIdPacienta) { return new Neschopenky(aIdPacienta).spust(); }
	}

	public class VyberTextu : VyberZaznamu
	{
		/// <summary>
		/// Not limited to one patient, so it derives from VyberZaznamu directly and passes no
		/// parameters.
		/// </summary>
		VyberTextu() : base("Fráze", "select nazev, id from texty", new[] { "nazev:Název" }) { }
		public static int spustVyberTextu() { return new VyberTextu().spust(); }
	}

	// The imported code lists that new services, fees and prescriptions take their codes from.

	public class VyberVykonu : VyberZaznamu
	{
		/// <summary>
		/// Returns a vykony id, which the inserts below look up to get the service's kod.
		/// </summary>
		VyberVykonu() : base("Výkony", "select kod, naz, id from vykony", new[] { "kod:Kód", "naz:Název" }) { }
		public static int spustVyberVykonu() { return new VyberVykonu().spust(); }
	}

	public class VyberLeku : VyberZaznamu
	{
		VyberLeku() : base("Léky", "select naz, kod, dop, id from leky", new[] { "naz:Název", "kod:Kód", "dop:Doplněk" }) { }
		public static int spustVyberLeku() { return new VyberLeku().spust(); }
	}

	/// <summary>
	/// The patient's performed services. An unlocked note's id lets a service from the code list
	/// be added to that note; with 0 the list only shows.
	/// </summary>
	public class UskutecneneVykony : VyberZaznamuPacienta
	{
		/// <summary>
		/// Lists the services by date; each new one is counted as a single service of the note's
		/// visit.
		/// </summary>
		UskutecneneVykony(int aIdPacienta, int aIdDekurzu) : base("Výkony a ZÚM", "uskutecnenevykony", new[] { "datum:Datum", "kod:Kód", "pocet:Počet" }, aIdPacienta)
		{
			// With no note, novy stays null: spust hides the Nový button and the Insert key does
			// nothing.
			if (aIdDekurzu == 0) return;
			novy = () =>
			{
				// Opens the service picker first; its id, 0 when nothing is picked, is looked up
				// to get the code.
				string kod = Global.ObjectToString(OleDb.dejZaznam("vykony", "id", VyberVykonu.spustVyberVykonu(), new[] { "kod" }, Knihovna.pripojeniDatabaze)["kod"]);
				// An empty code ends without inserting, and returning 0 makes novy_Click skip the
				// refresh.
				if (kod.Length == 0) return 0;
				// The service is dated by its visit.
				object datum = OleDb.dejZaznam("dekurz", "id", aIdDekurzu, new[] { "datumvysetreni" }, Knihovna.pripojeniDatabaze)["datumvysetreni"];
				// The result is used as the new row's id, as in Laboratore: novy_Click refreshes
				// the grid and moves to that row when it is above 0. Each insert records one
				// service (pocet 1).
				return OleDb.provedPrikaz("insert into uskutecnenevykony (idpacienta, iddekurzu, datum, kod, pocet) values (@idpacienta, @iddekurzu, @datum, @kod, @pocet)", Knihovna.pripojeniDatabaze,
					new[] { "idpacienta", "iddekurzu", "datum", "kod", "pocet" }, new[] { OleDbType.Integer, OleDbType.Integer, OleDbType.Date, OleDbType.VarChar, OleDbType.Integer }, new object[] { aIdPacienta, aIdDekurzu, datum, kod, 1 }, true);
			};
		}

		/// <summary>
		/// Passing 0 as aIdDekurzu opens the list for viewing only.
		/// </summary>
		public static int spustUskutecneneVykony(int aIdPacienta, int aIdDekurzu) { return new UskutecneneVykony(aIdPacienta, aIdDekurzu).spust(); }
	}

	/// <summary>
	/// The patient's prescriptions; a new one takes its two codes from the medicine list and
	/// carries the note's id.
	/// </summary>
	public class VystaveneRecepty : VyberZaznamuPacienta
	{
		VystaveneRecepty(int aIdPacienta, int aIdDekurzu) : base("Vystavené recepty", "vystavenerecepty", new[] { "datum:Datum", "kodrec1:Lék 1", "kodrec2:Lék 2" }, aIdPacienta)
		{
			// Set whatever aIdDekurzu is, so a prescription is inserted with the note id as given.
			novy = () =>
			{
				string kodrec1 = Global.ObjectToString(OleDb.dejZaznam("leky", "id", VyberLeku.spustVyberLeku(), new[] { "kod" }, Knihovna.pripojeniDatabaze)["kod"]);
				// Without a first medicine, returning 0 inserts nothing.
				if (kodrec1.Length == 0) return 0;
				// The second medicine is optional.
				string kodrec2 = Global.ObjectToString(OleDb.dejZaznam("leky", "id", VyberLeku.spustVyberLeku(), new[] { "kod" }, Knihovna.pripojeniDatabaze)["kod"]);
				// Dated now rather than by the visit, and kodrec2 is stored even when it is empty.
				return OleDb.provedPrikaz("insert into vystavenerecepty (idpacienta, iddekurzu, datum, kodrec1, kodrec2) values (@idpacienta, @iddekurzu, @datum, @kodrec1, @kodrec2)", Knihovna.pripojeniDatabaze,
					new[] { "idpacienta", "iddekurzu", "datum", "kodrec1", "kodrec2" }, new[] { OleDbType.Integer, OleDbType.Integer, OleDbType.Date, OleDbType.VarChar, OleDbType.VarChar }, new object[] { aIdPacienta, aIdDekurzu, DateTime.Now, kodrec1, kodrec2 }, true);
			};
		}

		public static int spustVystaveneRecepty(int aIdPacienta, int aIdDekurzu) { return new VystaveneRecepty(aIdPacienta, aIdDekurzu).spust(); }
	}

	/// <summary>
	/// The patient's regulatory fees; a new one, paid now for a service from the code list,
	/// carries the note's id and the doctor.
	/// </summary>
	public class RegulacniPoplatky : VyberZaznamuPacienta
	{
		RegulacniPoplatky(int aIdPacienta, int aIdDekurzu) : base("Regulační poplatky", "regpoplatky", new[] { "datumplatby:Datum platby", "vykon:Výkon" }, aIdPacienta)
		{
			novy = () =>
			{
				// The fee is recorded against a service code taken from the vykony code list.
				string vykon = Global.ObjectToString(OleDb.dejZaznam("vykony", "id", VyberVykonu.spustVyberVykonu(), new[] { "kod" }, Knihovna.pripojeniDatabaze)["kod"]);
				if (vykon.Length == 0) return 0;
				// IdLekare comes from the main window found by its Name, so the insert needs that
				// window open. The payment is dated now.
				return OleDb.provedPrikaz("insert into regpoplatky (idpacienta, iddekurzu, idlekare, datumplatby, vykon) values (@idpacienta, @iddekurzu, @idlekare, @datumplatby, @vykon)", Knihovna.pripojeniDatabaze,
					new[] { "idpacienta", "iddekurzu", "idlekare", "datumplatby", "vykon" }, new[] { OleDbType.Integer, OleDbType.Integer, OleDbType.Integer, OleDbType.Date, OleDbType.VarChar },
					new object[] { aIdPacienta, aIdDekurzu, (Application.OpenForms["Hlavni"] as Hlavni).uzivatel.IdLekare, DateTime.Now, vykon }, true);
			};
		}

		/// <summary>
		/// The fee's iddekurzu is stored as given, 0 included.
		/// </summary>
		public static int spustRegulacniPoplatky(int aIdPacienta, int aIdDekurzu) { return new RegulacniPoplatky(aIdPacienta, aIdDekurzu).spust(); }
	}
}
