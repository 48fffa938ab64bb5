/*
 * Holds plain data for one looked-up record: a ZVJSEntity carries identifying fields and owns a
 * list of ZVJSResult rows, each with person details, a Trest flag and a DatumOd to DatumDo range.
 * Clear resets an entity so one instance can be refilled.
 */
using System;
using System.Collections.Generic;

namespace FenmeTec.ZVJS
{
    internal class ZVJSResult
    {
        public string PostParam;
        public string Priezvisko;
        public string Meno;
        public string Ustav;
        public string RodneCislo;
        public DateTime DatumNarodenia;
        public bool Trest;
        public DateTime DatumOd;
        public DateTime DatumDo;

    }
    internal class ZVJSEntity
    {
        public long ZVJSJedin;
        public string SpisCislo;
        public string PoverenieEr;
        public string PoverenieNazov;
        public string PoverenieMesto;
        public string Meno;
        public string Priezvisko;
        public string RodneCislo;
        public DateTime DatumNarodenia;
        public long AdresarJedin;

        /// <summary>
        /// Created once and emptied in place by Clear rather than replaced, so any reference to
        /// this list held elsewhere also sees it emptied.
        /// </summary>
        public List<ZVJSResult> ResultList = new List<ZVJSResult>();

        /// <summary>
        /// After Clear, strings are empty rather than null as on a new instance.
        /// </summary>
        public void Clear()
        {
            ZVJSJedin = 0;
            SpisCislo = string.Empty;
            PoverenieEr = string.Empty;
            PoverenieNazov = string.Empty;
            PoverenieMesto = string.Empty;
            Meno = string.Empty;
            Priezvisko = string.Empty;
            RodneCislo = string.Empty;
            // new DateTime() equals DateTime.MinValue, the same value a fresh instance holds,
            // since a DateTime cannot be null.
            DatumNarodenia = new DateTime();
            AdresarJedin = 0;

            ResultList.Clear();
        }

    }
}
