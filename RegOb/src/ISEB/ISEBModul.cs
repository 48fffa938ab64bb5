/*
 * Runs one communication pass between a local Firebird database and a remote register service. It
 * reads connection settings from an INI file and module settings from the NASTAVENIA table, then
 * checks a web-hosted permission list and configuration file. After that it sends pending
 * executions, person searches and person-detail requests through the Executor client and writes
 * the replies back. Most database helpers open their own pooled connection and transaction. The
 * SaveData*, SavePoplatok and UlozNajdenuOsobu helpers instead reuse the caller's connection,
 * transaction or command, so their writes commit together. Execute fixes the order of the steps:
 * SpracujPoziadavky only picks requests whose execution already has an ID_EXEKUCIE, which
 * VlozExekucie stores from the service reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using FenmeTec.IniFiles;
using System.IO;
using System.Net;
using FenmeTec.Xml;
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.WSE;
using System.Windows.Forms;
using FenmeTec.RFO;

namespace FenmeTec.ISEB
{
    /// <summary>
    /// Construction already reads the INI file and queries the database, so both must be reachable
    /// when the object is created. Execute is the public entry that drives a whole pass, using the
    /// values loaded here.
    /// </summary>
    class ISEBModul
    {
        /// <summary>
        /// Search criteria for one pending request. SpracujPoziadavky fills it from the joined
        /// person row, trimming the text values. SpracujPoziadavku then decides which searches to
        /// send from which of these values are empty or null.
        /// </summary>
        private class RegObOsoba
        {
            public string ME = string.Empty;
            public string PR = string.Empty;
            public string RP = string.Empty;
            /// <summary>
            /// Left null when the birth date column is NULL. Every name-based search requires
            /// HasValue, so a null here leaves only the birth-number search.
            /// </summary>
            public DateTime? DN = null;
            public string RC = string.Empty;
            /// <summary>
            /// SpracujPoziadavky sets this to whether RC is non-empty; the choice of searches tests
            /// RC itself.
            /// </summary>
            public bool UseRC = true;
            public string UI = string.Empty;
            public bool Found = false;
        }

        /// <summary>
        /// Main protocol writer for the pass. The catch blocks in CreateAndOpenConnection,
        /// IsExecutableFromWeb and IsNewConfigFromWeb write full exception text to separate,
        /// specially named loggers instead.
        /// </summary>
        private Log.CommunicationLogger log = new Log.CommunicationLogger(Paths.RegObInfo.Protokol);
        /// <summary>
        /// Filled by the constructor from RegOb.ini and read by BuildExekutorConnectionString for
        /// every connection. It must therefore be set before NacitajNastavenia runs.
        /// </summary>
        private ExekutorConnection ExekutorConDetails = new ExekutorConnection();
        /// <summary>
        /// Empty until NacitajNastavenia finds REGOB_ICE, then a zero-padded number of at least
        /// four digits. Execute does nothing while it is empty, and it is sent as ICE or ICU in
        /// every service call.
        /// </summary>
        private string ICE = "";
        /// <summary>
        /// Service client whose VlozExekuciu, VyhladanieOsoby and DataOsoby calls carry all remote
        /// traffic of the pass.
        /// </summary>
        private ISEB Executor = new ISEB();
        /// <summary>
        /// True only when NASTAVENIA holds REGOB_AUTOMATICKY_DETAIL_OSOBY with CISLO = 1. Then
        /// UlozVyhladanieOsoby flags an unambiguous search hit for automatic detail retrieval.
        /// </summary>
        private bool AutomatickyDetailOsoby;
        /// <summary>
        /// Time of the last permission download. It starts at DateTime.MinValue, so the first
        /// IsExecutableFromWeb call on an instance always downloads.
        /// </summary>
        private DateTime LastIsExecutableCheck;

        public ISEBModul()
        {
            this.log.LogIt("Spustenie komunikačného modulu", "Nasleduje načítanie konfiguračných súborov.");
            // The INI file is looked up next to the running executable, not in the working
            // directory. Only the Database, User_Name and Password keys of [Settings] are read;
            // ServerName and Port keep whatever the ExekutorConnection object already holds.
            IniFile iniParams = new IniFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\RegOb.ini");
            this.ExekutorConDetails.DatabasePath = iniParams.ReadString("Settings", "Database");
            this.ExekutorConDetails.UserName = iniParams.ReadString("Settings", "User_Name");
            this.ExekutorConDetails.Password = iniParams.ReadString("Settings", "Password");
            // Must follow the three INI reads, because it opens a database connection built from
            // them.
            NacitajNastavenia();
            this.log.LogIt("Database", this.ExekutorConDetails.DatabasePath);
            this.log.LogIt("Načítanie konfiguračných súborov", "Úspešne načítané.");
            // An empty ICE is only logged here; Execute later skips all processing in that case.
            if (this.ICE == "")
            {
                this.log.LogIt("Načítanie konfiguračných súborov", "POZOR!!! Identifikačné číslo exekútora nie je nastavené!");
            }
        }

        /// <summary>
        /// Builds a Firebird client connection string with dialect 3, the UTF8 charset and pooled
        /// connections that have a 15-second lifetime. Because pooling is on, the Close calls
        /// throughout this class return connections to the pool rather than dropping them. The user
        /// name, password, path, server and port are inserted into the format as they are.
        /// </summary>
        private string BuildExekutorConnectionString()
        {
            return String.Format("User={0};Password={1};Database={2};DataSource={3};Port={4};Dialect=3;Charset=UTF8;Role=;Connection lifetime=15;Pooling=true;Packet Size=8192;ServerType=0",
                this.ExekutorConDetails.UserName, this.ExekutorConDetails.Password, this.ExekutorConDetails.DatabasePath, this.ExekutorConDetails.ServerName, this.ExekutorConDetails.Port.ToString());
        }

        #region database
        /// <summary>
        /// Advances the named generator by one on its own connection and transaction and returns
        /// the new value. A generator increment is not undone by a rollback, so a value taken here
        /// for a caller's insert stays consumed even if that caller's transaction later fails.
        /// Example: "RFO_NAJDENE_OSOBY_ID" runs SELECT GEN_ID("RFO_NAJDENE_OSOBY_ID", 1) FROM
        /// RDB$DATABASE.
        /// </summary>
        private int NextValueFor(string iGeneratorName)
        {
            int retVal = 0;
            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            var sqlStmt = new StringBuilder();
            // The name is written as a quoted identifier, so it is matched case-sensitively.
            // Embedded double quotes are doubled, so x"y becomes "x""y", and null becomes an empty
            // name.
            sqlStmt.AppendLine("SELECT GEN_ID(\"" + (iGeneratorName ?? string.Empty).Replace("\"", "\"\"") + "\", 1)");
            sqlStmt.AppendLine("FROM RDB$DATABASE");
            myCommand.CommandText = sqlStmt.ToString();
            var reader = myCommand.ExecuteReader();
            // RDB$DATABASE has exactly one row, so the loop runs once; the value is read as a
            // 32-bit integer.
            while (reader.Read())
            {
                retVal = reader.GetInt32(0);
            }
            reader.Close();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return retVal;
        }

        /// <summary>
        /// Returns an opened connection. When opening fails, it writes the exception to a separate
        /// FirebirdConnection log and returns null instead of throwing. Every caller in this class
        /// begins a transaction on the result straight away.
        /// </summary>
        private FbConnection CreateAndOpenConnection()
        {
            var retVal = new FbConnection(BuildExekutorConnectionString());
            try
            {
                if (retVal.State != ConnectionState.Open)
                {
                    retVal.Open();
                }
                return retVal;
            }
            catch (Exception exc)
            {
                // A fresh logger with its own name, distinct from the class field, receives the
                // full exception text.
                var log = new Log.CommunicationLogger("FirebirdConnection");

                log.LogIt("CreateAndOpenConnection()", exc.ToString());
                return null;
            }
        }

        /// <summary>
        /// Options shared by every transaction in this class. ReadCommitted with RecVersion makes
        /// reads see the latest committed row version. Wait makes a lock conflict block until the
        /// other transaction ends instead of failing at once, and Write allows updates.
        /// </summary>
        private FbTransactionOptions GetDefaultTransactionBehavior()
        {
            return new FbTransactionOptions() { TransactionBehavior = FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.Wait | FbTransactionBehavior.Write | FbTransactionBehavior.RecVersion };
        }

        /// <summary>
        /// Returns true when this pass must not do its work, for any of three reasons checked in
        /// order. The first is another database attachment whose remote process name contains
        /// REGOB.EXE. The second is a database schema version older than the build number of
        /// Exekutor.exe. The third is an !update.txt marker file. Each later check runs only while
        /// retVal is still false.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            var retVal = false;

            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            // MON$ATTACHMENTS lists current connections. Excluding CURRENT_CONNECTION keeps this
            // instance's own attachment from being counted, and UPPER with CONTAINING matches
            // regob.exe anywhere in the process path, in any letter case.
            myCommand.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'REGOB.EXE'";
            var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                retVal = (reader.GetInt32(0) > 0);
                // The loop body runs at most once because of the break, since COUNT(*) always
                // returns exactly one row.
                log.LogIt("IsAlreadyRunning", retVal ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                break;
            }
            reader.Close();

            if (!retVal)
            {
                // The path is relative to the current working directory, two levels up.
                // Common.GetFileVersionBuildPart supplies the number the schema version is
                // compared with.
                var executorNetVersion = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // Descending order with ROWS 1 TO 1 returns only the highest VERSION; an empty
                // DATABASE_UPDATES table leaves retVal false.
                myCommand.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                reader = myCommand.ExecuteReader();
                while (reader.Read())
                {
                    // Worked case: a highest VERSION of 250 and a build part of 251 gives 250 <
                    // 251, so the pass stops. Equal or higher schema versions let it continue.
                    if (reader.GetInt32(0) < executorNetVersion)
                    {
                        retVal = true;
                        log.LogIt("IsAlreadyRunning", String.Format("Database version {0} was found, communication module needs at least version {1}. Execution will stop.", reader.GetString(0), executorNetVersion));
                        break;
                    }
                }
            }

            // The marker file is also looked up two directories above the working directory; its
            // mere existence stops the pass.
            if (!retVal && System.IO.File.Exists(Path.Combine("..", "..", "!update.txt")))
            {
                retVal = true;
                log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
            }

            // The transaction is committed on every path, including when retVal is already true.
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return retVal;
        }
        #endregion

        /// <summary>
        /// Hands cleanup of old protocols to the logger, passing 14 as its argument.
        /// </summary>
        private void VymazStareProtokoly()
        {
            this.log.VymazStareProtokoly(14);
        }

        /// <summary>
        /// Runs one pass. It returns false only when the web permission check refuses; every other
        /// path returns true, including an empty ICE, a replaced config file and a busy or outdated
        /// database. The steps run in this order because SpracujPoziadavky selects only requests
        /// whose execution already has an ID_EXEKUCIE, which VlozExekucie writes back from the
        /// service reply.
        /// </summary>
        public bool Execute()
        {
            if (this.ICE != "")
            {
                this.log.LogIt(".NET version", System.Environment.Version.ToString());

                // Permission is checked before anything touches the configuration file or the
                // processing tables.
                if (!this.IsExecutableFromWeb())
                {
                    return false;
                }
                // When the local config file has just been overwritten, the pass ends here with
                // true and does no database work; the log message states that the module will end.
                if (this.IsNewConfigFromWeb())
                {
                    return true;
                }
                // A true result covers a second instance, an outdated schema and a pending update.
                // In all three cases nothing is processed and SetLastExecution is not called.
                if (!IsAlreadyRunning())
                {
                    VymazStareProtokoly();
                    VlozExekucie();
                    SpracujPoziadavky();
                    SpracujDetailyOsob();
                    // The last-execution timestamp is written only when all four steps finish
                    // without an exception escaping.
                    SetLastExecution();
                }
            }
            this.log.LogIt("Koniec komunikacie", "");
            return true;
        }

        #region settings
        /// <summary>
        /// Loads module settings from NASTAVENIA rows whose PREMENNA starts with REGOB_, using only
        /// two of those variables. Missing rows leave ICE empty and AutomatickyDetailOsoby false.
        /// Always returns true.
        /// </summary>
        private bool NacitajNastavenia()
        {
            this.log.LogIt("NacitajNastavenia", "");
            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            // STARTING is a prefix match, so every REGOB_ variable is read, including
            // REGOB_LAST_EXECUTION, and the unrecognised ones are skipped in the loop.
            myCommand.CommandText = "select premenna, text, cislo from nastavenia where premenna starting 'REGOB_'";
            var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                string premenna = reader["PREMENNA"].ToString();
                if (premenna == "REGOB_ICE")
                {
                    // The numeric CISLO column is formatted with at least four digits: 27 becomes
                    // "0027" and 12345 stays "12345".
                    this.ICE = reader.GetInt32(2).ToString("D4");
                }
                else if (premenna == "REGOB_AUTOMATICKY_DETAIL_OSOBY")
                {
                    // Any CISLO other than 1, such as 0 or 2, disables automatic detail requests.
                    this.AutomatickyDetailOsoby = reader.GetInt32(2) == 1;
                }
            }
            reader.Close();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Records the server's current timestamp under REGOB_LAST_EXECUTION.
        /// </summary>
        public bool SetLastExecution()
        {
            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            // MATCHING (PREMENNA) keeps a single row for this variable. The first run inserts it,
            // and every later run overwrites its DATUM_CAS.
            myCommand.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'REGOB_LAST_EXECUTION')MATCHING (PREMENNA)";
            myCommand.Parameters.Clear();
            myCommand.ExecuteNonQuery();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            this.log.LogIt("SetLastExecution", String.Empty);
            return true;
        }
        #endregion

        #region communication sequences
        /// <summary>
        /// Decides from a remote modules.ini list whether this executable may run now. The line for
        /// this program has the form NAME=plan, where NAME is the upper-cased executable file name.
        /// The plan text is passed to DayPlansParser, and permission is granted only when the
        /// parser returns exactly "OK". A missing line, a failed download or any exception yields
        /// false.
        /// </summary>
        private bool IsExecutableFromWeb()
        {
            // Throttle: within five minutes of the previous check, no download happens and the
            // method returns true. Example: calls at 10:00, 10:03 and 10:06 download at 10:00 and
            // 10:06 only.
            if (this.LastIsExecutableCheck >= DateTime.Now.AddMinutes(-5))
            {
                return true;
            }
            // The timestamp is stored before the download, so the five-minute window also starts
            // when that download fails or refuses.
            this.LastIsExecutableCheck = DateTime.Now;
            string retVal = string.Empty;
            // Only the file name is compared, upper-cased, so RegOb.exe becomes the prefix
            // REGOB.EXE=. The list lines are not upper-cased, so their keys must already be
            // written in capitals.
            string exeName = Path.GetFileName(Application.ExecutablePath).ToUpper();
            try
            {
                using (WebClient client = new WebClient())
                {
                    var st = client.DownloadString("http://www.updates-host.example/_subdomeny/exekutor/modules.ini");
                    // Lines are split on CRLF only. A file using bare LF line ends stays one line,
                    // so only its first entry can match.
                    var lines = System.Text.RegularExpressions.Regex.Split(st, "\r\n"); 
                    foreach (string line in lines)
                    {
                        if (line.StartsWith(exeName + "="))
                        {
                            retVal = line.Remove(0, (exeName + "=").Length);
                            // The first matching line wins; its text after the equals sign is
                            // replaced by the parser's verdict, which is then logged.
                            retVal = new DayPlansParser().Parse(retVal);
                            break;
                        }
                    }
                }
                this.log.LogIt("IsExecutableFromWeb", retVal);
            }
            catch (Exception exc)
            {
                retVal = "An unknown error occured during checking the running permission.";
                this.log.LogIt("IsExecutableFromWeb", retVal);
                Log.CommunicationLogger log = new Log.CommunicationLogger("IsExecutableFromWeb");
                log.LogIt("IsExecutableFromWeb()", exc.ToString());
            }

            // The comparison is exact and case-sensitive; an empty text or the error text both
            // give false.
            return retVal == "OK";
        }

        /// <summary>
        /// Downloads a reference copy of this program's .config file. When the copy is non-empty
        /// and differs from the local file text, it overwrites the local file and returns true.
        /// Download and file errors are logged with a hint to check the firewall, and yield false,
        /// so a failed check never stops the pass.
        /// </summary>
        private bool IsNewConfigFromWeb()
        {
            string newConfigStr = string.Empty;
            string currentConfigStr = string.Empty;
            // The local file is the full executable path with .config appended, the standard
            // location of a .NET application configuration file.
            string configFullPath = Path.GetFullPath(Application.ExecutablePath) + ".config";
            string webUrl = "http://www.updates-host.example/_subdomeny/exekutor/RegOb.exe.config";
            try
            {
                using (WebClient client = new WebClient())
                {
                    newConfigStr = client.DownloadString(webUrl);
                    currentConfigStr = Common.FileToString(configFullPath);
                    // The non-short-circuit & evaluates both sides. The empty check prevents
                    // replacing the local file with an empty download.
                    if (newConfigStr != string.Empty & currentConfigStr != newConfigStr)
                    {
                        this.log.LogIt("IsNewConfigFromWeb", "Konfiguračný súbor 'RegOb.exe.config' bol zmenený, nutná výmena. Modul bude ukončený.");
                        // The new text is written before returning true, so the next start of the
                        // program reads the replaced configuration.
                        Common.StringToFile(configFullPath, newConfigStr);
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                this.log.LogIt("IsNewConfigFromWeb", "Nastala chyba pri zisťovaní aktualizácie konfiguračného súboru 'RegOb.exe.config'.\r\nSkontrolujte firewall či neblokuje prístup k " + webUrl);
                Log.CommunicationLogger log = new Log.CommunicationLogger("IsNewLorviraExeConfigFromWeb");
                log.LogIt("IsNewConfigFromWeb()", exc.ToString());
            }

            return false;
        }

        /// <summary>
        /// Replaces each character found in the accented table with the character at the same index
        /// in the plain table. Both tables hold 49 characters in matching order, lower case first.
        /// Characters not in the table are copied unchanged, so "Košice" becomes "Kosice" and
        /// "Žilina" becomes "Zilina".
        /// </summary>
        private string RemoveDiacritics(string myText)
        {
            string sDiakritikou = "áäčçďéěíĺľňóôőöŕšťúůűüýřžÁÄČĎÉĚÍĹĽŇÓÔŐÖŔŠŤÚŮŰÜÝŘŽ";
            string bezDiakritiky = "aaccdeeillnoooorstuuuuyrzAACDEEILLNOOOORSTUUUUYRZ";
            StringBuilder sb = new StringBuilder(string.Empty);
            for (int i = 0; i < myText.Length; i++)
            {
                int index = sDiakritikou.IndexOf(myText[i]);
                if (index != -1)
                {
                    sb.Append(bezDiakritiky[index]);
                }
                else
                {
                    sb.Append(myText[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Maps the free-text name of the authority that issued the mandate to a numeric code,
        /// using substring tests on the lower-cased, diacritics-free text. The first matching test
        /// wins, so the order of the checks is part of the mapping. Text that matches no rule
        /// yields 0, which VlozExekucie treats as an unknown issuer and skips; this includes any
        /// text without "sud" and without the two words tested first.
        /// </summary>
        private int VratCisloOkresu(string poverenieVydal)
        {
            // Lower-casing happens before diacritics removal, so only the lower-case half of the
            // RemoveDiacritics table is used here.
            string poverenieVydalNoDiac = RemoveDiacritics(poverenieVydal.ToLower());

            // Checked before the court rules, so a text containing both words returns 88 whatever
            // court words it also holds.
            if (poverenieVydalNoDiac.Contains("justicna") & poverenieVydalNoDiac.Contains("pokladnica")) { return 88; }

            // Regional courts are tested before district courts, so a text containing both krajsky
            // and okresny takes the regional branch.
            if (poverenieVydalNoDiac.Contains("sud"))
            {
                if (poverenieVydalNoDiac.Contains("krajsky"))
                {
                    //krajské súdy
                    if (poverenieVydalNoDiac.Contains("bystric")) { return 80; }
                    if (poverenieVydalNoDiac.Contains("bratislav")) { return 81; }
                    if (poverenieVydalNoDiac.Contains("kosic")) { return 82; }
                    if (poverenieVydalNoDiac.Contains("nitr")) { return 83; }
                    if (poverenieVydalNoDiac.Contains("presov")) { return 84; }
                    if (poverenieVydalNoDiac.Contains("trencin")) { return 85; }
                    if (poverenieVydalNoDiac.Contains("trnav")) { return 86; }
                    if (poverenieVydalNoDiac.Contains("zilin")) { return 87; }
                }
                else if (poverenieVydalNoDiac.Contains("okresny"))
                {
                    //okresné súdy
                    if (poverenieVydalNoDiac.Contains("banovc")) { return 18; }
                    // Excluding povazsk keeps a name that contains both bystric and povazsk for
                    // the later rule that returns 33.
                    if (poverenieVydalNoDiac.Contains("bystric") & !poverenieVydalNoDiac.Contains("povazsk")) { return 61; }
                    if (poverenieVydalNoDiac.Contains("bardejov")) { return 25; }
                    if (poverenieVydalNoDiac.Contains("brezn")) { return 38; }
                    if (poverenieVydalNoDiac.Contains("cadc")) { return 76; }
                    if (poverenieVydalNoDiac.Contains("kubin")) { return 40; }
                    if (poverenieVydalNoDiac.Contains("stred")) { return 69; }
                    if (poverenieVydalNoDiac.Contains("galant")) { return 64; }
                    if (poverenieVydalNoDiac.Contains("humenn")) { return 68; }
                    if (poverenieVydalNoDiac.Contains("kezmar")) { return 11; }
                    if (poverenieVydalNoDiac.Contains("komarn")) { return 12; }
                    if (poverenieVydalNoDiac.Contains("levic")) { return 66; }
                    if (poverenieVydalNoDiac.Contains("mikulas")) { return 74; }
                    if (poverenieVydalNoDiac.Contains("lucen")) { return 32; }
                    if (poverenieVydalNoDiac.Contains("malack")) { return 58; }
                    if (poverenieVydalNoDiac.Contains("martin")) { return 60; }
                    if (poverenieVydalNoDiac.Contains("michalovc")) { return 45; }
                    if (poverenieVydalNoDiac.Contains("namestov")) { return 63; }
                    if (poverenieVydalNoDiac.Contains("nitr")) { return 16; }
                    // The mesto rule excludes kysuck, so a name containing both reaches the later
                    // kysuck rule. Because the rule sits after the nitr test, nitr wins for a text
                    // containing both.
                    if (poverenieVydalNoDiac.Contains("mesto") & !poverenieVydalNoDiac.Contains("kysuck")) { return 29; }
                    if (poverenieVydalNoDiac.Contains("zamk")) { return 28; }
                    if (poverenieVydalNoDiac.Contains("partizansk")) { return 30; }
                    if (poverenieVydalNoDiac.Contains("pezin")) { return 44; }
                    if (poverenieVydalNoDiac.Contains("piestan")) { return 19; }
                    if (poverenieVydalNoDiac.Contains("poprad")) { return 1; }
                    if (poverenieVydalNoDiac.Contains("povazsk")) { return 33; }
                    if (poverenieVydalNoDiac.Contains("presov")) { return 42; }
                    if (poverenieVydalNoDiac.Contains("prievidz")) { return 20; }
                    if (poverenieVydalNoDiac.Contains("revuc")) { return 57; }
                    if (poverenieVydalNoDiac.Contains("rimavsk")) { return 51; }
                    if (poverenieVydalNoDiac.Contains("roznav")) { return 37; }
                    if (poverenieVydalNoDiac.Contains("ruzomber")) { return 17; }
                    // Either spelling matches. Because these are plain substrings, any text that
                    // reaches this rule unmatched and contains sala or sali returns 41.
                    if (poverenieVydalNoDiac.Contains("sala") | poverenieVydalNoDiac.Contains("sali")) { return 41; }
                    if (poverenieVydalNoDiac.Contains("senic")) { return 46; }
                    if (poverenieVydalNoDiac.Contains("skalic")) { return 26; }
                    if (poverenieVydalNoDiac.Contains("spissk")) { return 8; }
                    if (poverenieVydalNoDiac.Contains("lubovn")) { return 72; }
                    if (poverenieVydalNoDiac.Contains("svidnik")) { return 13; }
                    if (poverenieVydalNoDiac.Contains("topolcan")) { return 4; }
                    if (poverenieVydalNoDiac.Contains("trebisov")) { return 50; }
                    if (poverenieVydalNoDiac.Contains("trencin")) { return 48; }
                    if (poverenieVydalNoDiac.Contains("trnav")) { return 71; }
                    if (poverenieVydalNoDiac.Contains("krtis")) { return 3; }
                    if (poverenieVydalNoDiac.Contains("vranov")) { return 75; }
                    if (poverenieVydalNoDiac.Contains("ziar")) { return 15; }
                    if (poverenieVydalNoDiac.Contains("zilin")) { return 39; }
                    if (poverenieVydalNoDiac.Contains("zvolen")) { return 43; }
                    if (poverenieVydalNoDiac.Contains("ilav")) { return 2; }
                    if (poverenieVydalNoDiac.Contains("myjav")) { return 6; }
                    if (poverenieVydalNoDiac.Contains("krupin")) { return 9; }
                    if (poverenieVydalNoDiac.Contains("sabinov")) { return 10; }
                    if (poverenieVydalNoDiac.Contains("tvrdosin")) { return 21; }
                    if (poverenieVydalNoDiac.Contains("moravc")) { return 22; }
                    if (poverenieVydalNoDiac.Contains("sobranc")) { return 23; }
                    if (poverenieVydalNoDiac.Contains("zarnovic")) { return 27; }
                    if (poverenieVydalNoDiac.Contains("levoc")) { return 31; }
                    if (poverenieVydalNoDiac.Contains("turciansk")) { return 47; }
                    if (poverenieVydalNoDiac.Contains("snin")) { return 49; }
                    if (poverenieVydalNoDiac.Contains("poltar")) { return 52; }
                    if (poverenieVydalNoDiac.Contains("hlohov")) { return 53; }
                    if (poverenieVydalNoDiac.Contains("stiavnic")) { return 54; }
                    if (poverenieVydalNoDiac.Contains("senec") | poverenieVydalNoDiac.Contains("senci")) { return 56; }
                    if (poverenieVydalNoDiac.Contains("stropkov")) { return 62; }
                    if (poverenieVydalNoDiac.Contains("puchov")) { return 67; }
                    if (poverenieVydalNoDiac.Contains("dunajsk")) { return 69; }
                    if (poverenieVydalNoDiac.Contains("detv")) { return 70; }
                    if (poverenieVydalNoDiac.Contains("bytc")) { return 73; }
                    if (poverenieVydalNoDiac.Contains("gelnic")) { return 77; }
                    if (poverenieVydalNoDiac.Contains("medzilaborc")) { return 78; }
                    if (poverenieVydalNoDiac.Contains("kysuck")) { return 79; }
                    // Bratislava and Košice have several numbered district courts, told apart by
                    // Roman or Arabic numerals. Longer numerals are tested first because "iv" and
                    // "iii" also contain "i" and "ii". Example: "Okresný súd Bratislava II"
                    // becomes "okresny sud bratislava ii". It passes no earlier rule, holds no iv,
                    // 4, " v ", 5, iii or 3, contains ii, and returns 36.
                    if (poverenieVydalNoDiac.Contains("bratislav"))
                    {
                        if (poverenieVydalNoDiac.Contains("iv") | poverenieVydalNoDiac.Contains("4")) { return 24; }
                        // A space is appended so that a standalone V at the very end, as in
                        // "bratislava v", still contains " v ".
                        if ((poverenieVydalNoDiac + " ").Contains(" v ") | poverenieVydalNoDiac.Contains("5")) { return 55; }
                        if (poverenieVydalNoDiac.Contains("iii") | poverenieVydalNoDiac.Contains("3")) { return 65; }
                        if (poverenieVydalNoDiac.Contains("ii") | poverenieVydalNoDiac.Contains("2")) { return 36; }
                        // Any remaining text containing the letter i returns 7, and bratislav
                        // itself contains i. So a Bratislava district text with no higher numeral
                        // always returns 7 and never reaches 0.
                        if (poverenieVydalNoDiac.Contains("i") | poverenieVydalNoDiac.Contains("1")) { return 7; }
                    }
                    else if (poverenieVydalNoDiac.Contains("kosic"))
                    {
                        // okolie is tested before the numerals, and since "okolie" contains i, it
                        // would otherwise be caught by the final i rule.
                        if (poverenieVydalNoDiac.Contains("okolie")) { return 5; }
                        if (poverenieVydalNoDiac.Contains("iv") | poverenieVydalNoDiac.Contains("4")) { return 59; }
                        if (poverenieVydalNoDiac.Contains("iii") | poverenieVydalNoDiac.Contains("3")) { return 34; }
                        if (poverenieVydalNoDiac.Contains("ii") | poverenieVydalNoDiac.Contains("2")) { return 35; }
                        // As in the Bratislava branch, kosic contains i, so every Košice district
                        // text returns a code here and never falls through to 0.
                        if (poverenieVydalNoDiac.Contains("i") | poverenieVydalNoDiac.Contains("1")) { return 14; }
                    }
                }
            }
            // Reached when no rule matched; VlozExekucie logs the issuer text and skips the row.
            return 0;
        }

        /// <summary>
        /// Reads the inner text of the first CO and the first TE element, found at any depth, into
        /// a TMSG. Any failure is swallowed and null is returned. This covers malformed XML, and
        /// also a missing element, whose empty node list yields null on indexing and then throws.
        /// </summary>
        private TMSG ParseMsg(string XmlString)
        {
            TMSG retVal = new TMSG();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external entities and DTD references in the reply are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XmlString);
                XmlNodeList coNodes = xmlDoc.GetElementsByTagName("CO");
                XmlNodeList teNodes = xmlDoc.GetElementsByTagName("TE");
                retVal.CO = coNodes[0].InnerText;
                retVal.TE = teNodes[0].InnerText;
                return retVal;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Registers pending executions with the service. It selects RFO_EXEKUCIE rows that have no
        /// message code yet, or the code K002, and that at least one RFO_POZIADAVKY row refers to.
        /// Rows are sent one by one while this reader's connection and transaction stay open; each
        /// VlozExekuciu call and its updates use further connections. Because K002 rows stay
        /// selectable, they are resent on every pass until another code is stored.
        /// </summary>
        public bool VlozExekucie()
        {
            this.log.LogIt("VlozExekucie", "");

            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            // The left joins supply the mandate data from SPISY, the issuing authority's long name
            // from ADRESAR, the person's names from ADRESAR3 and the user's IRIS_UI. Aliases such
            // as CER, CEX and ROZ name the VlozExekuciuItem fields they fill.
            myCommand.CommandText = "select a.jedin, b.poverenie_er as CER, b.cislo_text as CEX,"
                + "b.poverenie_datum as DVP,c.nazov_dlhy as ROZ, e.meno as MNO, e.priezvisko as PRZ,"
                + "d.datum_narodenia as DNR,d.rodne_cislo as RDC, f.iris_ui as iu, a.id_exekucie, a.povinny_guid from rfo_exekucie a "
                + "left join spisy b on b.jedin=a.spis "
                + "left join adresar c on c.jedin=b.poverenie_adresar "
                + "left join adresar d on d.jedin=a.adresar "
                + "left join adresar3 e on e.adresar=d.jedin "
                + "left join uzivatelia f on f.jedin=a.uzivatel "
                + "where coalesce(a.msg_co, '') in ('', 'K002') and a.jedin in (select rfo_exekucie from rfo_poziadavky) order by a.jedin";
            var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                int? id_exekucie=null;
                // ID_EXEKUCIE stays null for an execution never registered. After a K001 reply it
                // holds the service's ID, which is sent along on later calls.
                if (!reader.IsDBNull(reader.GetOrdinal("ID_EXEKUCIE")))
                {
                    id_exekucie = (int)reader.GetInt32(reader.GetOrdinal("ID_EXEKUCIE"));
                }
                // NULL dates become default(DateTime), 1 January of year 1, rather than null.
                DateTime dvp = new DateTime();
                if (!reader.IsDBNull(reader.GetOrdinal("DVP")))
                {
                    dvp = reader.GetDateTime(reader.GetOrdinal("DVP"));
                }
                DateTime dnr = new DateTime();
                if (!reader.IsDBNull(reader.GetOrdinal("DNR")))
                {
                    dnr = reader.GetDateTime(reader.GetOrdinal("DNR"));
                }

                // OKR is derived from the same ROZ text that is sent, through VratCisloOkresu.
                // FyzickaOsoba is always true here, so the legal-person branch of VlozExekuciu is
                // never reached from this loop.
                VlozExekuciuItem iVE = new VlozExekuciuItem()
                {
                    Jedin = reader.GetInt32(reader.GetOrdinal("jedin")),
                    ICE = ICE,
                    IdExekucie = id_exekucie,
                    PovinnyGUID = reader.GetString(reader.GetOrdinal("POVINNY_GUID")),
                    CER = reader.GetString(reader.GetOrdinal("CER")),
                    CEX = reader.GetString(reader.GetOrdinal("CEX")),
                    DVP = dvp,
                    ROZ = reader.GetString(reader.GetOrdinal("ROZ")),
                    OKR = VratCisloOkresu(reader.GetString(reader.GetOrdinal("ROZ"))),
                    MNO = reader.GetString(reader.GetOrdinal("MNO")),
                    PRZ = reader.GetString(reader.GetOrdinal("PRZ")),
                    DNR = dnr,
                    RDC = reader.GetString(reader.GetOrdinal("RDC")),
                    IU = reader.GetString(reader.GetOrdinal("IU")),
                    FyzickaOsoba = true
                };

                // Code 0 means the issuer text matched no rule. Such rows are only logged and
                // remain unsent; because their MSG_CO stays empty, they are selected and logged
                // again on every pass.
                if (iVE.OKR != 0)
                {
                    VlozExekuciu(iVE);
                }
                else
                {
                    // The log names the raw issuer text and the row's JEDIN, so the unmatched
                    // wording can be found and added to VratCisloOkresu.
                    this.log.LogIt("VlozExekucie - CHYBA", "Neznámy vydavateľ poverenia!\r\nVydavateľ poverenia: '" + reader.GetString(reader.GetOrdinal("ROZ")) + "'\r\nRFO_EXEKUCIE.JEDIN = " + iVE.Jedin.ToString());
                }
            }
            reader.Close();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Sends one execution to the service and stores the outcome. The reply is an XML document
        /// read into a DataSet. Each row of its retXmlExekucia table carries a message whose code
        /// and text are always written through UpdateRegobExekucieMsg; only code K001 also stores
        /// the returned execution ID and person GUID. Returns false for an empty reply or a missing
        /// table, true otherwise.
        /// </summary>
        private bool VlozExekuciu(VlozExekuciuItem iVE)
        {
            this.log.LogIt("VlozExekuciu", "IRIS_EXEKUCIE.JEDIN=" + iVE.Jedin.ToString() + " ID_Exekucie=" + iVE.IdExekucie.ToString() + " Povinny_GUID=" + iVE.PovinnyGUID + " CER=" + iVE.CER + " CEX=" + iVE.CEX + " ROZ=" + iVE.ROZ + " DVP=" + iVE.DVP.ToString("dd.MM.yyyy") + " OKR=" + iVE.OKR + " MNO=" + iVE.MNO + " PRZ=" + iVE.PRZ);

            if (iVE.FyzickaOsoba)
            {
                // na vstupe je len jeden z parametrov DNR/RDC
                if (iVE.RDC.Length > 0)
                {
                    // Setting DNR to default(DateTime) when a birth number exists means only the
                    // birth number identifies the person. Without a birth number, the birth date
                    // is sent instead.
                    iVE.DNR = new DateTime();
                }
                // Company fields are blanked for a natural person, and the else branch blanks the
                // person fields for a legal person, so only one kind of identity goes out.
                iVE.NZF = "";
                iVE.ICO = "";
            }
            else
            {
                iVE.MNO = "";
                iVE.PRZ = "";
                iVE.DNR = new DateTime();
                iVE.RDC = "";
            }

            // ULC, MST and UEX are never assigned in this class, so they go out with whatever the
            // VlozExekuciuItem instance already holds.
            VlozExekuciuResponse returnValue = this.Executor.VlozExekuciu(iVE.ICE.ToString(), iVE.IdExekucie, iVE.PovinnyGUID, iVE.CER, iVE.CEX, iVE.ROZ, iVE.DVP, iVE.OKR, iVE.MNO, iVE.PRZ, iVE.DNR, iVE.RDC, iVE.NZF, iVE.ICO, iVE.ULC, iVE.MST, iVE.UEX, iVE.IU);

            this.log.LogIt("VlozExekuciu - Result", returnValue.Body.VlozExekuciuResult);
            bool retVal = false;
            // An empty reply skips parsing and returns false. No message is written, so MSG_CO
            // keeps its previous value and the row is selected again next pass if that value was
            // empty or K002.
            if (returnValue.Body.VlozExekuciuResult != "")
            {
                DataSet ds = new DataSet();

                StringReader theReader = new StringReader(returnValue.Body.VlozExekuciuResult);

                XmlTextReader xmlReader = new XmlTextReader(theReader);
                xmlReader.XmlResolver = null;
                ds.ReadXml(xmlReader);
                // The table name comes from the reply's element names; a reply without such
                // elements leaves retVal false.
                DataTable dtable = ds.Tables["retXmlExekucia"];
                if (dtable != null)
                {
                    foreach (DataRow foundRow in dtable.Rows)
                    {
                        int jedin = (int)iVE.Jedin;
                        // Column 0 holds the message XML with the CO and TE elements that ParseMsg
                        // extracts.
                        TMSG tmpMsg = ParseMsg(foundRow[0].ToString());
                        iVE.MsgCO  = tmpMsg.CO;
                        iVE.MsgTE = tmpMsg.TE;
                        // z exekucie sa vrati idExekucie=null ak je msg čokoľvek iné ako K001
                        if (foundRow["idExekucie"].ToString().Length > 0)
                        {
                            // Only a non-empty idExekucie replaces the stored ID, and it must be
                            // an integer string because Convert.ToInt32 throws otherwise. The GUID
                            // on the next line, by contrast, is overwritten even when empty.
                            iVE.IdExekucie = Convert.ToInt32(foundRow["idExekucie"].ToString());
                        }
                        // idPovinny sa vracia len pri K001     
                        iVE.PovinnyGUID = foundRow["idPovinny"].ToString();
                        // The message is written first, in its own transaction, for every reply
                        // code, so a non-K001 outcome is recorded even though the ID and GUID are
                        // not.
                        UpdateRegobExekucieMsg(jedin, iVE.MsgCO, iVE.MsgTE);
                        // Only K001 persists the ID and GUID. With K002, the row still matches
                        // VlozExekucie's query and is sent again on the next pass.
                        if (iVE.MsgCO == "K001")
                        {
                            UpdateRegobExekucie(iVE);
                        }
                    }
                    // True as soon as the table exists, even if it has no rows.
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Stores the service-assigned ID, the person GUID and the message on the execution row and
        /// stamps ZMENA. It runs right after UpdateRegobExekucieMsg and writes MSG_CO and MSG_TE
        /// again, binding the values without the Common.SafeSubstring calls used there.
        /// </summary>
        private bool UpdateRegobExekucie(VlozExekuciuItem iVE)
        {
            this.log.LogIt("UpdateRegobExekucie", "RFO_EXEKUCIE.JEDIN=" + iVE.Jedin.ToString() + " RFO_EXEKUCIE.MSG_CO=" + iVE.MsgCO);

            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            myCommand.CommandText = "update rfo_exekucie set id_exekucie=@id_exekucie, povinny_guid=@povinny_guid, msg_co=@msg_co, msg_te=@msg_te, zmena=current_timestamp where jedin=@jedin";
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@id_exekucie", iVE.IdExekucie);
            myCommand.Parameters.Add("@povinny_guid", iVE.PovinnyGUID);
            myCommand.Parameters.Add("@msg_co", iVE.MsgCO);
            myCommand.Parameters.Add("@msg_te", iVE.MsgTE);
            myCommand.Parameters.Add("@jedin", iVE.Jedin);
            myCommand.ExecuteNonQuery();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Writes only the message code, the message text and ZMENA for one execution row. The code
        /// goes through Common.SafeSubstring with length 10, and the text with length 100, before
        /// binding.
        /// </summary>
        public bool UpdateRegobExekucieMsg(int jedin, string msgCO, string msgTE)
        {
            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            myCommand.CommandText = "UPDATE RFO_EXEKUCIE SET MSG_CO=@MSG_CO, MSG_TE=@MSG_TE, ZMENA=CURRENT_TIMESTAMP WHERE JEDIN=@JEDIN";
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@JEDIN", jedin);
            myCommand.Parameters.Add("@MSG_CO", Common.SafeSubstring(msgCO, 0, 10));
            myCommand.Parameters.Add("@MSG_TE", Common.SafeSubstring(msgTE, 0, 100));
            myCommand.ExecuteNonQuery();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return true;
        }
        #endregion

        #region datadetime
        /// <summary>
        /// Requests full person details for every row returned by the stored procedure
        /// SP_RFO_DATA_OSOB. Each row gives the found-person ID, the execution ID, the user
        /// identifier and the owning request. Rows are processed while this reader keeps its
        /// transaction open, and each SpracujDetailOsoby call opens its own connection for its
        /// writes.
        /// </summary>
        public bool SpracujDetailyOsob()
        {
            log.LogIt("SpracujDetailyOsob", "");

            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            // The selection of persons is defined inside SP_RFO_DATA_OSOB; this method only
            // iterates over what the procedure returns.
            myCommand.CommandText = "SELECT ID, ID_EXEKUCIE, IU, RFO_POZIADAVKY_JEDIN FROM SP_RFO_DATA_OSOB";
            var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                FenmeTec.RFO.GetZoznamRequest u = new FenmeTec.RFO.GetZoznamRequest();

                u.ID = reader.GetString(reader.GetOrdinal("ID"));
                u.IDExekucie = reader.GetInt32(reader.GetOrdinal("ID_EXEKUCIE"));
                u.IU = reader.GetString(reader.GetOrdinal("IU"));
                // The module's ICE is sent in the ICU slot of the detail request.
                u.ICU = this.ICE;

                int rfoPoziadavkaJedin = reader.GetInt32(reader.GetOrdinal("RFO_POZIADAVKY_JEDIN"));

                // The owning request's JEDIN travels along, so the fee and the request status can
                // be written against it.
                this.SpracujDetailOsoby(u, rfoPoziadavkaJedin);
            }
            reader.Close();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();

            this.log.LogIt("SpracujDetailyOsob - dokoncene", "");
            return true;
        }

        /// <summary>
        /// Logs the request as text and as serialized XML, calls DataOsoby, and then either saves
        /// the detail or records the reply's error description. It saves when the reply carries
        /// UdajeOsoba with a non-null ID. Both outcomes clear ZISKAT_DETAIL for the found person.
        /// Always returns true; an exception from the call or from saving propagates to
        /// SpracujDetailyOsob.
        /// </summary>
        public bool SpracujDetailOsoby(FenmeTec.RFO.GetZoznamRequest iOsoba, int iRfoPoziadavka)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("IDExekucie = " + iOsoba.IDExekucie.ToString());
            sb.AppendLine("ICU = " + iOsoba.ICU);
            sb.AppendLine("ID = " + iOsoba.ID);
            sb.AppendLine("IU = " + iOsoba.IU);

            log.LogIt("SpracujDetailOsoby", sb.ToString());

            #region log request
            log.LogIt("SpracujDetailOsoby - serialized iOsoba", XmlCommon.SerializeObject(iOsoba));
            #endregion

            FenmeTec.RFO.MsgUOO result = Executor.DataOsoby(iOsoba);

            #region log response
            log.LogIt("SpracujDetailOsoby - serialized result", XmlCommon.SerializeObject(result));
            #endregion

            // Both conditions are needed because a reply may hold a UdajeOsoba object whose ID is
            // still null; either case counts as a failed lookup.
            if (result.UdajeOsoba != null && result.UdajeOsoba.ID != null)
            {
                SaveDataOsoba(result, iOsoba, iRfoPoziadavka);
            }
            else
            {
                // On this path result.Msg supplies the Description that is both logged and stored
                // as MSG_TE.
                this.log.LogIt("SpracujDetailOsoby", result.Msg.Description);
                this.ZrusPriznakZiskatDetail(result, iOsoba, iRfoPoziadavka, result.Msg.Description);
            }

            return true;
        }

        /// <summary>
        /// In one transaction, clears ZISKAT_DETAIL on every RFO_NAJDENE_OSOBY row with the
        /// requested person ID. It also writes the error text into MSG_TE of the execution that
        /// owns the request, located by the subquery on RFO_POZIADAVKY. A null message becomes an
        /// empty string before Common.SafeSubstring is applied with length 100.
        /// </summary>
        private bool ZrusPriznakZiskatDetail(RFO.MsgUOO iOsoba, RFO.GetZoznamRequest iOsobaRequest, int iRfoPoziadavka, string iMsgTE)
        {
            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;

            var sqlStmt = new StringBuilder();

            /* aktualizacia RFO_NAJDENE_OSOBY.ZISKAT_DETAIL */
            sqlStmt.Clear();
            // Matches by person ID alone, so rows for the same person under other requests are
            // cleared as well.
            sqlStmt.AppendLine("UPDATE RFO_NAJDENE_OSOBY SET ZISKAT_DETAIL = 0 WHERE ID = @ID");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@ID", iOsobaRequest.ID);
            myCommand.ExecuteNonQuery();

            /* aktualizacia RFO_EXEKUCIE.MSG_TE s chybovym hlasenim */
            sqlStmt.Clear();
            // The subquery maps the request JEDIN to its RFO_EXEKUCIE key; if the request row does
            // not exist, no execution row is updated.
            sqlStmt.AppendLine("UPDATE RFO_EXEKUCIE SET MSG_TE = @MSG_TE WHERE JEDIN = (SELECT RFO_EXEKUCIE FROM RFO_POZIADAVKY WHERE JEDIN = @JEDIN)");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@JEDIN", iRfoPoziadavka);
            myCommand.Parameters.Add("@MSG_TE", Common.SafeSubstring(iMsgTE ?? string.Empty, 0, 100));
            myCommand.ExecuteNonQuery();

            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();

            return true;
        }

        /// <summary>
        /// Inserts the fee from the detail reply into RFO_POPLATKY through the caller's connection
        /// and transaction, so it commits or rolls back with the rest of SaveDataOsoba. JEDIN comes
        /// from the RFO_POPLATKY_ID generator inside the INSERT statement itself.
        /// </summary>
        private bool SavePoplatok(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba, RFO.GetZoznamRequest iOsobaRequest, int iRfoPoziadavka)
        {
            var myCommand = new FbCommand();

            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.AppendLine("INSERT INTO RFO_POPLATKY (JEDIN, DATUM_CAS, ID_EXEKUCIE, ID_OSOBY, CENA, CENA_S_DPH, SADZBA_DPH, RFO_POZIADAVKY)");
            sqlStmt.AppendLine("  VALUES (GEN_ID(RFO_POPLATKY_ID, 1), @DATUM_CAS, @ID_EXEKUCIE, @ID_OSOBY, @CENA, @CENA_S_DPH, @SADZBA_DPH, @RFO_POZIADAVKY)");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            // DATUM_CAS is the client machine's local time, unlike the CURRENT_TIMESTAMP server
            // time used in the other writes.
            myCommand.Parameters.Add("@DATUM_CAS", System.DateTime.Now);
            myCommand.Parameters.Add("@ID_EXEKUCIE", iOsobaRequest.IDExekucie);
            myCommand.Parameters.Add("@ID_OSOBY", iOsoba.UdajeOsoba.ID);
            myCommand.Parameters.Add("@CENA", iOsoba.UdajePoplatok.Cena);
            myCommand.Parameters.Add("@CENA_S_DPH", iOsoba.UdajePoplatok.Cena_s_DPH);
            myCommand.Parameters.Add("@SADZBA_DPH", iOsoba.UdajePoplatok.Sadzba_DPH);
            myCommand.Parameters.Add("@RFO_POZIADAVKY", iRfoPoziadavka);

            myCommand.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Stores a successful detail reply in one transaction. It archives the serialized reply in
        /// BLOB_CONTAINER, upserts the RFO_DATA_OSOBA main row, clears ZISKAT_DETAIL and sets the
        /// request to STAV 2. It then replaces every child table and adds the fee row. Nothing is
        /// committed until the final Commit, so if any step throws, none of these writes is
        /// committed.
        /// </summary>
        private bool SaveDataOsoba(RFO.MsgUOO iOsoba, RFO.GetZoznamRequest iOsobaRequest, int iRfoPoziadavka)
        {
            log.LogIt("SaveDataOsoba", XmlCommon.SerializeObject(iOsoba));

            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;

            var sqlStmt = new StringBuilder();
            int dataOsobyJedin = 0;
    
            /* aktualizacia RFO_DATA_OSOBA */

            sqlStmt.Clear();
            // Reuses the JEDIN of an existing row for this person ID, so repeated detail fetches
            // update one row. The loop leaves dataOsobyJedin at 0 when no row exists.
            sqlStmt.AppendLine("SELECT JEDIN FROM RFO_DATA_OSOBA WHERE ID = @ID ROWS 1 TO 1");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@ID", iOsoba.UdajeOsoba.ID);
            var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                dataOsobyJedin = reader.GetInt32(0);
            }
            reader.Close();
            
            // A new JEDIN comes from NextValueFor, which uses a separate connection, so the
            // generator value is consumed even if this transaction later fails.
            if (dataOsobyJedin == 0)
                dataOsobyJedin = NextValueFor("RFO_DATA_OSOBA_ID");
   
            log.LogIt("SaveDataOsoba", "Jedin = " + dataOsobyJedin.ToString() + "\r\nID = " + iOsoba.UdajeOsoba.ID.ToString());

            sqlStmt.Clear();
            // Each call adds another archive row rather than replacing one. ORIGIN names the
            // column whose value is stored in ID, here the person's RFO_DATA_OSOBA JEDIN.
            sqlStmt.AppendLine("INSERT INTO BLOB_CONTAINER(JEDIN, TEXT, ORIGIN, ID) VALUES (NEXT VALUE FOR BLOB_CONTAINER_ID, @TEXT, 'RFO_DATA_OSOBA.JEDIN', @ID)");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@TEXT", XmlCommon.SerializeObject(iOsoba));
            myCommand.Parameters.Add("@ID", dataOsobyJedin);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            // MATCHING (JEDIN, ID) updates the row found above or inserts one under the fresh
            // JEDIN, and DATUM_ODPOVEDE is always set to the server time. Text values pass through
            // Common.AssureValidWin1250 and then Common.SafeSubstring with per-column lengths of
            // 50, 30, 15 or 11, after null is replaced by an empty string.
            sqlStmt.AppendLine("UPDATE OR INSERT INTO RFO_DATA_OSOBA (JEDIN, ID, BI, DATUM_NARODENIA, DATUM_UMRTIA,");
            sqlStmt.AppendLine("        MIESTO_NARODENIA, MIESTO_UMRTIA, NARODNOST, OKRES_NARODENIA, POHLAVIE,");
            sqlStmt.AppendLine("        RODINNY_STAV, RODNE_CISLO, STAT_NARODENIA, DATUM_ODPOVEDE)");
            sqlStmt.AppendLine("VALUES (@JEDIN, @ID, @BI, @DATUM_NARODENIA, @DATUM_UMRTIA,");
            sqlStmt.AppendLine("        @MIESTO_NARODENIA, @MIESTO_UMRTIA, @NARODNOST, @OKRES_NARODENIA, @POHLAVIE,");
            sqlStmt.AppendLine("        @RODINNY_STAV, @RODNE_CISLO, @STAT_NARODENIA, CURRENT_TIMESTAMP)");
            sqlStmt.AppendLine("  MATCHING (JEDIN, ID)");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@JEDIN", dataOsobyJedin);
            myCommand.Parameters.Add("@ID", iOsoba.UdajeOsoba.ID);
            myCommand.Parameters.Add("@BI", iOsoba.UdajeOsoba.BI);
            myCommand.Parameters.Add("@DATUM_NARODENIA", iOsoba.UdajeOsoba.DATUM_NARODENIA);
            myCommand.Parameters.Add("@DATUM_UMRTIA", iOsoba.UdajeOsoba.DATUM_UMRTIA);
            myCommand.Parameters.Add("@MIESTO_NARODENIA", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.MIESTO_NARODENIA??string.Empty), 0, 50));
            myCommand.Parameters.Add("@MIESTO_UMRTIA", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.MIESTO_UMRTIA ?? string.Empty), 0, 50));
            myCommand.Parameters.Add("@NARODNOST", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.NARODNOST ?? string.Empty), 0, 30));
            myCommand.Parameters.Add("@OKRES_NARODENIA", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.OKRES_NARODENIA ?? string.Empty), 0, 50));
            myCommand.Parameters.Add("@POHLAVIE", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.POHLAVIE ?? string.Empty), 0, 15));
            myCommand.Parameters.Add("@RODINNY_STAV", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.RODINNY_STAV ?? string.Empty), 0, 15));
            myCommand.Parameters.Add("@RODNE_CISLO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.RODNE_CISLO ?? string.Empty), 0, 11));
            myCommand.Parameters.Add("@STAT_NARODENIA", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.UdajeOsoba.STAT_NARODENIA ?? string.Empty), 0, 50));

            myCommand.ExecuteNonQuery();

            /* aktualizacia RFO_NAJDENE_OSOBY.ZISKAT_DETAIL */
            sqlStmt.Clear();
            // Matches by person ID alone, so found-person rows under other requests are cleared
            // too.
            sqlStmt.AppendLine("UPDATE RFO_NAJDENE_OSOBY SET ZISKAT_DETAIL = 0 WHERE ID = @ID");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@ID", iOsobaRequest.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            // STAV 2 is written once a detail has been stored. UlozNajdenuOsobu writes STAV 1 and
            // UlozVyhladanieOsoby writes STAV -1, so the request column records how far processing
            // got.
            sqlStmt.AppendLine("UPDATE RFO_POZIADAVKY SET ZMENA = CURRENT_TIMESTAMP, STAV = 2 WHERE JEDIN = @JEDIN");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@JEDIN", iRfoPoziadavka);
            myCommand.ExecuteNonQuery();

            // Each helper deletes the person's existing rows in its table and inserts the reply's
            // items, so the child tables hold only the latest reply. All of them share this
            // connection and transaction.
            SaveDataDeti(connection, trans, iOsoba);
            SaveDataDoklady(connection, trans, iOsoba);
            SaveDataMena(connection, trans, iOsoba);
            SaveDataPartneri(connection, trans, iOsoba);
            SaveDataPobyty(connection, trans, iOsoba);
            SaveDataPriezviska(connection, trans, iOsoba);
            SaveDataRodicia(connection, trans, iOsoba);
            SaveDataRodnePriezviska(connection, trans, iOsoba);
            SaveDataTituly(connection, trans, iOsoba);
            SavePoplatok(connection, trans, iOsoba, iOsobaRequest, iRfoPoziadavka);

            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();

            return true;
        }

        /// <summary>
        /// Replaces the children of the person. It deletes every RFO_DATA_DETI row whose PARENT_ID
        /// is the person's ID, then inserts one row per reply item, keyed by PARENT_ID plus the
        /// child's own ID. Name fields go through the Win-1250 and length helpers; RODNE_CISLO goes
        /// only through the length helper, with length 11.
        /// </summary>
        private bool SaveDataDeti(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_DETI WHERE PARENT_ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_DETI (PARENT_ID, ID, MENO, PRIEZVISKO, RODNE_CISLO, RODNE_PRIEZVISKO)");
            sqlStmt.AppendLine("  VALUES (@PARENT_ID, @ID, @MENO, @PRIEZVISKO, @RODNE_CISLO, @RODNE_PRIEZVISKO)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var dieta in iOsoba.UdajeOsoba.Deti)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@ID", dieta.ID);
                myCommand.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(dieta.MENO ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(dieta.PRIEZVISKO ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@RODNE_CISLO", Common.SafeSubstring(dieta.RODNE_CISLO ?? string.Empty, 0, 11));
                myCommand.Parameters.Add("@RODNE_PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(dieta.RODNE_PRIEZVISKO ?? string.Empty), 0, 50));

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Same delete-then-insert pattern for identity documents. CISLO_DOKLADU is bound with only
        /// a null-to-empty replacement. PLATNOST and TYP_DOKLADU pass through Common.SafeSubstring
        /// with lengths 20 and 100, and none of the three goes through the Win-1250 helper.
        /// </summary>
        private bool SaveDataDoklady(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_DOKLADY WHERE PARENT_ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_DOKLADY (PARENT_ID, ID, CISLO_DOKLADU, PLATNOST, TYP_DOKLADU)");
            sqlStmt.AppendLine("  VALUES (@PARENT_ID, @ID, @CISLO_DOKLADU, @PLATNOST, @TYP_DOKLADU)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var doklad in iOsoba.UdajeOsoba.Doklady)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@ID", doklad.ID);
                myCommand.Parameters.Add("@CISLO_DOKLADU", doklad.CISLO_DOKLADU ?? string.Empty);
                myCommand.Parameters.Add("@PLATNOST", Common.SafeSubstring(doklad.PLATNOST ?? string.Empty, 0, 20));
                myCommand.Parameters.Add("@TYP_DOKLADU", Common.SafeSubstring(doklad.TYP_DOKLADU ?? string.Empty, 0, 100));

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// First names are keyed by the person's ID alone, with no item ID of their own. The delete
        /// therefore uses the ID column, and rows for one person differ only in PORADIE, DATUM_OD,
        /// DATUM_DO and MENO.
        /// </summary>
        private bool SaveDataMena(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_MENA WHERE ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();
            
            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_MENA (ID, DATUM_OD, DATUM_DO, MENO, PORADIE)");
            sqlStmt.AppendLine("  VALUES (@ID, @DATUM_OD, @DATUM_DO, @MENO, @PORADIE)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var meno in iOsoba.UdajeOsoba.MENA)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@DATUM_OD", meno.DatumOd);
                myCommand.Parameters.Add("@DATUM_DO", meno.DatumDo);
                myCommand.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(meno.Meno ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@PORADIE", meno.Poradie);

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Partners follow the children's pattern, PARENT_ID plus the partner's own ID. The
        /// marriage and divorce dates are bound exactly as delivered, with no conversion.
        /// </summary>
        private bool SaveDataPartneri(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_PARTNERI WHERE PARENT_ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_PARTNERI (PARENT_ID, ID, DATUM_ROZVODU, DATUM_SOBASU, MENO, PRIEZVISKO, RODNE_CISLO, RODNE_PRIEZVISKO)");
            sqlStmt.AppendLine("  VALUES (@PARENT_ID, @ID, @DATUM_ROZVODU, @DATUM_SOBASU, @MENO, @PRIEZVISKO, @RODNE_CISLO, @RODNE_PRIEZVISKO)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var partner in iOsoba.UdajeOsoba.Partnery)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@ID", partner.ID);
                myCommand.Parameters.Add("@DATUM_ROZVODU", partner.DATUM_ROZVODU);
                myCommand.Parameters.Add("@DATUM_SOBASU", partner.DATUM_SOBASU);
                myCommand.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(partner.MENO ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(partner.PRIEZVISKO ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@RODNE_CISLO", Common.SafeSubstring(partner.RODNE_CISLO ?? string.Empty, 0, 11));
                myCommand.Parameters.Add("@RODNE_PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(partner.RODNE_PRIEZVISKO ?? string.Empty), 0, 50));

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// The residence dates DT_DATUM_PRIHLASENIA and DT_DATUM_UKONCENIA arrive as text and are
        /// stored as strings cut with length 15. SUPISNE_CISLO is bound exactly as delivered, while
        /// every other text field passes through the Win-1250 and length helpers.
        /// </summary>
        private bool SaveDataPobyty(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_POBYTY WHERE PARENT_ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();
            
            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_POBYTY (PARENT_ID, ID, CAST_OBCE, CISLO_BYTU, DT_DATUM_PRIHLASENIA, DT_DATUM_UKONCENIA, OBEC, OKRES, ORIENTACNE_CISLO, SUPISNE_CISLO, TYP_POBYTU, ULICA)");
            sqlStmt.AppendLine("  VALUES (@PARENT_ID, @ID, @CAST_OBCE, @CISLO_BYTU, @DT_DATUM_PRIHLASENIA, @DT_DATUM_UKONCENIA, @OBEC, @OKRES, @ORIENTACNE_CISLO, @SUPISNE_CISLO, @TYP_POBYTU, @ULICA)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var pobyt in iOsoba.UdajeOsoba.Pobyty)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@ID", pobyt.ID);
                myCommand.Parameters.Add("@CAST_OBCE", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.CAST_OBCE ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@CISLO_BYTU", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.CISLO_BYTU ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@DT_DATUM_PRIHLASENIA", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.DT_DATUM_PRIHLASENIA ?? string.Empty), 0, 15));
                myCommand.Parameters.Add("@DT_DATUM_UKONCENIA", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.DT_DATUM_UKONCENIA ?? string.Empty), 0, 15));
                myCommand.Parameters.Add("@OBEC", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.OBEC ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@OKRES", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.OKRES ?? string.Empty), 0, 100));
                myCommand.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.ORIENTACNE_CISLO ?? string.Empty), 0, 10));
                myCommand.Parameters.Add("@SUPISNE_CISLO", pobyt.SUPISNE_CISLO);
                myCommand.Parameters.Add("@TYP_POBYTU", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.TYP_POBYTU ?? string.Empty), 0, 30));
                myCommand.Parameters.Add("@ULICA", Common.SafeSubstring(Common.AssureValidWin1250(pobyt.ULICA ?? string.Empty), 0, 50));

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Surnames use the same ID-keyed layout as first names: the delete and every insert use
        /// the person's ID, and the rows differ only in dates, text and PORADIE.
        /// </summary>
        private bool SaveDataPriezviska(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_PRIEZVISKA WHERE ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_PRIEZVISKA (ID, DATUM_OD, DATUM_DO, PRIEZVISKO, PORADIE)");
            sqlStmt.AppendLine("  VALUES (@ID, @DATUM_OD, @DATUM_DO, @PRIEZVISKO, @PORADIE)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var priezvisko in iOsoba.UdajeOsoba.Priezviska)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@DATUM_OD", priezvisko.DatumOd);
                myCommand.Parameters.Add("@DATUM_DO", priezvisko.DatumDo);
                myCommand.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(priezvisko.Priezvisko ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@PORADIE", priezvisko.Poradie);

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Parents follow the children's pattern: PARENT_ID is the person's ID, ID is the parent's
        /// own, and RODNE_CISLO skips the Win-1250 helper.
        /// </summary>
        private bool SaveDataRodicia(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_RODICIA WHERE PARENT_ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_RODICIA (PARENT_ID, ID, MENO, PRIEZVISKO, RODNE_CISLO, RODNE_PRIEZVISKO)");
            sqlStmt.AppendLine("  VALUES (@PARENT_ID, @ID, @MENO, @PRIEZVISKO, @RODNE_CISLO, @RODNE_PRIEZVISKO)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var rodic in iOsoba.UdajeOsoba.Rodicia)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@ID", rodic.ID);
                myCommand.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(rodic.MENO ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(rodic.PRIEZVISKO ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@RODNE_CISLO", Common.SafeSubstring(rodic.RODNE_CISLO ?? string.Empty, 0, 11));
                myCommand.Parameters.Add("@RODNE_PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(rodic.RODNE_PRIEZVISKO ?? string.Empty), 0, 50));

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Birth surnames use the ID-keyed layout of RFO_DATA_PRIEZVISKA, in their own table, so
        /// replacing one list leaves the other untouched.
        /// </summary>
        private bool SaveDataRodnePriezviska(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_RODNE_PRIEZVISKA WHERE ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_RODNE_PRIEZVISKA (ID, DATUM_OD, DATUM_DO, PRIEZVISKO, PORADIE)");
            sqlStmt.AppendLine("  VALUES (@ID, @DATUM_OD, @DATUM_DO, @PRIEZVISKO, @PORADIE)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var rodnePriezvisko in iOsoba.UdajeOsoba.Rodne_Priezviska)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@DATUM_OD", rodnePriezvisko.DatumOd);
                myCommand.Parameters.Add("@DATUM_DO", rodnePriezvisko.DatumDo);
                myCommand.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(rodnePriezvisko.Priezvisko ?? string.Empty), 0, 50));
                myCommand.Parameters.Add("@PORADIE", rodnePriezvisko.Poradie);

                myCommand.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// TITULY is a list of plain strings; each entry, with null turned into an empty string,
        /// becomes one row keyed by the person's ID.
        /// </summary>
        private bool SaveDataTituly(FbConnection iConnection, FbTransaction iTrans, RFO.MsgUOO iOsoba)
        {
            var myCommand = new FbCommand();
            myCommand.Connection = iConnection;
            myCommand.Transaction = iTrans;

            var sqlStmt = new StringBuilder();

            sqlStmt.Clear();
            sqlStmt.AppendLine("DELETE FROM RFO_DATA_TITULY WHERE ID = @PARENT_ID");
            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@PARENT_ID", iOsoba.UdajeOsoba.ID);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_DATA_TITULY (ID, TITUL)");
            sqlStmt.AppendLine("  VALUES (@ID, @TITUL)");
            myCommand.CommandText = sqlStmt.ToString();

            foreach (var titul in iOsoba.UdajeOsoba.TITULY)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@ID", iOsoba.UdajeOsoba.ID);
                myCommand.Parameters.Add("@TITUL", Common.SafeSubstring(Common.AssureValidWin1250(titul ?? string.Empty), 0, 50));

                myCommand.ExecuteNonQuery();
            }

            return true;
        }
        #endregion

        #region poziadavky
        /// <summary>
        /// Sends person searches for every request whose STAV and SPRACOVANA are both 0 or NULL and
        /// whose linked execution already has an ID_EXEKUCIE. Each request is handled by
        /// SpracujPoziadavku while this reader's transaction stays open. Once a request has been
        /// handled without an exception, its STAV becomes 1 or -1, so it is not selected again.
        /// </summary>
        public bool SpracujPoziadavky()
        {
            log.LogIt("SpracujPoziadavky", "");

            var connection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = connection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;
            // The person data is reached through the request's execution: RFO_EXEKUCIE leads to
            // ADRESAR for the birth date and birth number, and ADRESAR3 supplies first name,
            // surname and birth surname.
            myCommand.CommandText = "select a.jedin, e.meno as ME, e.priezvisko as PR,"
                + "d.datum_narodenia as DN,d.rodne_cislo as RC, e.priezvisko_rodne as RP, f.iris_ui as iu, b.id_exekucie from rfo_poziadavky a "
                + "left join rfo_exekucie b on b.jedin=a.rfo_exekucie "
                + "left join adresar d on d.jedin=b.adresar "
                + "left join adresar3 e on e.adresar=d.jedin "
                + "left join uzivatelia f on f.jedin=a.uzivatel "
                + "where coalesce(a.stav, 0)=0 and coalesce(a.spracovana, 0)=0 and b.id_exekucie is not null";
            var reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                RegObOsoba rfoOsoba = new RegObOsoba();
                rfoOsoba.Found = false;
                rfoOsoba.ME = reader.GetString(reader.GetOrdinal("ME")).Trim();
                rfoOsoba.PR = reader.GetString(reader.GetOrdinal("PR")).Trim();
                rfoOsoba.RP = reader.GetString(reader.GetOrdinal("RP")).Trim();
                if (!reader.IsDBNull(reader.GetOrdinal("DN")))
                {
                    rfoOsoba.DN = reader.GetDateTime(reader.GetOrdinal("DN"));
                }
                rfoOsoba.RC = reader.GetString(reader.GetOrdinal("RC")).Trim();
                // UseRC only mirrors whether a birth number exists; SpracujPoziadavku tests RC
                // itself.
                rfoOsoba.UseRC = (rfoOsoba.RC != string.Empty);
                // The request JEDIN, the execution ID and the user identifier are read from this
                // same row and passed along with the criteria.
                this.SpracujPoziadavku(reader.GetInt32(reader.GetOrdinal("jedin")), reader.GetInt32(reader.GetOrdinal("id_exekucie")), rfoOsoba, reader.GetString(reader.GetOrdinal("IU")));
            }
            reader.Close();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Runs up to five searches for one request, each only when its input fields are present.
        /// Every request/response pair whose ErrorId is OK is kept in iList, in search order.
        /// Example: RC empty, ME and PR filled, RP empty and DN set runs the second, third and
        /// fifth searches and skips the first and fourth. Any exception is logged and yields false;
        /// if a search throws, nothing is stored and the request keeps STAV 0 for the next pass.
        /// </summary>
        private bool SpracujPoziadavku(int iRFOPoziadavkyJedin, int iIdExekucie, RegObOsoba iOsoba, string iIU)
        {
            try
            {
                log.LogIt("SpracujPoziadavku", "RFO_POZIADAVKY.JEDIN=" + iRFOPoziadavkyJedin.ToString() + "\r\nID_Exekucie=" + iIdExekucie.ToString() + "\r\nUI=" + iIU + "\r\nME=" + iOsoba.ME + "\r\nPR=" + iOsoba.PR + "\r\nDN=" + iOsoba.DN + "\r\nRC=" + iOsoba.RC + "\r\nUseRC=" + iOsoba.UseRC.ToString());

                List<object> iList = new List<object>();

                // Search 1: by birth number alone.
                if (iOsoba.RC != string.Empty)
                {
                    FenmeTec.RFO.RegobIn iRegobIn = new FenmeTec.RFO.RegobIn();
                    iRegobIn.ICU = this.ICE;
                    iRegobIn.IdExekucie = iIdExekucie;
                    iRegobIn.IU = iIU;
                    iRegobIn.RC = iOsoba.RC;

                    log.LogIt("SpracujPoziadavku - vyhľadanie podľa rodného čísla", XmlCommon.SerializeObject(iRegobIn));

                    var outParameters = Executor.VyhladanieOsoby(iRegobIn);

                    log.LogIt("SpracujPoziadavku - Result", XmlCommon.SerializeObject(outParameters));
                    // Failed searches are only logged; their request and response are left out of
                    // iList and therefore out of the archived blob.
                    if (outParameters.Msg.ErrorId.ToString() == "OK")
                    {
                        iList.Add(iRegobIn);
                        iList.Add(outParameters);
                    }
                }

                // Search 2: first name, surname and birth date.
                if (iOsoba.PR != string.Empty & iOsoba.ME != string.Empty & iOsoba.DN.HasValue)
                {
                    FenmeTec.RFO.RegobIn iRegobIn = new FenmeTec.RFO.RegobIn();
                    iRegobIn.ICU = this.ICE;
                    iRegobIn.IdExekucie = iIdExekucie;
                    iRegobIn.IU = iIU;

                    iRegobIn.DN = iOsoba.DN;
                    iRegobIn.ME = iOsoba.ME;
                    iRegobIn.PE = iOsoba.PR;
                    log.LogIt("SpracujPoziadavku - vyhľadanie podľa mena, priezviska a dátumu narodenia", XmlCommon.SerializeObject(iRegobIn));

                    var outParameters = Executor.VyhladanieOsoby(iRegobIn);

                    log.LogIt("SpracujPoziadavku - Result", XmlCommon.SerializeObject(outParameters));
                    if (outParameters.Msg.ErrorId.ToString() == "OK")
                    {
                        iList.Add(iRegobIn);
                        iList.Add(outParameters);
                    }
                }

                // Search 3 repeats search 2 but sends the current surname in the RP slot, which
                // the log text describes as using the surname as a birth surname.
                if (iOsoba.PR != string.Empty & iOsoba.ME != string.Empty & iOsoba.DN.HasValue)
                {
                    FenmeTec.RFO.RegobIn iRegobIn = new FenmeTec.RFO.RegobIn();
                    iRegobIn.ICU = this.ICE;
                    iRegobIn.IdExekucie = iIdExekucie;
                    iRegobIn.IU = iIU;

                    iRegobIn.DN = iOsoba.DN;
                    iRegobIn.ME = iOsoba.ME;
                    iRegobIn.RP = iOsoba.PR;
                    log.LogIt("SpracujPoziadavku - vyhľadanie podľa mena, priezviska ako rodného priezviska a dátumu narodenia", XmlCommon.SerializeObject(iRegobIn));

                    var outParameters = Executor.VyhladanieOsoby(iRegobIn);

                    log.LogIt("SpracujPoziadavku - Result", XmlCommon.SerializeObject(outParameters));
                    if (outParameters.Msg.ErrorId.ToString() == "OK")
                    {
                        iList.Add(iRegobIn);
                        iList.Add(outParameters);
                    }
                }

                // Search 4: first name, stored birth surname and birth date; it is skipped when RP
                // is empty.
                if (iOsoba.RP != string.Empty & iOsoba.ME != string.Empty & iOsoba.DN.HasValue)
                {
                    FenmeTec.RFO.RegobIn iRegobIn = new FenmeTec.RFO.RegobIn();
                    iRegobIn.ICU = this.ICE;
                    iRegobIn.IdExekucie = iIdExekucie;
                    iRegobIn.IU = iIU;

                    iRegobIn.DN = iOsoba.DN;
                    iRegobIn.ME = iOsoba.ME;
                    iRegobIn.RP = iOsoba.RP;
                    log.LogIt("SpracujPoziadavku - vyhľadanie podľa mena, rodného priezviska a dátumu narodenia", XmlCommon.SerializeObject(iRegobIn));

                    var outParameters = Executor.VyhladanieOsoby(iRegobIn);

                    log.LogIt("SpracujPoziadavku - Result", XmlCommon.SerializeObject(outParameters));
                    if (outParameters.Msg.ErrorId.ToString() == "OK")
                    {
                        iList.Add(iRegobIn);
                        iList.Add(outParameters);
                    }
                }

                // Search 5 sends only first name and birth date; the log labels it a simulated
                // faulty request, and its reply is kept only when ErrorId is OK.
                if (iOsoba.ME != string.Empty & iOsoba.DN.HasValue)
                {
                    FenmeTec.RFO.RegobIn iRegobIn = new FenmeTec.RFO.RegobIn();
                    iRegobIn.ICU = this.ICE;
                    iRegobIn.IdExekucie = iIdExekucie;
                    iRegobIn.IU = iIU;

                    iRegobIn.DN = iOsoba.DN;
                    iRegobIn.ME = iOsoba.ME;
                    log.LogIt("SpracujPoziadavku - simulacia chybnej poziadavky", XmlCommon.SerializeObject(iRegobIn));

                    var outParameters = Executor.VyhladanieOsoby(iRegobIn);

                    log.LogIt("SpracujPoziadavku - Result", XmlCommon.SerializeObject(outParameters));
                    if (outParameters.Msg.ErrorId.ToString() == "OK")
                    {
                        iList.Add(iRegobIn);
                        iList.Add(outParameters);
                    }
                }

                // Called even when iList is empty; UlozVyhladanieOsoby then marks the request with
                // STAV -1.
                this.UlozVyhladanieOsoby(iRFOPoziadavkyJedin, iList);
                return true;
            }
            catch (Exception e)
            {
                log.LogIt("SpracujPoziadavku - Exception", e.ToString());
                log.LogIt("General exception - Message", e.Message);
                log.LogIt("General exception - StackTrace", e.StackTrace);
                if (e.InnerException != null)
                {
                    log.LogIt("General exception - Inner exception", e.InnerException.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// In one transaction, archives all pairs as one text blob and stores every person listed
        /// in the successful search replies. It then either flags an unambiguous hit for detail
        /// retrieval or marks the request as having no hit. The same person found by several
        /// searches is inserted once per search.
        /// </summary>
        private void UlozVyhladanieOsoby(int iRFOPoziadavkyJedin, List<object> iList)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object item in iList)
            {
                sb.AppendLine(XmlCommon.SerializeObject(item));
                // Items are separated by a line of 80 equals signs, giving request, separator,
                // response, separator for each kept search.
                sb.AppendLine(string.Concat(Enumerable.Repeat("=", 80)));
            }

            var dbConnection = CreateAndOpenConnection();
            var myCommand = new FbCommand();
            myCommand.Connection = dbConnection;
            var trans = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = trans;

            // The archive row is written before any person rows, so it exists for every handled
            // request, including one with no hits.
            myCommand.CommandText = "INSERT INTO BLOB_CONTAINER(TEXT, ORIGIN, ID) VALUES (@TEXT, 'RFO_POZIADAVKY.JEDIN', @ID)";
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@TEXT", sb.ToString());
            myCommand.Parameters.Add("@ID", iRFOPoziadavkyJedin);
            myCommand.ExecuteNonQuery();

            bool osobyFound = false;
            foreach (object item in iList)
            {
                // Only response objects are examined; the request objects in the list fail this
                // type test.
                if (item is FenmeTec.RFO.MsgTransEnvTypeOutVyhladanie)
                {
                    FenmeTec.RFO.MsgTransEnvTypeOutVyhladanie retOutVyhladanie = (FenmeTec.RFO.MsgTransEnvTypeOutVyhladanie)item;
                    // Persons are read only from responses whose koField equals 1. If no response
                    // qualifies, osobyFound stays false and the request ends with STAV -1.
                    if (retOutVyhladanie.TransEnvTypeOut.pOVField.koField == 1)
                    {
                        foreach (TOEX_OEIO oeio in retOutVyhladanie.TransEnvTypeOut.pOVField.oEXListField)
                        {
                            // The shared command is handed over, so each person insert joins this
                            // method's transaction.
                            UlozNajdenuOsobu(myCommand, iRFOPoziadavkyJedin, oeio);
                            osobyFound = true;
                        }
                    }
                }
            }

            if (osobyFound)
            {
                if (this.AutomatickyDetailOsoby)
                {
                    sb.Clear();
                    sb.AppendLine("UPDATE RFO_NAJDENE_OSOBY SET ZISKAT_DETAIL = 1");
                    // The subquery counts distinct person IDs for this request, and all its rows
                    // are flagged only when that count is exactly one. Hits 123 and 123 from two
                    // searches flag both rows; hits 123 and 456 flag none.
                    sb.AppendLine("  WHERE RFO_POZIADAVKY = @JEDIN AND(SELECT COUNT(DISTINCT ID) FROM RFO_NAJDENE_OSOBY WHERE RFO_POZIADAVKY = @JEDIN) = 1");
                    myCommand.CommandText = sb.ToString();
                    myCommand.Parameters.Clear();
                    myCommand.Parameters.Add("@JEDIN", iRFOPoziadavkyJedin);
                    myCommand.ExecuteNonQuery();
                }
            }
            else
            {
                sb.Clear();
                // No person was found in any search. STAV -1 takes the request out of
                // SpracujPoziadavky's STAV 0 selection.
                sb.AppendLine("UPDATE RFO_POZIADAVKY SET ZMENA = CURRENT_TIMESTAMP, STAV = -1 WHERE JEDIN = @JEDIN");
                myCommand.CommandText = sb.ToString();
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@JEDIN", iRFOPoziadavkyJedin);
                myCommand.ExecuteNonQuery();
            }

            myCommand.Transaction.Commit();
            myCommand.Dispose();
            dbConnection.Close();
        }

        /// <summary>
        /// Joins the first names of one found person with ", ": {Ján, Peter} gives "Ján, Peter",
        /// and an empty array gives an empty string.
        /// </summary>
        private string MSO2String(TMOSO[] iMOSarr)
        {
            List<string> strList = new List<string>();
            foreach (TMOSO item in iMOSarr)
            {
                strList.Add(item.meField);
            }
            return (string.Join(", ", strList) ?? string.Empty);
        }

        /// <summary>
        /// Same join for the surnames of one found person.
        /// </summary>
        private string PRIO2String(TPRIO[] iPRIOarr)
        {
            List<string> strList = new List<string>();
            foreach (TPRIO item in iPRIOarr)
            {
                strList.Add(item.prField);
            }
            return (string.Join(", ", strList) ?? string.Empty);
        }

        /// <summary>
        /// Same join for the birth surnames of one found person.
        /// </summary>
        private string RPRO2String(TRPRO[] iRPROarr)
        {
            List<string> strList = new List<string>();
            foreach (TRPRO item in iRPROarr)
            {
                strList.Add(item.rpField);
            }
            return (string.Join(", ", strList) ?? string.Empty);
        }

        /// <summary>
        /// Inserts one found person and its residences through the caller's command, so the rows
        /// join the caller's transaction, and then sets the request to STAV 1. idField must be an
        /// integer string; otherwise int.Parse throws, SpracujPoziadavku catches the exception, and
        /// the surrounding transaction is never committed.
        /// </summary>
        private bool UlozNajdenuOsobu(FbCommand myCommand, int iRFOPoziadavkyJedin, TOEX_OEIO iOsoba)
        {
            var sqlStmt = new StringBuilder();
            // The key is taken first, on a separate connection, so that the residence rows below
            // can refer to it.
            var osobyJedin = NextValueFor("RFO_NAJDENE_OSOBY_ID");

            /* vlozenie RFO_NAJDENE_OSOBY */
            sqlStmt.AppendLine("INSERT INTO RFO_NAJDENE_OSOBY (JEDIN, ID, DN, RC, MOS, PRI, RPRI, RN, RFO_POZIADAVKY)");
            sqlStmt.AppendLine("VALUES (@JEDIN, @ID, @DN, @RC, @MOS, @PRI, @RPRI, @RN, @RFO_POZIADAVKY)");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@JEDIN", osobyJedin);

            // The service delivers the person ID as text, and it is stored as an integer.
            myCommand.Parameters.Add("@ID", int.Parse(iOsoba.idField));
            myCommand.Parameters.Add("@DN", iOsoba.dnField);
            myCommand.Parameters.Add("@RC", Common.SafeSubstring(iOsoba.rcField ?? string.Empty, 0, 11));
            // Name lists are flattened by the joining helpers, then passed through the Win-1250
            // helper and cut with length 50.
            myCommand.Parameters.Add("@MOS", Common.SafeSubstring(Common.AssureValidWin1250(this.MSO2String(iOsoba.mOSListField)), 0, 50));
            myCommand.Parameters.Add("@PRI", Common.SafeSubstring(Common.AssureValidWin1250(this.PRIO2String(iOsoba.pRIListField)), 0, 50));
            myCommand.Parameters.Add("@RPRI", Common.SafeSubstring(Common.AssureValidWin1250(this.RPRO2String(iOsoba.rPRListField)), 0, 50));
            myCommand.Parameters.Add("@RN", iOsoba.rnField);
            myCommand.Parameters.Add("@RFO_POZIADAVKY", iRFOPoziadavkyJedin);
            myCommand.ExecuteNonQuery();

            sqlStmt.Clear();
            sqlStmt.AppendLine("INSERT INTO RFO_NAJDENE_OSOBY_POB (JEDIN, RFO_NAJDENE_OSOBY, DI, DP, ID, NK, NU, NOB, OL, SC, TB, UE, UI, VD)");
            sqlStmt.AppendLine("VALUES (GEN_ID(RFO_NAJDENE_OSOBY_POB_ID, 1), @RFO_NAJDENE_OSOBY, @DI, @DP, @ID, @NK, @NU, @NOB, @OL, @SC, @TB, @UE, @UI, @VD)");

            myCommand.CommandText = sqlStmt.ToString();
            // Each residence row gets its own generator key inside the INSERT and points back to
            // the person through RFO_NAJDENE_OSOBY.
            foreach (var pob in iOsoba.pOBListField)
            {
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("@RFO_NAJDENE_OSOBY", osobyJedin);
                // Optional numeric residence fields follow the XmlSerializer *Specified
                // convention: when the flag is false, NULL is stored instead of the field's
                // default 0.
                myCommand.Parameters.Add("@DI", pob.diFieldSpecified == true ? pob.diField : (int?)null);
                myCommand.Parameters.Add("@DP", pob.dpField);
                myCommand.Parameters.Add("@ID", pob.idField);
                myCommand.Parameters.Add("@NK", Common.SafeSubstring(Common.AssureValidWin1250(pob.nkField??string.Empty), 0, 100));
                myCommand.Parameters.Add("@NU", Common.SafeSubstring(Common.AssureValidWin1250(pob.nuField ?? string.Empty), 0, 100));
                myCommand.Parameters.Add("@NOB", Common.SafeSubstring(Common.AssureValidWin1250(pob.noField ?? string.Empty), 0, 100));
                myCommand.Parameters.Add("@OL", Common.SafeSubstring(Common.AssureValidWin1250(pob.olField ?? string.Empty), 0, 100));
                myCommand.Parameters.Add("@SC", pob.scField);
                myCommand.Parameters.Add("@TB", Common.SafeSubstring(Common.AssureValidWin1250(pob.tbField ?? string.Empty), 0, 30));
                myCommand.Parameters.Add("@UE", pob.ueFieldSpecified == true ? pob.ueField : (int?)null);
                myCommand.Parameters.Add("@UI", pob.uiFieldSpecified == true ? pob.uiField : (int?)null);
                myCommand.Parameters.Add("@VD", pob.vdFieldSpecified == true ? pob.vdField : (int?)null);
                myCommand.ExecuteNonQuery();
            }

            /* aktualizacia RFO_POZIADAVKY.STAV */
            sqlStmt.Clear();
            // Runs once per found person, always writing the same STAV 1.
            sqlStmt.AppendLine("UPDATE RFO_POZIADAVKY SET ZMENA = CURRENT_TIMESTAMP, STAV = 1 WHERE JEDIN = @JEDIN");

            myCommand.CommandText = sqlStmt.ToString();
            myCommand.Parameters.Clear();
            myCommand.Parameters.Add("@JEDIN", iRFOPoziadavkyJedin);
            myCommand.ExecuteNonQuery();

            return true;
        }
        #endregion
    }
}
