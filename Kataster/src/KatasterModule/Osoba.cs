using System;

namespace FenmeTec.KatasterModule
{
    /// <summary>
    /// A person or company searched for on the land-registry portal; empty fields are sent empty.
    /// </summary>
    internal class Osoba
    {
        public string Nazov = "";
        public string Meno = "";
        public string Priezvisko = "";
        public string RodnePriezvisko = "";
        public string ICO = "";
        public string RodneCislo = "";
        public string Mesto = "";
        public string Ulica = "";
        public string OrientacneCislo = "";
        public string SupisneCislo = "";
        public DateTime? DatumNarodenia;

        public string NazovNestrukturovany { get { return Nazov; } }

        public string PriezviskoNazov { get { return Priezvisko.Length > 0 ? Priezvisko : Nazov; } }

        // "súpisné/orientačné", or the one that is there.
        public string SupisneOrientacneCislo { get { return (SupisneCislo + "/" + OrientacneCislo).Trim('/'); } }
    }
}
