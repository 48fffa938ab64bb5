/*
 * Plain data holders for the Jalnotra module: Firebird connection settings with two scan resume
 * markers, and one address row read by the per-IČO bankruptcy check.
 */
using System;

namespace FenmeTec.JalnotraModule
{
    class ExekutorConnection
    {
        /// <summary>
        /// The Jalnotra constructor reads only the database path, user and password from its ini
        /// file, so the server and port keep these defaults.
        /// </summary>
        public string ServerName = "localhost";
        public int Port = 3050;
        public string DatabasePath = "";
        public string UserName = "SYSDBA";
        public string Password = "masterkey";
        public int LastAdresarUID;
        public DateTime LastKonkurzyDatumOd;
    }

    class AdresarEntity
    {
        public string ICO;
        public DateTime DatumNarodenia;
        public string NazovDlhy;
        public string Meno;
        public string Priezvisko;
        public int PravnaForma;
        public bool NovyFormatMena;
        public int UID;
        public int Jedin;
    }
}
