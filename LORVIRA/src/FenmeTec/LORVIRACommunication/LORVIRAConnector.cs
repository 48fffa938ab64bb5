/*
 * Connects the communication module to its Firebird database and runs one pass of its work. Each
 * database helper opens its own pooled connection, runs a single transaction with the shared
 * options, then commits and closes before returning. Execute first passes the web-channel checks
 * and IsAlreadyRunning; then LoadConfig copies the LORVIRA_ rows of NASTAVENIA into fields and
 * into lorvira. UpdateSettings and AutomatickeOpakovanieExecute depend on those fields, so
 * LoadConfig must run first; then come sending, retrieving and status checks, with MoveTempData
 * after each step. NASTAVENIA is the shared state: LoadConfig reads flags that the Clear methods,
 * the repetition run and the certificate step later reset or stamp.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Data.Common;

using Lorvira;
using Lorvira.WPA;
using FenmeTec.Log;

namespace FenmeTec.LORVIRACommunication
{
    partial class LORVIRAConnector
    {
        /// <summary>
        /// Set by LoadConfig from LORVIRA_UPDATE_USERSLIST, or forced true when the hourly
        /// LORVIRA_LAST_UPDATE check fires; UpdateUsersListAndCertificates only refreshes users
        /// when it is true.
        /// </summary>
        bool NeedsUpdateUsersListAndCertificates;
        /// <summary>
        /// True when the LORVIRA_NEGATIVNE_SPRAC setting equals 1.
        /// </summary>
        bool MarkNegativeAsDone;
        /// <summary>
        /// Read from LORVIRA_AUTOMATICKE_OPAKOVANIE: 0 turns the repetition run off, 1 selects
        /// SP_LORVIRA_OPAKOVANIE_POZIAD and any other value selects SP_LORVIRA_OPAKOVANIE_POZIAD2.
        /// </summary>
        int AutomatickeOpakovanie;
        DateTime LastIsExecutableCheck;
        bool Development;
        /// <summary>
        /// Read from LORVIRA_DATABASE_ID and logged only when it is non-zero.
        /// </summary>
        int DatabaseID;

        /// <summary>
        /// Pooling is on, so each helper's Open and Close call hands a physical connection to and
        /// from the provider's pool, which keeps the one-connection-per-call pattern cheap.
        /// </summary>
        string BuildExekutorConnectionString()
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();

            cs.UserID = ExekutorConDetails.UserName;
            cs.Password = ExekutorConDetails.Password;
            cs.Database = ExekutorConDetails.DatabasePath;
            // Dialect 3 is the current SQL dialect of Firebird; it governs date types and quoted
            // identifiers in the queries below.
            cs.Dialect = 3;
            cs.Charset = "UTF8";
            cs.Pooling = true;
            cs.ServerType = FbServerType.Default;
            return cs.ToString();
        }

        /// <summary>
        /// Logs the error and returns null if opening fails, so the caller gets no connection
        /// object rather than an exception from this method.
        /// </summary>
        FbConnection CreateAndOpenConnection()
        {
            string csExekutor = BuildExekutorConnectionString();
            FbConnection con = new FbConnection(csExekutor);
            try
            {
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                return con;
            }
            catch (Exception exCon)
            {
                CommunicationLogger log = new CommunicationLogger("FirebirdConnection");
                log.LogIt("CreateAndOpenConnection()", exCon.ToString());
                return null;
            }
        }

        /// <summary>
        /// All helpers share these options. Write allows updates. NoWait makes a lock conflict
        /// raise an error at once instead of blocking. ReadCommitted with RecVersion lets reads see
        /// the latest committed version of a row even when another transaction holds an uncommitted
        /// change to it.
        /// </summary>
        FbTransactionOptions GetDefaultTransactionBehavior()
        {
            FbTransactionOptions opt = new FbTransactionOptions();
            opt.TransactionBehavior = FbTransactionBehavior.Write |
                FbTransactionBehavior.NoWait |
                FbTransactionBehavior.ReadCommitted |
                FbTransactionBehavior.RecVersion;
            return opt;
        }

        /// <summary>
        /// Returns true for any reason to stop: another LORVIRA.EXE attachment on the same database, a
        /// database version lower than the build part of Exekutor.exe two directories up, or an
        /// "!update.txt" file in that directory.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            // Later checks run only while this is still false, so the first reason found is the
            // one logged.
            bool isAlreadyRunning = false;
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            // One transaction covers all three checks and is committed at the end.
            FbTransaction trans = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = trans;

            // Check, if other versions of LORVIRA are not running
            cmd.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'LORVIRA.EXE'";
            FbDataReader r = cmd.ExecuteReader();
            // COUNT(*) always yields exactly one row, so the loop body runs once.
            while (r.Read())
            {
                isAlreadyRunning = (r.GetInt32(0) > 0);
                lorvira.Log.LogIt("IsAlreadyRunning", isAlreadyRunning ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                break;
            }
            r.Close();

            // check database version if it is not too old
            if (!isAlreadyRunning)
            {
                // The path is relative to the working directory, so the result depends on where
                // the process was started.
                int requiredVersion = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // ROWS 1 TO 1 with descending order keeps only the highest recorded version. If
                // DATABASE_UPDATES is empty, no row is read and this check passes.
                cmd.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                r = cmd.ExecuteReader();
                while (r.Read())
                {
                    int dbVersion = r.GetInt32(0);
                    // Example: dbVersion 120 against a build part of 125 stops the run; 125 or
                    // higher lets it continue.
                    if (dbVersion < requiredVersion)
                    {
                        isAlreadyRunning = true;
                        lorvira.Log.LogIt("IsAlreadyRunning", "Database version " + r.GetString(0) + " was found, communication module needs at least version " + requiredVersion + ". Execution will stop.");
                        break;
                    }
                }
            }

            // check, if there is no file named "!update.txt" two directories above the working directory
            if (!isAlreadyRunning)
            {
                if (File.Exists(Path.Combine("..", "..", "!update.txt")))
                {
                    isAlreadyRunning = true;
                    lorvira.Log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
                }
            }

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();
            return isAlreadyRunning;
        }

        /// <summary>
        /// Stores the expiry of the loaded bailiff certificate in the LORVIRA_CERTIFICATE_NOT_AFTER
        /// row. DateTime.MinValue acts as the marker for a certificate that was not loaded, and in
        /// that case nothing is written.
        /// </summary>
        public bool SetCertificateNotAfter()
        {
            if (lorvira.BailiffCertificateNotAfter == DateTime.MinValue)
            {
                lorvira.Log.LogIt("SetCertificateNotAfter", "Certificate was not loaded");
                return false;
            }

            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            // UPDATE OR INSERT ... MATCHING (PREMENNA) updates the row with this name if it exists
            // and inserts it otherwise, so exactly one row per setting name results.
            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM, PREMENNA) VALUES(@DATUM, 'LORVIRA_CERTIFICATE_NOT_AFTER')MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@DATUM", lorvira.BailiffCertificateNotAfter);
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            lorvira.Log.LogIt("SetCertificateNotAfter", "Certificate is valid until " + lorvira.BailiffCertificateNotAfter.ToString("dd.MM.yyyy"));
            return true;
        }

        /// <summary>
        /// Returns false at once when AutomatickeOpakovanie is 0. Otherwise returns whether the day
        /// interval stored in LORVIRA_AUTOMATICKE_OPAKOVANIE_DNI has elapsed; when it has, this
        /// method stamps today's date and runs the selected stored procedure.
        /// </summary>
        public bool AutomatickeOpakovanieExecute()
        {
            if (AutomatickeOpakovanie == 0)
            {
                return false;
            }
            else
            {
                bool execute = false;
                lorvira.Log.LogIt("AutomatickeOpakovanie", "Spustené automatické opakovanie súčinností.");
                FbConnection con = CreateAndOpenConnection();
                FbCommand cmd = new FbCommand();
                cmd.Connection = con;
                FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
                cmd.Transaction = myTran;

                // Returns 1 when at least CISLO days have passed since the last run date in DATUM;
                // a missing DATUM is replaced with a fixed past date, so the first pass triggers.
                cmd.CommandText = "SELECT IIF(CISLO <= CURRENT_DATE - COALESCE(DATUM, CAST('2015/1/1' AS DATE)), 1, 0) FROM NASTAVENIA WHERE PREMENNA='LORVIRA_AUTOMATICKE_OPAKOVANIE_DNI'";
                FbDataReader r = cmd.ExecuteReader();
                // If the settings row does not exist, no row is read and execute stays false.
                while (r.Read())
                {
                    execute = (r.GetInt32(0) == 1);
                    break;
                }
                r.Close();

                if (execute)
                {
                    // This stamps the row whose CISLO holds the interval, so the next run counts
                    // days from today.
                    cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (PREMENNA, DATUM) VALUES ('LORVIRA_AUTOMATICKE_OPAKOVANIE_DNI', CURRENT_DATE) MATCHING (PREMENNA)";
                    cmd.ExecuteNonQuery();
                    // CommitRetaining makes the date stamp durable while keeping the same
                    // transaction open. If the procedure below fails, today's stamp stays, and
                    // repetition waits a full interval before running again.
                    cmd.Transaction.CommitRetaining();
                    if (AutomatickeOpakovanie == 1)
                    {
                        cmd.CommandText = "EXECUTE PROCEDURE SP_LORVIRA_OPAKOVANIE_POZIAD";
                    }
                    else
                    {
                        cmd.CommandText = "EXECUTE PROCEDURE SP_LORVIRA_OPAKOVANIE_POZIAD2";
                    }
                    cmd.ExecuteNonQuery();
                    lorvira.Log.LogIt("AutomatickeOpakovanie", "Opakované súčinnosti boli zaevidované.");
                }
                else
                {
                    lorvira.Log.LogIt("AutomatickeOpakovanie", "Nie je potrebné opakovanie súčinností.");
                }

                cmd.Transaction.Commit();
                cmd.Dispose();
                con.Close();

                return execute;
            }
        }

        /// <summary>
        /// Returns false only when IsExecutableFromWeb refuses the run. Every other path returns
        /// true: a new config from the web, another running instance, and a caught exception all
        /// count as handled.
        /// </summary>
        public bool Execute()
        {
            lorvira.Log.LogIt(".NET version", Environment.Version.ToString());

            // If this is not Admin or Default Channel where this module can be executed, stop right here...
            if (!IsExecutableFromWeb()) return false;

            // If new versions of Lorvira.exe.config need to be copied
            if (IsNewLorviraExeConfigFromWeb()) return true;

            // check whether we can execute, meaning no other version of LORVIRA.exe is running, database is updated to correct version and
            // "!update.txt" file doesn't exist two directories above the working directory
            if (!IsAlreadyRunning())
            {
                try
                {
                    VymazStareProtokoly();

                    // LoadConfig as shown returns true or throws, so this block runs unless it
                    // throws. Its fields and the certificates it loads are needed by every step
                    // below.
                    if (LoadConfig())
                    {
                        UpdateSettings();

                        bool automatickeOpakovanie = AutomatickeOpakovanieExecute();
                        MoveTempData();

                        // SendMessages(true) is called again for as long as it returns true, and
                        // MoveTempData runs between blocks of requests.
                        while (SendMessages(true))
                        {
                            MoveTempData();
                            lorvira.Log.LogIt("SendMessages", "Next block of requests is being prepared to send to the banks.");
                        }
                        MoveTempData();

                        bool retrieved = RetrieveMessages();
                        MoveTempData();

                        // Repeats while InternalRetrieveMessagesAgain reports more to fetch,
                        // moving temporary data after each pass.
                        while (InternalRetrieveMessagesAgain())
                        {
                            MoveTempData();
                        }
                        MoveTempData();

                        bool statusChecked = CheckMessageStatuses();
                        MoveTempData();

                        // Runs after the exchange steps, so the stored expiry and last-execution
                        // mark describe a pass that got this far without an exception.
                        SetCertificateNotAfter();
                        SetLastExecution();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the steps above ends the pass here. The message and stack
                    // trace are written as two separate log entries.
                    CommunicationLogger log = new CommunicationLogger("Exception");
                    log.LogIt("General exception - Message", ex.Message);
                    log.LogIt("General exception - StackTrace", ex.StackTrace);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads every NASTAVENIA row whose PREMENNA starts with LORVIRA_ and applies the known
        /// names. Unknown names are ignored, and a name with no row leaves its target as it was.
        /// Ends by telling lorvira to load its certificates.
        /// </summary>
        public bool LoadConfig()
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            // A missing DATUM_CAS is replaced with a fixed past timestamp, so LORVIRA_LAST_UPDATE
            // without a value always counts as older than one hour.
            cmd.CommandText = "SELECT PREMENNA, TEXT, CISLO, COALESCE(DATUM_CAS, CAST('2015/1/1' AS TIMESTAMP)) FROM NASTAVENIA WHERE PREMENNA STARTING 'LORVIRA_'";
            FbDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                string nazov = r.GetString(0);
                string text = string.Empty;
                float cislo = 0;
                int cislo2 = 0;
                DateTime datum = DateTime.MinValue;
                if (!r.IsDBNull(1))
                {
                    text = r.GetString(1);
                }
                // A NULL CISLO leaves both numeric forms at 0, so the flags tested with == 1 stay
                // false.
                if (!r.IsDBNull(2))
                {
                    // The same column is read twice: as a float for the == 1 flag checks, and as
                    // an int for the day and ID settings.
                    cislo = r.GetFloat(2);
                    cislo2 = r.GetInt32(2);
                }
                datum = r.GetDateTime(3);

                switch (nazov)
                {
                    case "LORVIRA_LOGIN":
                        lorvira.Credentials.Login = text;
                        break;
                    case "LORVIRA_PASSWORD":
                        lorvira.Credentials.Password = text;
                        break;
                    case "LORVIRA_ORGANISATION_ID":
                        lorvira.Sender.OrganisationID = (int)cislo;
                        break;
                    case "LORVIRA_ORG_UNIT_ID":
                        lorvira.Sender.OrgUnitID = text;
                        break;
                    case "LORVIRA_PERSON_ID":
                        lorvira.Sender.PersonID = text;
                        break;
                    case "LORVIRA_ORG_UNIT_NAME":
                        lorvira.Sender.OrgUnitName = text;
                        break;
                    case "LORVIRA_BAILIFF_ID":
                        // Convert.ToInt32 throws FormatException for empty or non-numeric text,
                        // and the exception ends the whole pass in Execute's catch.
                        lorvira.BailiffID = Convert.ToInt32(text);
                        break;
                    case "LORVIRA_CERT_NAME":
                        lorvira.BailiffCertificateFile = text;
                        break;
                    case "LORVIRA_CERT_PASSWORD":
                        lorvira.BailiffCertificatePassword = text;
                        break;
                    case "LORVIRA_CERT_NAME_2":
                        lorvira.BailiffCertificateFileOld = text;
                        break;
                    case "LORVIRA_CERT_PASSWORD_2":
                        lorvira.BailiffCertificatePasswordOld = text;
                        break;
                    case "LORVIRA_LOG":
                        lorvira.Log.LogToFile = (cislo == 1);
                        break;
                    case "LORVIRA_UPDATE_USERSLIST":
                        this.NeedsUpdateUsersListAndCertificates = (cislo == 1);
                        break;
                    case "LORVIRA_LAST_UPDATE":
                        // True when the last update is more than one hour old. Example: last
                        // update at 09:00 and now 10:30 gives 10:00 < 10:30, so true; at 09:40 it
                        // would be false.
                        this.DailyUsersListUpdate = (datum.AddHours(1).CompareTo(DateTime.Now) < 0);
                        break;
                    case "LORVIRA_REQUEST_SPECIAL":
                        this.RequestSpecial = (cislo == 1);
                        break;
                    case "LORVIRA_REQUEST_9002":
                        this.RequestPaymentsSummary = (cislo == 1);
                        break;
                    case "LORVIRA_NEGATIVNE_SPRAC":
                        this.MarkNegativeAsDone = (cislo == 1);
                        break;
                    case "LORVIRA_REQUEST_SPECIAL_DAYS":
                        this.RetrieveMessagesDaysBackward = cislo2;
                        break;
                    case "LORVIRA_AUTOMATICKE_OPAKOVANIE":
                        this.AutomatickeOpakovanie = cislo2;
                        break;
                    case "LORVIRA_DATABASE_ID":
                        this.DatabaseID = cislo2;
                        break;
                }
            }
            r.Close();

            if (this.DatabaseID != 0)
            {
                lorvira.Log.LogIt("LoadConfig", "DatabaseID = " + this.DatabaseID);
            }

            // A due daily update forces the user refresh even when the manual
            // LORVIRA_UPDATE_USERSLIST flag is 0.
            if (this.DailyUsersListUpdate)
            {
                lorvira.Log.LogIt("LoadConfig", "Daily based update of UsersList will take place.");
                this.NeedsUpdateUsersListAndCertificates = this.DailyUsersListUpdate;
            }

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            lorvira.Log.LogIt("LoadConfig", string.Empty);

            lorvira.LoadCertificates();

            return true;
        }

        /// <summary>
        /// Upserts one row of LORVIRA_USERS keyed by USER_ID and sets AKTIVNY_TEMP to 1, which
        /// marks the user as present for the closing ActivateAllActiveUsers step.
        /// </summary>
        bool UpdateUsersListAndCertificatesInDatabase(int userID, GetUserInfoResponse userInfo, GetCertificateByUserIdResponse userCert)
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "UPDATE OR INSERT INTO LORVIRA_USERS (USER_ID,NAME,STREET,CITY,ZIP,ICO,TAXID,VATID,CONTACTPERSON,FPCERT,CERT,AKTIVNY_TEMP) VALUES(@USER_ID,@NAME,@STREET,@CITY,@ZIP,@ICO,@TAXID,@VATID,@CONTACTPERSON,@FPCERT,@CERT,1)MATCHING (USER_ID)";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@USER_ID", userID);
            cmd.Parameters.Add("@NAME", userInfo.UserInfo.Name);
            cmd.Parameters.Add("@STREET", userInfo.UserInfo.Address.Street);
            cmd.Parameters.Add("@CITY", userInfo.UserInfo.Address.City);
            cmd.Parameters.Add("@ZIP", userInfo.UserInfo.Address.ZIP);
            cmd.Parameters.Add("@ICO", userInfo.UserInfo.ICO);
            cmd.Parameters.Add("@TAXID", userInfo.UserInfo.TaxID);
            cmd.Parameters.Add("@VATID", userInfo.UserInfo.VATID);
            cmd.Parameters.Add("@CONTACTPERSON", userInfo.UserInfo.ContactPerson);
            UTF8Encoding enc = new UTF8Encoding();
            // FPCert is stored as its UTF-8 bytes; GetCertificateByFP encodes its argument the
            // same way so that the byte comparison matches.
            cmd.Parameters.Add("@FPCERT", enc.GetBytes(userInfo.UserInfo.FPCert));
            cmd.Parameters.Add("@CERT", userCert.Certificate);
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            lorvira.Log.LogIt("UpdateUsersListAndCertificatesInDatabase", "UserID = " + userID.ToString() + " FPCert = " + userInfo.UserInfo.FPCert);

            return true;
        }

        /// <summary>
        /// Packs a date as day, then month, then year in decimal digits. Example: day 7, month 4,
        /// year 2000 gives 7,000,000 + 40,000 + 2,000 = 7,042,000. Because the day leads, these
        /// numbers do not sort in date order; the largest value, for day 31, stays well inside the
        /// int range.
        /// </summary>
        int DateToInteger(DateTime Date)
        {
            int cislo = Date.Day * 1000000 + Date.Month * 10000 + Date.Year;
            return cislo;
        }

        /// <summary>
        /// Resets the manual LORVIRA_UPDATE_USERSLIST flag and stamps LORVIRA_LAST_UPDATE with the
        /// current timestamp in the same transaction, so the hourly check in LoadConfig restarts
        /// from now.
        /// </summary>
        bool ClearUserListUpdateFlag()
        {
            lorvira.Log.LogIt("ClearUserListUpdateFlag", "Cleared flag for manual and daily based update of user list.");

            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            // A plain UPDATE: if the row does not exist, nothing is inserted.
            cmd.CommandText = "UPDATE NASTAVENIA SET CISLO=0 WHERE PREMENNA = 'LORVIRA_UPDATE_USERSLIST'";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS,PREMENNA) VALUES(CURRENT_TIMESTAMP,'LORVIRA_LAST_UPDATE')MATCHING (PREMENNA)";
            cmd.Parameters.Clear();
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            return true;
        }

        /// <summary>
        /// Sets LORVIRA_REQUEST_SPECIAL back to 0, so LoadConfig reads RequestSpecial as false on
        /// later runs; if the row is missing, nothing is written.
        /// </summary>
        bool ClearRequestSpecialFlag()
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "UPDATE NASTAVENIA SET CISLO=0 WHERE PREMENNA = 'LORVIRA_REQUEST_SPECIAL'";
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            return true;
        }

        /// <summary>
        /// Sets LORVIRA_REQUEST_9002 back to 0, the setting LoadConfig maps to
        /// RequestPaymentsSummary; if the row is missing, nothing is written.
        /// </summary>
        bool ClearRequestPaymentsSummaryFlag()
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "UPDATE NASTAVENIA SET CISLO=0 WHERE PREMENNA = 'LORVIRA_REQUEST_9002'";
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            return true;
        }

        public bool UpdateSettings()
        {
            UpdateUsersListAndCertificates();
            return true;
        }

        /// <summary>
        /// Refreshes users in two phases. First every AKTIVNY_TEMP is cleared, then each listed
        /// user that was fetched without a Status is upserted with AKTIVNY_TEMP 1, and finally
        /// AKTIVNY is copied from AKTIVNY_TEMP. Users missing from the list, or whose fetch
        /// returned a Status, end up with AKTIVNY 0, and AKTIVNY itself changes only in that last
        /// step.
        /// </summary>
        bool UpdateUsersListAndCertificates()
        {
            if (NeedsUpdateUsersListAndCertificates)
            {
                lorvira.Log.LogIt("UpdateUsersListAndCertificates", "NeedsUpdateUsersListAndCertificates");
                GetUsersListResponse usersList = lorvira.GetUsersList(1);
                // A null Users list is treated as a failure, and its Status code and description
                // are logged. In that case the flag is not cleared, so the refresh is attempted
                // again on the next run.
                if (usersList.Users != null)
                {
                    DeactiveAllUsers();
                    for (int i = 0; i < usersList.Users.Count; i++)
                    {
                        int userID = usersList.Users[i].UserID;
                        GetUserInfoResponse userInfo = lorvira.GetUserInfo(userID);
                        GetCertificateByUserIdResponse userCert = lorvira.GetCertificateByUserId(userID);
                        // The non-short-circuit & evaluates both conditions, and a user is written
                        // only when both responses carry a null Status.
                        if (userInfo.Status == null & userCert.Status == null)
                        {
                            UpdateUsersListAndCertificatesInDatabase(userID, userInfo, userCert);
                        }
                    }
                    // User ID 4 is fetched and stored on its own after the list, with the same
                    // Status test.
                    GetUserInfoResponse userInfoExt = lorvira.GetUserInfo(4);
                    GetCertificateByUserIdResponse userCertExt = lorvira.GetCertificateByUserId(4);
                    if (userInfoExt.Status == null & userCertExt.Status == null)
                    {
                        UpdateUsersListAndCertificatesInDatabase(4, userInfoExt, userCertExt);
                    }
                    // Must come after all the upserts, because it copies AKTIVNY_TEMP into AKTIVNY
                    // in a single statement.
                    ActivateAllActiveUsers();
                    return (ClearUserListUpdateFlag());
                }
                else
                {
                    lorvira.Log.LogIt("UpdateUsersListAndCertificates", "No users found - " + usersList.Status.Code.ToString() + " - " + usersList.Status.Description);
                    return false;
                }
            }
            else
            {
                lorvira.Log.LogIt("UpdateUsersListAndCertificates", "no update needed");
                return true;
            }
        }

        bool ActivateAllActiveUsers()
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "UPDATE LORVIRA_USERS SET AKTIVNY=AKTIVNY_TEMP";
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            return true;
        }

        bool DeactiveAllUsers()
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "UPDATE LORVIRA_USERS SET AKTIVNY_TEMP=0";
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();

            return true;
        }

        /// <summary>
        /// Looks up the stored certificate whose FPCERT equals the UTF-8 bytes of the given string.
        /// If several rows match, the last one read wins. Returns null when no row or an empty blob
        /// is found.
        /// </summary>
        X509Certificate2 GetCertificateByFP(string FPCert)
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "SELECT CERT FROM LORVIRA_USERS WHERE FPCERT=@FPCERT";
            UTF8Encoding enc = new UTF8Encoding();
            cmd.Parameters.Add("@FPCERT", enc.GetBytes(FPCert));
            FbDataReader r = cmd.ExecuteReader();
            byte[] blob = new byte[0];
            while (r.Read())
            {
                // Passing a null buffer makes GetBytes return the field length, which sizes the
                // array that the second call then fills.
                blob = new byte[r.GetBytes(0, 0, null, 0, Int32.MaxValue)];
                r.GetBytes(0, 0, blob, 0, blob.Length);
            }
            r.Close();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();
            if (blob.Length > 0)
            {
                X509Certificate2 cert = new X509Certificate2(blob);
                return cert;
            }
            else return null;
        }

        /// <summary>
        /// Same as GetCertificateByFP but keyed by USER_ID. FIRST 1 limits the read to one row, and
        /// null is returned when the user has no row or an empty certificate.
        /// </summary>
        X509Certificate2 GetCertificateByUserID(int UserID)
        {
            FbConnection con = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = con;
            FbTransaction myTran = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            cmd.Transaction = myTran;

            cmd.CommandText = "SELECT FIRST 1 CERT FROM LORVIRA_USERS WHERE USER_ID=@USER_ID";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@USER_ID", UserID);
            FbDataReader r = cmd.ExecuteReader();
            byte[] blob = new byte[0];
            while (r.Read())
            {
                blob = new byte[r.GetBytes(0, 0, null, 0, Int32.MaxValue)];
                r.GetBytes(0, 0, blob, 0, blob.Length);
            }
            r.Close();

            cmd.Transaction.Commit();
            cmd.Dispose();
            con.Close();
            if (blob.Length > 0)
            {
                X509Certificate2 cert = new X509Certificate2(blob);
                return cert;
            }
            else return null;
        }

        /// <summary>
        /// Deserializes a decrypted XML string into ResponseComplex. The string is first turned
        /// into bytes in the encoding its declaration names, because the reader works from bytes
        /// and must find them consistent with the declaration.
        /// </summary>
        ResponseComplex ParseResponseComplex(string DecryptedMsg)
        {
            byte[] xmlBytes;
            // ToLower makes the test case-insensitive. Any other declaration, or none, falls back
            // to UTF-16; without a byte-order mark the reader recognises UTF-16 from the byte
            // pattern of the opening characters.
            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ResponseComplex));
            MemoryStream stream = new MemoryStream(xmlBytes);
            // A null XmlResolver stops the reader from fetching external DTDs or entities that the
            // message refers to.
            XmlReader reader = new XmlTextReader(stream) { XmlResolver = null };
            ResponseComplex response = (ResponseComplex)serializer.Deserialize(reader);

            return response;
        }

        /// <summary>
        /// Same byte conversion and reader setup as ParseResponseComplex, producing a
        /// ResponseOther; malformed XML throws from Deserialize.
        /// </summary>
        ResponseOther ParseResponseOther(string DecryptedMsg)
        {
            byte[] xmlBytes;
            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ResponseOther));
            MemoryStream stream = new MemoryStream(xmlBytes);
            XmlReader reader = new XmlTextReader(stream) { XmlResolver = null };
            ResponseOther response = (ResponseOther)serializer.Deserialize(reader);

            return response;
        }

        /// <summary>
        /// Same conversion as ParseResponseComplex, but for a PaymentSummary message.
        /// </summary>
        PaymentSummary ParsePaymentSummary(string DecryptedMsg)
        {
            byte[] xmlBytes;
            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(PaymentSummary));
            MemoryStream stream = new MemoryStream(xmlBytes);
            XmlReader reader = new XmlTextReader(stream) { XmlResolver = null };
            PaymentSummary response = (PaymentSummary)serializer.Deserialize(reader);

            return response;
        }

        /// <summary>
        /// Same conversion as ParseResponseComplex, producing a PNNewRequest.
        /// </summary>
        PNNewRequest ParsePNNewRequest(string DecryptedMsg)
        {
            byte[] xmlBytes;
            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(PNNewRequest));
            MemoryStream stream = new MemoryStream(xmlBytes);
            XmlReader reader = new XmlTextReader(stream) { XmlResolver = null };
            PNNewRequest response = (PNNewRequest)serializer.Deserialize(reader);

            return response;
        }

        /// <summary>
        /// Same conversion as ParseResponseComplex, producing a PNRepeatedRequest. Deserialize
        /// throws InvalidOperationException when the root element does not match the type.
        /// </summary>
        PNRepeatedRequest ParsePNRepeatedRequest(string DecryptedMsg)
        {
            byte[] xmlBytes;
            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                xmlBytes = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(PNRepeatedRequest));
            MemoryStream stream = new MemoryStream(xmlBytes);
            XmlReader reader = new XmlTextReader(stream) { XmlResolver = null };
            PNRepeatedRequest response = (PNRepeatedRequest)serializer.Deserialize(reader);

            return response;
        }
    }
}
