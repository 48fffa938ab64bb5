/*
 * Reports open cases where a bank is known but an order to that bank is missing. The
 * SP_LORVIRA_CHYBA_PNZ_EP procedure selects these cases, and the code posts one board notice for
 * each row it returns. Execute runs the load and then the posting, but only when the configured
 * number of days has passed since the stored last-check time. After both steps finish without an
 * exception, it saves the current time as the new last check. The list field carries the rows from
 * the load step to the posting step.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// Kontrola vydaných PnZ a EP do banky
    /// </summary>
    class KontrolaPnZBanky : Servis
    {
        /// <summary>
        /// One open case where a bank is known but an order to that bank is missing, as returned by
        /// the SP_LORVIRA_CHYBA_PNZ_EP procedure.
        /// </summary>
        private class SpisPnZBankyChyba
        {
            public long SpisyJedin;
            public string SpisyCislo;
            public long PovinnyJedin;
            public string PovinnyNazovUplny;
            public long BankaJedin;
            public string BankaNazov;
            /// <summary>
            /// Taken from O_DOKUMENT_KONTROLOVAT_OD and printed in the notice as the date since
            /// which the order is missing.
            /// </summary>
            public DateTime RozhodnutieChybaOd;
        }

        /// <summary>
        /// Filled by NacitajZoznamSpisovPnZBankyChyba and read by OdoslatPnZBankyChybaNaNastenku.
        /// </summary>
        private List<SpisPnZBankyChyba> zoznamSpisovPnZBankyChyba = new List<SpisPnZBankyChyba>();

        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="iArgs">Argumenty odovzdané do aplikácie</param>
        /// <param name="iLog">Máme vytvorený log</param>
        public KontrolaPnZBanky(string[] iArgs, CommunicationLogger iLog)
            : base(iArgs, iLog)
        {
            Log.LogIt("Spustený modul kontroly vydaných PnZ a EP do bánk", string.Empty);
        }

        /// <summary>
        /// Načíta zoznam vydaných PnZ a EP do nastavených bánk
        /// </summary>
        internal bool NacitajZoznamSpisovPnZBankyChyba()
        {
            FbConnection connection = CreateAndOpenConnection();

            FbCommand command = new FbCommand();
            command.Connection = connection;
            FbTransaction transaction = command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            command.Transaction = transaction;

            StringBuilder sql_gp = new StringBuilder();
            sql_gp.Clear();
            // The procedure does all the selection, so every row it returns becomes a notice.
            sql_gp.AppendLine("SELECT *");
            sql_gp.AppendLine("  FROM SP_LORVIRA_CHYBA_PNZ_EP A");
            command.CommandText = sql_gp.ToString();

            FbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                SpisPnZBankyChyba pnzBankyChybaSpis = new SpisPnZBankyChyba();
                pnzBankyChybaSpis.SpisyJedin = reader.GetInt64(reader.GetOrdinal("O_SPISY_JEDIN"));
                pnzBankyChybaSpis.SpisyCislo = reader.GetString(reader.GetOrdinal("O_SPISY_CISLO"));
                pnzBankyChybaSpis.PovinnyJedin = reader.GetInt64(reader.GetOrdinal("O_POVINNY_JEDIN"));
                pnzBankyChybaSpis.PovinnyNazovUplny = reader.GetString(reader.GetOrdinal("O_POVINNY_NAZOV_UPLNY"));
                // O_BANKY_JEDIN may be null, and then BankaJedin stays 0. The other columns are
                // read without a null check.
                if (!reader.IsDBNull(reader.GetOrdinal("O_BANKY_JEDIN")))
                {
                    pnzBankyChybaSpis.BankaJedin = reader.GetInt64(reader.GetOrdinal("O_BANKY_JEDIN"));
                }
                // The bank name is used in both the subject and the body of the notice.
                pnzBankyChybaSpis.BankaNazov = reader.GetString(reader.GetOrdinal("O_BANKA"));
                pnzBankyChybaSpis.RozhodnutieChybaOd = reader.GetDateTime(reader.GetOrdinal("O_DOKUMENT_KONTROLOVAT_OD"));
                zoznamSpisovPnZBankyChyba.Add(pnzBankyChybaSpis);
            }
            reader.Close();
            command.Transaction.Commit();
            command.Dispose();
            connection.Close();

            Log.LogIt("NacitajZoznamSpisovPnZBankyChyba", "Počet spisov: " + zoznamSpisovPnZBankyChyba.Count.ToString());
            return true;
        }

        /// <summary>
        /// Odoslať na nástenku zistenie, ktoré som našiel
        /// </summary>
        private bool OdoslatPnZBankyChybaNaNastenku()
        {
            // One notice is posted per loaded row, with no further filtering.
            foreach (SpisPnZBankyChyba pnzBankyChybaSpis in zoznamSpisovPnZBankyChyba)
            {
                Nastenka predmet = new Nastenka();
                predmet.Zaradenie = "EXE_SERVIS_PNZ_BANKY_CHYBA";
                predmet.Datum = DateTime.Now;
                predmet.SpisyJedin = pnzBankyChybaSpis.SpisyJedin;
                predmet.PovinnyJedin = pnzBankyChybaSpis.PovinnyJedin;
                predmet.Predmet = "Zistená banka, ale chýba PnZ a/alebo EP - " + pnzBankyChybaSpis.BankaNazov;
                // The body names the case number, the debtor, the date from RozhodnutieChybaOd in
                // dd.MM.yyyy format, and the bank.
                predmet.Poznamka = "Spis " + pnzBankyChybaSpis.SpisyCislo +
                    " vedený voči povinnému " + pnzBankyChybaSpis.PovinnyNazovUplny +
                    " nemá od " + pnzBankyChybaSpis.RozhodnutieChybaOd.ToString("dd.MM.yyyy") +
                    " vydaný príkaz na začatie exekúcie a/alebo exekučný príkaz prikázaním" +
                    "  pohľadávky z účtu v banke do " + pnzBankyChybaSpis.BankaNazov + ".";
                ZapisNaNastenku(predmet);
            }
            return true;
        }

        /// <summary>
        /// Vykoná nalinkovaný servis v určenom čase - kontrola PnZ a EP do bánk
        /// </summary>
        public override bool Execute()
        {
            // When IsExecutableFromWeb refuses, nothing runs and false is returned.
            if (!IsExecutableFromWeb())
                return false;

            bool vysledok = true;
            try
            {
                Log.VymazStareProtokoly(14);
                if (LoadConfig())
                {
                    // The check runs only if the last check plus the frequency in days is earlier
                    // than now. For example, with a frequency of 7, a check 10 days ago runs
                    // again, but a check 3 days ago is skipped and logged.
                    if (settings.KontrolaPnZBankyLastChecked.AddDays(settings.KontrolaPnZBankyChybaFrekvenciaOpakovania).CompareTo(DateTime.Now) < 0)
                    {
                        vysledok &= NacitajZoznamSpisovPnZBankyChyba();
                        vysledok &= OdoslatPnZBankyChybaNaNastenku();
                        // The timestamp is saved only after both steps succeed. If either one
                        // throws, the next run tries again instead of waiting out a full period.
                        SetNastaveniaDatumCas("SERVIS_KONTROLA_PNZ_BANKY_LAST_CHECKED", DateTime.Now);
                    }
                    else
                    {
                        Log.LogIt("KontrolaPnZBanky", "Nebola vykonaná, lebo neuplynulo " + settings.KontrolaPnZBankyChybaFrekvenciaOpakovania.ToString() +
                            " dní od posledného vykonania.");
                    }
                }
                // This runs on every pass that does not throw, including skipped ones.
                SetLastExecution();
            }
            catch (Exception e)
            {
                // Any exception is logged to the separate Exception log and makes the run return
                // false.
                vysledok = false;
                CommunicationLogger _log = new CommunicationLogger("Exception");
                _log.LogIt("General exception - Message", e.Message);
                _log.LogIt("General exception - StackTrace", e.StackTrace);
            }

            return vysledok;
        }

    }

}
