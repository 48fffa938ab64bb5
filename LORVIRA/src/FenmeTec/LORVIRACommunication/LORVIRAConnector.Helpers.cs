/*
 * Helper half of LORVIRAConnector. The constructor reads LORVIRA.ini for database credentials and
 * the Development flag. The database methods each open their own connection through
 * CreateAndOpenConnection, run inside one transaction from GetDefaultTransactionBehavior, commit,
 * and close. Two web checks gate a run: a per-program permission line in a remote modules.ini,
 * cached for five minutes in LastIsExecutableCheck, and a comparison that replaces the local
 * .config when the remote copy differs. Two nested classes shape request fields to fixed lengths
 * and split a 20-character message id.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using FenmeTec.IniFiles;
using FirebirdSql.Data.FirebirdClient;
using System.Text;
using Lorvira;
using FenmeTec.LORVIRACommunication;

namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {
        /// <summary>
        /// Shared module instance; its Log receives every log line in this class, and old-protocol
        /// cleanup is delegated to it.
        /// </summary>
        private LORVIRACommunicationModule lorvira = new LORVIRACommunicationModule();
        private bool DailyUsersListUpdate = true;
        private bool RequestSpecial = true;
        private bool RequestPaymentsSummary = true;
        private int RetrieveMessagesDaysBackward = 30;
        /// <summary>
        /// Filled by the constructor from the Settings section of LORVIRA.ini.
        /// </summary>
        private ExekutorConnection ExekutorConDetails = new ExekutorConnection();

        /// <summary>
        /// Sets STAV and the three message columns on rows matching RequestID, in LORVIRA_REQUESTS
        /// or, when iUpdateInTemp is set, LORVIRA_REQUESTS_TEMP. It returns true on every path that
        /// completes, and the elapsed time is logged.
        /// </summary>
        private bool UpdateStateMsgStatusByRequestID(int RequestID, int iUserID, int Stav, string MsgCode, string MsgDesc, string MsgValue,  bool iUpdateInTemp)
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            FbConnection myFbConnection = CreateAndOpenConnection();
            FbCommand myCommandDel = new FbCommand();
            myCommandDel.Connection = myFbConnection;
            FbTransaction myTransaction = myCommandDel.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommandDel.Transaction = myTransaction;

            StringBuilder myCommandText = new StringBuilder();
            // Only the fixed "_TEMP" suffix is concatenated into the SQL; every value goes through
            // a parameter. For example, iUpdateInTemp true gives "UPDATE LORVIRA_REQUESTS_TEMP SET
            // ...".
            myCommandText.AppendLine("UPDATE LORVIRA_REQUESTS" + (iUpdateInTemp ? "_TEMP" : string.Empty) + " SET STAV=@STAV, MSG_STATUS=@MSG_STATUS, MSG_DESC=@MSG_DESC, MSG_VALUE=@MSG_VALUE");
            myCommandText.AppendLine("WHERE REQUEST_ID = @REQUEST_ID");
            // The user filter applies only above 99. With iUserID 42, every row with that
            // REQUEST_ID is updated; with 150, only user 150's rows are. The parameter at the
            // later check uses the same test, so the placeholder and parameter always appear
            // together.
            if (iUserID > 99)
            {
                myCommandText.AppendLine("AND USER_ID = @USER_ID");
            }
            myCommandDel.CommandText = myCommandText.ToString();

            myCommandDel.Parameters.Add("@STAV", Stav);
            myCommandDel.Parameters.Add("@MSG_STATUS", MsgCode);
            myCommandDel.Parameters.Add("@MSG_DESC", MsgDesc);
            myCommandDel.Parameters.Add("@MSG_VALUE", MsgValue);
            myCommandDel.Parameters.Add("@REQUEST_ID", RequestID);
            if (iUserID > 99)
            {
                myCommandDel.Parameters.Add("@USER_ID", iUserID);
            }

            // The affected-row count is ignored, so zero matching rows still returns true.
            myCommandDel.ExecuteNonQuery();
            myCommandDel.Transaction.Commit();

            myCommandDel.Dispose();
            myFbConnection.Close();

            stopWatch.Stop();
            lorvira.Log.LogIt("UpdateStateMsgStatusByRequestID execution time is " + stopWatch.Elapsed.ToString(), string.Empty);
            return true;
        }

        /// <summary>
        /// Moves every row of LORVIRA_RESPONSES_TEMP and then every row of LORVIRA_REQUESTS_TEMP,
        /// in ascending JEDIN order, by calling one stored procedure per row. The single commit
        /// comes only after both loops finish.
        /// </summary>
        private void MoveTempData()
        {
            FbConnection myFbConnection = CreateAndOpenConnection();
            FbCommand myCommandBase = new FbCommand { Connection = myFbConnection };
            FbTransaction myTransaction = myCommandBase.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommandBase.Transaction = myTransaction;
            // A second command on the same connection and transaction runs the procedure calls
            // while the reader on the first command is still open.
            FbCommand myCommandDel = new FbCommand { Connection = myFbConnection, Transaction = myTransaction };

            myCommandBase.CommandText = "SELECT JEDIN FROM LORVIRA_RESPONSES_TEMP ORDER BY JEDIN";
            FbDataReader myReader = myCommandBase.ExecuteReader();

            while (myReader.Read())
            {
                lorvira.Log.LogIt("LORVIRA_RESPONSES_TEMP >> LORVIRA_RESPONSES  JEDIN = " + myReader.GetValue(0)?.ToString(), string.Empty);
                myCommandDel.CommandText = "EXECUTE PROCEDURE SP_MOVE_LORVIRA_RESPONSES(@JEDIN)";
                // Parameters are cleared on each row, so exactly one @JEDIN is bound per call.
                myCommandDel.Parameters.Clear();
                myCommandDel.Parameters.Add("@JEDIN", myReader.GetValue(0));
                myCommandDel.ExecuteNonQuery();
            }
            myReader.Close();

            // Requests are read only after all responses have been moved and the first reader is
            // closed.
            myCommandBase.CommandText = "SELECT JEDIN FROM LORVIRA_REQUESTS_TEMP ORDER BY JEDIN";
            myReader = myCommandBase.ExecuteReader();

            while (myReader.Read())
            {
                lorvira.Log.LogIt("LORVIRA_REQUESTS_TEMP >> LORVIRA_REQUESTS  JEDIN = " + myReader.GetValue(0)?.ToString(), string.Empty);
                myCommandDel.CommandText = "EXECUTE PROCEDURE SP_MOVE_LORVIRA_REQUESTS(@JEDIN)";
                myCommandDel.Parameters.Clear();
                myCommandDel.Parameters.Add("@JEDIN", myReader.GetValue(0));
                myCommandDel.ExecuteNonQuery();
            }
            myReader.Close();

            myCommandBase.Transaction.Commit();
            myCommandBase.Dispose();

            myFbConnection.Close();
        }

        public void VymazStareProtokoly()
        {
            lorvira.Log.VymazStareProtokoly(14);
        }

        /// <summary>
        /// LORVIRA.ini is looked up beside the executable. Development becomes true only when the
        /// value is exactly "1". Only the database path is logged, never the user name or password.
        /// </summary>
        public LORVIRAConnector()
        {
            lorvira.Log.LogIt("LORVIRA communication modul started", string.Empty);

            string iniFilePath = Path.GetDirectoryName(Application.ExecutablePath);
            IniFile iniFile = new IniFile(iniFilePath + Path.DirectorySeparatorChar + "LORVIRA.ini");

            ExekutorConDetails.DatabasePath = iniFile.ReadString("Settings", "Database");
            ExekutorConDetails.UserName = iniFile.ReadString("Settings", "User_Name");
            ExekutorConDetails.Password = iniFile.ReadString("Settings", "Password");
            Development = iniFile.ReadString("Settings", "Development") == "1";
            lorvira.Log.LogIt("Database", ExekutorConDetails.DatabasePath);
        }

        /// <summary>
        /// Upsert keyed by PREMENNA: MATCHING makes repeated runs update the single
        /// 'LORVIRA_LAST_EXECUTION' row instead of adding new ones. DATUM_CAS takes the database
        /// server's CURRENT_TIMESTAMP, not the local clock.
        /// </summary>
        public bool SetLastExecution()
        {
            FbConnection myFbConnection = CreateAndOpenConnection();

            FbCommand myCommand = new FbCommand();
            myCommand.Connection = myFbConnection;
            FbTransaction myTransaction = myCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            myCommand.Transaction = myTransaction;
            myCommand.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'LORVIRA_LAST_EXECUTION')MATCHING (PREMENNA)";
            myCommand.Parameters.Clear();

            myCommand.ExecuteNonQuery();
            myCommand.Transaction.Commit();
            myCommand.Dispose();
            myFbConnection.Close();
            lorvira.Log.LogIt("SetLastExecution", string.Empty);
            return true;
        }

        /// <summary>
        /// Builds a zero-valued variable part. Items and ItemsElementName are parallel arrays:
        /// index 0 of the names array marks Items[0] as an InterestValue, here 0.
        /// </summary>
        private ctDebtVariablePart CreateEmptyDebtVariablePart()
        {
            ctDebtVariablePart myInterestPart = new ctDebtVariablePart
            {
                InterestDateStart = new DateTime(2000, 1, 1),
                Periodicity = ctDebtVariablePartPeriodicity.rr,
                Items = new decimal[1],
                ItemsElementName = new ItemsChoiceType[1]
            };
            myInterestPart.Items[0] = 0;
            myInterestPart.ItemsElementName[0] = ItemsChoiceType.InterestValue;

            return myInterestPart;
        }

        /// <summary>
        /// Returns true without a download if the last granted check is under five minutes old.
        /// Otherwise it looks for the line starting with the upper-cased exe file name and "=", and
        /// grants only when the rest is exactly "OK". For example, "Lorvira.exe" gives the prefix
        /// "LORVIRA.EXE=": "LORVIRA.EXE=OK" grants, while "LORVIRA.EXE=ok", a missing line or a
        /// download failure refuses.
        /// </summary>
        private bool IsExecutableFromWeb()
        {
            if (LastIsExecutableCheck >= DateTime.Now.AddMinutes(-5))
            {
                return true;
            }
            string iIsExecutable = string.Empty;
            string iModulesFileContent = string.Empty;

            string iProgramName = System.IO.Path.GetFileName(Application.ExecutablePath).ToUpper();

            try
            {
                using (WebClient wc = new WebClient())
                {
                    iModulesFileContent = wc.DownloadString("http://www.updates.example/_subdomeny/exekutor/modules.ini");

                    // Lines are split on CRLF only, and the first matching line wins.
                    string[] fileLines = System.Text.RegularExpressions.Regex.Split(iModulesFileContent, "\r\n");
                    foreach (string line in fileLines)
                    {
                        if (line.StartsWith(iProgramName + "="))
                        {
                            iIsExecutable = line.Remove(0, (iProgramName + "=").Length);
                            break;
                        }
                    }
                }
                lorvira.Log.LogIt("IsExecutableFromWeb", iIsExecutable);

            }
            catch (Exception ex)
            {
                // This message can never equal "OK", so any failure counts as a refusal; the full
                // exception goes to a separate "IsExecutableFromWeb" log.
                iIsExecutable = "An unknown error occured during checking the running permission.";

                lorvira.Log.LogIt("IsExecutableFromWeb", iIsExecutable);
                FenmeTec.Log.CommunicationLogger myOwnLog = new FenmeTec.Log.CommunicationLogger("IsExecutableFromWeb");
                myOwnLog.LogIt("IsExecutableFromWeb()", ex.ToString());
            }

            // Only a granted permission is remembered for 5 minutes; a refusal is asked again.
            if (iIsExecutable == "OK") LastIsExecutableCheck = DateTime.Now;
            return iIsExecutable == "OK";
        }

        /// <summary>
        /// Compares the remote config text with the local "&lt;exe path&gt;.config". When the
        /// remote text is non-empty and differs, it overwrites the local file and returns true, and
        /// the logged message says the module will end. Matching content or any error, which is
        /// logged to both logs, returns false.
        /// </summary>
        private bool IsNewLorviraExeConfigFromWeb()
        {
            string iWebFileContent = string.Empty;
            string iLocalFileContent = string.Empty;

            string iConfigPath = Path.GetFullPath(Application.ExecutablePath) + ".config";
            string iWebSite = "https://www.updates.example/_subdomeny/exekutor/Lorvira.exe.config";

            try
            {
                using (WebClient wc = new WebClient())
                {
                    iWebFileContent = wc.DownloadString(iWebSite);
                    iLocalFileContent = Common.FileToString(iConfigPath);

                    if (iWebFileContent != string.Empty & iLocalFileContent != iWebFileContent)
                    {
                        lorvira.Log.LogIt("IsNewLorviraExeConfigFromWeb", @"Konfiguračný súbor 'lorvira.exe.config' bol zmenený, nutná výmena. Modul bude ukončený.");
                        Common.StringToFile(iConfigPath, iWebFileContent);
                        return true;

                    }
                }
            }
            catch (Exception ex)
            {
                lorvira.Log.LogIt("IsNewLorviraExeConfigFromWeb", "Nastala chyba pri zisťovaní aktualizácie konfiguračného súboru 'Lorvira.exe.config'." + "\r\n" +
                    "Skontrolujte firewall či neblokuje prístup k " + iWebSite);

                FenmeTec.Log.CommunicationLogger myOwnLog = new FenmeTec.Log.CommunicationLogger("IsNewLorviraExeConfigFromWeb");
                myOwnLog.LogIt("IsNewLorviraExeConfigFromWeb()", ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// The getters cut values to 15 characters for CaseID and AssignmentID and to 35 for
        /// AssignedBy, while the setters keep the full text. A 20-character case ID is read back as
        /// its first 15 characters. Each value must be assigned before it is read, since the getter
        /// reads its Length.
        /// </summary>
        private class RequestData
        {
            private string caseID;
            private string assignmentID;
            private string assignedBy;

            public string CaseID { get
                {
                    if (caseID.Length > 15)
                        return caseID.Substring(0, 15);
                    return caseID;
                } set { caseID = value; } }

            public string AssignmentID {
                get
                {
                    if (assignmentID.Length > 15)
                        return assignmentID.Substring(0, 15);
                    return assignmentID;
                }
                set { assignmentID = value; }
            }

            public string AssignedBy {
                get
                {
                    if (assignedBy.Length > 35)
                        return assignedBy.Substring(0, 35);
                    return assignedBy;
                }
                set { assignedBy = value; }
            }
            public int RequestID;
            public DateTime AssignmentDate;
            public int UserID;
            public int Typ;
        }

        /// <summary>
        /// Splits a 20-character id into 2 characters for IdUzla, 10 for IdSpravy, 2 for MsgTypeID
        /// and 6 digits for Recipient. For example, "AB0123456789CD000042" gives "AB",
        /// "0123456789", "CD" and 42. Any other length leaves the strings empty and Recipient 0,
        /// and non-numeric last six characters also leave Recipient 0.
        /// </summary>
        private class MessageIdParser
        {
            private string idUzla = string.Empty;
            public string IdUzla { get { return idUzla; } }
            private string idSpravy = string.Empty;
            public string IdSpravy { get { return idSpravy; } }
            private string msgTypeID = string.Empty;
            public string MsgTypeID { get { return msgTypeID; } }
            private int idRecipient;
            public int Recipient { get { return idRecipient; } }

            public MessageIdParser(string MyMsgId)
            {
                if (MyMsgId.Length == 20)
                {
                    idUzla = MyMsgId.Substring(0, 2);
                    idSpravy = MyMsgId.Substring(2, 10);
                    msgTypeID = MyMsgId.Substring(12, 2);

                    int iTemp = 0;
                    if (int.TryParse(MyMsgId.Substring(14, 6), out iTemp))
                    {
                        idRecipient = iTemp;
                    }
                }
            }
        }
    }
}
