/*
 * Plain holder of configuration values as public fields with no logic. UpvsKontrolaDatumuDorucenia
 * reads UPVSDeliveryWarningDaysLastChecked from it after LoadConfig. Unset DateTime fields keep
 * DateTime.MinValue, and the frequency fields start at 0.
 */
using System;

namespace FenmeTec.ExeServis
{
    public class Settings
    {
        public int ZastavenieStarychExekuciiFrekvencia = 0;
        public DateTime ZastavenieStarychExekuciiDatum;
        public int NastaveniaZSELehotaOdoslaniaUpovedomenia;
        public int NastaveniaZSELehotaDoruceniaUpovedomenia;
        public int NastaveniaZSELehotaSuduNaVedomie;
        public long NastaveniaZSEKategoriaVydatOznamenie;
        public long NastaveniaZSEKategoriaOdblokovat;
        public int NastaveniaZSEPismenoAPredpokladPoverenie;
        public int NastaveniaZSEPismenoAPredpokladUhrada;
        public long NastaveniaZSEPismenoAPredpokladKategoria;
        public long NastaveniaZSETrovyExekutoraOperacia;
        public DateTime SetStatisticsAll;
        public int LogActionDays = 0;
        public bool UkonyPrehladArchiv = true;
        public int LORVIREXFrekvenciaOpakovania = 0;
        public DateTime LORVIREXLastChecked;
        public int EP61N1CDFrekvenciaOpakovania = 0;
        public DateTime EP61N1CDLastChecked;
        public int KontrolaPnZBankyChybaFrekvenciaOpakovania = 0;
        public DateTime KontrolaPnZBankyLastChecked;
        /// <summary>
        /// If left at MinValue, MinValue plus one day is earlier than now, so the daily ÚPVS check
        /// runs on the next Execute.
        /// </summary>
        public DateTime UPVSDeliveryWarningDaysLastChecked;
    }
}
