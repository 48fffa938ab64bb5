/*
 * Posts a notice-board entry for each row returned by the SQL stored in the resource
 * UPVSKontrolaDatumuDorucenia, at most once per day. Execute loads the configuration and compares
 * the last-check time with now. Only when more than a day has passed does it call InternalKontrola
 * and then save the current time. InternalKontrola builds each entry's note with GetPoznamka from
 * the same reader row, so the resource query must return every column that GetPoznamka reads.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using FenmeTec.ExeServis.Properties;
using System;
using System.Data.SqlClient;
using System.Text;

namespace FenmeTec.ExeServis
{
    internal class UPVSKontrolaDatumuDorucenia : Servis
    {
        public UPVSKontrolaDatumuDorucenia(string[] iArgs, CommunicationLogger iLog) : base(iArgs, iLog)
        {
            this.Log.LogIt("Spustený modul kontroly dátumu doručenia odoslanej pošty ÚPVS",
                            string.Empty);
        }

        /// <summary>
        /// Reads SPIS and NAZOV_UPLNY as strings, UPVS_DELIVERY_WARNING_DAYS as Int16 and SENT as
        /// DateTime. For SPIS 123 and 5 days, the text begins "V spise 123 uplynula lehota 5 dní".
        /// </summary>
        internal string GetPoznamka(FbDataReader reader)
        {
            return (string.Format("V spise {0} uplynula lehota {1} dní od odoslania správy pre {2} s predmetom {3}, ktorá bola odoslaná {4}.",
                                  reader.GetString(reader.GetOrdinal("SPIS")),
                                  reader.GetInt16(reader.GetOrdinal("UPVS_DELIVERY_WARNING_DAYS")),
                                  reader.GetString(reader.GetOrdinal("NAZOV_UPLNY")),
                                  reader.GetString(reader.GetOrdinal("MESSAGE_SUBJECT")),
                                  reader.GetDateTime(reader.GetOrdinal("SENT"))
                                 ));
        }

        /// <summary>
        /// Always returns true; exceptions pass up to Execute, which stops before the last-check
        /// time is stored.
        /// </summary>
        internal bool InternalKontrola()
        {
            FbConnection conn = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = conn;
            FbTransaction Tran = Command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            Command.Transaction = Tran;
            Command.CommandText = Resources.UPVSKontrolaDatumuDorucenia;
            FbDataReader reader = Command.ExecuteReader();
            while (reader.Read())
            {
                Nastenka privNast = new Nastenka();
                privNast.Zaradenie = "EXE_SERVIS_UPVS_KONTROLA_DATUMU_DORUCENIA";
                // Stamped with the time of the check rather than the sending date, which only
                // appears in the note text.
                privNast.Datum = DateTime.Now;
                privNast.SpisyJedin = reader.GetInt64(reader.GetOrdinal("SPISY_JEDIN"));
                privNast.PovinnyJedin = reader.GetInt64(reader.GetOrdinal("ADRESAR_JEDIN"));
                privNast.Predmet = "Uplynula lehota na získanie doručenky z odoslanej správy cez ÚPVS";
                privNast.Poznamka = this.GetPoznamka(reader);
                this.ZapisNaNastenku(privNast);
            }
            reader.Close();
            Command.Transaction.Commit();
            Command.Dispose();
            conn.Close();
            this.Log.LogIt("Kontrola dátumu doručenia odoslanej správy cez ÚPVS",
                           "...dokončené.");
            return true;
        }

        public override bool Execute()
        {
            try
            {
                if (this.LoadConfig())
                {
                    // The comparison is strict. With a last check at 10:00 one day and now at
                    // 10:00 or 9:59 the next day, nothing runs; at 10:01 the check runs.
                    if(this.settings.UPVSDeliveryWarningDaysLastChecked.AddDays(1).CompareTo(System.DateTime.Now) < 0)
                    {
                        this.InternalKontrola();
                        // Stored only after InternalKontrola returns, so a run that throws is
                        // attempted again on the next Execute.
                        this.SetNastaveniaDatumCas("SERVIS_UPVS_DELIVERY_WARNING_DAYS_LAST_CHECKED",
                                                   DateTime.Now);
                    }
                    else
                    {
                        this.Log.LogIt("Kontrola dátumu doručenia odoslanej správy cez ÚPVS",
                                       "Nebola vykonaná, lebo neuplynul 1 deň od posledného vykonania.");
                    }
                }
            }
            catch (System.Exception E)
            {
                CommunicationLogger errorLog = new CommunicationLogger("Exception");
                errorLog.LogIt("General exception - Message",
                               E.Message);
                errorLog.LogIt("General exception - StackTrace",
                               E.StackTrace);
            }
            // Reports true even after a logged exception.
            return (true);
        }
    }
}
