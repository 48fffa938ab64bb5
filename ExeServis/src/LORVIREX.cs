/*
 * Posts a board notice for each LORVIREX record that concerns a debtor in an open case and is
 * newer than the stored SERVIS_LORVIREX_LAST_CHECKED time. Execute runs the check only when the
 * configured number of days has passed since the last check, and then stores the current time as
 * the new last check. Notices are posted one at a time while the reader is still open. The subject
 * and body are copied straight from the record's short and full answer columns.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using System;
using System.Text;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// Upozornenie na nový záznam v LORVIREX menší ako X dní
    /// </summary>
    class LORVIREX : Servis
    {
        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="iArgs">Argumenty odovzdané do aplikácie</param>
        /// <param name="iLog">Máme vytvorený log</param>

        public LORVIREX(string[] iArgs, CommunicationLogger iLog)
            : base(iArgs, iLog)
        {
            Log.LogIt("Spustený modul kontroly nových záznamov súčinnosti s Úradom na dohľad nad zdravotnou starostlivosťou", string.Empty);
        }

        /// <summary>
        /// Posts a notice for each new LORVIREX record of a debtor in an open case that is newer than
        /// the last check.
        /// </summary>
        internal bool InternalKontrolaLORVIREX()
        {
            FbConnection connection = CreateAndOpenConnection();

            FbCommand command = new FbCommand();
            command.Connection = connection;
            FbTransaction transaction = command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            command.Transaction = transaction;

            StringBuilder sql = new StringBuilder();
            sql.Clear();
            // The joins link each LORVIREX record through SPISY_POV to its case, so a debtor that
            // appears in several matching cases produces one notice per case.
            sql.AppendLine("SELECT C.JEDIN AS SPISY_JEDIN, A.ADRESAR AS POVINNY_JEDIN,");
            sql.AppendLine("       A.ODPOVED_SHORT AS PREDMET,");
            sql.AppendLine("       A.ODPOVED AS POZNAMKA");
            sql.AppendLine("  FROM LORVIREX A");
            sql.AppendLine("  JOIN SPISY_POV B ON B.ADRESAR = A.ADRESAR");
            sql.AppendLine("  JOIN SPISY C ON C.JEDIN = B.SPIS");
            sql.AppendLine("  WHERE C.VYBAVENY = 0 AND");
            // Only case-person rows with VZTAH = 1 and the bit with value 4 set in HLAVA are
            // matched, and only in cases not closed.
            sql.AppendLine("        B.VZTAH = 1 AND BIN_AND(B.HLAVA, 4) = 4 AND");
            // The cutoff is read from the NASTAVENIA table inside the query, not from the loaded
            // settings. A record dated exactly at the cutoff is excluded.
            sql.AppendLine("        A.DATUM > (SELECT DATUM_CAS");
            sql.AppendLine("                     FROM NASTAVENIA");
            sql.AppendLine("                     WHERE PREMENNA = 'SERVIS_LORVIREX_LAST_CHECKED'");
            sql.AppendLine("                     ROWS 1 TO 1)");

            command.CommandText = sql.ToString();

            FbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                Nastenka predmet = new Nastenka();
                predmet.Zaradenie = "EXE_SERVIS_LORVIREX";
                predmet.Datum = DateTime.Now;
                predmet.SpisyJedin = reader.GetInt64(reader.GetOrdinal("SPISY_JEDIN"));
                predmet.PovinnyJedin = reader.GetInt64(reader.GetOrdinal("POVINNY_JEDIN"));
                predmet.Predmet = reader.GetString(reader.GetOrdinal("PREDMET"));
                predmet.Poznamka = reader.GetString(reader.GetOrdinal("POZNAMKA"));
                // Each notice is written while the reader is open, inside the same loop.
                ZapisNaNastenku(predmet);
            }
            reader.Close();
            command.Transaction.Commit();
            command.Dispose();
            connection.Close();
            Log.LogIt("KontrolaLORVIREX", "...dokončené.");
            return true;
        }

        /// <summary>
        /// Vykoná nalinkovaný servis v určenom čase - LORVIREX
        /// </summary>
        public override bool Execute()
        {
            // Unlike the other modules, this one does not check the web gate.
            try
            {
                // The frequency gate works as in the other modules: the last check plus
                // LORVIREXFrekvenciaOpakovania days must be earlier than now. The result of
                // InternalKontrolaLORVIREX is not used.
                if (LoadConfig() && settings.LORVIREXLastChecked.AddDays(settings.LORVIREXFrekvenciaOpakovania).CompareTo(DateTime.Now) < 0)
                {
                    InternalKontrolaLORVIREX();

                    // Advancing the stored time means the next query returns only records dated
                    // after this moment.
                    SetNastaveniaDatumCas("SERVIS_LORVIREX_LAST_CHECKED", DateTime.Now);
                }
                else
                {
                    Log.LogIt("KontrolaLORVIREX", "Nebola vykonaná, lebo neuplynulo " + settings.LORVIREXFrekvenciaOpakovania.ToString() + " dní od posledného vykonania.");
                }
            }
            catch (Exception e)
            {
                // An exception is only logged. This method skips log cleanup and SetLastExecution,
                // and it returns true whether or not an exception occurred.
                CommunicationLogger _log = new CommunicationLogger("Exception");
                _log.LogIt("General exception - Message", e.Message);
                _log.LogIt("General exception - StackTrace", e.StackTrace);
            }

            return true;
        }

    }

}
