using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using FenmeTec.IniFiles;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using ePodatelna.Ardaco;
using FenmeTec.ISEB;

namespace FenmeTec.ePodatelna
{
    /// <summary>
    /// Holds one run's configuration: INI credentials, command-line switches, and the settings that
    /// LoadConfig copies into module. Execute is the entry point that drives the run. The only
    /// state kept between method calls apart from that configuration is the time of the last
    /// granted web permission check.
    /// </summary>
    class ArdacoConnector
    {
        /// <summary>
        /// Read from the INI key Development, where only "1" turns it on. When on, TestRoutine
        /// replaces the normal run with test parsing and then exits, SendMessage fakes a failed
        /// response instead of calling the service, and AssignToCases and ParseEDDeliveryReports
        /// leave their high-water marks unchanged so the same rows can be processed again.
        /// </summary>
        private bool Development = false;
        /// <summary>
        /// Shared by every method: LoadConfig fills its settings, it writes the main log, and it
        /// performs all calls to the remote service as well as certificate loading. One instance
        /// lives for the whole run.
        /// </summary>
        protected ArdacoCommunicationModule module = new ArdacoCommunicationModule();
        /// <summary>
        /// Defaults to true and is overridden by the INI key CallConfirmation. When false,
        /// GetMessagesFromServer still downloads and saves messages but never confirms them, so the
        /// server keeps offering the same queue.
        /// </summary>
        internal bool CallConfirmUnprocessedMessages = true;
        #region Construktor
        /// <summary>
        /// Main database path and credentials, filled from the [Settings] section of the INI file
        /// in the constructor and used whenever BuildExekutorConnectionString is asked for the main
        /// database.
        /// </summary>
        private ExekutorConnection ExekutorConDetails = new ExekutorConnection();
        /// <summary>
        /// A bare file name that the constructor places in the executable's folder. The /INI=
        /// switch replaces it, which works because ParsujCommandLine runs before the file is
        /// opened.
        /// </summary>
        private string IniFileName = @"ePodatelna.ini";
        /// <summary>
        /// These four switches all start true. The /EDESK_INFO_ONLY switch turns off sending,
        /// downloading and the instance check, leaving only the contact lookups in Execute.
        /// </summary>
        private bool CallSendMessages = true;
        private bool CallGetMessages = true;
        private bool CheckRunningInstance = true;
        private bool CallEDeskInfo = true;
        /// <summary>
        /// Starts as DateTime.MinValue, so the first IsExecutableFromWeb call always asks the web
        /// list. It is set only when that list grants the run.
        /// </summary>
        private DateTime LastIsExecutableCheck;

        /// <summary>
        /// Prepares everything Execute needs except the settings stored in the database, which
        /// LoadConfig reads later.
        /// </summary>
        public ArdacoConnector(string[] iArgs)
        {
            // Must come first, because it may change IniFileName, which is read a few lines below.
            ParsujCommandLine(iArgs);
            // Replaces the process-wide HTTPS certificate check with one that accepts a server
            // certificate only when no SSL policy error is reported. It applies to every later
            // WebClient or HttpWebRequest call in this process, including the permission download
            // in IsExecutableFromWeb.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) { return errors == SslPolicyErrors.None; };
            // Read the Exekutor database parameters from the INI file
            module.Log.LogIt("Ardaco.eDesk communication modul started", string.Join(" ", iArgs));
            // Built from the executable's folder rather than the current directory, so the INI
            // file is found wherever the process is started from. The "..", ".." paths in
            // IsAlreadyRunning are resolved against the current directory instead.
            IniFile MyIni = new IniFile(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + Path.DirectorySeparatorChar + this.IniFileName);
            this.ExekutorConDetails.DatabasePath = MyIni.ReadString("Settings", "Database");
            this.ExekutorConDetails.UserName = MyIni.ReadString("Settings", "User_Name");
            this.ExekutorConDetails.Password = MyIni.ReadString("Settings", "Password");
            string vTemp = string.Empty;
            // An empty or missing value keeps the default false. Any non-empty value other than
            // "1", for example "yes" or "0", sets it to false.
            vTemp = MyIni.ReadString("Settings", "Development");
            if (vTemp.Length > 0)
                this.Development = vTemp == "1";
            // Same rule as Development, but the default is true. An empty value keeps
            // confirmations on, "1" keeps them on, and "0" or any other text turns them off.
            vTemp = MyIni.ReadString("Settings", "CallConfirmation");
            if (vTemp.Length > 0)
                this.CallConfirmUnprocessedMessages = vTemp == "1";
            module.Log.LogIt("Database", this.ExekutorConDetails.DatabasePath);
        }

        /// <summary>
        /// Scans every argument. Switches are matched without regard to case through ToUpper,
        /// unknown arguments are ignored, and when /INI= appears twice the later one wins.
        /// </summary>
        private void ParsujCommandLine(string[] iArgs)
        {
            foreach (string vParam in iArgs)
            {
                if (vParam.ToUpper().StartsWith("/INI="))
                {
                    // Takes the text from index 5, just after the five characters of the "/INI="
                    // prefix, with 100 passed as the length argument. For example,
                    // "/ini=other.ini" selects other.ini next to the executable.
                    IniFileName = Common.SafeSubstring(vParam, 5, 100);
                }
                else if (vParam.ToUpper() == "/EDESK_INFO_ONLY")
                {
                    // Info-only mode turns off outbox sending, message download and the check for
                    // other running instances. CallEDeskInfo stays on, so Execute still runs the
                    // contact lookups.
                    CallGetMessages = false;
                    CheckRunningInstance = false;
                    CallSendMessages = false;
                    CallEDeskInfo = true;
                }
            }
        }
        #endregion

        #region Connection
        /// <summary>
        /// Produces a FirebirdClient connection string. With iMainDB true it uses the INI
        /// credentials. With false it uses the master database settings that LoadConfig copies into
        /// module, so master connections depend on LoadConfig having run first.
        /// </summary>
        private string BuildExekutorConnectionString(bool iMainDB = true)
        {
            FbConnectionStringBuilder vBuilder = new FbConnectionStringBuilder();
            if (iMainDB)
            {
                vBuilder.UserID = this.ExekutorConDetails.UserName;
                vBuilder.Password = this.ExekutorConDetails.Password;
                vBuilder.Database = this.ExekutorConDetails.DatabasePath;
            }
            else
            {
                vBuilder.UserID = module.MasterDBUsername;
                vBuilder.Password = module.MasterDBPassword;
                vBuilder.Database = module.MasterDBPath;
            }
            // Dialect 3 and the UTF8 character set apply to both databases. With pooling on, Close
            // returns the connection to the pool, which keeps the many short open/close cycles in
            // this class cheap.
            vBuilder.Dialect = 3;
            vBuilder.Charset = "UTF8";
            vBuilder.Pooling = true;
            vBuilder.ServerType = FbServerType.Default;
            return vBuilder.ToString();
        }

        /// <summary>
        /// Every database method starts here. On failure the exception is written to a separate
        /// "FirebirdConnection" log and null is returned instead of throwing.
        /// </summary>
        private FbConnection CreateAndOpenConnection(bool iMainDB = true)
        {
            FbConnection conn = new FbConnection(BuildExekutorConnectionString(iMainDB));
            try
            {
                // A newly created FbConnection is always closed at this point, so the check only
                // guards the Open call.
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                return conn;
            }
            catch (Exception E)
            {
                CommunicationLogger Loger = new CommunicationLogger("FirebirdConnection");
                Loger.LogIt("CreateAndOpenConnection()", E.ToString());
                return null;
            }
        }

        /// <summary>
        /// All transactions in this class use these options. ReadCommitted with RecVersion lets
        /// each statement see data that other transactions have already committed, including those
        /// opened by helper methods in this class. Write allows updates. NoWait makes a lock
        /// conflict fail at once with an exception instead of blocking.
        /// </summary>
        private FbTransactionOptions GetDefaultTransactionBehavior()
        {
            FbTransactionOptions vOptions = new FbTransactionOptions();
            vOptions.TransactionBehavior = FbTransactionBehavior.RecVersion | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.Write | FbTransactionBehavior.NoWait;
            return vOptions;
        }
        #endregion

        #region Execute
        /// <summary>
        /// Check whether another instance is running or the database is not updated yet.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            // A Result of true means "do not run". The causes are another attached ePodatelna
            // process, a database older than the program, or the update marker file.
            bool Result = false;
            // With the instance check off (/EDESK_INFO_ONLY), none of the three checks runs and
            // the method reports that nothing blocks the run.
            if (!CheckRunningInstance)
                return Result;
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            // MON$ATTACHMENTS lists every attachment to this database. Excluding
            // CURRENT_CONNECTION leaves only the other attachments, and UPPER combined with
            // CONTAINING matches the executable name anywhere in the remote process path. A
            // matching process on another machine that uses the same database also counts.
            cmd.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'EPODATELNA.EXE'";
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                // COUNT(*) returns exactly one row, so the loop body runs once.
                Result = vReader.GetInt32(0) > 0;
                module.Log.LogIt("IsAlreadyRunning", Result ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                break;
            }
            vReader.Close();
            // The version and marker checks run only when no other instance was found.
            if (!Result)
            {
                // Reads the build number of Exekutor.exe two folders above the current directory.
                // For example, build 500 on disk and a newest DATABASE_UPDATES.VERSION of 498
                // means the database has not been upgraded yet, and the run stops.
                int vVersion = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                cmd.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                vReader = cmd.ExecuteReader();
                while (vReader.Read())
                {
                    // ORDER BY VERSION DESC ROWS 1 TO 1 returns only the newest row. An empty
                    // DATABASE_UPDATES table leaves Result false.
                    if (vReader.GetInt32(0) < vVersion)
                    {
                        Result = true;
                        module.Log.LogIt("IsAlreadyRunning", "Database version " + vReader.GetString(0) + " was found, communication module needs at least version " + vVersion.ToString() + ". Execution will stop.");
                        break;
                    }
                }
            }
            // A file named !update.txt in the same folder also stops the run.
            if (!Result && File.Exists(Path.Combine("..", "..", "!update.txt")))
            {
                Result = true;
                module.Log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
            }
            // The transaction only read data. Committing it and closing the connection returns the
            // pooled connection for the next method.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            return Result;
        }

