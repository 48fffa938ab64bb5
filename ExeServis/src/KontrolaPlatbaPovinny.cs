/*
 * Finds open cases whose debtor must pay a set sum each month, checks how much was actually
 * collected in the previous month, and posts a board notice when the sum fell short. Execute runs
 * four steps in a fixed order, and they share the list field: the first step fills it with the
 * cases that are due, the second adds the collected amount, the third posts notices, and the
 * fourth writes each case's next check date back to SPISY_PARAMS. The second, third and fourth
 * steps only read the list, so they depend on the first step having run. Each database step opens
 * its own connection and transaction and closes them before returning.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// Vymáhané sumy od povinných a kontrola platby a upozorňovanie
    /// </summary>
    class KontrolaPlatbaPovinny : Servis
    {
        /// <summary>
        /// One case that is due for a check: Suma is the required amount, VymozenaSuma is what was
        /// collected between DatumOd and DatumDo, DenKontroly is the day of the month for checks,
        /// and Datum starts as the stored check date and ends up holding the next one.
        /// </summary>
        private class SpisKontrolaPlatbaPovinny
        {
            public long SpisyJedin;
            public string SpisyCislo;
            public long PovinnyJedin;
            public float Suma;
            public float VymozenaSuma;
            public int DenKontroly;
            public DateTime Datum;
            public DateTime DatumOd;
            public DateTime DatumDo;
        }

        /// <summary>
        /// Filled by KontrolaPlatbaPovinnySpisy and read by the three later steps; it keeps its
        /// contents between calls until the next load clears it.
        /// </summary>
        private List<SpisKontrolaPlatbaPovinny> zoznamSpisovKontrolaPlatbaPovinny = new List<SpisKontrolaPlatbaPovinny>();

        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="iArgs">Argumenty odovzdané do aplikácie</param>
        /// <param name="iLog">Máme vytvorený log</param>
        public KontrolaPlatbaPovinny(string[] iArgs, CommunicationLogger iLog)
            : base(iArgs, iLog)
        {
            Log.LogIt("Spustený modul kontroly platieb podľa nastavenia spisu", string.Empty);
        }

        /// <summary>
        /// Načíta zoznam spisov, ktoré majú priznanú vymáhanú sumu od povinného
        /// </summary>
        internal bool KontrolaPlatbaPovinnySpisy()
        {
            FbConnection connection = CreateAndOpenConnection();

            FbCommand command = new FbCommand();
            command.Connection = connection;
            // The reading steps pass true to GetDefaultTransactionBehavior, while the update step
            // passes false.
            FbTransaction transaction = command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            command.Transaction = transaction;

            StringBuilder spis_sql = new StringBuilder();
            spis_sql.Clear();
            // Picks cases that are not closed (VYBAVENY = 0) and have a PLATBY_POVINNY_ENABLED row
            // equal to 1. A case with more than one such row is returned once per row. ROWS 1 TO 1
            // in each sub-select keeps a duplicated parameter from returning several rows.
            spis_sql.AppendLine("SELECT A.JEDIN, A.CISLO_TEXT AS SPIS_CISLO, A.POVINNY,");
            spis_sql.AppendLine("       (SELECT CISLO FROM SPISY_PARAMS WHERE SPISY = A.JEDIN AND PREMENNA = 'PLATBY_POVINNY_SUMA' ROWS 1 TO 1) AS SUMA,");
            // COALESCE replaces a null DATUM_CAS in an existing parameter row with today's date,
            // which makes the case due on this run.
            spis_sql.AppendLine("       (SELECT COALESCE(CAST(DATUM_CAS AS DATE), CURRENT_DATE)");
            spis_sql.AppendLine("          FROM SPISY_PARAMS WHERE SPISY = A.JEDIN AND PREMENNA = 'PLATBY_POVINNY_DATUM' ROWS 1 TO 1) AS DATUM,");
            spis_sql.AppendLine("       (SELECT CISLO FROM SPISY_PARAMS WHERE SPISY = A.JEDIN AND PREMENNA = 'PLATBY_POVINNY_DEN_KONTROLY' ROWS 1 TO 1) AS DEN_KONTROLY");
            spis_sql.AppendLine("  FROM SPISY A");
            spis_sql.AppendLine("  JOIN SPISY_PARAMS B ON B.SPISY = A.JEDIN");
            spis_sql.AppendLine("  WHERE A.VYBAVENY = 0 AND B.PREMENNA = 'PLATBY_POVINNY_ENABLED' AND B.CISLO = 1");

            command.CommandText = spis_sql.ToString();
            // Emptying the list first stops cases from a previous call from being counted twice.
            zoznamSpisovKontrolaPlatbaPovinny.Clear();

            FbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                SpisKontrolaPlatbaPovinny spis = new SpisKontrolaPlatbaPovinny();
                spis.SpisyJedin = reader.GetInt64(reader.GetOrdinal("JEDIN"));
                spis.SpisyCislo = reader.GetString(reader.GetOrdinal("SPIS_CISLO"));
                spis.PovinnyJedin = reader.GetInt64(reader.GetOrdinal("POVINNY"));
                // A case missing the SUMA or DEN_KONTROLY setting is skipped, so the other cases
                // are still checked.
                if (reader.IsDBNull(reader.GetOrdinal("SUMA")) || reader.IsDBNull(reader.GetOrdinal("DEN_KONTROLY")))
                    continue;
                spis.Suma = reader.GetFloat(reader.GetOrdinal("SUMA"));
                spis.Datum = reader.GetDateTime(reader.GetOrdinal("DATUM")).Date;
                spis.DenKontroly = reader.GetInt16(reader.GetOrdinal("DEN_KONTROLY"));
                // The checked window is the whole calendar month before the stored date. For
                // example, a date of 10 March gives DatumOd 1 February and DatumDo the last day of
                // February, which is 28 or 29 depending on the year.
                spis.DatumOd = new DateTime(spis.Datum.AddMonths(-1).Year, spis.Datum.AddMonths(-1).Month, 1);
                spis.DatumDo = new DateTime(spis.Datum.AddMonths(-1).Year, spis.Datum.AddMonths(-1).Month,
                    DateTime.DaysInMonth(spis.Datum.AddMonths(-1).Year, spis.Datum.AddMonths(-1).Month));
                // Only cases whose stored date is earlier than the current time are kept. A date
                // equal to today counts as due, because its midnight is already past.
                if (spis.Datum.CompareTo(DateTime.Now) < 0)
                {
                    zoznamSpisovKontrolaPlatbaPovinny.Add(spis);
                    // The object was added to the list just above, so this change still reaches
                    // the update step. The next date is DenKontroly in the following month,
                    // clamped to that month's length: DenKontroly 31 with a 30-day month gives the
                    // 30th.
                    spis.Datum = new DateTime(spis.Datum.AddMonths(1).Year, spis.Datum.AddMonths(1).Month,
                        Math.Min(spis.DenKontroly, DateTime.DaysInMonth(spis.Datum.AddMonths(1).Year, spis.Datum.AddMonths(1).Month)));
                }
            }
            reader.Close();
            // Committing only ends the read transaction; nothing was written.
            command.Transaction.Commit();
            command.Dispose();
            connection.Close();
            Log.LogIt("KontrolaPlatbaPovinnySpisy", "Počet spisov: " + zoznamSpisovKontrolaPlatbaPovinny.Count.ToString());
            return true;
        }

        /// <summary>
        /// Načíta úhrady jednotlivých spisov
        /// </summary>
        internal bool KontrolaPlatbaPovinnyUhrady()
        {
            FbConnection connection = CreateAndOpenConnection();

            FbCommand command = new FbCommand();
            command.Connection = connection;
            FbTransaction transaction = command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            command.Transaction = transaction;

            StringBuilder uhrada_sql = new StringBuilder();
            uhrada_sql.Clear();
            // Net payment is income minus expense over category 5 rows of the case within the
            // window, both ends included. COALESCE gives 0 when no rows match, so every case
            // receives a value.
            uhrada_sql.AppendLine("SELECT COALESCE(SUM(A.PRIJEM - A.VYDAJ), 0)");
            uhrada_sql.AppendLine("  FROM POKLADNA A");
            uhrada_sql.AppendLine("  WHERE A.SPIS = @SPIS AND");
            uhrada_sql.AppendLine("        A.DATUM BETWEEN @DATUM_OD AND @DATUM_DO AND");
            uhrada_sql.AppendLine("        A.KATEGORIA = 5");

            command.CommandText = uhrada_sql.ToString();

            foreach (SpisKontrolaPlatbaPovinny spis in zoznamSpisovKontrolaPlatbaPovinny)
            {
                // The same command is reused for every case, so the previous case's parameters
                // have to be removed before new ones are added.
                command.Parameters.Clear();
                command.Parameters.Add("@SPIS", spis.SpisyJedin);
                command.Parameters.Add("@DATUM_OD", spis.DatumOd);
                command.Parameters.Add("@DATUM_DO", spis.DatumDo);

                FbDataReader uhrada_reader = command.ExecuteReader();
                while (uhrada_reader.Read())
                {
                    // The aggregate returns exactly one row, so this loop body runs once per case.
                    spis.VymozenaSuma = uhrada_reader.GetFloat(0);
                }
                uhrada_reader.Close();
            }

            command.Transaction.Commit();
            command.Dispose();
            connection.Close();
            Log.LogIt("KontrolaPlatbaPovinnyUhrady", "Počet spisov: " + zoznamSpisovKontrolaPlatbaPovinny.Count.ToString());
            return true;
        }

        /// <summary>
        /// Zapisuje zistenie na nástenku
        /// </summary>
        internal bool KontrolaPlatbaPovinnyZapisNaNastenku()
        {
            foreach (SpisKontrolaPlatbaPovinny spis in zoznamSpisovKontrolaPlatbaPovinny)
            {
                // Only a shortfall posts a notice. For example, Suma 100 with 80 collected posts
                // one, while 100 collected posts none.
                if (spis.VymozenaSuma < spis.Suma)
                {
                    Nastenka predmet = new Nastenka();
                    predmet.Zaradenie = "EXE_SERVIS_KONTROLA_PLATBA_POV";
                    predmet.Datum = DateTime.Now;
                    predmet.SpisyJedin = spis.SpisyJedin;
                    predmet.PovinnyJedin = spis.PovinnyJedin;
                    predmet.Predmet = "Suma úhrad od povinného od " + spis.DatumOd.ToString("dd.MM.yyyy") +
                        " do " + spis.DatumDo.ToString("dd.MM.yyyy") + " nedosiahla požadovanú výšku";
                    // The amounts are formatted as currency in the current culture, so the symbol
                    // and separators depend on the machine running the service.
                    predmet.Poznamka = "Spis " + spis.SpisyCislo + " nemal v sledovanom období od " +
                        spis.DatumOd.ToString("dd.MM.yyyy") + " do " + spis.DatumDo.ToString("dd.MM.yyyy") +
                        " vymožených " + spis.Suma.ToString("C2", CultureInfo.CurrentCulture)
                        + ", vymožené bolo " + spis.VymozenaSuma.ToString("C2", CultureInfo.CurrentCulture) + ".";
                    ZapisNaNastenku(predmet);
                }
            }
            return true;
        }

        /// <summary>
        /// Aktualizuje dátum kontroly
        /// </summary>
        private bool KontrolaPlatbaPovinnyAktualizujDatumKontroly()
        {
            FbConnection connection = CreateAndOpenConnection();

            FbCommand command = new FbCommand();
            command.Connection = connection;
            // This is the only writing step, and it passes false where the reading steps pass
            // true.
            FbTransaction transaction = command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            command.Transaction = transaction;

            StringBuilder update_datum_sql = new StringBuilder();
            update_datum_sql.Clear();
            update_datum_sql.AppendLine("UPDATE SPISY_PARAMS SET DATUM_CAS = @DATUM");
            update_datum_sql.AppendLine("  WHERE SPISY = @SPIS AND");
            update_datum_sql.AppendLine("        PREMENNA = 'PLATBY_POVINNY_DATUM'");

            command.CommandText = update_datum_sql.ToString();

            // Every listed case gets its advanced date, whether or not it had a shortfall. A case
            // that is several months behind moves forward only one month per run, and it is picked
            // up again on the next run because its date is still in the past.
            foreach (SpisKontrolaPlatbaPovinny spis in zoznamSpisovKontrolaPlatbaPovinny)
            {
                command.Parameters.Clear();
                command.Parameters.Add("@SPIS", spis.SpisyJedin);
                command.Parameters.Add("@DATUM", spis.Datum);
                command.ExecuteNonQuery();
            }

            command.Transaction.Commit();
            command.Dispose();
            connection.Close();
            Log.LogIt("KontrolaPlatbaPovinnyAktualizujDatumDalsejKontroly", string.Empty);
            return true;
        }

        /// <summary>
        /// Vykoná nalinkovaný servis v určenom čase - kontrola platieb od povinných
        /// </summary>
        public override bool Execute()
        {
            // When IsExecutableFromWeb refuses, the method returns false before log cleanup or
            // SetLastExecution runs.
            if (!IsExecutableFromWeb())
                return false;

            bool vysledok = true;
            try
            {
                // Removes old log records first; the value 14 is passed to VymazStareProtokoly.
                Log.VymazStareProtokoly(14);
                if (LoadConfig())
                {
                    // The steps return true or throw. An exception skips the remaining steps and
                    // SetLastExecution and jumps to the catch block.
                    vysledok &= KontrolaPlatbaPovinnySpisy();
                    vysledok &= KontrolaPlatbaPovinnyUhrady();
                    vysledok &= KontrolaPlatbaPovinnyZapisNaNastenku();
                    vysledok &= KontrolaPlatbaPovinnyAktualizujDatumKontroly();
                }
                // This runs even when LoadConfig returns false, as long as nothing threw.
                SetLastExecution();
            }
            catch (Exception e)
            {
                // An exception from any step is written to a separate Exception log, and the run
                // is reported as failed.
                vysledok = false;
                CommunicationLogger _log = new CommunicationLogger("Exception");
                _log.LogIt("General exception - Message", e.Message);
                _log.LogIt("General exception - StackTrace", e.StackTrace);
            }

            return vysledok;
        }

    }

}
