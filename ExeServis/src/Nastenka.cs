using System;

namespace FenmeTec
{
    /// <summary>
    /// Zápis na nástenku
    /// </summary>
    public class Nastenka
    {
        /// <summary>
        /// Oddelenie z kade to je zapísané
        /// </summary>
        public string Zaradenie;

        /// <summary>
        /// Aký spis
        /// </summary>
        public long SpisyJedin;

        /// <summary>
        /// Aký povinný
        /// </summary>
        public long PovinnyJedin;

        /// <summary>
        /// Dátum pridania
        /// </summary>
        public DateTime Datum;

        /// <summary>
        /// Popis položky
        /// </summary>
        public string Predmet;

        /// <summary>
        /// Položka
        /// </summary>
        public string Poznamka;

        /// <summary>
        /// Maximálny vek záznamu na nástenke v dňoch
        /// </summary>
        public int? MaxAgeInDays;
    }
}