        /// <summary>
        /// Stores the expiry of the certificate that module.LoadCertificates loaded into
        /// NASTAVENIA. Returns false without touching the database when no certificate was loaded.
        /// </summary>
        public bool SetCertificateNotAfter()
        {
            // default(DateTime) serves as the marker for "no certificate loaded".
            if (module.BailiffCertificateNotAfter == default(DateTime))
            {
                module.Log.LogIt("SetCertificateNotAfter", "Certificate was not loaded");
                return false;
            }
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            // UPDATE OR INSERT ... MATCHING (PREMENNA) updates the row with this variable name or
            // inserts it, so NASTAVENIA keeps one row per setting. Every setting this class writes
            // uses the same pattern.
            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM, PREMENNA) VALUES(@DATUM, 'ARDACO_CERTIFICATE_NOT_AFTER')MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@DATUM", module.BailiffCertificateNotAfter);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            module.Log.LogIt("SetCertificateNotAfter", "Certificate is valid until " + module.BailiffCertificateNotAfter.ToString("dd.MM.yyyy"));
            return true;
        }

        /// <summary>
        /// Numeric codes stored in ARDACO_MESSAGES.APPROVAL_STATUS: NONE is 0, PARTLY is 1 and
        /// COMPLETED is 2. Any other enum value gives null.
        /// </summary>
        private int? ApprovalStatusToInt(approvalStatus iApprovalStatus)
        {
            switch (iApprovalStatus)
            {
                case approvalStatus.NONE:
                    return 0;
                case approvalStatus.PARTLY:
                    return 1;
                case approvalStatus.COMPLETED:
                    return 2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reverse mapping used when logging. 1 and 2 map back to PARTLY and COMPLETED, while 0,
        /// null and the -1 "no row" value from IsApprovalStatusChanged all become NONE.
        /// </summary>
        private approvalStatus IntToApprovalStatus(int? iApprovalStatus)
        {
            if (iApprovalStatus == 1)
                return approvalStatus.PARTLY;
            if (iApprovalStatus == 2)
                return approvalStatus.COMPLETED;
            return approvalStatus.NONE;
        }

        /// <summary>
        /// Entry point for one run. Returns false when the web permission is refused or the module
        /// is disabled in settings. Otherwise it returns true only if every step that reports a
        /// result returned true.
        /// </summary>
        public bool Execute()
        {
            // Checked before any database access, so a refused permission leaves the database
            // untouched.
            if (!IsExecutableFromWeb())
                return false;
            // Starts true, so a run skipped by IsAlreadyRunning still returns true.
            bool Result = true;
            if (!IsAlreadyRunning())
            {
                try
                {
                    // Log cleanup runs before anything else, with 14 passed to the log object's
                    // cleanup routine.
                    VymazStareProtokoly();
                    // LoadConfig fills module with the settings that every later step relies on:
                    // service URI, certificate, master database, retry limits and size limit.
                    if (LoadConfig())
                    {
                        // ARDACO_ENABLED must be 1 in NASTAVENIA. Otherwise the run ends here and
                        // returns false.
                        if (!module.Enabled)
                        {
                            module.Log.LogIt("Komunikačný modul je vypnutý v nastaveniach programu.", "Vykonávanie bude ukončené.");
                            return false;
                        }
                        // &= evaluates its right side every time, so each step runs even after an
                        // earlier one failed. Result becomes false if any of them returned false.
                        Result &= module.LoadCertificates();
                        // Returns at once outside development. In development it never returns,
                        // because it ends the process.
                        TestRoutine();
                        // Outgoing messages are sent before new incoming ones are fetched.
                        if (CallSendMessages)
                        {
                            Result &= SendMessages();
                        }
                        if (CallGetMessages)
                        {
                            // The first ParseMessages handles rows saved but not parsed in an
                            // earlier run. GetMessages then stores new raw messages, and the
                            // second ParseMessages parses them. Delivery-report parsing and case
                            // assignment below depend on parsed rows (PARSOVANE = 1 and
                            // ARDACO_MESSAGES_OBJ rows), so they must come after both passes.
                            Result &= ParseMessages();
                            Result &= GetMessages();
                            Result &= ParseMessages();
                            Result &= ParseEDDeliveryReports();
                            // Case assignment runs after delivery-report parsing. Each step only
                            // picks rows above its own high-water mark in NASTAVENIA.
                            Result &= AssignToCases();
                            // Looks up the senders of parsed messages that do not yet have a row
                            // in ARDACO_EDESK_INFO.
                            Result &= SynchronizeUnknownContacts();
                            // Its outcome does not affect Result. When both blocks are enabled, it
                            // runs again after the contact lookups below.
                            AdresarParovanie();
                        }
                        if (CallEDeskInfo)
                        {
                            // Both lookups only touch address-book rows whose update flags are
                            // set, and they clear the flags of the rows they processed.
                            Result &= SynchronizeContactsFORodneCislo();
                            Result &= SynchronizeContactsPOICO();
                            AdresarParovanie();
                        }
                        // Runs whether or not the earlier steps succeeded, as long as no exception
                        // occurred.
                        SetCertificateNotAfter();
                        SetLastExecution();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the run here and skips the remaining steps. It is written
                    // to a separate "Exception" log, and Execute then returns whatever Result held
                    // at that point.
                    CommunicationLogger Loger = new CommunicationLogger("Exception");
                    Loger.LogIt("General exception - Message", ex.Message);
                    Loger.LogIt("General exception - StackTrace", ex.StackTrace);
                }
            }
            return Result;
        }

        /// <summary>
        /// Copies every NASTAVENIA row whose PREMENNA starts with ARDACO_ into module. Names not
        /// listed in the switch are ignored, and settings without a row keep module's own defaults.
        /// Always returns true unless a database call throws.
        /// </summary>
        public bool LoadConfig()
        {
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            cmd.CommandText = "SELECT PREMENNA, TEXT, CISLO, COALESCE(DATUM_CAS, CAST('2015/1/1' AS TIMESTAMP)) FROM NASTAVENIA WHERE PREMENNA STARTING 'ARDACO_'";
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                string vName = vReader.GetString(0);
                string vText = string.Empty;
                int vNumber = 0;
                // A NULL TEXT becomes an empty string and a NULL CISLO becomes 0. So an
                // ARDACO_ENABLED row with NULL CISLO disables the module, and a NULL
                // ARDACO_RETRY_COUNTER means a failed send is not retried.
                if (!vReader.IsDBNull(1))
                    vText = vReader.GetString(1);
                if (!vReader.IsDBNull(2))
                    vNumber = vReader.GetInt32(2);
                switch (vName)
                {
                    case "ARDACO_CERT_NAME":
                        module.BailiffCertificateFile = vText;
                        break;
                    case "ARDACO_CERT_PASSWORD":
                        module.BailiffCertificatePassword = vText;
                        break;
                    case "ARDACO_URI":
                        module.URI = vText;
                        break;
                    case "ARDACO_DATA_DIRECT":
                        // A value of 1 means messages are fetched directly from the service
                        // through GetMessagesFromServer. Any other value means they are copied
                        // from the master database.
                        module.DataDirect = vNumber == 1;
                        break;
                    case "ARDACO_MASTER_DB_PATH":
                        module.MasterDBPath = vText;
                        break;
                    case "ARDACO_MASTER_DB_USERNAME":
                        module.MasterDBUsername = vText;
                        break;
                    case "ARDACO_MASTER_DB_PASSWORD":
                        module.MasterDBPassword = vText;
                        break;
                    case "ARDACO_RETRY_COUNTER":
                        // Maximum number of retries after a failed send. SendMessage compares the
                        // outbox row's RETRY_COUNTER against it.
                        module.SendingRetryCounter = vNumber;
                        break;
                    case "ARDACO_RETRY_DELAY":
                        module.SendingRetryDelay = vNumber;
                        break;
                    case "ARDACO_ENABLED":
                        module.Enabled = vNumber == 1;
                        break;
                    case "ARDACO_MESSAGE_MAX_SIZE":
                        // Compared with the attachment size in megabytes in SendMessages. Larger
                        // messages are marked -2 without being sent.
                        module.MessageMaxSize = vNumber;
                        break;
                }
            }
            vReader.Close();
            // The read-only transaction is committed and the pooled connection released before the
            // settings are used.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("LoadConfig", string.Empty);
            return true;
        }

        /// <summary>
        /// Hex-encodes each byte array without separators and puts each one on its own line,
        /// followed by a space. For example, { 0x0A, 0xFF } becomes "0AFF " plus a line break:
        /// BitConverter gives "0A-FF" and the dashes are removed.
        /// </summary>
        private string ArrayOfByteArrayToString(byte[][] byteArray)
        {
            StringBuilder vResult = new StringBuilder();
            foreach (byte[] vItem in byteArray)
            {
                vResult.AppendLine(BitConverter.ToString(vItem).Replace("-", string.Empty) + " ");
            }
            return vResult.ToString();
        }

        /// <summary>
        /// Delegates log cleanup to the log object, which defines the meaning of 14.
        /// </summary>
        public void VymazStareProtokoly()
        {
            module.Log.VymazStareProtokoly(14);
        }
        #endregion

        /// <summary>
        /// Stamps ARDACO_LAST_EXECUTION with the database server's CURRENT_TIMESTAMP, not the
        /// client clock. Execute calls it at the end of every run that got past the settings check
        /// without an exception.
        /// </summary>
        public bool SetLastExecution()
        {
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA)");
            SQL.AppendLine("  VALUES(CURRENT_TIMESTAMP, 'ARDACO_LAST_EXECUTION')");
            SQL.AppendLine("  MATCHING (PREMENNA)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            module.Log.LogIt("SetLastExecution", string.Empty);
            return true;
		}

        /// <summary>
        /// Check if item is not deactivated from web interface.
        /// </summary>
        private bool IsExecutableFromWeb()
        {
            // The remote switch is queried at most once every 5 minutes per instance after it
            // granted the run.
            if (LastIsExecutableCheck >= DateTime.Now.AddMinutes(-5))
                return true;   // Do not check from internet too often
            // Stays empty when the downloaded list has no line for this executable, which then
            // counts as refused.
            string Result = string.Empty;
            // The lookup key is the upper-cased executable file name, so the list must contain a
            // line such as "EPODATELNA.EXE=OK" in upper case. The StartsWith test below is
            // case-sensitive.
            string ModuleName = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath).ToUpper();
            try
            {
                using (WebClient web = new WebClient())
                {
                    // The downloaded text is split on CRLF only. The first line that starts with
                    // the key followed by "=" wins.
                    string[] parts = Regex.Split(web.DownloadString("http://www.vendor.example/_subdomeny/exekutor/modules.ini"), @"\r\n");
                    foreach (string part in parts)
                    {
                        if (part.StartsWith(ModuleName + "="))
                        {
                            // Keeps everything after the "=", including trailing spaces, so "OK "
                            // would not pass the check below.
                            Result = part.Remove(0, (ModuleName + "=").Length);
                            break;
                        }
                    }
                }
                module.Log.LogIt("IsExecutableFromWeb", Result);
            }
            catch (Exception E)
            {
                // Any download error replaces Result with a message text, which is not "OK", so
                // the run is refused. The full exception goes to a separate log.
                Result = "An unknown error occured during checking the running permission.";
                module.Log.LogIt("IsExecutableFromWeb", Result);
                CommunicationLogger Loger = new CommunicationLogger("IsExecutableFromWeb");
                Loger.LogIt("IsExecutableFromWeb()", E.ToString());
            }
            // Only the exact value OK allows the run. A missing line, a download error or any
            // other value stops it; only a granted permission is remembered, a refusal is asked again.
            if (Result == "OK") LastIsExecutableCheck = DateTime.Now;
            return Result == "OK";
        }

        /// <summary>
        /// Runs inside SaveEDDeliveryReport's transaction, so its writes commit together with the
        /// delivery report. For every outbox row with this MESSAGE_ID that has a case (SPISY), it
        /// sets the incoming message iJedin to STAV 2 and links the message to that case. Returns
        /// true whenever it does not throw.
        /// </summary>
        private bool ZapisSpravyDoSpisu(FbTransaction iTrans, int iJedin, string iMessageID)
        {
            FbCommand cmd = new FbCommand();
            cmd.Connection = iTrans.Connection;
            cmd.Transaction = iTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            // If there are no rows, because the MESSAGE_ID is unknown or the outbox row has no
            // case, nothing is written.
            SQL.AppendLine("SELECT A.SPISY");
            SQL.AppendLine("FROM ARDACO_OUTBOX A");
            SQL.AppendLine("WHERE A.MESSAGE_ID = @MESSAGE_ID AND A.SPISY IS NOT NULL");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@MESSAGE_ID", iMessageID);

            StringBuilder SQLInsert = new StringBuilder();
            FbCommand cmdInsert = new FbCommand();
            cmdInsert.Connection = iTrans.Connection;
            cmdInsert.Transaction = iTrans;

            // The reader stays open while cmdInsert runs in the same transaction. Firebird allows
            // several open statements in one transaction.
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                //'zmena stavu správy, oznámenie o doručení
                SQLInsert.Clear();
                // STAV 2 is the same value IntAssignToCase writes when it links a message to a
                // case.
                SQLInsert.AppendLine("UPDATE ARDACO_MESSAGES SET STAV = 2");
                SQLInsert.AppendLine("  WHERE JEDIN = @JEDIN");
                cmdInsert.CommandText = SQLInsert.ToString();
                cmdInsert.Parameters.Clear();
                cmdInsert.Parameters.Add("@JEDIN", iJedin);
                cmdInsert.ExecuteNonQuery();
                //zápis správy do spisu, zápis oznámenia o doručení
                SQLInsert.Clear();
                // MATCHING (ARDACO_MESSAGES, SPISY) makes the link idempotent. Processing the same
                // report for the same case again updates the existing link instead of adding a
                // second one.
                SQLInsert.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES_SPISY (ARDACO_MESSAGES, SPISY)");
                SQLInsert.AppendLine("  VALUES (@JEDIN, @SPISY)");
                SQLInsert.AppendLine("  MATCHING (ARDACO_MESSAGES, SPISY)");
                cmdInsert.CommandText = SQLInsert.ToString();
                cmdInsert.Parameters.Clear();
                cmdInsert.Parameters.Add("@JEDIN", iJedin);
                // The query excludes NULL SPISY, so this cast never receives DBNull.
                int vSpisy = (int)vReader["SPISY"];
                cmdInsert.Parameters.Add("@SPISY", vSpisy);
                cmdInsert.ExecuteNonQuery();
            }
            vReader.Close();
            cmd.Dispose();
            return true;
        }

        /// <summary>
        /// Zapje zásielku odoslanú dátovou schránkou priamo do spisu ako došlú
        /// </summary>
        /// <param name="iTrans">transakcia</param>
        /// <param name="iJedin">ARDACO_MESSAGES.JEDIN</param>
        /// <param name="iCorrelationId">ARDACO_MESSAGES.CORRELATION_ID</param>
        /// <param name="iReferenceId">ARDACO_MESSAGES.REFERENCE_ID</param>
        /// <returns></returns>
        private bool IntAssignToCase(FbTransaction iTrans, int iJedin, string iCorrelationId, string iReferenceId)
        {
            // Links one incoming message (iJedin) to the case of the outbox message it refers to,
            // inside AssignToCases' transaction. Returns true even when no outbox row matches.
            module.Log.LogIt("IntAssignToCase", "CorrelationId = " + iCorrelationId + "\r\nReferenceId = " + iReferenceId);
            FbCommand cmd = new FbCommand();
            cmd.Connection = iTrans.Connection;
            cmd.Transaction = iTrans;
            StringBuilder SQL = new StringBuilder();
            // MESSAGE_ID is compared with the COALESCE of the reference id and the correlation id,
            // each cast to VARCHAR(50). Only outbox rows already tied to a case qualify.
            SQL.AppendLine("SELECT SPISY FROM ARDACO_OUTBOX WHERE SPISY IS NOT NULL AND MESSAGE_ID = COALESCE(CAST(@REFERENCE_ID AS VARCHAR(50)), CAST(@CORRELATION_ID AS VARCHAR(50)))");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            // Null ids are sent as empty strings, so neither parameter reaches the query as NULL.
            cmd.Parameters.Add("@REFERENCE_ID", iReferenceId ?? string.Empty);
            cmd.Parameters.Add("@CORRELATION_ID", iCorrelationId ?? string.Empty);
            FbCommand cmdInsert = new FbCommand();
            cmdInsert.Connection = iTrans.Connection;
            cmdInsert.Transaction = iTrans;
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                module.Log.LogIt("IntAssignToCase", "ARDACO_MESSAGES.JEDIN = " + iJedin.ToString() + "\r\nassigned to SPISY = " + vReader["SPISY"].ToString());
                //'zmena stavu správy
                SQL.Clear();
                SQL.AppendLine("UPDATE ARDACO_MESSAGES SET STAV = 2");
                SQL.AppendLine("  WHERE JEDIN = @JEDIN");
                cmdInsert.CommandText = SQL.ToString();
                cmdInsert.Parameters.Clear();
                cmdInsert.Parameters.Add("@JEDIN", iJedin);
                cmdInsert.ExecuteNonQuery();
                //'zápis správy do spisu
                SQL.Clear();
                // A plain INSERT that takes a new id from the ARDACO_MESSAGES_SPISY_ID generator,
                // unlike the upsert in ZapisSpravyDoSpisu.
                SQL.AppendLine("INSERT INTO ARDACO_MESSAGES_SPISY (JEDIN, ARDACO_MESSAGES, SPISY)");
                SQL.AppendLine("  VALUES (GEN_ID(ARDACO_MESSAGES_SPISY_ID, 1), @JEDIN, @SPISY)");
                cmdInsert.CommandText = SQL.ToString();
                cmdInsert.Parameters.Clear();
                cmdInsert.Parameters.Add("@JEDIN", iJedin);
                cmdInsert.Parameters.Add("@SPISY", (int)vReader["SPISY"]);
                cmdInsert.ExecuteNonQuery();
                // Only the first matching outbox row is used, so this method links a message to at
                // most one case.
                break;  // zapisujem len jeden riadok
            }
            vReader.Close();
            cmd.Dispose();
            return true;
        }

        /// <summary>
        /// Zápis správ do spisu
        /// </summary>
        private bool AssignToCases()
        {
            // Handles message types 4 and 5 that are parsed, still in STAV 0 and above the
            // ARDACO_MESSAGES_JEDIN_ASSIGNATION mark. All of it runs in one transaction that
            // IntAssignToCase shares.
            module.Log.LogIt("AssignToCases", string.Empty);
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction vTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = vTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT A.JEDIN, A.CORRELATION_ID, A.REFERENCE_ID");
            SQL.AppendLine("  FROM ARDACO_MESSAGES A");
            SQL.AppendLine("  WHERE A.MESSAGE_TYPE_ID IN (4, 5) AND A.MESSAGE_DATA IS NOT NULL AND A.PARSOVANE = 1 AND A.STAV = 0 AND");
            // A missing mark row counts as 0, so the first run considers every message.
            SQL.AppendLine("        A.JEDIN > COALESCE((SELECT FIRST 1 CISLO FROM NASTAVENIA WHERE PREMENNA = 'ARDACO_MESSAGES_JEDIN_ASSIGNATION'), 0)");
            SQL.AppendLine("  ORDER BY A.JEDIN");
            cmd.CommandText = SQL.ToString();
            // Ends as the JEDIN of the last row read. Because of ORDER BY A.JEDIN, this is the
            // highest JEDIN read.
            int vMaxJedin = 0;
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vMaxJedin = (int)vReader[0];
                module.Log.LogIt("AssignToCases", "ARDACO_MESSAGES.JEDIN = " + vMaxJedin.ToString());
                // The as string conversion turns DBNull into null, which IntAssignToCase then
                // sends as an empty string.
                IntAssignToCase(vTrans, vMaxJedin, vReader[1] as string, vReader[2] as string);
            }
            vReader.Close();
            // The mark moves to the highest JEDIN examined even if no outbox row matched, so an
            // unmatched message is not selected again in later runs. For example, examining rows
            // 101, 102 and 105 sets the mark to 105. In development the mark stays where it was,
            // so the same rows are reprocessed.
            if (vMaxJedin > 0 & !Development)
            {
                SQL.Clear();
                SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA) VALUES (@CISLO, 'ARDACO_MESSAGES_JEDIN_ASSIGNATION') MATCHING (PREMENNA)");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@CISLO", vMaxJedin);
                cmd.ExecuteNonQuery();
            }
            // Commits the link rows, the STAV updates and the new mark together.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Zapíše doručenie do zápisníka spisu
        /// </summary>
        /// <param name="iTrans"></param>
        /// <param name="iMessageID"></param>
        /// <param name="iDeliveryDate"></param>
        /// <returns></returns>
        private bool ZapisDorucenieDoDennika(FbTransaction iTrans, string iMessageID, DateTime iDeliveryDate)
        {
            // Adds journal (DENNIK) entries for a delivered outgoing message inside
            // SaveEDDeliveryReport's transaction, one entry per row the query returns.
            FbCommand cmd = new FbCommand();
            cmd.Connection = iTrans.Connection;
            cmd.Transaction = iTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            // Walks from the outbox row to its NA_VEDOMIE record, then to the document, the
            // document's template (SABLONY) and the case. A row qualifies only when its template
            // has DENNIK_DORUCENIE_PRIDAT = 1 and its case has VYBAVENY = 0. When
            // DENNIK_DORUCENIE_POVINNY is not 0, the addressee must also appear in SPISY_POV for
            // that case.
            SQL.AppendLine("SELECT A.ADRESAR,B.SPIS,G.NAZOV_UPLNY AS ADRESAT,");
            SQL.AppendLine("C.DENNIK_DORUCENIE_DNI,");
            SQL.AppendLine("C.DENNIK_DORUCENIE_POPIS,");
            SQL.AppendLine("C.DENNIK_DORUCENIE_VYBAVUJE,");
            SQL.AppendLine("B.VYTVORIL");
            SQL.AppendLine("FROM ARDACO_OUTBOX E");
            SQL.AppendLine("LEFT JOIN NA_VEDOMIE A ON A.JEDIN=E.NA_VEDOMIE");
            SQL.AppendLine("LEFT JOIN DOKUMENTY B ON B.JEDIN=A.DOKUMENT");
            SQL.AppendLine("LEFT JOIN SABLONY C ON C.JEDIN=B.SABLONA");
            SQL.AppendLine("LEFT JOIN SPISY F ON F.JEDIN=B.SPIS");
            SQL.AppendLine("LEFT JOIN SPISY_POV D ON D.ADRESAR=A.ADRESAR AND F.JEDIN=D.SPIS");
            SQL.AppendLine("LEFT JOIN ADRESAR G ON G.JEDIN=A.ADRESAR");
            SQL.AppendLine("WHERE (COALESCE(C.DENNIK_DORUCENIE_PRIDAT, 0) = 1) AND");
            SQL.AppendLine("E.MESSAGE_ID = @MESSAGE_ID AND F.VYBAVENY=0 AND (C.DENNIK_DORUCENIE_POVINNY=0 OR A.ADRESAR=D.ADRESAR)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@MESSAGE_ID", iMessageID);

            StringBuilder SQLZapisDennika = new StringBuilder();
            SQLZapisDennika.Clear();
            // Every new entry is written with VYBAVENE 0 and VYBAVENE_DATUM NULL.
            SQLZapisDennika.AppendLine("INSERT INTO DENNIK (SPIS, DATUM, PREDMET, VYBAVENE, VYBAVUJE, VYBAVENE_DATUM, POZNAMKA) VALUES");
            SQLZapisDennika.AppendLine(" (@SPIS, @DATUM, @POPIS, 0, @VYBAVUJE, NULL, @POZNAMKA)");
            FbCommand cmdZapisDennika = new FbCommand();
            cmdZapisDennika.Connection = iTrans.Connection;
            cmdZapisDennika.Transaction = iTrans;
            cmdZapisDennika.CommandText = SQLZapisDennika.ToString();

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                // DATUM is the delivery date moved forward by the template's DENNIK_DORUCENIE_DNI
                // days, so delivery on day D with 15 days gives D + 15. VYBAVUJE takes the
                // template's DENNIK_DORUCENIE_VYBAVUJE and falls back to the document's VYTVORIL
                // when that is NULL. POZNAMKA formats the delivery date with the current culture.
                cmdZapisDennika.Parameters.Clear();
                //SPIS
                cmdZapisDennika.Parameters.Add("@SPIS", vReader["SPIS"]);
                //DATUM
                cmdZapisDennika.Parameters.Add("@DATUM", iDeliveryDate.AddDays((int)vReader["DENNIK_DORUCENIE_DNI"]));
                //POPIS
                cmdZapisDennika.Parameters.Add("@POPIS", (string)vReader["DENNIK_DORUCENIE_POPIS"]);
                //VYBAVUJE
                cmdZapisDennika.Parameters.Add("@VYBAVUJE", vReader.IsDBNull(vReader.GetOrdinal("DENNIK_DORUCENIE_VYBAVUJE")) ? vReader["VYTVORIL"] : vReader["DENNIK_DORUCENIE_VYBAVUJE"]);
                //POZNAMKA
                cmdZapisDennika.Parameters.Add("@POZNAMKA", "Zásielka doručená do dátovej schránky dňa " + iDeliveryDate.ToString() + " adresátovi " + ((string)vReader["ADRESAT"]));
                cmdZapisDennika.ExecuteNonQuery();
            }
            vReader.Close();
            cmd.Dispose();
            return true;
        }

        /// <summary>
        /// Označí doručenie v spisoch
        /// </summary>
        /// <param name="iTrans"></param>
        /// <param name="iMessageID"></param>
        /// <param name="iDeliveryDate"></param>
        /// <returns></returns>
        private bool ZapisDorucenieUpovedomenia(FbTransaction iTrans, string iMessageID, DateTime iDeliveryDate)
        {
            // Writes the delivery date into the case's UPOVEDOMENIE_DORUCENE column, its
            // UPOVEDOMENIE_DT_DORUCENE column, or both, inside SaveEDDeliveryReport's transaction.
            FbCommand cmd = new FbCommand();
            cmd.Connection = iTrans.Connection;
            cmd.Transaction = iTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            // A row qualifies when the outbox addressee is in SPISY_POV for the document's case or
            // is that case's POVINNY_ZASTUPENY. The template must also have at least one of the
            // two notice flags set; COALESCE treats NULL flags as 0.
            SQL.AppendLine("SELECT A.ADRESAR, D.SPIS,");
            SQL.AppendLine("COALESCE(E.DORUCENIE_UPOVEDOMENIA, 0) AS DORUCENIE_UPOVEDOMENIA,");
            SQL.AppendLine("COALESCE(E.DORUCENIE_UPOVEDOMENIA_DT, 0) AS DORUCENIE_UPOVEDOMENIA_DT");
            SQL.AppendLine("  FROM ARDACO_OUTBOX A");
            SQL.AppendLine("  JOIN NA_VEDOMIE C ON C.JEDIN = A.NA_VEDOMIE");
            SQL.AppendLine("  JOIN DOKUMENTY D ON D.JEDIN = C.DOKUMENT");
            SQL.AppendLine("  JOIN SABLONY E ON E.JEDIN = D.SABLONA");
            SQL.AppendLine("  WHERE A.MESSAGE_ID = @MESSAGE_ID AND");
            SQL.AppendLine("        (A.ADRESAR IN (SELECT ADRESAR FROM SPISY_POV WHERE SPIS = D.SPIS)");
            SQL.AppendLine("           OR (A.ADRESAR = (SELECT POVINNY_ZASTUPENY FROM SPISY WHERE JEDIN = D.SPIS))) AND");
            SQL.AppendLine("        (COALESCE(E.DORUCENIE_UPOVEDOMENIA, 0) = 1 OR COALESCE(E.DORUCENIE_UPOVEDOMENIA_DT, 0) = 1)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@MESSAGE_ID", iMessageID);

            StringBuilder SQLUpdate = new StringBuilder();
            SQLUpdate.Clear();
            FbCommand cmdUpdate = new FbCommand();
            cmdUpdate.Connection = iTrans.Connection;
            cmdUpdate.Transaction = iTrans;

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                SQLUpdate.Clear();
                // SET JEDIN = JEDIN is a no-op assignment that lets either optional column be
                // appended with a leading comma. The query guarantees at least one of them
                // applies. For example, when only DORUCENIE_UPOVEDOMENIA is 1, the statement
                // becomes SET JEDIN = JEDIN, UPOVEDOMENIE_DORUCENE = @DATUM.
                SQLUpdate.AppendLine("UPDATE SPISY SET JEDIN = JEDIN");
                if ((int)vReader["DORUCENIE_UPOVEDOMENIA"] == 1 )
                    SQLUpdate.AppendLine(",UPOVEDOMENIE_DORUCENE = @DATUM");
                if ((int)vReader["DORUCENIE_UPOVEDOMENIA_DT"] == 1)
                    SQLUpdate.AppendLine(",UPOVEDOMENIE_DT_DORUCENE = @DATUM");
                SQLUpdate.AppendLine("WHERE JEDIN = @SPIS");
                cmdUpdate.CommandText = SQLUpdate.ToString();
                cmdUpdate.Parameters.Clear();
                //'DATUM
                cmdUpdate.Parameters.Add("@DATUM", iDeliveryDate);
                //'SPIS
                cmdUpdate.Parameters.Add("@SPIS", vReader["SPIS"]);
                // Runs once per qualifying row. The two addressee conditions are joined with OR,
                // so meeting both does not produce a second row.
                cmdUpdate.ExecuteNonQuery();
            }
            vReader.Close();
            cmd.Dispose();
            return true;
        }

        #region ParseSendMessages

        /// <summary>
        /// Development-only shortcut: runs the company contact lookup and the test parsing, then
        /// ends the process with exit code 0, so nothing after this call in Execute runs.
        /// </summary>
        private void TestRoutine()
        {
            if (!Development)
                return;
            SynchronizeContactsPOICO();
            TestParsing();
            Environment.Exit(0);
        }

        private void TestParsing()
        {
            // Reads every .xml file from a "test" folder relative to the current directory.
            foreach (string vFileName in Directory.GetFiles("test", "*.xml"))
            {
                string vXml = File.ReadAllText(vFileName);

                var M = new GetMessageResponse();
                M.message = new Message();
                // A new GUID for each file gives every test file its own ARDACO_MESSAGES row,
                // because SaveMessage matches rows on UPVS_MESSAGE_ID.
                M.message.upvs_message_id = Guid.NewGuid().ToString("D");
                M.message.messageData = Encoding.UTF8.GetBytes(vXml);

                // ParseMessages parses every pending row, not only the one just saved.
                SaveMessage(M);
                ParseMessages();
            }
        }
        /// <summary>
        /// Runs the selectable procedure SP_ADRESAR_ARDACO_PAROVANIE and logs the number of
        /// address-book contacts it paired. The pairing itself is done inside the database.
        /// </summary>
        private void AdresarParovanie()
        {
            int vCount = 0;
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT * FROM SP_ADRESAR_ARDACO_PAROVANIE");
            cmd.CommandText = SQL.ToString();

            FbDataReader vReader = cmd.ExecuteReader();
            // If the procedure returns several rows, the count from the last one is logged. No
            // rows leaves the count at 0.
            while (vReader.Read())
            {
                vCount = vReader.GetInt32(0);
            }
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            module.Log.LogIt("Párovanie adresára na základe zhody IČO alebo rodného čísla", "Vypárovaných " + vCount.ToString() + " kontaktov.");
            #endregion SQL
        }

        #region Get/Set_UID
        /// <summary>
        /// Vráti aktuálne posledné UID zo synchronizovaných kontaktov s centrálom
        /// </summary>
        /// <returns></returns>
        private int GetMasterDBEDeskInfoUID()
        {
            // Returns 0 when the NASTAVENIA row is missing.
            int vUID = 0;

            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'ARDACO_MASTER_DB_EDESK_INFO_UID' ROWS 1 TO 1");
            cmd.CommandText = SQL.ToString();

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vUID = vReader.GetInt32(0);
            }
            vReader.Close();
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL

            return vUID;
        }

        /// <summary>
        /// Zapíše najvyššie UID spracovaného kontaktu z centrálnej databázy
        /// </summary>
        /// <returns></returns>
        private void SetMasterDBEDeskInfoUID(int iUID)
        {
            #region SQL
            // Upserts the mark together with CURRENT_TIMESTAMP in DATUM_CAS, so the row also shows
            // when the mark last moved.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA, DATUM_CAS)");
            SQL.AppendLine("  VALUES (@UID, 'ARDACO_MASTER_DB_EDESK_INFO_UID', CURRENT_TIMESTAMP)");
            SQL.AppendLine("  MATCHING (PREMENNA)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@UID", iUID);
            cmd.ExecuteNonQuery();
            //
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
        }
        #endregion
        #endregion

        #region ParseMessages

        /// <summary>
        /// Codes stored in ARDACO_MESSAGES.TAKEOVER_STATUS: NONE is 0, SENT_LIST 1, SENT_MESSAGE 2
        /// and CONFIRMED_PROCESSED 3. Any other value gives null.
        /// </summary>
        private int? TakeoverStatusToInt(takeOverStatus iTakeoverStatus)
        {
            switch (iTakeoverStatus)
            {
                case takeOverStatus.NONE:
                    return 0;
                case takeOverStatus.SENT_LIST:
                    return 1;
                case takeOverStatus.SENT_MESSAGE:
                    return 2;
                case takeOverStatus.CONFIRMED_PROCESSED:
                    return 3;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Stiahne správy
        /// </summary>
        private bool GetMessages()
        {
            // With ARDACO_DATA_DIRECT = 1, messages come straight from the service. Otherwise they
            // are copied from the master database in batches.
            if (module.DataDirect)
            {
                return GetMessagesFromServer();
            }
            else
            {
                // In the master-database branch, batches above the stored UID mark are copied and
                // the mark is saved after every batch. A later failure therefore loses at most the
                // progress of the current batch.
                bool bContinue = true;
                int iUID = GetMasterDBMessagesUID();
                // The first batch holds up to 10 messages. GetMessagesFromMasterDB then sets
                // iCount to the number actually copied, and that number becomes the next batch
                // size. For example, with 23 new rows the batches are 10, 10 and 3; then a query
                // limited to 3 rows returns 0 and the loop stops.
                int iCount = 10;    // veľkosť davky jednotlivo prenášaných správ
                while (bContinue)
                {
                    // GetMessagesFromMasterDB returns true whenever it does not throw. An
                    // exception leaves this method and reaches Execute's catch.
                    bContinue = GetMessagesFromMasterDB(ref iUID, ref iCount);
                    if (bContinue)
                    {
                        SetMasterDBMessagesUID(iUID);
                        // The loop stops once a batch copied nothing.
                        bContinue = iCount > 0;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a fingerprint of a queue: the message ids are joined in the order received, with
        /// no separator, and hashed with SHA-256 through Common. For example, ids 12 and 345 give
        /// the text "12345".
        /// </summary>
        private string GetHashFromUnprocessesMessages(GetUnprocessedMessagesResponse iMessages)
        {
            string vSourceText = string.Empty;
            foreach (var vMsg in iMessages.responseMessage)
            {
                vSourceText += vMsg.id.ToString();
            }
            return Common.GetHashSHA256String(vSourceText);
        }

        /// <summary>
        /// Returns the hash of the last queue seen, stored in NASTAVENIA under
        /// ARDACO_HASH_UNPROCESSED_MSGS. Returns an empty string when no row exists.
        /// </summary>
        public string GetUnprocessedMsgHash()
        {
            string vHash = string.Empty;

            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            cmd.CommandText = "SELECT TEXT FROM NASTAVENIA WHERE PREMENNA = @PREMENNA";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@PREMENNA", "ARDACO_HASH_UNPROCESSED_MSGS");

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vHash = (string)vReader["TEXT"];
            }
            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("GetUnprocessedMsgHash", "Hash = " + vHash);
            return vHash;
        }

        /// <summary>
        /// Stores the hash with a timestamp. GetMessagesFromServer calls it after its loop so the
        /// next run can recognise an unchanged queue.
        /// </summary>
        public bool SetUnprocessedMsgHash(string iHash)
        {
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA, TEXT) VALUES(CURRENT_TIMESTAMP, 'ARDACO_HASH_UNPROCESSED_MSGS', @TEXT)MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@TEXT", iHash);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("SetUnprocessedMsgHash", "Hash = " + iHash);
            return true;
        }

        /// <summary>
        /// Downloads incoming messages from the service. Each pass asks for the list of unprocessed
        /// messages, downloads and saves those whose approval status changed, and confirms those
        /// whose status is COMPLETED or NONE. The loop ends when the list is empty, an error code
        /// comes back, or the same queue (same id hash) reappears with nothing left to confirm.
        /// Returns false only when an exception occurs.
        /// </summary>
        private bool GetMessagesFromServer()
        {
            try
            {
                module.Log.LogIt("GetMessagesFromServer", string.Empty);
                bool vContinue = true;
                GetUnprocessedMessagesResponse vMessages;
                GetMessageResponse vMessageGet;
                List<long> vConfirmMessages = new List<long>();
                // Starts from the hash saved by the previous run, so a queue identical to the last
                // run's is recognised on the first pass.
                string vSavedHash = GetUnprocessedMsgHash();
                string vHash = string.Empty;
                while (vContinue)
                {
                    // The list is requested anew on every iteration, so confirmations sent in the
                    // previous iteration shape what comes back.
                    vMessages = module.GetUnprocessedMessages();
                    // An error code other than "0" or a missing list ends the loop. & evaluates
                    // both conditions.
                    if ((vMessages.operationResult.errorCode == "0") & (vMessages.responseMessage != null))
                    {
                        module.Log.LogIt("GetMessagesFromServer", "Messages.Count = " + vMessages.responseMessage.Count().ToString());
                        // An empty list ends the loop.
                        vContinue = vMessages.responseMessage.Count() > 0;
                        if (vMessages.responseMessage.Count() > 0)
                        {
                            // A hash different from the saved one means a new queue. An equal hash
                            // means the service returned the same list as before.
                            vHash = GetHashFromUnprocessesMessages(vMessages);
                            vContinue = vSavedHash != vHash;
                            if (vContinue)
                            {
                                // The saved hash is empty only when no earlier hash exists. Any
                                // later difference is logged as a repeated request.
                                if (vSavedHash != string.Empty)
                                {
                                    module.Log.LogIt("GetMessagesFromServer", "The hash check of queue with UnprocessedMessages differs, request is going to be repeated.");
                                }
                                vSavedHash = vHash;
                                // Each new queue starts with an empty confirmation list.
                                vConfirmMessages.Clear();
                                foreach (var vMsg in vMessages.responseMessage)
                                {
                                    // Only messages whose status differs from the stored one are
                                    // downloaded. New messages always count as changed, because
                                    // IsApprovalStatusChanged finds no row for them.
                                    if (IsApprovalStatusChanged(vMsg))
                                    {
                                        vMessageGet = module.GetMessage(vMsg.id);
                                        // && makes SaveMessage run only after a successful
                                        // download. The confirmation check uses the status of the
                                        // downloaded message, so a message that is still PARTLY is
                                        // saved but stays in the server's queue and comes back
                                        // later.
                                        if ((vMessageGet.operationResult.errorCode == "0") && (SaveMessage(vMessageGet)))
                                        {
                                            //  potvrdzova sa len ak je stav COMPLETED alebo NONE
                                            if (vMessageGet.message.approvalStatus == approvalStatus.COMPLETED | vMessageGet.message.approvalStatus == approvalStatus.NONE)
                                            {
                                                vConfirmMessages.Add(vMsg.id);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unchanged messages are not downloaded again, but they
                                        // are still confirmed when their listed status is
                                        // COMPLETED or NONE.
                                        if (vMsg.approvalStatus == approvalStatus.COMPLETED | vMsg.approvalStatus == approvalStatus.NONE)
                                        {
                                            vConfirmMessages.Add(vMsg.id);
                                        }
                                    }
                                }
                                // Confirms the whole batch in one call and logs the ids. The
                                // response code is logged but does not change vContinue on this
                                // path.
                                if (CallConfirmUnprocessedMessages & vConfirmMessages.Count > 0)
                                {
                                    var vList = vConfirmMessages.ConvertAll<string>(i => i.ToString());
                                    module.Log.LogIt("GetMessagesFromServer - ConfirmUnprocessedMessages.Count = " + vConfirmMessages.Count().ToString(),
                                        string.Join("\r\n", vList.ToArray()));
                                    var vConfirmMessageResponse = module.ConfirmUnprocessedMessages(vConfirmMessages.ToArray());
                                    module.Log.LogIt("ConfirmUnprocessedMessages.operationResult.errorCode=" + vConfirmMessageResponse.operationResult.errorCode, vConfirmMessageResponse.operationResult.errorMessage);
                                    vConfirmMessages.Clear();
                                }
                            }
                            else
                            {
                                // For a queue equal to the previous one, only unchanged COMPLETED
                                // or NONE messages are confirmed again. Changed ones are left for
                                // the next new queue.
                                foreach (var vMsg in vMessages.responseMessage)
                                {
                                    if (!IsApprovalStatusChanged(vMsg))
                                    {
                                        //  potvrdzova sa len ak je stav COMPLETED alebo NONE
                                        if (vMsg.approvalStatus == approvalStatus.COMPLETED | vMsg.approvalStatus == approvalStatus.NONE)
                                        {
                                            vConfirmMessages.Add(vMsg.id);
                                        }
                                    }
                                }
                                if (CallConfirmUnprocessedMessages & vConfirmMessages.Count > 0)
                                {
                                    var vList = vConfirmMessages.ConvertAll<string>(i => i.ToString());
                                    module.Log.LogIt("GetMessagesFromServer where the same HASH of received queue - ConfirmUnprocessedMessages.Count = " + vConfirmMessages.Count().ToString(),
                                        string.Join("\r\n", vList.ToArray()));
                                    var vConfirmMessageResponse = module.ConfirmUnprocessedMessages(vConfirmMessages.ToArray());
                                    module.Log.LogIt("ConfirmUnprocessedMessages.operationResult.errorCode=" + vConfirmMessageResponse.operationResult.errorCode, vConfirmMessageResponse.operationResult.errorMessage);
                                    // Another pass follows only when this confirmation succeeded.
                                    // Otherwise vContinue keeps the false value from the hash
                                    // comparison and the loop ends.
                                    if (vConfirmMessageResponse.operationResult.errorCode == "0")
                                    {
                                        vContinue = true;
                                    }
                                    vConfirmMessages.Clear();
                                }
                                else
                                {
                                    // An unchanged queue with nothing to confirm ends the loop.
                                    module.Log.LogIt("GetMessagesFromServer", "The hash check of queue with UnprocessedMessages is the same are previous one, therefore it is about stop.");
                                }
                            }
                        }
                    }
                    else
                    {
                        // A service error or missing list stops the loop without saving anything
                        // further.
                        vContinue = false;
                    }
                }
                // Only the last hash computed is stored. If no non-empty queue was seen, the saved
                // hash stays as it was.
                if (vHash != string.Empty)
                {
                    SetUnprocessedMsgHash(vHash);
                }
                if (CallConfirmUnprocessedMessages & vConfirmMessages.Count > 0)
                {
                    var vList = vConfirmMessages.ConvertAll<string>(i => i.ToString());
                    module.Log.LogIt("GetMessagesFromServer - ConfirmUnprocessedMessages.Count = " + vConfirmMessages.Count().ToString(),
                        string.Join("\r\n", vList.ToArray()));
                    var vConfirmMessageResponse = module.ConfirmUnprocessedMessages(vConfirmMessages.ToArray());
                    module.Log.LogIt("ConfirmUnprocessedMessages.operationResult.errorCode=" + vConfirmMessageResponse.operationResult.errorCode, vConfirmMessageResponse.operationResult.errorMessage);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from SaveMessage or a database call, ends the
                // download and returns false. Messages saved before it remain, because each save
                // commits its own transaction.
                CommunicationLogger Loger = new CommunicationLogger("Exception");
                Loger.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    Loger.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                Loger.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Skontroluje, či sa zmenil stav ApprovalStatus správy
        /// </summary>
        private bool IsApprovalStatusChanged(Message iMsg)
        {
            #region SQL
            // Compares the status the service reports with the one stored in ARDACO_MESSAGES for
            // the same ID, using a separate short transaction for each message.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            cmd.CommandText = "SELECT APPROVAL_STATUS FROM ARDACO_MESSAGES WHERE ID = @ID";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@ID", iMsg.id);
            // -1 stands for "no row" or a NULL status. It never equals 0, 1, 2 or null, so such
            // messages always count as changed.
            int vApprovalStatus = -1;
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                // If several rows share the ID, the last one read wins.
                if (!vReader.IsDBNull(vReader.GetOrdinal("APPROVAL_STATUS")))
                    vApprovalStatus = vReader.GetInt32(vReader.GetOrdinal("APPROVAL_STATUS"));
            }
            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("IsApprovalStatusChanged - ID = " + iMsg.id.ToString(), "Saved approval status = " + IntToApprovalStatus(vApprovalStatus).ToString() + "\r\nReceived approval status = " + iMsg.approvalStatus.ToString());
            // Compares an int with an int?. A received status outside the three mapped values
            // gives null, which differs from every stored number. For example, stored 1 (PARTLY)
            // against received COMPLETED (2) counts as changed, so the message is downloaded
            // again.
            return vApprovalStatus != ApprovalStatusToInt(iMsg.approvalStatus);
        }

        /// <summary>
        /// Tries the known containers of a delivery report in turn and saves the first one found.
        /// iXML is the text of the FORM object and is either plain XML or Base64, depending on
        /// iEncoding and iMimeType. Returns false when every attempt returned false or an exception
        /// occurred; ParseEDDeliveryReports does not look at the result.
        /// </summary>
        private bool ParseEDDeliveryReport(int iJedin, string iXML, string iEncoding, string iMimeType)
        {
            module.Log.LogIt("ParseEDDeliveryReport", iXML);

            try
            {
                // An ENCODING of "XML" means the object was stored as plain XML, so it is
                // deserialized directly and no other format is tried.
                if (iEncoding == "XML")
                    return SaveEDDeliveryReportFromXml(iJedin, iXML);

                // An e-form delivered as Base64 is decoded with Encoding.Default, the system ANSI
                // code page, before it is deserialized.
                if ((iMimeType == "application/x-eform-xml"))
                {
                    return SaveEDDeliveryReportFromXml(iJedin, Encoding.Default.GetString(Convert.FromBase64String(iXML)));
                }
                else if (iMimeType == "application/vnd.etsi.asic-e+zip")
                {
                    // An ASiC-E archive that does not return true falls through to the XAdES
                    // attempts below.
                    if (SaveEDDeliveryReportFromAsice(iJedin, iXML))
                        return true;
                }
                // The XAdES envelope versions are tried newest first, and the first helper that
                // returns true ends the chain. Each helper returns true as soon as its envelope
                // deserializes, even if no report was found inside.
                if (SaveEDDeliveryReportFromXAdES_ZEP_2_0(iJedin, iXML))
                    return true;
                if (SaveEDDeliveryReportFromXAdES_ZEP_1_1(iJedin, iXML))
                    return true;
                if (SaveEDDeliveryReportFromXAdES_ZEP_1_0(iJedin, iXML))
                    return true;
                // Reached only when every attempt returned false, which happens when Base64
                // decoding or envelope deserialization threw in each of them.
                module.Log.LogIt("ParseEDDeliveryReport - ERROR", "Jedin = " + iJedin.ToString() + " unable to parse ZEP format and save it to DB"); 
                return false;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        private bool ParseEDDeliveryReports()
        {
            #region SQL
            // One transaction covers the query and the mark update. Each report is saved in its
            // own transaction by SaveEDDeliveryReport.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            // B.ARDACO_MESSAGES and A.JEDIN hold the same value through the join. The first is
            // passed to the parser and the second is used for the mark.
            SQL.AppendLine("SELECT B.ARDACO_MESSAGES, B.BINARY, B.ENCODING, A.JEDIN, B.MIME_TYPE");
            SQL.AppendLine("  FROM ARDACO_MESSAGES A");
            SQL.AppendLine("  JOIN ARDACO_MESSAGES_OBJ B ON B.ARDACO_MESSAGES = A.JEDIN");
            // The left join combined with C.JEDIN IS NULL keeps only messages that have no saved
            // delivery report yet. The candidates are message types 1 and 2 that have a FORM
            // object.
            SQL.AppendLine("  LEFT JOIN ARDACO_MESSAGES_DORUCENKY C ON C.ARDACO_MESSAGES = A.JEDIN");
            SQL.AppendLine("  WHERE A.MESSAGE_TYPE_ID IN (1,2) AND A.MESSAGE_DATA IS NOT NULL AND");
            SQL.AppendLine("        B.CLASS='FORM' AND");
            SQL.AppendLine("        A.JEDIN > COALESCE((SELECT FIRST 1 CISLO FROM NASTAVENIA WHERE PREMENNA = 'ARDACO_MESSAGES_JEDIN_DORUCENKY'), 0) AND");
            SQL.AppendLine("        C.JEDIN IS NULL");
            SQL.AppendLine("  ORDER BY A.JEDIN");
            cmd.CommandText = SQL.ToString();

            int vMaxJedin = 0;
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                // vReader.GetInt32(0) = ARDACO_MESSAGES
                // (byte[])vReader[1] = BINARY
                // (string)vReader[2] = ENCODING
                // vReader.GetInt32(3) = ARDACO_MESSAGES.JEDIN
                // (string)vReader[4] = MIME_TYPE
                ParseEDDeliveryReport(vReader.GetInt32(0), Encoding.UTF8.GetString((byte[])vReader[1]), (string)vReader[2], (string)vReader[4]);
                // Read after parsing. Rows come in JEDIN order, so the value ends at the highest
                // JEDIN read.
                vMaxJedin = (int)vReader[3];
            }
            vReader.Close();
            // The ARDACO_MESSAGES_JEDIN_DORUCENKY mark moves past every row read, whether its
            // report parsed or not, so a failed report is not picked up again automatically.
            // Development runs leave the mark unchanged.
            if (vMaxJedin > 0 & !Development)
            {
                SQL.Clear();
                SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA) VALUES (@CISLO, 'ARDACO_MESSAGES_JEDIN_DORUCENKY') MATCHING (PREMENNA)");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@CISLO", vMaxJedin);
                cmd.ExecuteNonQuery();
            }
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return true;
        }

        /// <summary>
        /// Parses a standard message: the envelope first, then its message container, and saves
        /// both through SaveParsedMessageDataType. Returns false on any exception, and
        /// ParseMessages then marks the row -1.
        /// </summary>
        private bool ParseMessageDataType(int iJedin, string iXML)
        {
            module.Log.LogIt("ParseMessageDataType", iXML);
            try
            {
                // The outer envelope is a MessageDataType whose body holds the message container
                // as its first element.
                MessageDataType vMessage = FenmeTec.Xml.XmlCommon.Deserialize<MessageDataType>(iXML);
                if (vMessage != null)
                {
                    var vXmlNode = vMessage.MessageBody.Any;
                    // Only the first body element is read as a container. An empty body saves the
                    // header with empty subject and references and no objects.
                    if (vXmlNode.Count() > 0)
                    {
                        UPVS.MessageContainer vContainer = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.MessageContainer>(vXmlNode[0].OuterXml);
                        return SaveParsedMessageDataType(iJedin, vMessage, vContainer);
                    }
                    else
                    {
                        return SaveParsedMessageDataType(iJedin, vMessage, null);
                    }
                }
                // A null envelope returns true without writing anything, so the row keeps
                // PARSOVANE = 0 and is offered again to the next ParseMessages.
                return true;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("ParseMessageDataType - Parsing error", iXML);
                module.Log.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Writes a parse state for one message in its own transaction. ParseMessages uses -1 to
        /// mark rows that failed, which takes them out of its PARSOVANE = 0 query.
        /// </summary>
        private bool SetParsovaneValue(int iJedin, int v)
        {
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("UPDATE ARDACO_MESSAGES SET");
            SQL.AppendLine("    PARSOVANE = @PARSOVANE");
            SQL.AppendLine(" WHERE JEDIN = @JEDIN");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@PARSOVANE", v);
            cmd.Parameters.Add("@JEDIN", iJedin);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("SetParsovaneValue = " + v.ToString(), "OK, JEDIN = " + iJedin.ToString());
            return true;
        }

        private bool ParseErrorMessage(int iJedin, string iXML)
        {
            // Parses an error message (type 9). The body is scanned for an Error element and a
            // q1:object element, and both are handed to SaveErrorMessage.
            module.Log.LogIt("ParseErrorMessage", iXML);

            try
            {
                MessageDataType vMessage = FenmeTec.Xml.XmlCommon.Deserialize<MessageDataType>(iXML);
                if (vMessage != null)
                {
                    var vXmlNode = vMessage.MessageBody.Any;
                    // Stays an empty Error object when the body has no Error element, so
                    // SaveErrorMessage still saves the header with empty subject and references.
                    UPVS.Error vError = new UPVS.Error();
                    XmlElement vObject = null;
                    foreach (var vNode in vXmlNode)
                    {
                        // Matched by local name, so any namespace prefix is accepted. When there
                        // are several Error elements, the last one is used.
                        if (vNode.LocalName == "Error")
                        {
                            vError = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.Error>(vNode.OuterXml);
                        }
                        else if (vNode.Name == "q1:object")
                        {
                            // Matched by qualified name, so only the q1 prefix is recognised. The
                            // last matching node is kept.
                            vObject = vNode;
                        }
                    }
                    return SaveErrorMessage(iJedin, vMessage, vError, vObject);
                }
                // A null envelope returns true without writing, leaving the row unparsed.
                return true;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        private bool ParseMessages()
        {
            // Parses every row with PARSOVANE = 0 in JEDIN order. The outer transaction only
            // reads; each parse and save opens its own connection and commits separately, so each
            // message's result is kept even if a later message fails.
            module.Log.LogIt("ParseMessages", string.Empty);
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT A.JEDIN, A.MESSAGE_DATA, A.MESSAGE_TYPE_ID");
            SQL.AppendLine("  FROM ARDACO_MESSAGES A");
            // Rows without MESSAGE_DATA are not selected and stay unparsed.
            SQL.AppendLine("  WHERE A.PARSOVANE = 0 AND A.MESSAGE_DATA IS NOT NULL");
            SQL.AppendLine("  ORDER BY A.JEDIN");
            cmd.CommandText = SQL.ToString();
            #endregion SQL

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                module.Log.LogIt("ParseMessages", "ARDACO_MESSAGES.JEDIN = " + vReader.GetInt32(0).ToString());
                //---
                bool vParsed = false;
                int vMessageType = 0;
                // A NULL message type is first tried as a multipart document. If that fails, the
                // row is marked -1.
                if (vReader.IsDBNull(vReader.GetOrdinal("MESSAGE_TYPE_ID")))
                {
                    if (!vParsed)
                    {
                        vParsed = ParseUnknownMessageDataType(vReader.GetInt32(0), Encoding.UTF8.GetString((byte[])vReader[1]));
                        if (!vParsed)
                        {
                            SetParsovaneValue(vReader.GetInt32(0), -1);
                        }
                    }
                }
                else
                {
                    // MESSAGE_TYPE_ID is read as a 16-bit value.
                    vMessageType = vReader.GetInt16(vReader.GetOrdinal("MESSAGE_TYPE_ID"));
                }
                if (!vParsed)
                {
                    // Type 9 goes to the error parser, whose result is not checked. Every other
                    // type goes to ParseMessageDataType, including 0, which is what a NULL type
                    // becomes when the multipart parser did not accept it.
                    if (vMessageType == 9)
                    {
                        ParseErrorMessage(vReader.GetInt32(0), Encoding.UTF8.GetString((byte[])vReader[1]));
                    }
                    else 
                    {
                        // A failed parse marks the row -1, overwriting a PARSOVANE = 1 that
                        // SaveParsedMessageDataType may already have committed before its error.
                        vParsed = ParseMessageDataType(vReader.GetInt32(0), Encoding.UTF8.GetString((byte[])vReader[1]));
                        if (!vParsed)
                        {
                            SetParsovaneValue(vReader.GetInt32(0), -1);
                        }
                    }
                }
            }
            vReader.Close();
            // Commits the read-only outer transaction once all rows are processed.
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Uloží dorúčenku do DB
        /// </summary>
        /// <param name="iReport"></param>
        /// <returns>False ak sa stala chyba, inak True</returns>
        private bool SaveEDDeliveryReport(int iJedin, UPVS.DeliveryReport iReport)
        {
            // Saves the report and applies its effects in one transaction: the
            // ARDACO_MESSAGES_DORUCENKY row, delivery dates on the outbox and NA_VEDOMIE rows,
            // journal entries, notice dates on the case, and the link from message to case. The
            // helpers receive myTrans, so everything commits together at the end.
            module.Log.LogIt("SaveEDDeliveryReport", "ARDACO_MESSAGES_DORUCENKY.ARDACO_MESSAGES = " + iJedin.ToString());
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES_DORUCENKY(ARDACO_MESSAGES, SENDER_ID, RECIPIENT_ID, MESSAGE_ID, DELIVERY_DATE, ARDACO_OUTBOX)");
            // MATCHING (ARDACO_MESSAGES) keeps one report per incoming message. The ARDACO_OUTBOX
            // column receives the first outbox row with the report's MESSAGE_ID, or NULL when
            // there is none.
            SQL.AppendLine("    VALUES (@ARDACO_MESSAGES, @SENDER_ID, @RECIPIENT_ID, @MESSAGE_ID, @DELIVERY_DATE, (SELECT FIRST 1 JEDIN FROM ARDACO_OUTBOX WHERE MESSAGE_ID = @MESSAGE_ID))");
            SQL.AppendLine("    MATCHING (ARDACO_MESSAGES)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@ARDACO_MESSAGES", iJedin);
            cmd.Parameters.Add("@SENDER_ID", Common.SafeSubstringOrNull(iReport.Persons.SenderID ?? string.Empty, 0, 100));
            cmd.Parameters.Add("@RECIPIENT_ID", Common.SafeSubstringOrNull(iReport.Persons.RecipientID ?? string.Empty, 0, 100));
            cmd.Parameters.Add("@MESSAGE_ID", Common.SafeSubstringOrNull(iReport.Consignment.MessageID ?? string.Empty, 0, 50));
            cmd.Parameters.Add("@DELIVERY_DATE", iReport.DeliveryInformation.DeliveryDate);
            cmd.ExecuteNonQuery();
            SQL.Clear();
            // Every outbox row with this MESSAGE_ID gets the delivery date.
            SQL.AppendLine("UPDATE ARDACO_OUTBOX SET DELIVERY_DATE = @DELIVERY_DATE WHERE MESSAGE_ID = @MESSAGE_ID");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@MESSAGE_ID", Common.SafeSubstringOrNull(iReport.Consignment.MessageID ?? string.Empty, 0, 50));
            cmd.Parameters.Add("@DELIVERY_DATE", iReport.DeliveryInformation.DeliveryDate);
            cmd.ExecuteNonQuery();
            //---
            SQL.Clear();
            // Only the NA_VEDOMIE record of the first matching outbox row is marked for delivery
            // tracking.
            SQL.AppendLine("UPDATE NA_VEDOMIE SET SLEDOVAT_DORUCENIE = 1, DATUM_DORUCENIA = @DELIVERY_DATE WHERE JEDIN = (SELECT FIRST 1 NA_VEDOMIE FROM ARDACO_OUTBOX WHERE MESSAGE_ID = @MESSAGE_ID)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@MESSAGE_ID", Common.SafeSubstringOrNull(iReport.Consignment.MessageID ?? string.Empty, 0, 50));
            cmd.Parameters.Add("@DELIVERY_DATE", iReport.DeliveryInformation.DeliveryDate);
            cmd.ExecuteNonQuery();
            //---
            ZapisDorucenieDoDennika(myTrans, Common.SafeSubstringOrNull(iReport.Consignment.MessageID ?? string.Empty, 0, 50), iReport.DeliveryInformation.DeliveryDate);
            // The MESSAGE_ID expression is recomputed for each helper, and all of them receive the
            // same value.
            ZapisDorucenieUpovedomenia(myTrans, Common.SafeSubstringOrNull(iReport.Consignment.MessageID ?? string.Empty, 0, 50), iReport.DeliveryInformation.DeliveryDate);
            //
            ZapisSpravyDoSpisu(myTrans, iJedin, Common.SafeSubstringOrNull(iReport.Consignment.MessageID ?? string.Empty, 0, 50));

            // Reached only if no statement threw. An exception leaves this method before the
            // commit.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("SaveEDDeliveryReport", "OK saved to DB, ARDACO_MESSAGES_DORUCENKY.ARDACO_MESSAGES = " + iJedin.ToString());
            return true;
        }

        private bool SaveEDDeliveryReportFromXml(int iJedin, string iXML)
        {
            // Deserializes the report from plain XML text.
            UPVS.DeliveryReport vDeliveryReport = Xml.XmlCommon.Deserialize<UPVS.DeliveryReport>(iXML);
            // A null report counts as success with nothing saved, and || skips the save in that
            // case. Otherwise the result of SaveEDDeliveryReport is returned.
            return vDeliveryReport == null || SaveEDDeliveryReport(iJedin, vDeliveryReport);
        }

        private bool SaveEDDeliveryReportFromXAdES_ZEP_1_0(int iJedin, string iXML)
        {
            try
            {
                // Decodes the Base64 FORM text as UTF-8 and reads it against the 1.0 XAdES
                // envelope schema.
                UPVS_XAdES_ZEP_1_0.DataEnvelopeType vData = FenmeTec.Xml.XmlCommon.Deserialize<UPVS_XAdES_ZEP_1_0.DataEnvelopeType>(Encoding.UTF8.GetString(Convert.FromBase64String(iXML)));
                if (vData != null)
                {
                    // The child nodes of each Object are tried as a DeliveryReport in document
                    // order, and the first one that deserializes is saved and its result returned.
                    foreach (UPVS_XAdES_ZEP_1_0.ObjectType vItem in vData.Object)
                    {
                        //'ak je jeden prvok na parsovanie, ostatné sú len opakovanie s podpismi...
                        foreach (XmlNode vNotice in vItem.Any)
                        {
                            // A node that fails to deserialize is skipped silently, so the search
                            // continues with the next node.
                            try
                            {
                                UPVS.DeliveryReport vDeliveryReport = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.DeliveryReport>(vNotice.OuterXml);
                                if (vDeliveryReport != null)
                                    return SaveEDDeliveryReport(iJedin, vDeliveryReport);
                            }
                            catch { }
                        }
                    }
                    // The envelope parsed but no node held a report. The method still returns
                    // true, which stops ParseEDDeliveryReport's chain.
                    return true;
                }
                return true;
            }
            catch
            {
                // Only a failure of the Base64 decoding or the envelope deserialization reaches
                // this point. The false result lets the next format be tried.
                return false;
            }
        }

        private bool SaveEDDeliveryReportFromXAdES_ZEP_1_1(int iJedin, string iXML)
        {
            try
            {
                // Runs the same search as the 1.0 variant, against the 1.1 envelope schema.
                UPVS_XAdES_ZEP_1_1.DataEnvelopeType vData = FenmeTec.Xml.XmlCommon.Deserialize<UPVS_XAdES_ZEP_1_1.DataEnvelopeType>(Encoding.UTF8.GetString(Convert.FromBase64String(iXML)));
                if (vData != null)
                {
                    foreach (UPVS_XAdES_ZEP_1_1.ObjectType vItem in vData.Object)
                    {
                        //'ak je jeden prvok na parsovanie, ostatné sú len opakovanie s podpismi...
                        foreach (XmlNode vNotice in vItem.Any)
                        {
                            try
                            {
                                UPVS.DeliveryReport vDeliveryReport = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.DeliveryReport>(vNotice.OuterXml);
                                if (vDeliveryReport != null)
                                    return SaveEDDeliveryReport(iJedin, vDeliveryReport);
                            }
                            catch { }
                        }
                    }
                    return true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool SaveEDDeliveryReportFromXAdES_ZEP_2_0(int iJedin, string iXML)
        {
            try
            {
                // Runs the same search against the 2.0 schema. ParseEDDeliveryReport tries this
                // variant first.
                UPVS_XAdES_ZEP_2_0.DataEnvelopeType vData = FenmeTec.Xml.XmlCommon.Deserialize<UPVS_XAdES_ZEP_2_0.DataEnvelopeType>(Encoding.UTF8.GetString(Convert.FromBase64String(iXML)));
                if (vData != null)
                {
                    foreach (UPVS_XAdES_ZEP_2_0.ObjectType vItem in vData.Object)
                    {
                        //'ak je jeden prvok na parsovanie, ostatné sú len opakovanie s podpismi...
                        foreach (XmlNode vNotice in vItem.Any)
                        {
                            try
                            {
                                UPVS.DeliveryReport vDeliveryReport = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.DeliveryReport>(vNotice.OuterXml);
                                if (vDeliveryReport != null)
                                    return SaveEDDeliveryReport(iJedin, vDeliveryReport);
                            }
                            catch { }
                        }
                    }
                    return true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the Base64 text as a ZIP (ASiC-E) archive and looks in its data entries for an XML
        /// data container that holds a delivery report.
        /// </summary>
        private bool SaveEDDeliveryReportFromAsice(int iJedin, string iXML)
        {
            try
            {
                using (ZipArchive myZip = new ZipArchive(new MemoryStream(Convert.FromBase64String(iXML))))
                {
                    foreach (ZipArchiveEntry entry in myZip.Entries)
                    {
                        // Skips the META-INF folder and the mimetype entry. & evaluates both
                        // tests.
                        if (!entry.FullName.StartsWith("META-INF") & entry.FullName != "mimetype")
                        {
                            using (MemoryStream myStream = new MemoryStream())
                            {
                                // Copies the entry into memory and rewinds the stream, so the
                                // StreamReader reads from the start.
                                entry.Open().CopyTo(myStream);
                                myStream.Position = 0;
                                using (StreamReader sr = new StreamReader(myStream))
                                {
                                    try
                                    {
                                        // Each data entry is tried as an XMLDataContainer. An
                                        // entry that fails is skipped by the empty catch, and the
                                        // next entry is tried.
                                        UPVS_XMLDataContainer_1_1.XMLDataContainerCType vData = FenmeTec.Xml.XmlCommon.Deserialize<UPVS_XMLDataContainer_1_1.XMLDataContainerCType>(sr.ReadToEnd());
                                        if (vData != null)
                                        {
                                            foreach (XmlNode vNotice in vData.XMLData.Any)
                                            {
                                                try
                                                {
                                                    UPVS.DeliveryReport vDeliveryReport = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.DeliveryReport>(vNotice.OuterXml);
                                                    if (vDeliveryReport != null)
                                                        return SaveEDDeliveryReport(iJedin, vDeliveryReport);
                                                }
                                                catch { }
                                            }
                                            // Once a container parses, the method returns true
                                            // even if it held no report, so later entries are not
                                            // examined.
                                            return true;
                                        }
                                        return true;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }
                // Returns true when no data entry produced a container, which still ends the
                // format chain in ParseEDDeliveryReport.
                return true;
            }
            catch
            {
                // Only a failure to decode or open the archive returns false.
                return false;
            }
        }

        private bool SaveParsedMessageDataType(int iJedin, MessageDataType iMsg, UPVS.MessageContainer iContainer)
        {
            // Saves a parsed standard message. Header and container fields go into ARDACO_MESSAGES
            // with PARSOVANE = 1, and each container object becomes an ARDACO_MESSAGES_OBJ row.
            // Returns false if a database write failed.
            bool Result = true;
            // spracovanie špeciálnych správ
            DateTime mReceivedOn = new DateTime();
            // Looks for the extended output parameters object (class ARD_OUT_EXT_PARAMS, name
            // OutParams) to get the time the message was received. & evaluates both tests.
            if (iContainer != null && iContainer.Object != null)
            {
                foreach (UPVS.@object vParam in iContainer.Object)
                {
                    if ((vParam.Class == Enum.GetName(typeof(ardaco_messages_class), ardaco_messages_class.ARD_OUT_EXT_PARAMS)) & (vParam.Name == "OutParams"))
                    {
                        XmlDocument vDoc = new XmlDocument();
                        if (vParam.Any != null)
                        {
                            vDoc.LoadXml(vParam.Any[0].OuterXml);
                            // Element and attribute names are matched with the literal q1 prefix.
                            // When there are several elements, the last ReceivedOn wins.
                            XmlNodeList vNodes = vDoc.GetElementsByTagName("q1:OutputExtendedParameters");
                            for (int i = 0; i < vNodes.Count; i++)
                            {
                                // An element without the q1:ReceivedOn attribute, or with a value
                                // that does not parse, throws here before the transaction opens.
                                // ParseMessageDataType catches the exception, and ParseMessages
                                // marks the row -1.
                                mReceivedOn = XmlConvert.ToDateTime(vNodes[i].Attributes["q1:ReceivedOn"].Value);
                            }
                        }
                    }
                }
            }
            #region SQL
            // One transaction covers the header update and all objects.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            try
            {
                StringBuilder SQL = new StringBuilder();
                SQL.Clear();
                SQL.AppendLine("UPDATE ARDACO_MESSAGES SET");
                SQL.AppendLine("    SENDER_ID = @SENDER_ID,");
                SQL.AppendLine("    RECIPIENT_ID = @RECIPIENT_ID,");
                SQL.AppendLine("    CORRELATION_ID = @CORRELATION_ID,");
                SQL.AppendLine("    REFERENCE_ID = @REFERENCE_ID,");
                SQL.AppendLine("    POSP_ID = @POSP_ID,");
                SQL.AppendLine("    POSP_VERSION = @POSP_VERSION,");
                SQL.AppendLine("    MESSAGE_SUBJECT = @MESSAGE_SUBJECT,");
                SQL.AppendLine("    SENDER_REFERENCE = @SENDER_REFERENCE,");
                SQL.AppendLine("    RECIPIENT_REFERENCE = @RECIPIENT_REFERENCE,");
                // CREATED is overwritten only when a ReceivedOn was found; otherwise the stored
                // creation time stays. The @CREATED parameter is added under the same condition,
                // so the statement and the parameter list match.
                if (mReceivedOn != default(DateTime))
                {
                    SQL.AppendLine("   CREATED = @CREATED,");
                }
                SQL.AppendLine("    PARSOVANE = 1");
                SQL.AppendLine(" WHERE JEDIN = @JEDIN");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@JEDIN", iJedin);
                cmd.Parameters.Add("@SENDER_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.SenderID ?? string.Empty, 0, 100));
                cmd.Parameters.Add("@RECIPIENT_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.RecipientID ?? string.Empty, 0, 100));
                cmd.Parameters.Add("@CORRELATION_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.CorrelationID ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@REFERENCE_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.ReferenceID ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@POSP_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.PospId ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@POSP_VERSION", Common.SafeSubstringOrNull(iMsg.MessageHeader.PospVersion ?? string.Empty, 0, 10));
                if (iContainer != null)
                {
                    // Subject and reference texts go through Common.AssureValidWin1250 before
                    // Common.SafeSubstringOrNull, with 75 and 100 as the length arguments.
                    cmd.Parameters.Add("@MESSAGE_SUBJECT", Common.SafeSubstringOrNull(Common.AssureValidWin1250(iContainer.MessageSubject ?? string.Empty), 0, 75));
                    cmd.Parameters.Add("@SENDER_REFERENCE", Common.SafeSubstringOrNull(Common.AssureValidWin1250(iContainer.SenderBusinessReference ?? string.Empty), 0, 100));
                    cmd.Parameters.Add("@RECIPIENT_REFERENCE", Common.SafeSubstringOrNull(Common.AssureValidWin1250(iContainer.RecipientBusinessReference ?? string.Empty), 0, 100));
                }
                else
                {
                    cmd.Parameters.Add("@MESSAGE_SUBJECT", string.Empty);
                    cmd.Parameters.Add("@SENDER_REFERENCE", string.Empty);
                    cmd.Parameters.Add("@RECIPIENT_REFERENCE", string.Empty);
                }
                if (mReceivedOn != default(DateTime))
                {
                    cmd.Parameters.Add("@CREATED", mReceivedOn);
                }
                cmd.ExecuteNonQuery();

                // Object rows are written only when both the container and its object list exist.
                if (iContainer != null && iContainer.Object != null)
                {
                    SQL.Clear();
                    SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES_OBJ");
                    SQL.AppendLine("  (ARDACO_MESSAGES, CLASS, DESCRIPTION, ENCODING,");
                    SQL.AppendLine("   ID, IS_SIGNED, MIME_TYPE, NAME,");
                    SQL.AppendLine("   BINARY)");
                    SQL.AppendLine("  VALUES");
                    SQL.AppendLine("  (@ARDACO_MESSAGES, @CLASS, @DESCRIPTION, @ENCODING,");
                    SQL.AppendLine("   @ID, @IS_SIGNED, @MIME_TYPE, @NAME,");
                    SQL.AppendLine("   @BINARY)");
                    // MATCHING (ARDACO_MESSAGES, ID) means parsing a message again updates its
                    // objects instead of duplicating them. Objects with the same ID in one message
                    // overwrite each other.
                    SQL.AppendLine("  MATCHING (ARDACO_MESSAGES, ID)");
                    cmd.CommandText = SQL.ToString();
                    foreach (UPVS.@object vParam in iContainer.Object)
                    {
                        module.Log.LogIt("SaveParsedMessageDataType", "Saving attachment ID = " + vParam.Id);
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@ARDACO_MESSAGES", iJedin);
                        cmd.Parameters.Add("@CLASS", Common.SafeSubstringOrNull(vParam.Class ?? string.Empty, 0, 50));
                        cmd.Parameters.Add("@DESCRIPTION", Common.SafeSubstringOrNull(Common.AssureValidWin1250(vParam.Description ?? string.Empty), 0, 100));
                        // The encoding enum is stored by name, for example XML or Base64.
                        // ParseEDDeliveryReport later compares this value with "XML".
                        cmd.Parameters.Add("@ENCODING", Common.SafeSubstringOrNull(vParam.Encoding.ToString(), 0, 10));
                        cmd.Parameters.Add("@ID", Common.SafeSubstringOrNull(vParam.Id ?? string.Empty, 0, 50));
                        // IsSigned counts only when the XML actually carried it.
                        cmd.Parameters.Add("@IS_SIGNED", vParam.IsSignedSpecified ? vParam.IsSigned : false);
                        cmd.Parameters.Add("@MIME_TYPE", Common.SafeSubstringOrNull(Common.AssureValidWin1250(vParam.MimeType ?? string.Empty), 0, 50));
                        cmd.Parameters.Add("@NAME", Common.SafeSubstringOrNull(Common.AssureValidWin1250(vParam.Name ?? string.Empty), 0, 100));
                        // Stores the markup of the first child node as UTF-8 bytes: the XML
                        // element for XML objects, or the Base64 text for Base64 objects.
                        // ParseEDDeliveryReports later reads this column back as UTF-8 text.
                        cmd.Parameters.Add("@BINARY", vParam.Any != null ? Encoding.UTF8.GetBytes(vParam.Any[0].OuterXml) : null);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                module.Log.LogIt("SaveParsedMessageDataType - Saving error", string.Empty);
                module.Log.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                Result = false;
            }
            finally
            {
                // Commits in finally, even after an error, so statements that succeeded before the
                // exception are kept. The "OK" log line is written in both cases, and Result tells
                // the caller which case occurred.
                cmd.Transaction.Commit();
                cmd.Dispose();
                conn.Close();
                module.Log.LogIt("SaveParsedMessageDataType", "OK, JEDIN = " + iJedin.ToString());
            }
            #endregion SQL
            return Result;
        }

        private bool SaveErrorMessage(int iJedin, MessageDataType iMsg, UPVS.Error iErr, XmlElement iObj)
        {
            //  spracovanie špeciálnych správ
            DateTime mReceivedOn = new DateTime();
            // The raw q1:object element from ParseErrorMessage supplies the received time, read
            // the same way as in SaveParsedMessageDataType.
            if (iObj != null)
            {
                XmlDocument vDoc = new XmlDocument();
                vDoc.LoadXml(iObj.OuterXml);
                XmlNodeList vNodes = vDoc.GetElementsByTagName("q1:OutputExtendedParameters");
                for (int i = 0; i < vNodes.Count; i++)
                {
                    mReceivedOn = XmlConvert.ToDateTime(vNodes[i].Attributes["q1:ReceivedOn"].Value);
                }
            }
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("UPDATE ARDACO_MESSAGES SET");
            SQL.AppendLine("    SENDER_ID = @SENDER_ID,");
            SQL.AppendLine("    RECIPIENT_ID = @RECIPIENT_ID,");
            SQL.AppendLine("    CORRELATION_ID = @CORRELATION_ID,");
            SQL.AppendLine("    REFERENCE_ID = @REFERENCE_ID,");
            SQL.AppendLine("    POSP_ID = @POSP_ID,");
            SQL.AppendLine("    POSP_VERSION = @POSP_VERSION,");
            SQL.AppendLine("    MESSAGE_SUBJECT = @MESSAGE_SUBJECT,");
            SQL.AppendLine("    SENDER_REFERENCE = @SENDER_REFERENCE,");
            SQL.AppendLine("    RECIPIENT_REFERENCE = @RECIPIENT_REFERENCE,");
            if (mReceivedOn != default(DateTime))
            {
                SQL.AppendLine("   CREATED = @CREATED,");
            }
            SQL.AppendLine("    PARSOVANE = 1");
            SQL.AppendLine(" WHERE JEDIN = @JEDIN");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@JEDIN", iJedin);
            cmd.Parameters.Add("@SENDER_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.SenderID ?? string.Empty, 0, 100));
            cmd.Parameters.Add("@RECIPIENT_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.RecipientID ?? string.Empty, 0, 100));
            cmd.Parameters.Add("@CORRELATION_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.CorrelationID ?? string.Empty, 0, 50));
            cmd.Parameters.Add("@REFERENCE_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.ReferenceID ?? string.Empty, 0, 50));
            cmd.Parameters.Add("@POSP_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.PospId ?? string.Empty, 0, 50));
            cmd.Parameters.Add("@POSP_VERSION", Common.SafeSubstringOrNull(iMsg.MessageHeader.PospVersion ?? string.Empty, 0, 10));
            // Error messages reuse the subject and reference columns: ErrorDescription goes into
            // the subject, ErrorCode into the sender reference and ErrorDetail into the recipient
            // reference.
            cmd.Parameters.Add("@MESSAGE_SUBJECT", Common.SafeSubstringOrNull(iErr.ErrorDescription ?? string.Empty, 0, 75));
            cmd.Parameters.Add("@SENDER_REFERENCE", Common.SafeSubstringOrNull(iErr.ErrorCode ?? string.Empty, 0, 100));
            cmd.Parameters.Add("@RECIPIENT_REFERENCE", Common.SafeSubstringOrNull(iErr.ErrorDetail ?? string.Empty, 0, 100));
            if (mReceivedOn != default(DateTime))
            {
                cmd.Parameters.Add("@CREATED", mReceivedOn);
            }
            cmd.ExecuteNonQuery();
            SQL.Clear();
            SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES_OBJ");
            SQL.AppendLine("  (ARDACO_MESSAGES, CLASS, DESCRIPTION, ENCODING,");
            SQL.AppendLine("   ID, IS_SIGNED, MIME_TYPE, NAME,");
            SQL.AppendLine("   BINARY)");
            SQL.AppendLine("  VALUES");
            SQL.AppendLine("  (@ARDACO_MESSAGES, @CLASS, @DESCRIPTION, @ENCODING,");
            SQL.AppendLine("   @ID, @IS_SIGNED, @MIME_TYPE, @NAME,");
            SQL.AppendLine("   @BINARY)");
            SQL.AppendLine("  MATCHING (ARDACO_MESSAGES, ID)");
            cmd.CommandText = SQL.ToString();
            module.Log.LogIt("SaveErrorMessage", "Saving error XML attachment");
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@ARDACO_MESSAGES", iJedin);
            // The serialized Error is stored as an object of class ERROR.
            cmd.Parameters.Add("@CLASS", "ERROR");
            cmd.Parameters.Add("@DESCRIPTION", "Chybové hlásenie ÚPVS");
            cmd.Parameters.Add("@ENCODING", Common.SafeSubstringOrNull("XML", 0, 10));
            // A new GUID as ID means the MATCHING (ARDACO_MESSAGES, ID) upsert always inserts, so
            // parsing the same error message again adds another ERROR object.
            cmd.Parameters.Add("@ID", Guid.NewGuid().ToString("D"));
            cmd.Parameters.Add("@IS_SIGNED", false);
            cmd.Parameters.Add("@MIME_TYPE", "application/xml");
            cmd.Parameters.Add("@NAME", "Error");
            cmd.Parameters.Add("@BINARY", Encoding.UTF8.GetBytes(Xml.XmlCommon.SerializeObject(iErr)));
            cmd.ExecuteNonQuery();
            // Then writes one row for each q1:object element inside the raw object. Each row
            // carries the attributes of its element, and every row stores the whole raw object XML
            // as BINARY.
            if (iObj != null && iObj.OuterXml != string.Empty)
            {
                XmlDocument vDoc = new XmlDocument();
                vDoc.LoadXml(iObj.OuterXml);
                var vNodes = vDoc.GetElementsByTagName("q1:object");
                for (int i = 0; i < vNodes.Count; i++)
                {
                    // Attributes[...] is null for an absent attribute, and reading .Value then
                    // throws. The exception leaves this method before the commit and is logged by
                    // ParseErrorMessage.
                    module.Log.LogIt("SaveErrorMessage", "Saving attachment ID = " + vNodes[i].Attributes["Id"].Value);
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@ARDACO_MESSAGES", iJedin);
                    cmd.Parameters.Add("@CLASS", Common.SafeSubstringOrNull(vNodes[i].Attributes["Class"].Value ?? string.Empty, 0, 50));
                    cmd.Parameters.Add("@DESCRIPTION", Common.SafeSubstringOrNull(vNodes[i].Attributes["Description"].Value ?? string.Empty, 0, 100));
                    cmd.Parameters.Add("@ENCODING", Common.SafeSubstringOrNull(vNodes[i].Attributes["Encoding"].Value ?? string.Empty, 0, 10));
                    cmd.Parameters.Add("@ID", Common.SafeSubstringOrNull(vNodes[i].Attributes["Id"].Value ?? string.Empty, 0, 50));
                    cmd.Parameters.Add("@IS_SIGNED", false);
                    cmd.Parameters.Add("@MIME_TYPE", Common.SafeSubstringOrNull(Common.AssureValidWin1250(vNodes[i].Attributes["MimeType"].Value ?? string.Empty), 0, 50));
                    cmd.Parameters.Add("@NAME", Common.SafeSubstringOrNull(Common.AssureValidWin1250(vNodes[i].Attributes["Name"].Value ?? string.Empty), 0, 100));
                    cmd.Parameters.Add("@BINARY", Encoding.UTF8.GetBytes(iObj.OuterXml));
                    cmd.ExecuteNonQuery();
                }
            }
            // Committed only when every statement succeeded.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("SaveErrorMessage", "OK, JEDIN = " + iJedin.ToString());
            return true;
        }

        /// <summary>
        /// Uloží správu do DB
        /// </summary>
        /// <param name="iMsg"></param>
        /// <returns>False ak sa stala chyba, inak True</returns>
        private bool SaveMessage(GetMessageResponse iMsg)
        {
            // Logs the full message data as UTF-8 text before saving it.
            module.Log.LogIt("SaveMessage - upvs_message_id = " + iMsg.message.upvs_message_id, Encoding.UTF8.GetString(iMsg.message.messageData));
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;
            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            // Upsert keyed on UPVS_MESSAGE_ID, so downloading the same message again updates its
            // row. PARSOVANE and STAV are not in the column list, so an existing row keeps its
            // parse and processing state.
            SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES");
            SQL.AppendLine("    (ZMENA, APPROVAL_STATUS, CREATED, ID,");
            SQL.AppendLine("     MESSAGE_DATA, MESSAGE_TYPE, TAKEOVER_STATUS, UPVS_MESSAGE_ID)");
            SQL.AppendLine("  VALUES");
            SQL.AppendLine("    (@ZMENA, @APPROVAL_STATUS, @CREATED, @ID,");
            SQL.AppendLine("     @MESSAGE_DATA, @MESSAGE_TYPE, @TAKEOVER_STATUS, @UPVS_MESSAGE_ID)");
            SQL.AppendLine("  MATCHING (UPVS_MESSAGE_ID)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            // ZMENA is taken from the client's local clock.
            cmd.Parameters.Add("@ZMENA", DateTime.Now);
            // Optional fields are written as NULL when the service marked them as not specified
            // (the *Specified flag is false).
            cmd.Parameters.Add("@APPROVAL_STATUS", iMsg.message.approvalStatusSpecified ? ApprovalStatusToInt(iMsg.message.approvalStatus) : null);
            cmd.Parameters.Add("@CREATED", iMsg.message.createdSpecified ? iMsg.message.created : (DateTime?)null);
            cmd.Parameters.Add("@ID", iMsg.message.idSpecified ? iMsg.message.id : (long?)null);
            cmd.Parameters.Add("@MESSAGE_DATA", iMsg.message.messageData);
            cmd.Parameters.Add("@MESSAGE_TYPE", iMsg.message.messageType);
            cmd.Parameters.Add("@TAKEOVER_STATUS", iMsg.message.takeOverStatusSpecified ? TakeoverStatusToInt(iMsg.message.takeOverStatus) : null);
            cmd.Parameters.Add("@UPVS_MESSAGE_ID", iMsg.message.upvs_message_id);
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            module.Log.LogIt("SaveMessage", "OK, upvs_message_id = " + iMsg.message.upvs_message_id);
            // Returns true whenever no exception occurs. Errors propagate to
            // GetMessagesFromServer's catch.
            return true;
        }

        /// <summary>
        /// Prenesie dávku správ z centrálnej databázy do databázy odberateľa
        /// </summary>
        private bool GetMessagesFromMasterDB(ref int iUID, ref int iCount)
        {
            // Copies up to iCount messages with a UID above iUID, together with their objects,
            // from the master database into the local one. On return, iUID holds the last UID
            // copied and iCount the number of messages copied. The master connection uses the
            // credentials from LoadConfig.
            FbConnection MasterConn = CreateAndOpenConnection(false);
            FbCommand cmdMaster = new FbCommand();
            cmdMaster.Connection = MasterConn;
            FbTransaction MasterTrans = cmdMaster.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmdMaster.Transaction = MasterTrans;
            StringBuilder SQL = new StringBuilder();
            // ROWS 1 TO n limits the result to the first n rows in UID order. The limit is written
            // into the SQL text, while the UID is passed as a parameter.
            SQL.AppendLine("SELECT * FROM ARDACO_MESSAGES WHERE UID > @UID ORDER BY UID ROWS 1 TO " + iCount.ToString());
            cmdMaster.CommandText = SQL.ToString();
            cmdMaster.Parameters.Clear();
            cmdMaster.Parameters.Add("@UID", iUID);
            //
            FbCommand cmdGetData = new FbCommand("SELECT * FROM ARDACO_MESSAGES_OBJ WHERE ARDACO_MESSAGES = @ARDACO_MESSAGES",
                MasterConn, MasterTrans);
            // Both upsert statements are generated once from the master reader's column names, so
            // the local tables need columns with the same names.
            string ArdacoMessagesSQL = string.Empty;
            string ArdacoMessagesObjSQL = string.Empty;
            // Local writes use a separate connection and transaction.
            FbConnection conn = CreateAndOpenConnection();
            FbTransaction myTrans = conn.BeginTransaction(GetDefaultTransactionBehavior());
            FbDataReader vReaderMaster = cmdMaster.ExecuteReader();
            // Reset before the loop, so it ends as the number of messages copied in this call.
            iCount = 0;
            while (vReaderMaster.Read())
            {
                if (ArdacoMessagesSQL == string.Empty)
                    ArdacoMessagesSQL = GetArdacoMessagesSQL(vReaderMaster);
                // Returns the local JEDIN, which can differ from the master JEDIN. Objects are
                // attached to the local value.
                int vMsgJedin = SaveMessageToSlaveDB(ArdacoMessagesSQL, conn, myTrans, vReaderMaster);
                cmdGetData.Parameters.Clear();
                // Objects are looked up in the master database by the master's JEDIN.
                cmdGetData.Parameters.Add("@ARDACO_MESSAGES", vReaderMaster.GetInt32(vReaderMaster.GetOrdinal("JEDIN")));
                FbDataReader vReaderObj = cmdGetData.ExecuteReader();
                while (vReaderObj.Read())
                {
                    if (ArdacoMessagesObjSQL == string.Empty)
                        ArdacoMessagesObjSQL = GetArdacoMessagesObjSQL(vReaderObj);
                    SaveMessageObjToSlaveDB(vMsgJedin, ArdacoMessagesObjSQL, conn, myTrans, vReaderObj);
                }
                vReaderObj.Close();
                // CommitRetaining makes each copied message and its objects durable while keeping
                // the local transaction open for the next message.
                myTrans.CommitRetaining();
                // Moves the caller's mark to this message's UID. Rows come in UID order, so the
                // mark only grows.
                iUID = vReaderMaster.GetInt32(vReaderMaster.GetOrdinal("UID"));
                iCount++;
            }
            vReaderMaster.Close();
            // The master transaction only read data. The final local commit covers anything
            // written after the last CommitRetaining.
            MasterTrans.Commit();
            myTrans.Commit();
            cmdMaster.Dispose();
            cmdGetData.Dispose();
            MasterConn.Close();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Uloží obsah tabuľky ARDACO_MESSAGES_OBJ do podriadenej databázy
        /// </summary>
        private bool SaveMessageObjToSlaveDB(int iJedin, string mSQL, FbConnection myConnection, FbTransaction myTrans, FbDataReader iReader)
        {
            // Local JEDIN of the object; it stays 0 until the lookup below sets it.
            int vJedin = 0;
            FbCommand cmd = new FbCommand();
            cmd.Connection = myConnection;
            cmd.Transaction = myTrans;
            StringBuilder SQLJedin = new StringBuilder();
            // Finds the local object with the same ID under the local message, or draws a new
            // value from ARDACO_MESSAGES_OBJ_ID. RDB$DATABASE has exactly one row, so the query
            // returns one value.
            SQLJedin.AppendLine("SELECT COALESCE((SELECT JEDIN");
            SQLJedin.AppendLine("                   FROM ARDACO_MESSAGES_OBJ");
            SQLJedin.AppendLine("                   WHERE ID = @ID AND ARDACO_MESSAGES = @ARDACO_MESSAGES");
            SQLJedin.AppendLine("                   ROWS 1 TO 1), ");
            SQLJedin.AppendLine("                 NEXT VALUE FOR ARDACO_MESSAGES_OBJ_ID)");
            SQLJedin.AppendLine("  FROM RDB$DATABASE");
            cmd.CommandText = SQLJedin.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@ID", iReader.GetString(iReader.GetOrdinal("ID")));
            cmd.Parameters.Add("@ARDACO_MESSAGES", iJedin);
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vJedin = vReader.GetInt32(0);
            }
            vReader.Close();
            // Reuses the same command for the upsert built by GetArdacoMessagesObjSQL, whose
            // parameters are named after the master columns.
            cmd.CommandText = mSQL;
            cmd.Parameters.Clear();
            for (int i = 0; i < iReader.FieldCount; i++)
            {
                // The primary key and the message reference are replaced with local values. Every
                // other column is copied unchanged.
                if (iReader.GetName(i) == "JEDIN")
                {
                    cmd.Parameters.Add("@" + iReader.GetName(i), vJedin);
                }
                else if (iReader.GetName(i) == "ARDACO_MESSAGES")
                {
                    cmd.Parameters.Add("@" + iReader.GetName(i), iJedin);
                }
                else
                {
                    cmd.Parameters.Add("@" + iReader.GetName(i), iReader.GetValue(i));
                }
            }
            cmd.ExecuteNonQuery();
            module.Log.LogIt("SaveMessageObjToSlaveDB", "Ardaco_Messages_Obj.Jedin = " + vJedin.ToString());
            return true;
        }

        private string GetArdacoMessagesSQL(FbDataReader iReader)
        {
            // Builds an UPDATE OR INSERT INTO ARDACO_MESSAGES statement with one parameter per
            // master column except STAV, matching on JEDIN. Because STAV is left out, an existing
            // local row keeps its STAV.
            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES (");
            for (int i = 0; i < iReader.FieldCount; i++)
            {
                if (iReader.GetName(i) != "STAV")
                {
                    // A comma goes before every kept column whose index is above 0.
                    if (i > 0)
                        SQL.Append(",");
                    SQL.AppendLine(iReader.GetName(i));
                }
            }
            SQL.Append(")");
            SQL.AppendLine("  VALUES (");
            for (int i = 0; i < iReader.FieldCount; i++)
            {
                if (iReader.GetName(i) != "STAV")
                {
                    if (i > 0)
                        SQL.Append(",");
                    SQL.AppendLine("@" + iReader.GetName(i));
                }
            }
            SQL.Append(")");
            // Matching on JEDIN works because SaveMessageToSlaveDB binds the local JEDIN it found
            // by UPVS_MESSAGE_ID.
            SQL.AppendLine("  MATCHING (JEDIN)");
            return SQL.ToString();
        }

        private string GetArdacoMessagesObjSQL(FbDataReader iReader)
        {
            StringBuilder SQL = new StringBuilder();
            // Works like GetArdacoMessagesSQL but keeps every column, including JEDIN and
            // ARDACO_MESSAGES, which SaveMessageObjToSlaveDB fills with local values.
            SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES_OBJ (");
            for (int i = 0; i < iReader.FieldCount; i++)
            {
                if (i > 0)
                    SQL.Append(",");
                SQL.AppendLine(iReader.GetName(i));
            }
            SQL.Append(")");
            SQL.AppendLine("  VALUES (");
            for (int i = 0; i < iReader.FieldCount; i++)
            {
                if (i > 0)
                    SQL.Append(",");
                SQL.AppendLine("@" + iReader.GetName(i));
            }
            SQL.Append(")");
            SQL.AppendLine("  MATCHING (JEDIN)");
            return SQL.ToString();
        }

        /// <summary>
        /// Uloží obsah tabuľky ARDACO_MESSAGES do podriadenej databázy
        /// </summary>
        private int SaveMessageToSlaveDB(string mSQL, FbConnection myConnection, FbTransaction myTrans, FbDataReader iReader)
        {
            // Local JEDIN of the message, looked up below.
            int vJedin = 0;
            FbCommand cmd = new FbCommand();
            cmd.Connection = myConnection;
            cmd.Transaction = myTrans;
            StringBuilder SQLJedin = new StringBuilder();
            // Reuses the local row with the same UPVS_MESSAGE_ID or takes a new value from the
            // ARDACO_MESSAGES_ID generator, so copying the same master message twice updates a
            // single local row.
            SQLJedin.AppendLine("SELECT COALESCE((SELECT JEDIN");
            SQLJedin.AppendLine("                   FROM ARDACO_MESSAGES");
            SQLJedin.AppendLine("                   WHERE UPVS_MESSAGE_ID = @UPVS_MESSAGE_ID");
            SQLJedin.AppendLine("                   ROWS 1 TO 1), ");
            SQLJedin.AppendLine("                 NEXT VALUE FOR ARDACO_MESSAGES_ID)");
            SQLJedin.AppendLine("  FROM RDB$DATABASE");
            cmd.CommandText = SQLJedin.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@UPVS_MESSAGE_ID", iReader.GetString(iReader.GetOrdinal("UPVS_MESSAGE_ID")));
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vJedin = vReader.GetInt32(0);
            }
            vReader.Close();
            cmd.CommandText = mSQL;
            cmd.Parameters.Clear();
            for (int i = 0; i < iReader.FieldCount; i++)
            {
                if (iReader.GetName(i) == "JEDIN")
                {
                    cmd.Parameters.Add("@" + iReader.GetName(i), vJedin);
                }
                else if (iReader.GetName(i) != "STAV")
                {
                    // STAV gets no parameter, matching the statement built by
                    // GetArdacoMessagesSQL.
                    cmd.Parameters.Add("@" + iReader.GetName(i), iReader.GetValue(i));
                }
            }
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            module.Log.LogIt("SaveMessageToSlaveDB", "Ardaco_Messages.Jedin = " + vJedin.ToString());
            return vJedin;
        }
        
        /// <summary>
        /// Vráti aktuálne posledné UID zo synchronizovaných správ
        /// </summary>
        /// <returns></returns>
        private int GetMasterDBMessagesUID()
        {
            // 0 when no mark is stored, so the first copy starts with UID > 0.
            int vUID = 0;

            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'ARDACO_MASTER_DB_MESSAGES_UID' ROWS 1 TO 1");
            cmd.CommandText = SQL.ToString();

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vUID = vReader.GetInt32(0);
            }
            vReader.Close();
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL

            return vUID;
        }

        /// <summary>
        /// Zapíše najvyššie UID spracovanej správy z centrálnej databázy
        /// </summary>
        /// <returns></returns>
        private void SetMasterDBMessagesUID(int iUID)
        {
            #region SQL
            // Stores the mark with the time it moved. GetMessages calls this after every batch.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA, DATUM_CAS)");
            SQL.AppendLine("  VALUES (@UID, 'ARDACO_MASTER_DB_MESSAGES_UID', CURRENT_TIMESTAMP)");
            SQL.AppendLine("  MATCHING (PREMENNA)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@UID", iUID);
            cmd.ExecuteNonQuery();
            //
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
        }

        #endregion

        #region SendMessage

        /// <summary>
        /// Odošlanie správ
        /// </summary>
        /// <returns></returns>
        private bool SendMessages()
        {
            // Sends each outbox row with STAV 2 or 4 whose recipient's e-desk is DELIVERABLE, in
            // JEDIN order. Each message has its own try block, so one failing message does not
            // stop the rest. State changes are written by UpdateOutbox in separate transactions.
            module.Log.LogIt("SendMessages", string.Empty);
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("SELECT A.JEDIN, A.FORMULAR, A.MESSAGE_ID, A.CORRELATION_ID, A.REFERENCE_ID, A.SENDER_REFERENCE, A.RECIPIENT_REFERENCE,");
            SQL.AppendLine("       A.MESSAGE_SUBJECT, A.XML_FORMULAR, A.IS_XML_FORMULAR_SIGNED, A.FORM_MSG_ID, A.XML_FORMULAR_MIME_TYPE, A.XML_FORMULAR_FILENAME,");
            SQL.AppendLine("       C.GENERAL_DATA_URI AS RECIPIENT_URI, A.CLASS, A.MESSAGE_TYPE, POSP_ID, POSP_VERSION, COALESCE(RETRY_COUNTER, 0) AS RETRY_COUNTER, STAV, CHANGED,");
            // SIZE_MB is the sum of the attachment bytes in ARDACO_OUTBOX_FILES divided by
            // 1048576; for example, 3 145 728 bytes give 3.00. The XML form itself is not counted,
            // and a message without attachments gives 0.00.
            SQL.AppendLine("       COALESCE((SELECT SUM(OCTET_LENGTH(CONTENT) / (1048576.00)) FROM ARDACO_OUTBOX_FILES WHERE ARDACO_OUTBOX = A.JEDIN), 0.00) AS SIZE_MB");
            SQL.AppendLine("  FROM ARDACO_OUTBOX A");
            SQL.AppendLine("  JOIN ARDACO_EDESK_INFO C ON C.JEDIN = A.ARDACO_EDESK_INFO");
            // Rows whose recipient e-desk is not DELIVERABLE stay untouched until the status
            // changes.
            SQL.AppendLine("  WHERE A.STAV IN (2, 4) AND C.UPVS_EDESK_STATUS = 'DELIVERABLE'");
            SQL.AppendLine("  ORDER BY A.JEDIN");
            cmd.CommandText = SQL.ToString();

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                MessageProperties vMsg = new MessageProperties();
                vMsg.Jedin = vReader.GetInt32(vReader.GetOrdinal("JEDIN"));
                vMsg.Formular = vReader.GetInt32(vReader.GetOrdinal("FORMULAR"));
                vMsg.MessageID = vReader.GetString(vReader.GetOrdinal("MESSAGE_ID"));
                vMsg.CorrelationID = vReader.GetString(vReader.GetOrdinal("CORRELATION_ID"));
                vMsg.ReferenceID = vReader.GetString(vReader.GetOrdinal("REFERENCE_ID"));
                vMsg.FormMsgId = (string)vReader["FORM_MSG_ID"];
                vMsg.SenderReference = vReader.GetString(vReader.GetOrdinal("SENDER_REFERENCE"));
                vMsg.RecipientReference = vReader.GetString(vReader.GetOrdinal("RECIPIENT_REFERENCE"));
                vMsg.MessageSubject = vReader.GetString(vReader.GetOrdinal("MESSAGE_SUBJECT"));
                vMsg.XmlFormular = (byte[])vReader["XML_FORMULAR"];
                // Only the value 1 means signed.
                vMsg.IsXmlFormularSigned = vReader.GetInt32(vReader.GetOrdinal("IS_XML_FORMULAR_SIGNED")) == 1;
                vMsg.XmlFormularMimeType = vReader.GetString(vReader.GetOrdinal("XML_FORMULAR_MIME_TYPE"));
                vMsg.XmlFormularFileName = vReader.GetString(vReader.GetOrdinal("XML_FORMULAR_FILENAME"));
                vMsg.RecipientUri = vReader.GetString(vReader.GetOrdinal("RECIPIENT_URI"));
                vMsg.Class = (string)vReader["CLASS"];
                vMsg.MessageType = (string)vReader["MESSAGE_TYPE"];
                vMsg.PospId = (string)vReader["POSP_ID"];
                vMsg.PospVersion = (string)vReader["POSP_VERSION"];
                vMsg.Stav = (int)vReader["STAV"];
                vMsg.RetryCounter = (int)vReader["RETRY_COUNTER"];
                vMsg.Changed = (DateTime)vReader["CHANGED"];
                try
                {
                    // Compared with ARDACO_MESSAGE_MAX_SIZE in megabytes; a message exactly at the
                    // limit is still sent. Larger ones get STAV -2 and no request is built.
                    if (vReader.GetFloat(vReader.GetOrdinal("SIZE_MB")) <= module.MessageMaxSize)
                    {
                        PrepareSendMessage(vMsg);
                    }
                    else
                    {
                        // No request is passed (null), so XML_MESSAGE is cleared, and the retry
                        // counter is left as it is.
                        UpdateOutbox(vMsg.Jedin, -2, "prekročená maximálna veľkosť správy", string.Empty, null, 0);
                    }
                }
                catch (Exception ex)
                {
                    // An exception while building or sending is only logged. The row keeps
                    // whatever STAV was last written, which is 4 if UpdateOutbox ran before the
                    // failure.
                    module.Log.LogIt("PrepareSendMessage - error", ex.Message);
                    if (ex.InnerException != null)
                        module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                    module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                }
            }
            vReader.Close();
            // The reading transaction is committed only after all messages have been handled.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            module.Log.LogIt("SendMessages - finished", string.Empty);
            return true;
        }

        /// <summary>
        /// Pripraví správu na odoslanie
        /// </summary>
        /// <param name="iMsg"></param>
        private bool PrepareSendMessage(MessageProperties iMsg)
        {
            // Builds the request, consisting of a message header and a container with the form as
            // object 0 and the attachments after it, serializes the container into the body, and
            // passes the request to SendMessage.
            module.Log.LogIt("PrepareSendMessage", "ARDACO_OUTBOX.JEDIN = " + iMsg.Jedin.ToString());
            //  načítanie príloh
            List<UPVS.@object> vAttachments = LoadAttachments(iMsg.Jedin);
            //  príprava MessageDataType
            MessageDataType vMessage = new MessageDataType();
            //  Header
            vMessage.MessageHeader = new MessageHeaderType();
            // BusinessID is sent empty. The sender ids in both the header and the container come
            // from the ARDACO_URI setting.
            vMessage.MessageHeader.BusinessID = string.Empty;
            vMessage.MessageHeader.Class = iMsg.Class;
            vMessage.MessageHeader.CorrelationID = iMsg.CorrelationID;
            vMessage.MessageHeader.MessageID = iMsg.MessageID;
            vMessage.MessageHeader.PospId = iMsg.PospId;
            vMessage.MessageHeader.PospVersion = iMsg.PospVersion;
            vMessage.MessageHeader.RecipientID = iMsg.RecipientUri;
            vMessage.MessageHeader.ReferenceID = iMsg.ReferenceID;
            vMessage.MessageHeader.SenderID = module.URI;
            //  UPVS.MessageContainer
            UPVS.MessageContainer vContainer = new UPVS.MessageContainer();
            vContainer.MessageId = iMsg.MessageID;
            vContainer.MessageSubject = iMsg.MessageSubject;
            vContainer.MessageType = iMsg.MessageType;
            vContainer.RecipientBusinessReference = iMsg.RecipientReference;
            vContainer.RecipientId = iMsg.RecipientUri;
            vContainer.SenderBusinessReference = iMsg.SenderReference;
            vContainer.SenderId = module.URI;
            //  XML formulár
            UPVS.@object vForm = new UPVS.@object();
            // The form is always of class FORM, and its Id is the outbox row's FORM_MSG_ID.
            vForm.Class = "FORM";
            vForm.Description = string.Empty;
            vForm.Id = iMsg.FormMsgId;
            vForm.IsSigned = iMsg.IsXmlFormularSigned;
            vForm.IsSignedSpecified = true;
            vForm.MimeType = iMsg.XmlFormularMimeType;
            vForm.Name = iMsg.XmlFormularFileName;
            // An e-form (application/x-eform-xml) is embedded as parsed XML and marked as XML
            // encoding, so its bytes must be well-formed UTF-8 XML or LoadXml throws. Any other
            // form type is embedded as Base64 text.
            if (vForm.MimeType == "application/x-eform-xml")
            {
                vForm.Encoding = UPVS.encoding.XML;
                XmlDocument vDoc = new XmlDocument();
                vDoc.LoadXml(Encoding.UTF8.GetString(iMsg.XmlFormular));
                vForm.Any = new XmlNode[1];
                vForm.Any[0] = vDoc.DocumentElement;
            }
            else
            {
                vForm.Encoding = UPVS.encoding.Base64;
                vForm.Any = new XmlNode[1];
                XmlDocument vDoc = new XmlDocument();
                vForm.Any[0] = vDoc.CreateTextNode(Convert.ToBase64String(iMsg.XmlFormular));
            }
            //  vytvorenie pola príloh
            vContainer.Object = new UPVS.@object[vAttachments.Count + 1];
            vContainer.Object[0] = vForm;
            for (int i = 1; i <= vAttachments.Count; i++)
            {
                vContainer.Object[i] = vAttachments[i - 1];
            }
            vMessage.MessageBody = new MessageBodyType();
            vMessage.MessageBody.Any = new XmlElement[1];
            // The container becomes the single element of the message body.
            vMessage.MessageBody.Any[0] = Xml.XmlCommon.SerializeToXmlElement(vContainer);
            //
            RegistryRequestType vRequest = new RegistryRequestType();
            vRequest.Message = vMessage;
            // The logged request contains every attachment in Base64.
            module.Log.LogIt("PrepareSendMessage", FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
            return SendMessage(iMsg.Jedin, vRequest, iMsg);
        }

        /// <summary>
        /// Sends one prepared request and records the outcome in ARDACO_OUTBOX. Always returns
        /// true; the state written to the outbox carries the real result.
        /// </summary>
        private bool SendMessage(int iJedin, RegistryRequestType iRequest, MessageProperties iMsg)
        {
            // Retry delay: a row in STAV 4 whose CHANGED time plus ARDACO_RETRY_DELAY minutes is
            // still in the future is skipped this run. With a 30-minute delay, a row changed 20
            // minutes ago waits, and one changed 31 minutes ago is sent.
            if (iMsg.Stav == 4 & iMsg.Changed.AddMinutes(module.SendingRetryDelay) > DateTime.Now)
            {
                module.Log.LogIt("SendMessage", "ARDACO_OUTBOX.JEDIN " + iJedin.ToString() + " bude odoslaný neskôr.");
                return true;
            }
            SendMessageResponse vResponse;
            // Development never contacts the service: the response is a fake SystemError, and the
            // row is not marked as sending beforehand.
            if (Development)
            {
                vResponse = new SendMessageResponse();
                vResponse.Result = ResponseResult.SystemError;
                vResponse.Description = "umelo dosadena hodnota";
            }
            else
            {
                //  zapíš, že sa správa odosiela
                UpdateOutbox(iJedin, 4, "správa sa práve odosiela...", string.Empty, iRequest, iMsg.RetryCounter);
                // The row is put into STAV 4 before the call, so a run that ends during the call
                // leaves it in the retry state for the next SendMessages.
                vResponse = module.SendMessage(iRequest);
            }
            // An OK result gives STAV 3 with SENT set. Otherwise the row returns to STAV 4 with
            // RETRY_COUNTER + 1 while the counter is below ARDACO_RETRY_COUNTER, and gets STAV -2
            // once it is not. With a limit of 3, failures at counters 0, 1 and 2 raise the counter
            // to 3, and the fourth failure ends in -2. The description falls back to the result
            // name when the service gives none.
            if (vResponse.Result == ResponseResult.OK)
            {
                //  správa bola odoslaná
                UpdateOutbox(iJedin, 3, vResponse.Result.ToString(), vResponse.Description ?? vResponse.Result.ToString(), iRequest, 0);
            }
            else if (iMsg.RetryCounter < module.SendingRetryCounter)
            {
                //  opakuj odoslanie
                UpdateOutbox(iJedin, 4, vResponse.Result.ToString(), vResponse.Description ?? vResponse.Result.ToString(), iRequest, iMsg.RetryCounter + 1);

            }
            else
            {
                //  nepodarilo sa odoslať správu
                UpdateOutbox(iJedin, -2, vResponse.Result.ToString(), vResponse.Description ?? vResponse.Result.ToString(), iRequest, 0);
            }
            return true;
        }

        /// <summary>
        /// Writes the outbox state, result text, description and serialized request in its own
        /// transaction.
        /// </summary>
        private bool UpdateOutbox(int iJedin, int iStav, string iResult, string iDescription, RegistryRequestType iRequest, int iRetryCounter)
        {
            module.Log.LogIt("UpdateOutbox", "ArdacoOutbox.Jedin = " + iJedin.ToString() + "\r\nStav = " + iStav.ToString() + "\r\nResult = '" + iResult + "'\r\nDescription='" + iDescription + "'");
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("UPDATE ARDACO_OUTBOX SET STAV = @STAV, SEND_RESULT = @SEND_RESULT, SEND_DESC = @SEND_DESC, XML_MESSAGE = @XML_MESSAGE");
            // STAV 3 also records SENT from the server clock, and STAV 4 also writes
            // RETRY_COUNTER. Other states leave RETRY_COUNTER unchanged, so the counter argument
            // has no effect for them.
            if (iStav == 3)
            {
                SQL.AppendLine(", SENT = CURRENT_TIMESTAMP");
            }
            if (iStav == 4)
            {
                SQL.AppendLine(", RETRY_COUNTER = @RETRY_COUNTER");
            }
            SQL.AppendLine("  WHERE JEDIN = @JEDIN");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@JEDIN", iJedin);
            cmd.Parameters.Add("@STAV", iStav);
            cmd.Parameters.Add("@SEND_RESULT", Common.SafeSubstring(iResult, 0, 50));
            cmd.Parameters.Add("@SEND_DESC", iDescription);
            // A null request stores NULL; otherwise the request is stored as serialized UTF-8
            // bytes.
            cmd.Parameters.Add("@XML_MESSAGE", iRequest != null ? Encoding.UTF8.GetBytes(Xml.XmlCommon.SerializeObject(iRequest)) : null);
            if (iStav == 4)
            {
                cmd.Parameters.Add("@RETRY_COUNTER", iRetryCounter);
            }
            cmd.ExecuteNonQuery();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return true;
        }

        /// <summary>
        /// Loads every ARDACO_OUTBOX_FILES row of one outbox message as an ATTACHMENT object with
        /// Base64 content. No rows gives an empty list.
        /// </summary>
        private List<UPVS.@object> LoadAttachments(int iJedin)
        {
            List<UPVS.@object> vAttachments = new List<UPVS.@object>();

            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("SELECT A.CONTENT, A.IS_SIGNED, A.FILENAME, A.OBJECT_ID, A.MIME_TYPE");
            SQL.AppendLine("  FROM ARDACO_OUTBOX_FILES A");
            SQL.AppendLine("  WHERE ARDACO_OUTBOX = @ARDACO_OUTBOX");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@ARDACO_OUTBOX", iJedin);
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                UPVS.@object vObject = new UPVS.@object();
                vObject.Id = (string)vReader["OBJECT_ID"];
                // IS_SIGNED 1 means signed. IsSignedSpecified is set so that the flag is
                // serialized.
                vObject.IsSigned = vReader.GetInt32(vReader.GetOrdinal("IS_SIGNED")) == 1;
                vObject.IsSignedSpecified = true;
                vObject.MimeType = (string)vReader["MIME_TYPE"];
                vObject.Name = (string)vReader["FILENAME"];
                vObject.Encoding = UPVS.encoding.Base64;
                vObject.Class = "ATTACHMENT";
                vObject.Any = new XmlNode[1];
                XmlDocument vDoc = new XmlDocument();
                vObject.Any[0] = vDoc.CreateTextNode(Convert.ToBase64String((byte[])vReader["CONTENT"]));
                vAttachments.Add(vObject);
            }
            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL

            module.Log.LogIt("LoadAttachments", "Počet príloh = " + vAttachments.Count.ToString());
            return vAttachments;
        }

        #endregion

        #region Get/Set_UID
        private int GetLastUnknownArdacoMessagesJedin()
        {
            // 0 when no mark exists, so SynchronizeUnknownContacts then considers every message.
            int vUID = 0;

            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            // The setting name is spelled ARDACO_MESSAGES_UKNOWN_JEDIN here and in
            // SetLastUnknownArdacoMessagesJedin, and both spellings must stay identical for the
            // mark to be found.
            SQL.AppendLine("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'ARDACO_MESSAGES_UKNOWN_JEDIN' ROWS 1 TO 1");
            cmd.CommandText = SQL.ToString();

            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vUID = vReader.GetInt32(0);
            }
            vReader.Close();
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL

            return vUID;
        }

        private void SetLastUnknownArdacoMessagesJedin(int iUID)
        {
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA, DATUM_CAS)");
            SQL.AppendLine("  VALUES (@UID, 'ARDACO_MESSAGES_UKNOWN_JEDIN', CURRENT_TIMESTAMP)");
            SQL.AppendLine("  MATCHING (PREMENNA)");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@UID", iUID);
            cmd.ExecuteNonQuery();
            //
            myTrans.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
        }
        #endregion

        #region ParseIdentityData
        /// <summary>
        /// Joins all parts of the family name with single spaces. A null array gives an empty
        /// string.
        /// </summary>
        private string GetPersonFamilyName(FamilyNameType[] iPerson)
        {
            if (iPerson != null)
            {
                List<string> vNazov = new List<string>();
                foreach (FamilyNameType person in iPerson)
                {
                    vNazov.Add(person.Value);
                }
                return string.Join(" ", vNazov);
            }
            return string.Empty;
        }

        /// <summary>
        /// Saves each identity returned by the e-desk search into ARDACO_EDESK_INFO together with
        /// its addresses. Everything runs in one transaction that is committed after the last
        /// identity.
        /// </summary>
        private bool SaveContactDetails(IdentityData[] iDataArr, Osoba iOsoba)
        {
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            module.Log.LogIt("SaveContactDetails", "IdentityData.Count = " + iDataArr.Length.ToString());
            foreach (IdentityData data in iDataArr)
            {
                SQL.Clear();
                // Finds the local row for this identity by its URI, or draws a new JEDIN from
                // ARDACO_EDESK_INFO_ID, so an identity seen again updates its existing row.
                SQL.AppendLine("SELECT COALESCE((SELECT A.JEDIN");
                SQL.AppendLine("                   FROM ARDACO_EDESK_INFO A");
                SQL.AppendLine("                   WHERE A.GENERAL_DATA_URI = @URI ROWS 1 TO 1), NEXT VALUE FOR ARDACO_EDESK_INFO_ID)");
                SQL.AppendLine("  FROM RDB$DATABASE");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@URI", data.GeneralData.Uri);
                module.Log.LogIt("SaveContactDetails", "Spracováva sa URI " + data.GeneralData.Uri);
                int vJedin = 0;
                FbDataReader vReader = cmd.ExecuteReader();
                while (vReader.Read())
                {
                    vJedin = vReader.GetInt32(0);
                }
                vReader.Close();
                SQL.Clear();
                // Upsert on JEDIN. ZMENA gets the server time and PARSOVANE is set to 1.
                SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_EDESK_INFO(JEDIN, XML, CORPORATE_NAME,");
                SQL.AppendLine("    CORPORATE_LEGAL_FORM_ID, CORPORATE_ESTABLISHMENT, PERSON_GIVEN_NAME,");
                SQL.AppendLine("    PERSON_FAMILY_NAME, PERSON_DATE_OF_BIRTH, PERSON_DATE_OF_DEATH, GENERAL_DATA_IDENTITY_TYPE,");
                SQL.AppendLine("    GENERAL_DATA_SUFFIX, GENERAL_DATA_URI, UPVS_EDESK_STATUS,");
                SQL.AppendLine("    UPVS_EDESK_DELIVERY_LIMITED, UPVS_EDESK_CUET_ENABLED, UPVS_EDESK_NUMBER,");
                SQL.AppendLine("    UPVS_IDENTITY_STATUS, UPVS_PREFERED_LANGUAGE, UPVS_RE_IDENTITY_ID,");
                SQL.AppendLine("    UPVS_OZ_OVM, ZMENA, ICO, RODNE_CISLO, PARSOVANE, IDENTIFIER)");
                SQL.AppendLine("VALUES(@JEDIN, @XML, @CORPORATE_NAME,");
                SQL.AppendLine("    @CORPORATE_LEGAL_FORM_ID, @CORPORATE_ESTABLISHMENT, @PERSON_GIVEN_NAME,");
                SQL.AppendLine("    @PERSON_FAMILY_NAME, @PERSON_DATE_OF_BIRTH, @PERSON_DATE_OF_DEATH, @GENERAL_DATA_IDENTITY_TYPE,");
                SQL.AppendLine("    @GENERAL_DATA_SUFFIX, @GENERAL_DATA_URI, @UPVS_EDESK_STATUS,");
                SQL.AppendLine("    @UPVS_EDESK_DELIVERY_LIMITED, @UPVS_EDESK_CUET_ENABLED, @UPVS_EDESK_NUMBER,");
                SQL.AppendLine("    @UPVS_IDENTITY_STATUS, @UPVS_PREFERED_LANGUAGE, @UPVS_RE_IDENTITY_ID,");
                SQL.AppendLine("    @UPVS_OZ_OVM, CURRENT_TIMESTAMP, @ICO, @RODNE_CISLO, 1, @IDENTIFIER)");
                SQL.AppendLine("    MATCHING (JEDIN)");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@JEDIN", vJedin);
                // The full identity is also kept as serialized XML.
                cmd.Parameters.Add("@XML", Encoding.UTF8.GetBytes(Xml.XmlCommon.SerializeObject(data)));
                // Corporate fields and ICO are filled only for a corporate body, and person fields
                // and RODNE_CISLO only for a physical person. The other group is written as NULL.
                if (data.CorporateBody != null)
                {
                    cmd.Parameters.Add("@CORPORATE_NAME", Common.AssureValidWin1250(Common.SafeSubstringOrNull(data.CorporateBody.CorporateBodyName ?? string.Empty, 0, 250)));
                    // The legal form id must be numeric. Otherwise Convert.ToInt32 throws, and the
                    // method leaves before its commit.
                    cmd.Parameters.Add("@CORPORATE_LEGAL_FORM_ID", data.CorporateBody.LegalForm != null ? Convert.ToInt32(data.CorporateBody.LegalForm.Id) : (int?)null);
                    cmd.Parameters.Add("@CORPORATE_ESTABLISHMENT", data.CorporateBody.EstablishmentSpecified ? data.CorporateBody.Establishment : (DateTime?)null);
                    // ICO is taken from the URI, not from the corporate data.
                    cmd.Parameters.Add("@ICO", ParseICOFromURI(data.GeneralData.Uri));
                }
                else
                {
                    cmd.Parameters.Add("@CORPORATE_NAME", null);
                    cmd.Parameters.Add("@CORPORATE_LEGAL_FORM_ID", null);
                    cmd.Parameters.Add("@CORPORATE_ESTABLISHMENT", null);
                    cmd.Parameters.Add("@ICO", null);
                }
                if (data.PhysicalPerson != null)
                {
                    // All given names are joined with spaces before Common.SafeSubstringOrNull,
                    // with 50 as the length argument.
                    cmd.Parameters.Add("@PERSON_GIVEN_NAME", Common.AssureValidWin1250(Common.SafeSubstringOrNull(string.Join(" ", data.PhysicalPerson.PersonName.GivenName) ?? string.Empty, 0, 50)));
                    cmd.Parameters.Add("@PERSON_FAMILY_NAME", Common.AssureValidWin1250(Common.SafeSubstringOrNull(GetPersonFamilyName(data.PhysicalPerson.PersonName.FamilyName), 0, 50)));
                    if (data.PhysicalPerson.Birth != null)
                    {
                        cmd.Parameters.Add("@PERSON_DATE_OF_BIRTH", data.PhysicalPerson.Birth.DateOfBirth);
                    }
                    else
                    {
                        cmd.Parameters.Add("@PERSON_DATE_OF_BIRTH", null);
                    }
                    if (data.PhysicalPerson.Death != null)
                    {
                        // The death date is written only when it is present and marked as
                        // specified.
                        cmd.Parameters.Add("@PERSON_DATE_OF_DEATH", data.PhysicalPerson.Death.DateOfDeathSpecified ? data.PhysicalPerson.Death.DateOfDeath : (DateTime?)null);
                    }
                    else
                    {
                        cmd.Parameters.Add("@PERSON_DATE_OF_DEATH", null);
                    }
                    cmd.Parameters.Add("@RODNE_CISLO", ParseRodneCisloFromUri(data.GeneralData.Uri));
                }
                else
                {
                    cmd.Parameters.Add("@PERSON_GIVEN_NAME", null);
                    cmd.Parameters.Add("@PERSON_FAMILY_NAME", null);
                    cmd.Parameters.Add("@PERSON_DATE_OF_BIRTH", null);
                    cmd.Parameters.Add("@PERSON_DATE_OF_DEATH", null);
                    cmd.Parameters.Add("@RODNE_CISLO", null);
                }
                cmd.Parameters.Add("@GENERAL_DATA_IDENTITY_TYPE", Common.SafeSubstringOrNull(data.GeneralData.IdentityType.ToString() ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@GENERAL_DATA_SUFFIX", Common.SafeSubstringOrNull(data.GeneralData.Suffix ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@GENERAL_DATA_URI", Common.SafeSubstringOrNull(data.GeneralData.Uri ?? string.Empty, 0, 100));
                // Enum values are stored by name. Unspecified ones are stored as an empty string,
                // and unspecified booleans as false.
                cmd.Parameters.Add("@UPVS_EDESK_STATUS", Common.SafeSubstringOrNull(data.UPVSAttributes.eDeskStatusSpecified ? data.UPVSAttributes.eDeskStatus.ToString() : string.Empty, 0, 20));
                cmd.Parameters.Add("@UPVS_EDESK_DELIVERY_LIMITED", data.UPVSAttributes.eDeskDeliveryLimitedSpecified ? data.UPVSAttributes.eDeskDeliveryLimited : false);
                cmd.Parameters.Add("@UPVS_EDESK_CUET_ENABLED", data.UPVSAttributes.eDeskCuetEnabledSpecified ? data.UPVSAttributes.eDeskCuetEnabled : false);
                cmd.Parameters.Add("@UPVS_EDESK_NUMBER", Common.SafeSubstringOrNull(data.UPVSAttributes.eDeskNumber ?? string.Empty, 0, 20));
                cmd.Parameters.Add("@UPVS_IDENTITY_STATUS", Common.SafeSubstringOrNull(data.UPVSAttributes.IdentityStatusSpecified ? data.UPVSAttributes.IdentityStatus.ToString() : string.Empty, 0, 20));
                cmd.Parameters.Add("@UPVS_PREFERED_LANGUAGE", Common.SafeSubstringOrNull(data.UPVSAttributes.PreferredLanguageSpecified ? data.UPVSAttributes.PreferredLanguage.ToString() : string.Empty, 0, 5));
                cmd.Parameters.Add("@UPVS_RE_IDENTITY_ID", Common.SafeSubstringOrNull(data.UPVSAttributes.RE_IdentityID ?? string.Empty, 0, 10));
                cmd.Parameters.Add("@UPVS_OZ_OVM", data.UPVSAttributes.OrganizacnaZlozkaOVMSpecified ? data.UPVSAttributes.OrganizacnaZlozkaOVM : false);
                // Stores the SECTOR_UPVS identifier, or NULL when the identity has none.
                cmd.Parameters.Add("@IDENTIFIER", this.GetIdentitierFromGeneralData(data.GeneralData.EGovIdentifier));
                cmd.ExecuteNonQuery();
                // Addresses are upserted by matching every column, so an identical address is not
                // stored twice, while a changed one adds a new row. Old addresses are not removed.
                if (data.PhysicalAddress != null)
                {
                    foreach (PhysicalAddressType Adr in data.PhysicalAddress)
                    {
                        SQL.Clear();
                        SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_EDESK_ADDRESS(ARDACO_EDESK_INFO, STREET_NAME,");
                        SQL.AppendLine("    BUILDING_NUMBER, PROPERTY_REG_NUMBER, POSTAL_CODE, MUNICIPALITY,");
                        SQL.AppendLine("    MUNICIPALITY_ID, COUNTRY_ID)");
                        SQL.AppendLine("    VALUES(@ARDACO_EDESK_INFO, @STREET_NAME,");
                        SQL.AppendLine("    @BUILDING_NUMBER, @PROPERTY_REG_NUMBER, @POSTAL_CODE, @MUNICIPALITY,");
                        SQL.AppendLine("    @MUNICIPALITY_ID, @COUNTRY_ID)");
                        SQL.AppendLine("    MATCHING(ARDACO_EDESK_INFO, STREET_NAME,");
                        SQL.AppendLine("    BUILDING_NUMBER, PROPERTY_REG_NUMBER, POSTAL_CODE, MUNICIPALITY,");
                        SQL.AppendLine("    MUNICIPALITY_ID, COUNTRY_ID)");
                        cmd.CommandText = SQL.ToString();
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@ARDACO_EDESK_INFO", vJedin);
                        cmd.Parameters.Add("@STREET_NAME", Common.AssureValidWin1250(Common.SafeSubstringOrNull(Adr.StreetName ?? string.Empty, 0, 50)));
                        cmd.Parameters.Add("@BUILDING_NUMBER", Common.AssureValidWin1250(Common.SafeSubstringOrNull(Adr.BuildingNumber ?? string.Empty, 0, 10)));
                        cmd.Parameters.Add("@PROPERTY_REG_NUMBER", Common.AssureValidWin1250(Common.SafeSubstringOrNull(Adr.PropertyRegistrationNumber ?? string.Empty, 0, 10)));
                        if (Adr.DeliveryAddress != null)
                        {
                            cmd.Parameters.Add("@POSTAL_CODE", Common.AssureValidWin1250(Common.SafeSubstringOrNull(Adr.DeliveryAddress.PostalCode ?? string.Empty, 0, 10)));
                        }
                        else
                        {
                            cmd.Parameters.Add("@POSTAL_CODE", string.Empty);
                        }
                        if (Adr.Municipality != null)
                        {
                            cmd.Parameters.Add("@MUNICIPALITY", Common.AssureValidWin1250(Common.SafeSubstringOrNull(Adr.Municipality.TitleSk ?? string.Empty, 0, 50)));
                            cmd.Parameters.Add("@MUNICIPALITY_ID", Common.AssureValidWin1250(Common.SafeSubstringOrNull(Adr.Municipality.Id ?? string.Empty, 0, 15)));
                        }
                        else
                        {
                            cmd.Parameters.Add("@MUNICIPALITY", null);
                            cmd.Parameters.Add("@MUNICIPALITY_ID", null);
                        }
                        if (Adr.Country != null)
                        {
                            // An empty country id stores NULL; any other value must be numeric.
                            if (Adr.Country.Id != string.Empty)
                            {
                                cmd.Parameters.Add("@COUNTRY_ID", Convert.ToInt32(Adr.Country.Id));
                            }
                            else
                            {
                                cmd.Parameters.Add("@COUNTRY_ID", null);
                            }
                        }
                        else
                        {
                            cmd.Parameters.Add("@COUNTRY_ID", null);
                        }
                        cmd.ExecuteNonQuery();
                    }
                }
                cmd.CommandText = "UPDATE ARDACO_EDESK_INFO SET JEDIN = JEDIN WHERE JEDIN = @JEDIN";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@JEDIN", vJedin);
                cmd.ExecuteNonQuery();
            }

            // One commit covers all identities of the page.
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return true;
        }

        /// <summary>
        /// Returns the first identifier in the SECTOR_UPVS sector, passed through
        /// Common.SafeSubstring with 50 as the length argument. Returns null when none matches.
        /// </summary>
        private string GetIdentitierFromGeneralData(EGovIdentifierType[] eGovIdentifier)
        {
            foreach (var item in eGovIdentifier)
            {
                if (item.SectorIdentifier == upvs_sector_identifier.SECTOR_UPVS.ToString())
                {
                    return Common.SafeSubstring(item.Identifier, 0, 50);
                }
            }
            return null;
        }

        private string ParseICOFromURI(string uri)
        {
            string[] vItem = uri.Split(new char[] {':', '/', '_'});
            if (vItem.Length > 4)
            {
                if (vItem[0] == "ico")
                {
                    return Regex.Replace(vItem[4], "[^0-9]", "");
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        private string ParseRodneCisloFromUri(string uri)
        {
            string[] vItem = uri.Split(new char[] { ':', '/', '_' });
            if (vItem.Length > 4)
            {
                if (vItem[0] == "rc")
                {
                    return Common.SafeSubstring(vItem[4], 0, 6) + "/" + Common.SafeSubstring(vItem[4], 6, 4);
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Searches the e-desk register for one contact and saves every page of hits through
        /// SaveContactDetails. Persons (PravnaForma below 2) are searched by given and family name;
        /// others by company number and then by name. Returns false only when an exception occurs,
        /// so finding nobody still returns true.
        /// </summary>
        private bool GetContactDetails(Osoba iOsoba)
        {
            try
            {
                IdentityRequestType vRequest = new IdentityRequestType();
                IdentityData[] vData = null;
                if (iOsoba.PravnaForma < 2)
                {
                    vRequest.PhysicalPerson = new PhysicalPersonRequestType();
                    vRequest.PhysicalPerson.GivenName = iOsoba.Meno;
                    vRequest.PhysicalPerson.FamilyName = iOsoba.Priezvisko;
                    PagingType Paging = new PagingType();
                    // Paging starts at index 1 with 100 records per page, and another page is
                    // requested only when a page came back exactly full. For example, 230 hits
                    // give pages starting at 1, 101 and 201, and the third page of 30 ends the
                    // loop. Exactly 100 hits cost one extra request.
                    Paging.StartIndex = 1;
                    Paging.NumRecordsPerPage = 100;
                    module.Log.LogIt("GetContactDetails - meno, priezvisko - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                    vData = module.GetEdeskInfo2(vRequest, SearchType.INMIDDLE, Paging);
                    if (vData == null)
                        module.Log.LogIt("GetContactDetails - response", "Osoba nebola nájdená na základe zadaných vyhľadávacích kritérií.");
                    while (vData != null)
                    {
                        module.Log.LogIt("GetContactDetails - response", FenmeTec.Xml.XmlCommon.SerializeObject(vData));
                        SaveContactDetails(vData, iOsoba);
                        if (vData.Count() == Paging.NumRecordsPerPage)
                        {
                            Paging.StartIndex += Paging.NumRecordsPerPage;
                            module.Log.LogIt("GetContactDetails - meno, priezvisko - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                            vData = module.GetEdeskInfo2(vRequest, SearchType.INMIDDLE, Paging);
                        }
                        else
                        {
                            vData = null;
                        }
                    }
                }
                else
                {
                    vRequest.CorporateBody = new CorporateBodyRequestType();
                    // The company search by number comes first and is skipped when ICO is empty.
                    if (iOsoba.ICO != string.Empty)
                    {
                        char padWith = '0';
                        // The number is left-padded with zeros to 8 digits, so "123456" becomes
                        // "00123456".
                        vRequest.CorporateBody.CompanyRegistrationNumber = iOsoba.ICO.PadLeft(8, padWith);
                        PagingType Paging = new PagingType();
                        Paging.StartIndex = 1;
                        Paging.NumRecordsPerPage = 100;
                        module.Log.LogIt("GetContactDetails - IČO = '" + iOsoba.ICO + "' - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                        vData = module.GetEdeskInfo2(vRequest, SearchType.BEGINWITH, Paging);
                        if (vData == null)
                            module.Log.LogIt("GetContactDetails - response", "Osoba nebola nájdená na základe zadaných vyhľadávacích kritérií.");
                        while (vData != null)
                        {
                            module.Log.LogIt("GetContactDetails - response", FenmeTec.Xml.XmlCommon.SerializeObject(vData));
                            SaveContactDetails(vData, iOsoba);
                            if (vData.Count() == Paging.NumRecordsPerPage)
                            {
                                Paging.StartIndex += Paging.NumRecordsPerPage;
                                module.Log.LogIt("GetContactDetails - IČO = '" + iOsoba.ICO + "' - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                                vData = module.GetEdeskInfo2(vRequest, SearchType.BEGINWITH, Paging);
                            }
                            else
                            {
                                vData = null;
                            }
                        }
                    }
                    // Then runs a search by the long name, when one is given, with the company
                    // number cleared.
                    if ((vData == null) & (iOsoba.NazovDlhy != string.Empty))
                    {
                        vRequest.CorporateBody.CompanyRegistrationNumber = string.Empty;
                        vRequest.CorporateBody.CorporateBodyName = iOsoba.NazovDlhy;
                        PagingType Paging = new PagingType();
                        Paging.StartIndex = 1;
                        Paging.NumRecordsPerPage = 100;
                        module.Log.LogIt("GetContactDetails - Názov = '" + iOsoba.NazovDlhy + "' - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                        vData = module.GetEdeskInfo2(vRequest, SearchType.INMIDDLE, Paging);
                        if (vData == null)
                            module.Log.LogIt("GetContactDetails - response", "Osoba nebola nájdená na základe zadaných vyhľadávacích kritérií.");
                        while (vData != null)
                        {
                            module.Log.LogIt("GetContactDetails - response", FenmeTec.Xml.XmlCommon.SerializeObject(vData));
                            SaveContactDetails(vData, iOsoba);
                            if (vData.Count() == Paging.NumRecordsPerPage)
                            {
                                Paging.StartIndex += Paging.NumRecordsPerPage;
                                module.Log.LogIt("GetContactDetails - Názov = '" + iOsoba.NazovDlhy + "' - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                                vData = module.GetEdeskInfo2(vRequest, SearchType.BEGINWITH, Paging);
                            }
                            else
                            {
                                vData = null;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("GetContactDetails - request - ERROR", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Looks up a list of identity URIs with an exact search and saves every page of results.
        /// Used for message senders that are not known locally.
        /// </summary>
        private bool GetUnknownContactDetails(List<string> iList)
        {
            try
            {
                IdentityRequestType vRequest = new IdentityRequestType();
                IdentityData[] vData = null;
                // All URIs go into one request as IdentityID values.
                vRequest.IdentityID = iList.ToArray();
                PagingType Paging = new PagingType();
                Paging.StartIndex = 1;
                Paging.NumRecordsPerPage = 100;
                module.Log.LogIt("GetUnknownContactDetails - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                vData = module.GetEdeskInfo2(vRequest, SearchType.EXACT, Paging);
                if (vData == null)
                    module.Log.LogIt("GetUnknownContactDetails - response", "Osoba nebola nájdená na základe zadaných vyhľadávacích kritérií.");
                while (vData != null)
                {
                    module.Log.LogIt("GetUnknownContactDetails - response", FenmeTec.Xml.XmlCommon.SerializeObject(vData));
                    SaveContactDetails(vData, null);
                    if (vData.Count() == Paging.NumRecordsPerPage)
                    {
                        Paging.StartIndex += Paging.NumRecordsPerPage;
                        module.Log.LogIt("GetUnknownContactDetails - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                        vData = module.GetEdeskInfo2(vRequest, SearchType.EXACT, Paging);
                    }
                    else
                    {
                        vData = null;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("GetUnknownContactDetails - request - ERROR", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Same exact search as GetUnknownContactDetails, used for the birth-number URIs built by
        /// SynchronizeContactsFORodneCislo.
        /// </summary>
        private bool GetContactDetailsByList(List<string> iList)
        {
            try
            {
                IdentityRequestType vRequest = new IdentityRequestType();
                IdentityData[] vData = null;
                vRequest.IdentityID = iList.ToArray();
                PagingType Paging = new PagingType();
                Paging.StartIndex = 1;
                Paging.NumRecordsPerPage = 100;
                module.Log.LogIt("GetContactDetailsByList - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                vData = module.GetEdeskInfo2(vRequest, SearchType.EXACT, Paging);
                if (vData == null)
                    module.Log.LogIt("GetContactDetailsByList - response", "Osoba nebola nájdená na základe zadaných vyhľadávacích kritérií.");
                while (vData != null)
                {
                    module.Log.LogIt("GetContactDetailsByList - response", FenmeTec.Xml.XmlCommon.SerializeObject(vData));
                    SaveContactDetails(vData, null);
                    if (vData.Count() == Paging.NumRecordsPerPage)
                    {
                        Paging.StartIndex += Paging.NumRecordsPerPage;
                        module.Log.LogIt("GetUnknownContactDetails - StartIndex = " + Paging.StartIndex.ToString(), FenmeTec.Xml.XmlCommon.SerializeObject(vRequest));
                        vData = module.GetEdeskInfo2(vRequest, SearchType.EXACT, Paging);
                    }
                    else
                    {
                        vData = null;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("GetContactDetailsByList - request - ERROR", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Looks up persons flagged with UPDATE_ARDACO_EDESK_INFO = 1 that have a birth number and
        /// both names, by building their exact identity URI. Requests go in batches of 50. Rows of
        /// a batch whose lookup completes get their flag cleared, and rows of a failed batch keep
        /// it for the next run.
        /// </summary>
        private bool SynchronizeContactsFORodneCislo()
        {
            module.Log.LogIt("SynchronizeContactsFORodneCislo", string.Empty);
            bool Result = true;
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            // UPPERRTS2 is a database function applied to both names. Slashes are removed from the
            // birth number in SQL.
            SQL.AppendLine("SELECT UPPERRTS2(B.MENO) AS MENO, UPPERRTS2(B.PRIEZVISKO) AS PRIEZVISKO, REPLACE(A.RODNE_CISLO, '/', '') AS RODNE_CISLO, A.JEDIN");
            SQL.AppendLine("  FROM ADRESAR A");
            SQL.AppendLine("  LEFT JOIN ADRESAR3 B ON B.ADRESAR = A.JEDIN");
            SQL.AppendLine("  JOIN ADRESAR_DETAILY C ON C.ADRESAR = A.JEDIN");
            SQL.AppendLine("  WHERE C.UPDATE_ARDACO_EDESK_INFO = 1 AND A.PRAVNA_FORMA < 2 AND A.RODNE_CISLO <> '' AND A.NOVY_FORMAT_MENA = 1 AND B.MENO <> '' AND B.PRIEZVISKO <> ''");
            cmd.CommandText = SQL.ToString();
            List<string> vList = new List<string>();
            List<int> vJedinList = new List<int>();
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                string URI = "rc://sk/" + vReader.GetString(2).Trim() +
                    "_" + vReader.GetString(1).ToLower().Trim() +
                    "_" + vReader.GetString(0).ToLower().Trim();
                // Removes the characters ( ) ; , * | & from the whole URI.
                URI = string.Join("", URI.Split(new char[] { '(', ')', ';', ',', '*', '|', '&' }));
                vList.Add(URI);
                vJedinList.Add(vReader.GetInt32(vReader.GetOrdinal("JEDIN")));
                // A full batch of 50 is sent at once. Both lists are cleared in finally, whatever
                // the outcome.
                if (vList.Count() == 50)
                {
                    try
                    {
                        if (GetContactDetailsByList(vList))
                        {
                            // Clears the flags only when the lookup returned true, which also
                            // happens when the service found nobody.
                            SetUpdateArdacoEDeskInfo(vJedinList, false, false);
                        }
                        else
                        {
                            Result = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        module.Log.LogIt("SynchronizeContactsFORodneCislo - CHYBA", string.Join("\r\n", vList));
                        module.Log.LogIt("General exception - Message", ex.Message);
                        if (ex.InnerException != null)
                            module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                        module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                        Result = false;
                    }
                    finally
                    {
                        vList.Clear();
                        vJedinList.Clear();
                    }
                }
            }
            // Sends the final, partial batch.
            if (vList.Count > 0)
            {
                try
                {
                    if (GetContactDetailsByList(vList))
                    {
                        SetUpdateArdacoEDeskInfo(vJedinList, false, false);
                    }
                    else
                    {
                        Result = false;
                    }
                }
                catch (Exception ex)
                {
                    module.Log.LogIt("SynchronizeContactsFORodneCislo - CHYBA", string.Join("\r\n", vList));
                    module.Log.LogIt("General exception - Message", ex.Message);
                    if (ex.InnerException != null)
                        module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                    module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                    Result = false;
                }
            }
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            // False when any batch failed.
            return Result;
        }

        /// <summary>
        /// Označí adresár ako synchornizovaný
        /// </summary>
        /// <param name="iJedin"></param>
        private void SetUpdateArdacoEDeskInfo( int iJedin, bool iBool, bool iPO)
        {
            // Single-contact form; wraps the id in a list.
            List<int> vList = new List<int>();
            vList.Add(iJedin);
            SetUpdateArdacoEDeskInfo(vList, iBool, iPO);
        }

        /// <summary>
        /// Označí adresáre ako synchornizované
        /// </summary>
        /// <param name="iList"></param>
        private void SetUpdateArdacoEDeskInfo(List<int> iList, bool iBool, bool iPO)
        {
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("UPDATE ADRESAR_DETAILY SET");
            // iPO selects the company flag UPDATE_ARDACO_EDESK_INFO_PO; otherwise the person flag
            // UPDATE_ARDACO_EDESK_INFO is used.
            if (iPO)
                SQL.AppendLine("UPDATE_ARDACO_EDESK_INFO_PO = @UPDATE_ARDACO_EDESK_INFO");
            else
                SQL.AppendLine("UPDATE_ARDACO_EDESK_INFO = @UPDATE_ARDACO_EDESK_INFO");
            SQL.AppendLine("  WHERE ADRESAR = @ADRESAR");
            cmd.CommandText = SQL.ToString();
            foreach (int vItem in iList)
            {
                cmd.Parameters.Clear();
                // iBool true sets the flag to 1 and false sets it to 0. The callers in this class
                // pass false to clear it.
                cmd.Parameters.Add("@UPDATE_ARDACO_EDESK_INFO", iBool ? 1 : 0);
                cmd.Parameters.Add("@ADRESAR", vItem);
                cmd.ExecuteNonQuery();
            }
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
        }

        #endregion

        #region SynchronizeContacts

        /// <summary>
        /// Looks up each flagged person by given and family name, one request per contact, and
        /// clears the person flag after a completed lookup.
        /// </summary>
        private bool SynchronizeContactsMenoPriezviskoFO()
        {
            module.Log.LogIt("SynchronizeContactsMenoPriezviskoFO", string.Empty);
            bool Result = true;
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT B.MENO, B.PRIEZVISKO, A.JEDIN");
            SQL.AppendLine("  FROM ADRESAR A");
            SQL.AppendLine("  LEFT JOIN ADRESAR3 B ON B.ADRESAR = A.JEDIN");
            SQL.AppendLine("  LEFT JOIN ADRESAR_DETAILY C ON C.ADRESAR = A.JEDIN");
            SQL.AppendLine("  WHERE C.UPDATE_ARDACO_EDESK_INFO = 1 AND A.PRAVNA_FORMA < 2 AND A.NOVY_FORMAT_MENA = 1 AND B.MENO <> '' AND B.PRIEZVISKO <> ''");
            cmd.CommandText = SQL.ToString();
            Osoba vOsoba;
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vOsoba = new Osoba();
                vOsoba.Jedin = vReader.GetInt32(vReader.GetOrdinal("JEDIN"));
                vOsoba.Meno = vReader.GetString(vReader.GetOrdinal("MENO")).Trim() ?? string.Empty;
                // Removes characters such as . # / % = | + , < > ; ' " and \ from both names
                // before they are sent.
                vOsoba.Meno = string.Join("", vOsoba.Meno.Split(new char[] { '.', '#', '/', '%', '=', '|', '+', ',', '<', '>', ';', '\'', '"', '\\' }));
                vOsoba.Priezvisko = vReader.GetString(vReader.GetOrdinal("PRIEZVISKO")).Trim() ?? string.Empty;
                vOsoba.Priezvisko = string.Join("", vOsoba.Priezvisko.Split(new char[] { '.', '#', '/', '%', '=', '|', '+', ',', '<', '>', ';', '\'', '"', '\\' }));
                // A value of 0 routes GetContactDetails to the person search.
                vOsoba.PravnaForma = 0;
                // Contacts whose names are empty after cleaning are only logged and keep their
                // flag.
                if ((vOsoba.Meno != string.Empty) & (vOsoba.Priezvisko != string.Empty))
                {
                    try
                    {
                        if (GetContactDetails(vOsoba))
                        {
                            SetUpdateArdacoEDeskInfo(vOsoba.Jedin, false, false);
                        }
                        else
                        {
                            Result = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        SQL.Clear();
                        SQL.AppendLine("JEDIN = " + vOsoba.Jedin.ToString());
                        SQL.AppendLine("MENO = '" + vOsoba.Meno + "'");
                        SQL.AppendLine("PRIEZVISKO = '" + vOsoba.Priezvisko + "'");
                        module.Log.LogIt("SynchronizeContactsMenoPriezviskoFO - CHYBA", SQL.ToString());
                        module.Log.LogIt("General exception - Message", ex.Message);
                        if (ex.InnerException != null)
                            module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                        module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                        Result = false;
                    }
                }
                else
                {
                    SQL.Clear();
                    SQL.AppendLine("JEDIN = " + vOsoba.Jedin.ToString());
                    SQL.AppendLine("MENO = '" + vOsoba.Meno + "'");
                    SQL.AppendLine("PRIEZVISKO = '" + vOsoba.Priezvisko + "'");
                    module.Log.LogIt("SynchronizeContacts - ERROR - missing fields for request", SQL.ToString());
                }
            }
            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return Result;
        }

        /// <summary>
        /// Looks up flagged companies (PRAVNA_FORMA of 2 or more) by long name alone, one request
        /// each, and clears the company flag after a completed lookup.
        /// </summary>
        private bool SynchronizeContactsPONazovDlhy()
        {
            module.Log.LogIt("SynchronizeContactsPONazovDlhy", string.Empty);
            bool Result = true;
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT A.NAZOV_DLHY, A.JEDIN, B.UPDATE_ARDACO_EDESK_INFO");
            SQL.AppendLine("  FROM ADRESAR A");
            SQL.AppendLine("  LEFT JOIN ADRESAR_DETAILY B ON B.ADRESAR = A.JEDIN");
            SQL.AppendLine("  WHERE B.UPDATE_ARDACO_EDESK_INFO_PO = 1 AND A.NAZOV_DLHY <> '' AND A.PRAVNA_FORMA >= 2");
            cmd.CommandText = SQL.ToString();
            Osoba vOsoba;
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vOsoba = new Osoba();
                vOsoba.Jedin = vReader.GetInt32(vReader.GetOrdinal("JEDIN"));
                vOsoba.PravnaForma = 2;
                vOsoba.NazovDlhy = vReader.GetString(vReader.GetOrdinal("NAZOV_DLHY"));
                // An empty ICO makes GetContactDetails skip the number search and search by name
                // only.
                vOsoba.ICO = string.Empty;
                try
                {
                    if (GetContactDetails(vOsoba))
                    {
                        SetUpdateArdacoEDeskInfo(vOsoba.Jedin, false, true);
                    }
                    else
                    {
                        Result = false;
                    }
                }
                catch (Exception ex)
                {
                    SQL.Clear();
                    SQL.AppendLine("JEDIN = " + vOsoba.Jedin.ToString());
                    SQL.AppendLine("NAZOV_DLHY = '" + vOsoba.NazovDlhy + "'");
                    module.Log.LogIt("SynchronizeContactsPONazovDlhy - CHYBA", SQL.ToString());
                    module.Log.LogIt("General exception - Message", ex.Message);
                    if (ex.InnerException != null)
                        module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                    module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                    Result = false;
                }
            }
            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return Result;
        }

        /// <summary>
        /// Looks up flagged contacts that have a company number, one request each, and clears their
        /// company flag in groups of 50.
        /// </summary>
        private bool SynchronizeContactsPOICO()
        {
            module.Log.LogIt("SynchronizeContactsPOICO", string.Empty);
            bool Result = true;
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT A.ICO, A.JEDIN, A.MESTO");
            SQL.AppendLine("  FROM ADRESAR A");
            SQL.AppendLine("  JOIN ADRESAR_DETAILY B ON B.ADRESAR = A.JEDIN");
            SQL.AppendLine("  WHERE B.UPDATE_ARDACO_EDESK_INFO_PO = 1 AND A.ICO <> '' AND A.PRAVNA_FORMA > 0");
            cmd.CommandText = SQL.ToString();
            Osoba vOsoba;
            List<int> vIntList = new List<int>();
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                vOsoba = new Osoba();
                // Every selected row is searched as a company, including those with PRAVNA_FORMA
                // 1.
                vOsoba.PravnaForma = 2;
                vOsoba.ICO = vReader.GetString(0).Trim();
                vOsoba.Mesto = vReader.GetString(2).Trim();
                try
                {
                    if (!GetContactDetails(vOsoba))
                    {
                        Result = false;
                    }
                    // The id is queued for clearing even when GetContactDetails returned false;
                    // only an exception in this block keeps the row flagged.
                    vIntList.Add(vReader.GetInt32(vReader.GetOrdinal("JEDIN")));
                    if (vIntList.Count() == 50)
                    {
                        SetUpdateArdacoEDeskInfo(vIntList, false, true);
                        vIntList.Clear();
                    }
                }
                catch (Exception ex)
                {
                    SQL.Clear();
                    SQL.AppendLine("IČO = " + vOsoba.ICO);
                    module.Log.LogIt("SynchronizeContactsPOICO - CHYBA", SQL.ToString());
                    module.Log.LogIt("General exception - Message", ex.Message);
                    if (ex.InnerException != null)
                        module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                    module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                    Result = false;
                }
            }
            // Clears the flags of the last, partial group.
            if (vIntList.Count > 0)
            {
                SetUpdateArdacoEDeskInfo(vIntList, false, true);
            }
            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return Result;
        }

        /// <summary>
        /// Synchronizuje kontakty, ktoré nie sú v ARDACO_EDESK_INFO. Skúša ich doplniť
        /// </summary>
        private bool SynchronizeUnknownContacts()
        {
            module.Log.LogIt("SynchronizeUnknownContacts", string.Empty);
            bool Result = true;
            int vJedin = 0;
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT A.SENDER_ID, A.JEDIN");
            SQL.AppendLine("  FROM ARDACO_MESSAGES A");
            // NOT IN with a correlated subquery keeps the messages whose SENDER_ID has no matching
            // GENERAL_DATA_URI.
            SQL.AppendLine("  WHERE A.SENDER_ID NOT IN (SELECT GENERAL_DATA_URI");
            SQL.AppendLine("                             FROM ARDACO_EDESK_INFO WHERE GENERAL_DATA_URI = A.SENDER_ID) AND");
            SQL.AppendLine("        A.SENDER_ID IS NOT NULL AND A.PARSOVANE = 1 AND A.JEDIN > @JEDIN");
            SQL.AppendLine("  ORDER BY A.JEDIN");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@JEDIN", GetLastUnknownArdacoMessagesJedin());
            List<string> vList = new List<string>();
            List<string> vCheck = new List<string>();
            FbDataReader vReader = cmd.ExecuteReader();
            while (vReader.Read())
            {
                if (!vCheck.Contains(vReader.GetString(0)))
                {
                    vList.Add(vReader.GetString(0));
                    vJedin = vReader.GetInt32(1);
                    // More than 9 entries, that is 10, triggers a request.
                    if (vList.Count() > 9)
                    {
                        try
                        {
                            if (GetUnknownContactDetails(vList))
                            {
                                // The mark moves only after a successful lookup, so the messages
                                // of a failed batch are read again in the next run.
                                SetLastUnknownArdacoMessagesJedin(vJedin);
                            }
                            else
                            {
                                Result = false;
                            }
                            vList.Clear();
                        }
                        catch (Exception ex)
                        {
                            module.Log.LogIt("SynchronizeUnknownContacts - CHYBA", string.Join("\r\n", vList));
                            module.Log.LogIt("General exception - Message", ex.Message);
                            if (ex.InnerException != null)
                                module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                            module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                            Result = false;
                        }
                    }
                }
            }
            //
            if (vList.Count > 0)
            {
                // The final partial batch is handled the same way.
                try
                {
                    if (GetUnknownContactDetails(vList))
                    {
                        SetLastUnknownArdacoMessagesJedin(vJedin);
                    }
                    else
                    {
                        Result = false;
                    }
                }
                catch (Exception ex)
                {
                    module.Log.LogIt("SynchronizeUnknownContacts - CHYBA", string.Join("\r\n", vList));
                    module.Log.LogIt("General exception - Message", ex.Message);
                    if (ex.InnerException != null)
                        module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                    module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                    Result = false;
                }
            }

            vReader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            #endregion SQL
            return Result;
        }

        #endregion

        #region Temp parser
        /// <summary>
        /// Parser for messages without a type. It currently tries only the multipart document
        /// format.
        /// </summary>
        private bool ParseUnknownMessageDataType(int iJedin, string iXML)
        {
            //  formát tu je MultiPartDocument
            bool res = false;
            if (!res)
                res = ParseMultiPartDocument(iJedin, iXML);
            return res;
        }

        /// <summary>
        /// Reads a message whose body holds a MultiPartDocument element and a q1:object element
        /// with extended output parameters. Both must be present for the document to be saved.
        /// </summary>
        private bool ParseMultiPartDocument(int iJedin, string iXML)
        {
            module.Log.LogIt("ParseMultiPartDocument", iXML);

            try
            {
                MessageDataType vMessage = FenmeTec.Xml.XmlCommon.Deserialize<MessageDataType>(iXML);
                if (vMessage != null)
                {
                    var vXmlNode = vMessage.MessageBody.Any;
                    UPVS.MultiPartDocumentType vMultiPartDocument = null;
                    UPVS.OutputExtendedParametersType vParams = null;
                    // An empty body returns true without saving, leaving the row unparsed.
                    if (vXmlNode.Count() > 0)
                    {
                        foreach (var vNode in vXmlNode)
                        {
                            // Both elements are matched by their prefixed names, so other prefixes
                            // are not recognised.
                            if (vNode.Name == "MultiPartDocument:MultiPartDocument")
                            {
                                vMultiPartDocument = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.MultiPartDocumentType>(vNode.OuterXml);
                            }
                            if (vNode.Name == "q1:object")
                            {
                                // The InnerXml of the q1:object element is read as the extended
                                // parameters.
                                vParams = FenmeTec.Xml.XmlCommon.Deserialize<UPVS.OutputExtendedParametersType>(vNode.InnerXml);
                            }
                        }
                        // If either part is missing, the method returns false and ParseMessages
                        // marks the row -1.
                        if ((vMultiPartDocument != null) && (vParams != null))
                            return SaveParsedMultiPartDocumentType(iJedin, vMessage, vMultiPartDocument, vParams);
                        else
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                module.Log.LogIt("ParseMessageDataType - Parsing error", iXML);
                module.Log.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Saves a multipart document the way SaveParsedMessageDataType saves a standard message.
        /// It writes the header fields, a fixed subject, MESSAGE_TYPE set to the
        /// MULTI_PART_DOCUMENT name and PARSOVANE = 1, then one object row per part. The
        /// transaction is committed in finally, also after an error, and Result reports the error.
        /// </summary>
        private bool SaveParsedMultiPartDocumentType(int iJedin, MessageDataType iMsg, UPVS.MultiPartDocumentType iContainer, UPVS.OutputExtendedParametersType iParams)
        {
            bool Result = true;
            DateTime mReceivedOn = new DateTime();
            if (iParams != null)
            {
                // ReceivedOn replaces CREATED unless it is the default DateTime.
                mReceivedOn = iParams.ReceivedOn;
            }
            #region SQL
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction myTrans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTrans;

            try
            {
                StringBuilder SQL = new StringBuilder();
                SQL.Clear();
                SQL.AppendLine("UPDATE ARDACO_MESSAGES SET");
                SQL.AppendLine("    SENDER_ID = @SENDER_ID,");
                SQL.AppendLine("    RECIPIENT_ID = @RECIPIENT_ID,");
                SQL.AppendLine("    CORRELATION_ID = @CORRELATION_ID,");
                SQL.AppendLine("    REFERENCE_ID = @REFERENCE_ID,");
                SQL.AppendLine("    POSP_ID = @POSP_ID,");
                SQL.AppendLine("    POSP_VERSION = @POSP_VERSION,");
                SQL.AppendLine("    MESSAGE_SUBJECT = @MESSAGE_SUBJECT,");
                SQL.AppendLine("    SENDER_REFERENCE = @SENDER_REFERENCE,");
                SQL.AppendLine("    RECIPIENT_REFERENCE = @RECIPIENT_REFERENCE,");
                if (mReceivedOn != default(DateTime))
                {
                    SQL.AppendLine("   CREATED = @CREATED,");
                }
                SQL.AppendLine("    MESSAGE_TYPE = @MESSAGE_TYPE,");
                SQL.AppendLine("    PARSOVANE = 1");
                SQL.AppendLine(" WHERE JEDIN = @JEDIN");
                cmd.CommandText = SQL.ToString();
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@JEDIN", iJedin);
                cmd.Parameters.Add("@SENDER_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.SenderID ?? string.Empty, 0, 100));
                cmd.Parameters.Add("@RECIPIENT_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.RecipientID ?? string.Empty, 0, 100));
                cmd.Parameters.Add("@CORRELATION_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.CorrelationID ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@REFERENCE_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.ReferenceID ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@POSP_ID", Common.SafeSubstringOrNull(iMsg.MessageHeader.PospId ?? string.Empty, 0, 50));
                cmd.Parameters.Add("@POSP_VERSION", Common.SafeSubstringOrNull(iMsg.MessageHeader.PospVersion ?? string.Empty, 0, 10));
                if (iContainer != null)
                {
                    cmd.Parameters.Add("@MESSAGE_SUBJECT", "Dokument z viacerých častí patriaci k súvisiacej správe");
                    cmd.Parameters.Add("@SENDER_REFERENCE", string.Empty);
                    cmd.Parameters.Add("@RECIPIENT_REFERENCE", string.Empty);
                }
                else
                {
                    cmd.Parameters.Add("@MESSAGE_SUBJECT", string.Empty);
                    cmd.Parameters.Add("@SENDER_REFERENCE", string.Empty);
                    cmd.Parameters.Add("@RECIPIENT_REFERENCE", string.Empty);
                }
                if (mReceivedOn != default(DateTime))
                {
                    cmd.Parameters.Add("@CREATED", mReceivedOn);
                }
                cmd.Parameters.Add("@MESSAGE_TYPE", ardaco_messages_messagetype.MULTI_PART_DOCUMENT.ToString());
                cmd.ExecuteNonQuery();
                if (iContainer != null && iContainer.Parts != null)
                {
                    SQL.Clear();
                    SQL.AppendLine("UPDATE OR INSERT INTO ARDACO_MESSAGES_OBJ");
                    SQL.AppendLine("  (ARDACO_MESSAGES, CLASS, DESCRIPTION, ENCODING,");
                    SQL.AppendLine("   ID, IS_SIGNED, MIME_TYPE, NAME,");
                    SQL.AppendLine("   BINARY)");
                    SQL.AppendLine("  VALUES");
                    SQL.AppendLine("  (@ARDACO_MESSAGES, @CLASS, @DESCRIPTION, @ENCODING,");
                    SQL.AppendLine("   @ID, @IS_SIGNED, @MIME_TYPE, @NAME,");
                    SQL.AppendLine("   @BINARY)");
                    SQL.AppendLine("  MATCHING (ARDACO_MESSAGES, ID)");
                    cmd.CommandText = SQL.ToString();
                    int i = 0;
                    // Parts are paired by position. The i-th integrity descriptor supplies ID,
                    // description, name and MIME type, and the i-th Parts entry supplies class,
                    // signature flag and data. If Parts is shorter, the index throws and the catch
                    // below ends the loop.
                    foreach (UPVS.MultiPartDocumentTypeIntegrityDescriptor _part in iContainer.IntegrityEnvelope)
                    {
                        UPVS.MultiPartDocumentTypePart vParam = iContainer.Parts[i];
                        module.Log.LogIt("SaveParsedMultiPartDocumentType", "Saving attachment ID = " + _part.PartId);
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@ARDACO_MESSAGES", iJedin);
                        cmd.Parameters.Add("@CLASS", Common.SafeSubstringOrNull(vParam.Class ?? string.Empty, 0, 50));
                        cmd.Parameters.Add("@DESCRIPTION", Common.SafeSubstringOrNull(Common.AssureValidWin1250(_part.Description ?? string.Empty), 0, 100));
                        cmd.Parameters.Add("@ENCODING", Common.SafeSubstringOrNull(UPVS.encoding.Base64.ToString(), 0, 10));
                        cmd.Parameters.Add("@ID", Common.SafeSubstringOrNull(_part.PartId ?? string.Empty, 0, 50));
                        cmd.Parameters.Add("@IS_SIGNED", vParam.IsSignedSpecified ? vParam.IsSigned : false);
                        cmd.Parameters.Add("@MIME_TYPE", Common.SafeSubstringOrNull(Common.AssureValidWin1250(_part.MIMEType ?? string.Empty), 0, 50));
                        // The description also serves as the object name.
                        cmd.Parameters.Add("@NAME", Common.SafeSubstringOrNull(Common.AssureValidWin1250(_part.Description ?? string.Empty), 0, 100));
                        // The part's data string is stored as UTF-8 bytes, and its encoding is
                        // always recorded as Base64.
                        cmd.Parameters.Add("@BINARY", vParam.Data != null ? Encoding.UTF8.GetBytes(vParam.Data) : null);
                        cmd.ExecuteNonQuery();
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                module.Log.LogIt("SaveParsedMultiPartDocumentType - Saving error", string.Empty);
                module.Log.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    module.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                module.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                Result = false;
            }
            finally
            {
                // Committed even after an exception, so the header update stays when saving a part
                // failed.
                cmd.Transaction.Commit();
                cmd.Dispose();
                conn.Close();
                module.Log.LogIt("SaveParsedMultiPartDocumentType", "OK, JEDIN = " + iJedin.ToString());
            }
            #endregion SQL
            return Result;
        }
        #endregion
    }
}
