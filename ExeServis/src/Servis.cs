/*
 * Runs a periodic job against a Firebird database. Servis reads connection details from an ini
 * file in the executable's folder, which a /INI= argument can name. It opens a new pooled
 * connection for each operation, loads NASTAVENIA rows into settings, upserts values back by key
 * and writes bulletin entries through a stored procedure. The derived job here first checks a
 * downloaded permission list and loads the config. Only when its interval has passed does it query
 * rows from an embedded SQL resource, post one bulletin entry per row and store the check time,
 * and it then records the last execution time.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// Base for service jobs: holds connection details and loaded settings, and gives derived jobs
    /// helpers to read and write NASTAVENIA, post bulletin entries and decide whether to run.
    /// </summary>
    public class Servis
    {
        /// <summary>
        /// Filled by LoadConfig and left at Settings defaults until it runs, so derived jobs should
        /// read it only after LoadConfig.
        /// </summary>
        protected Settings settings = new Settings();
        /// <summary>
        /// Default ini file name, replaced by a /INI= argument; it is joined to the executable's
        /// folder, not used as a full path.
        /// </summary>
        private string IniFileName = "ExeServis.ini";
        private DatabaseConnection Connection = new DatabaseConnection();
        /// <summary>
        /// Time of the last remote permission attempt; its default DateTime.MinValue makes the
        /// first call download.
        /// </summary>
        private DateTime LastIsExecutableCheck;
        protected Log.CommunicationLogger Log;

        #region Konštruktor

        public Servis(string[] iArgs, Log.CommunicationLogger iLog)
        {
            Log = iLog;
            // Must run before the ini file is opened below, so an /INI= argument decides which
            // file supplies the database settings.
            ParsujCommandLine(iArgs);
            Log.LogIt("ExeServis modul started", string.Join(" ", iArgs));
            // The ini path is built from the executable's folder, so it does not depend on the
            // working directory the process starts in.
            var ini = new IniFiles.IniFile(Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + IniFileName);
            Connection.DatabasePath = ini.ReadString("Settings", "Database");
            Connection.UserName = ini.ReadString("Settings", "User_Name");
            Connection.Password = ini.ReadString("Settings", "Password");
            Log.LogIt("Database", Connection.DatabasePath);
        }

        #endregion

        #region Nástenka

        /// <summary>
        /// Writes one bulletin row through SP_NASTENKA_ZAPIS on its own connection and write
        /// transaction, committing right after the call; if the procedure throws, the commit,
        /// dispose and close lines are not reached.
        /// </summary>
        internal void InternalZapisNaNastenku(Nastenka iNastenka)
        {
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand { Connection = conn };
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            var sql = new StringBuilder();
            sql.Clear();
            sql.AppendLine("EXECUTE PROCEDURE SP_NASTENKA_ZAPIS(@ZARADENIE, @DATUM, @SPISY, @POVINNY, @PREDMET, @POZNAMKA, @MAX_AGE_IN_DAYS);");

            cmd.CommandText = sql.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@ZARADENIE", iNastenka.Zaradenie);
            cmd.Parameters.Add("@DATUM", iNastenka.Datum);
            cmd.Parameters.Add("@SPISY", iNastenka.SpisyJedin);
            cmd.Parameters.Add("@POVINNY", iNastenka.PovinnyJedin);
            // Only Predmet goes through Common.SafeSubstring, with start 0 and length 100; the
            // other values are passed as given.
            cmd.Parameters.Add("@PREDMET", Common.SafeSubstring(iNastenka.Predmet, 0, 100));
            cmd.Parameters.Add("@POZNAMKA", iNastenka.Poznamka);
            cmd.Parameters.Add("@MAX_AGE_IN_DAYS", iNastenka.MaxAgeInDays);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
        }

        /// <summary>
        /// The summary is logged after InternalZapisNaNastenku returns, so the log line appears
        /// only when the write did not throw; Datum and MaxAgeInDays are not in it.
        /// </summary>
        protected void ZapisNaNastenku(Nastenka iNastenka)
        {
            StringBuilder Protokol = new StringBuilder();
            Protokol.AppendLine("ZARADENIE = " + iNastenka.Zaradenie);
            Protokol.AppendLine("SPISY.JEDIN = " + iNastenka.SpisyJedin.ToString());
            Protokol.AppendLine("POVINNY-ADRESAR_JEDIN = " + iNastenka.PovinnyJedin.ToString());
            Protokol.AppendLine("PREDMET = '" + iNastenka.Predmet + "'");
            Protokol.AppendLine("POZNAMKA = '" + iNastenka.Poznamka + "'");

            InternalZapisNaNastenku(iNastenka);

            Log.LogIt("ZapisNaNastenku", Protokol.ToString());
        }

        #endregion

        #region Settings

        /// <summary>
        /// Downloads a text list and finds the line that starts with the upper-cased executable
        /// file name followed by '='. It returns true only when the rest of that line is exactly
        /// "OK": for ExeServis.exe, "EXESERVIS.EXE=OK" gives true, while "EXESERVIS.EXE=NO" or no
        /// matching line gives false.
        /// </summary>
        protected bool IsExecutableFromWeb()
        {
            // Within five minutes of the previous attempt the method returns true without
            // downloading again.
            if (LastIsExecutableCheck >= DateTime.Now.AddMinutes(-5))
            {
                return true;
            }

            // Stamped before the download, so any attempt, whether it succeeds, fails or throws,
            // starts the five-minute window tested above.
            LastIsExecutableCheck = DateTime.Now;
            string executablePermission = "";
            string executableName = Path.GetFileName(Application.ExecutablePath).ToUpper();
            try
            {
                using (var client = new WebClient())
                {
                    // Lines are split on CRLF only, and the break below makes the first matching
                    // line win.
                    foreach (string line in Regex.Split(client.DownloadString("http://www.modules-host.example/_subdomeny/exekutor/modules.ini"), "\r\n"))
                    {
                        if (line.StartsWith(executableName + "="))
                        {
                            executablePermission = line.Remove(0, (executableName + "=").Length);
                            break;
                        }
                    }
                }
                // Logs the value found, or a fixed failure message when no line matched.
                Log.LogIt("IsExecutableFromWeb", (executablePermission != string.Empty ? executablePermission : "Chyba pri získaní povolenia na spustenia."));
            }
            catch (Exception exc)
            {
                // The error text is stored in executablePermission, which keeps the result false
                // because it is not "OK"; the full exception goes to a separate logger.
                executablePermission = "An unknown error occured during checking the running permission.";
                Log.LogIt("IsExecutableFromWeb", executablePermission);
                Log.CommunicationLogger logger = new Log.CommunicationLogger("IsExecutableFromWeb");
                logger.LogIt("IsExecutableFromWeb()", exc.ToString());
            }

            return executablePermission == "OK";
        }

        /// <summary>
        /// Reads every NASTAVENIA row in one pass and copies values for the known PREMENNA keys
        /// into settings. Unknown keys are ignored, and a key missing from the table leaves its
        /// field unchanged. Returns true whenever it finishes; a database error throws instead of
        /// returning false.
        /// </summary>
        public bool LoadConfig()
        {
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand();
            cmd.Connection = conn;
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;
            // COALESCE turns null date columns into the fixed timestamp 2015/1/1, so GetDateTime
            // below never meets NULL; a LAST_CHECKED key with no stored time therefore reads as a
            // long-past date and a job's interval check passes.
            cmd.CommandText = "SELECT PREMENNA, TEXT, CISLO, COALESCE(DATUM_CAS, CAST('2015/1/1' AS TIMESTAMP)), COALESCE(DATUM, CAST('2015/1/1' AS DATE)) FROM NASTAVENIA";
            var dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                var premenna = dataReader.GetString(0);
                var ServisVykonanie = string.Empty;
                float ServisVykonanieCislo = 0;
                var NumericValue = 0;
                var DateTimeValue = new DateTime();
                var DateValue = new DateTime();
                // TEXT and CISLO may be null: a null TEXT leaves an empty string, and a null CISLO
                // leaves both numeric forms at 0.
                if (!dataReader.IsDBNull(1))
                {
                    ServisVykonanie = dataReader.GetString(1);
                }
                if (!dataReader.IsDBNull(2))
                {
                    // CISLO is read twice, as a float for the flag test and as an Int32 for counts
                    // and intervals; a stored 7 gives 7.0 and 7.
                    ServisVykonanieCislo = dataReader.GetFloat(2);
                    NumericValue = dataReader.GetInt32(2);
                }
                DateTimeValue = dataReader.GetDateTime(3);
                DateValue = dataReader.GetDateTime(4);

                // Each key takes the column that fits its type: LAST_CHECKED and statistics keys
                // use DATUM_CAS, SERVIS_STARE_EXEKUCIE_EXECUTION uses DATUM, and the rest use
                // CISLO, with SERVIS_UKONY_PREHLAD_ARCHIV true only when CISLO equals 1.
                if (premenna == "SERVIS_SET_STATISTICS_ALL") { settings.SetStatisticsAll = DateTimeValue; }

                else if (premenna == "SERVIS_LORVIREX_FREKVENCIA_OPAKOVANIA") { settings.LORVIREXFrekvenciaOpakovania = NumericValue; }
                else if (premenna == "SERVIS_LORVIREX_LAST_CHECKED") { settings.LORVIREXLastChecked = DateTimeValue; }

                else if (premenna == "SERVIS_UPVS_DELIVERY_WARNING_DAYS_LAST_CHECKED") { settings.UPVSDeliveryWarningDaysLastChecked = DateTimeValue; }

                else if (premenna == "SERVIS_EP_61N_1CD_FREKVENCIA_OPAKOVANIA") { settings.EP61N1CDFrekvenciaOpakovania = NumericValue; }
                else if (premenna == "SERVIS_EP_61N_1CD_LAST_CHECKED") { settings.EP61N1CDLastChecked = DateTimeValue; }

                else if (premenna == "SERVIS_KONTROLA_PNZ_BANKY_FREKVENCIA_OPAKOVANIA") { settings.KontrolaPnZBankyChybaFrekvenciaOpakovania = NumericValue; }
                else if (premenna == "SERVIS_KONTROLA_PNZ_BANKY_LAST_CHECKED") { settings.KontrolaPnZBankyLastChecked = DateTimeValue; }

                else if (premenna == "SERVIS_UKONY_PREHLAD_ARCHIV") { settings.UkonyPrehladArchiv = (ServisVykonanieCislo == 1); }

                else if (premenna == "LOG_ACTION_DAYS") { settings.LogActionDays = NumericValue; }

                else if (premenna == "SERVIS_STARE_EXEKUCIE_EXECUTION") { settings.ZastavenieStarychExekuciiDatum = DateValue; }
                else if (premenna == "SERVIS_STARE_EXEKUCIE_FREKVENCIA") { settings.ZastavenieStarychExekuciiFrekvencia = NumericValue; }

                else if (premenna == "ZSE_LEHOTA_ODOSLANIA_UPOVEDOMENIA") { settings.NastaveniaZSELehotaOdoslaniaUpovedomenia = NumericValue; }
                else if (premenna == "ZSE_LEHOTA_DORUCENIA_UPOVEDOMENIA") { settings.NastaveniaZSELehotaDoruceniaUpovedomenia = NumericValue; }
                else if (premenna == "ZSE_LEHOTA_SUDU_NA_VEDOMIE") { settings.NastaveniaZSELehotaSuduNaVedomie = NumericValue; }
                else if (premenna == "ZSE_KATEGORIA_VYDAT_OZNAMENIE") { settings.NastaveniaZSEKategoriaVydatOznamenie = NumericValue; }
                else if (premenna == "ZSE_KATEGORIA_ODBLOKOVAT") { settings.NastaveniaZSEKategoriaOdblokovat = NumericValue; }
                else if (premenna == "ZSE_TROVY_EXEKUTORA_OPERACIA") { settings.NastaveniaZSETrovyExekutoraOperacia = NumericValue; }
                else if (premenna == "ZSE_PISMENO_A_PREDPOKLAD_POVERENIE") { settings.NastaveniaZSEPismenoAPredpokladPoverenie = NumericValue; }
                else if (premenna == "ZSE_PISMENO_A_PREDPOKLAD_UHRADA") { settings.NastaveniaZSEPismenoAPredpokladUhrada = NumericValue; }
                else if (premenna == "ZSE_PISMENO_A_PREDPOKLAD_KATEGORIA") { settings.NastaveniaZSEPismenoAPredpokladKategoria = NumericValue; }
            }
            dataReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            Log.LogIt("LoadConfig", string.Empty);
            return true;
        }

        /// <summary>
        /// Upserts one NASTAVENIA row keyed by PREMENNA in its own write transaction. Firebird's
        /// UPDATE OR INSERT ... MATCHING updates the row with that name if it exists and inserts it
        /// otherwise, setting only DATUM_CAS, so the other columns of an existing row keep their
        /// values.
        /// </summary>
        public bool SetNastaveniaDatumCas(string iPremenna, DateTime iDatumCas)
        {
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand { Connection = conn };
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;
            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(@DATUM_CAS, @PREMENNA)MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@DATUM_CAS", iDatumCas);
            cmd.Parameters.Add("@PREMENNA", iPremenna);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            Log.LogIt("SetNastaveniaDatumCas", iPremenna + " = " + iDatumCas.ToString());
            return true;
        }

        /// <summary>
        /// Same upsert as SetNastaveniaDatumCas, but on the DATUM column, which LoadConfig reads
        /// for SERVIS_STARE_EXEKUCIE_EXECUTION.
        /// </summary>
        public bool SetNastaveniaDatum(string iPremenna, DateTime iDatum)
        {
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand { Connection = conn };
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;
            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM, PREMENNA) VALUES(@DATUM, @PREMENNA)MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@DATUM", iDatum);
            cmd.Parameters.Add("@PREMENNA", iPremenna);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            Log.LogIt("SetNastaveniaDatum", iPremenna + " = " + iDatum.ToString());
            return true;
        }

        /// <summary>
        /// Same upsert on the CISLO column, which LoadConfig reads back as a number.
        /// </summary>
        public bool SetNastaveniaBool(string iPremenna, bool iBool)
        {
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand { Connection = conn };
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;
            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA) VALUES(@CISLO, @PREMENNA)MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@CISLO", iBool);
            cmd.Parameters.Add("@PREMENNA", iPremenna);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            Log.LogIt("SetNastaveniaBool", iPremenna + " = " + iBool.ToString());
            return true;
        }

        /// <summary>
        /// Stores the current time under SERVIS_LAST_EXECUTION; LoadConfig does not read that key.
        /// </summary>
        public bool SetLastExecution()
        {
            Log.LogIt("SetLastExecution", string.Empty);
            return SetNastaveniaDatumCas("SERVIS_LAST_EXECUTION", DateTime.Now);
        }

        /// <summary>
        /// Each argument starting with /INI= in any letter case replaces IniFileName with
        /// Common.SafeSubstring from index 5, just past the prefix, with length 100. When several
        /// are given, the last one wins, so "/ini=Other.ini" gives "Other.ini".
        /// </summary>
        private void ParsujCommandLine(string[] iArgs)
        {
            foreach (string s in iArgs)
            {
                if (s.ToUpper().StartsWith("/INI="))
                {
                    IniFileName = Common.SafeSubstring(s, 5, 100);
                }
            }
        }

        /// <summary>
        /// Uses SQL dialect 3, the UTF8 character set and pooling, so the Close calls after each
        /// operation hand the connection back to the provider's pool.
        /// </summary>
        private string BuildConnectionString()
        {
            var builder = new FbConnectionStringBuilder
            {
                UserID = Connection.UserName,
                Password = Connection.Password,
                Database = Connection.DatabasePath,
                Dialect = 3,
                Charset = "UTF8",
                Pooling = true,
                ServerType = FbServerType.Default,
            };
            return builder.ToString();
        }

        /// <summary>
        /// Each call builds a new FbConnection. If opening fails, the exception goes to a separate
        /// "FirebirdConnection" logger and null is returned, so this step itself throws nothing to
        /// the caller.
        /// </summary>
        protected FbConnection CreateAndOpenConnection()
        {
            var conn = new FbConnection(BuildConnectionString());
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                return conn;
            }
            catch (Exception exc)
            {
                Log.CommunicationLogger logger = new Log.CommunicationLogger("FirebirdConnection");
                logger.LogIt("CreateAndOpenConnection()", exc.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns true when any of three guards says the job must stop. They are checked in order,
        /// each only if the earlier ones passed: another attachment from a process whose name
        /// contains EXESERVIS.EXE, a database version below the one required, and an update marker
        /// file.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            var result = false;
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand();
            cmd.Connection = conn;
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;
            // MON$ATTACHMENTS lists the database's attachments; excluding CURRENT_CONNECTION keeps
            // this process's own attachment from counting.
            cmd.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'EXESERVIS.EXE'";
            var dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                result = dataReader.GetInt32(0) > 0;
                Log.LogIt("IsAlreadyRunning", result
                                              ? "Other running instance was found, execution will be aborted"
                                              : "Other running instance was not found");
                break;
            }
            dataReader.Close();

            if (!result)
            {
                // The required version is the build part of the file version of Exekutor.exe two
                // folders up. Path.Combine with ".." resolves against the current working
                // directory, not the executable folder used for the ini file.
                int communicationVersionNeeded = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // Reuses the same command and transaction and reads only the highest VERSION row:
                // with a required build of 512, a top VERSION of 510 stops execution, while 512 or
                // more lets it continue.
                cmd.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    if (dataReader.GetInt32(0) < communicationVersionNeeded)
                    {
                        result = true;
                        Log.LogIt("IsAlreadyRunning", "Database version " + dataReader.GetString(0) + " was found, communication module needs at least version "
                                                      + communicationVersionNeeded.ToString() + ". Execution will stop.");
                        break;
                    }
                }
            }

            // A "!update.txt" file two folders up, again relative to the working directory, also
            // stops execution.
            if ((!result) && File.Exists(Path.Combine("..", "..", "!update.txt")))
            {
                result = true;
                Log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
            }

            // A single commit ends the read transaction shared by both queries.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            return result;
        }

        #endregion

        /// <summary>
        /// The base job does nothing and returns false, so a job class must override this to do any
        /// work.
        /// </summary>
        public virtual bool Execute()
        {
            return false;
        }
    }

    #region ExistujuceNespravnePsaneSpisy

    /// <summary>
    /// Job that loads rows from an embedded SQL query and posts one bulletin entry per row, limited
    /// by an interval in days stored in NASTAVENIA.
    /// </summary>
    class SpisyNaZastavenie_233_1995_61n_1cd : Servis
    {
        #region Variables

        /// <summary>
        /// Holds one row of the query result.
        /// </summary>
        private class SpisNaZastavenie_233_1995_par61n_1cd
        {
            public Int64 SpisyJedin;
            public string SpisyCislo;
            public Int64 PovinnyJedin;
            public string PovinnyNazovUplny;
            public DateTime PoverenieDorucene;
            public byte Lehota;
        }

        private const int Lehota_PO_233_1995_par61n_1cd = 30;
        private const int Lehota_FO_233_1995_par61n_1cd = 60;

        /// <summary>
        /// Refilled by NacitajZoznamSpisovNaZastavenie_233_1995_par61n_1cd and read by
        /// OdoslatZastavenieNaNastenku_233_1995_par61n_1cd, so the two must run in that order.
        /// </summary>
        private List<SpisNaZastavenie_233_1995_par61n_1cd> zoznamSpisovNaZastavenie_233_1995_par61n_1cd = new List<SpisNaZastavenie_233_1995_par61n_1cd>();

        #endregion

        #region Konštruktor

        public SpisyNaZastavenie_233_1995_61n_1cd(string[] iArgs, Log.CommunicationLogger iLog)
            : base(iArgs, iLog)
        {
            Log.LogIt("Spustený modul kontroly spisov na zastavenie podľa 233/1995 § 61n ods. c) a d)", string.Empty);
        }

        #endregion

        /// <summary>
        /// Clears the list first so a repeated call keeps no old rows, then runs the query text
        /// from Properties.Resources. Columns are looked up by name, so the query must return
        /// LEHOTA, POV_DORUCENE, SPISY_JEDIN, SPISY_CISLO, POVINNY_JEDIN and POVINNY_NAZOV_UPLNY,
        /// with LEHOTA fitting a byte and none of them null, since these getters do not check
        /// IsDBNull.
        /// </summary>
        internal bool NacitajZoznamSpisovNaZastavenie_233_1995_par61n_1cd()
        {
            this.zoznamSpisovNaZastavenie_233_1995_par61n_1cd.Clear();
            var conn = CreateAndOpenConnection();
            var cmd = new FbCommand();
            cmd.Connection = conn;
            var trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;
            cmd.CommandText = Properties.Resources.EPZastavenieExekucieExekutorom233_1995_par61n_1cd;
            var dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                var item = new SpisNaZastavenie_233_1995_par61n_1cd();
                item.Lehota = dataReader.GetByte(dataReader.GetOrdinal("LEHOTA"));
                item.PoverenieDorucene = dataReader.GetDateTime(dataReader.GetOrdinal("POV_DORUCENE"));
                item.SpisyJedin = dataReader.GetInt64(dataReader.GetOrdinal("SPISY_JEDIN"));
                item.SpisyCislo = dataReader.GetString(dataReader.GetOrdinal("SPISY_CISLO"));
                item.PovinnyJedin = dataReader.GetInt64(dataReader.GetOrdinal("POVINNY_JEDIN"));
                item.PovinnyNazovUplny = dataReader.GetString(dataReader.GetOrdinal("POVINNY_NAZOV_UPLNY"));

                this.zoznamSpisovNaZastavenie_233_1995_par61n_1cd.Add(item);
            }
            dataReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            Log.LogIt("NacitajZoznamSpisovNaZastavenie", "Počet spisov: " + this.zoznamSpisovNaZastavenie_233_1995_par61n_1cd.Count.ToString());
            return true;
        }

        /// <summary>
        /// Posts each loaded row as its own bulletin entry, all with the same Zaradenie and
        /// Predmet; the note is built from SpisyCislo, PovinnyNazovUplny and Lehota. An empty list
        /// posts nothing and still returns true.
        /// </summary>
        private bool OdoslatZastavenieNaNastenku_233_1995_par61n_1cd()
        {
            foreach (var item in zoznamSpisovNaZastavenie_233_1995_par61n_1cd)
            {
                var nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_EP_61N_1CD";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = item.SpisyJedin;
                nastenka.PovinnyJedin = item.PovinnyJedin;
                nastenka.Predmet = "§ 61n Zastavenie exekúcie exekútorom";
                nastenka.Poznamka = "Spis " + item.SpisyCislo + " vedený voči povinnému " + item.PovinnyNazovUplny +
                                    " nemal v období posledných " + item.Lehota.ToString() + " mesiacov prijatú platbu od povinného.";
                ZapisNaNastenku(nastenka);
            }
            return true;
        }

        /// <summary>
        /// Returns false before any database work when the permission check fails. Otherwise the
        /// job body runs only when EP61N1CDLastChecked plus EP61N1CDFrekvenciaOpakovania days is
        /// earlier than now: with an interval of 7, a check 8 days ago runs and a check 3 days ago
        /// only logs a skip. Any exception sets the result to false and is logged to a separate
        /// "Exception" logger.
        /// </summary>
        public override bool Execute()
        {
            if (!IsExecutableFromWeb()) { return false; }
            var result = true;
            try
            {
                Log.VymazStareProtokoly(14);
                if (LoadConfig())
                {
                    if (settings.EP61N1CDLastChecked.AddDays(settings.EP61N1CDFrekvenciaOpakovania).CompareTo(DateTime.Now) < 0)
                    {
                        result &= NacitajZoznamSpisovNaZastavenie_233_1995_par61n_1cd();
                        result &= OdoslatZastavenieNaNastenku_233_1995_par61n_1cd();
                        // The check time is stored only after posting, so if loading or posting
                        // throws, the timestamp stays old and the next run repeats the job.
                        SetNastaveniaDatumCas("SERVIS_EP_61N_1CD_LAST_CHECKED", DateTime.Now);
                    }
                    else
                    {
                        Log.LogIt("SpisyNaZastavenie61n1cd", "Nebola vykonaná, lebo neuplynulo " + settings.EP61N1CDFrekvenciaOpakovania.ToString() + " dní od posledného vykonania.");
                        result = true;
                    }
                }
                // Runs whenever no exception occurred, including when the interval caused the job
                // body to be skipped.
                SetLastExecution();
            }
            catch (Exception exc)
            {
                result = false;
                Log.CommunicationLogger loggerException = new Log.CommunicationLogger("Exception");
                loggerException.LogIt("General exception - Message", exc.Message);
                loggerException.LogIt("General exception - StackTrace", exc.StackTrace);
            }

            return result;
        }
    }

    #endregion
}
