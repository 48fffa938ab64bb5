/*
 * Fills two outgoing request objects, StopOrderExec and SuspensionTermination, from a Firebird
 * database, and adds a periodicity mapping and a time-of-day gate for sending. Each loader opens
 * its own connection and transaction through CreateAndOpenConnection and
 * GetDefaultTransactionBehavior, then runs several queries keyed by the request's RequestID on one
 * command object. The first query is run twice, once to count the identity rows and once to fill
 * the identity array, and it also collects the IN_REPLY_TO values. A details query then copies
 * scalar fields and passes each row to LoadOriginalSender, and the transaction is committed before
 * the connection closes.
 */
using Lorvira;
using Lorvira.WPA;
using System;
using System.Data;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

namespace FenmeTec.LORVIRACommunication
{
    partial class LORVIRAConnector
    {
        /// <summary>
        /// Builds the StopOrderExec payload: the obliged identities, the stop date, the cause, the
        /// record id and the account-unfreeze block with its IBAN list. It returns the reply
        /// references through InReplyToList and always returns true when it finishes.
        /// </summary>
        private bool LoadMessageType107(StopOrderExec iRequest,
                                        out ctSendingEnvelope.InReplyToType InReplyToList,
                                        ctOriginalSender iOriginalSender)
        {
            // Starts empty so that each identity row read below can append its reply reference to
            // it.
            InReplyToList = new ctSendingEnvelope.InReplyToType();

            // This connection, command and transaction serve every query in the method and are
            // committed and closed only at the end.
            FbConnection lDBConnection = CreateAndOpenConnection();
            FbCommand lDBCommand = new FbCommand();
            lDBCommand.Connection = lDBConnection;
            FbTransaction lTransaction = lDBCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lDBCommand.Transaction = lTransaction;

            StringBuilder lSB = new StringBuilder();
            lSB.Clear();
            // Picks the identities linked through LORVIRA to this request, keeping only rows where
            // OLD_PERSON = 0 and VZTAH = 1.
            lSB.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            lSB.AppendLine("a.IN_REPLY_TO");
            lSB.AppendLine("FROM LORVIRA_PERS_IDENT a");
            lSB.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            lSB.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            lSB.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            lSB.AppendLine("AND OLD_PERSON = 0 AND VZTAH = 1");
            lDBCommand.CommandText = lSB.ToString();
            lDBCommand.Parameters.Clear();
            lDBCommand.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            FbDataReader lDataReader;
            // The first pass only counts rows, so that the identity array can be sized exactly
            // before it is filled.
            int lTempCnt = 0;
            lDataReader = lDBCommand.ExecuteReader();
            while (lDataReader.Read())
            {
                lTempCnt += 1;
            }
            lDataReader.Close();

            // With zero matching rows this is an empty array, not null, and the second pass adds
            // nothing.
            iRequest.ObligedIdents = new ctPersonIdentification[lTempCnt];
            // Must exist before the details query and the IBAN step below, because both write into
            // it.
            iRequest.AccountUnfreeze = new StopOrderExecAccountUnfreeze();

            // Starts at -1 because the index is incremented before use, so the first row lands at
            // index 0.
            lTempCnt = -1;
            // Runs the same command text and parameter again, so the rows come back for filling.
            lDataReader = lDBCommand.ExecuteReader();
            while (lDataReader.Read())
            {
                lTempCnt += 1;

                // Appended for every row, whatever its type, so the entries in InReplyToList line
                // up by position with ObligedIdents.
                InReplyToList.Add(lDataReader.GetString(lDataReader.GetOrdinal("IN_REPLY_TO")));

                // The type decides which identity shape is built; a value outside 1–5 matches no
                // case and leaves that array slot null.
                switch (lDataReader.GetInt32(lDataReader.GetOrdinal("PERSON_TYPE_ID")))
                {
                    case 1:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        // The type is read a second time, as a byte, and cast to sbyte for
                        // PersonTypeID.
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID = (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 1 carries RC, birth date, surname and name; a NULL BIRTH_DATE
                        // becomes new DateTime(), which is DateTime.MinValue.
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationPerson1
                        {
                            RC = lDataReader.GetString(lDataReader.GetOrdinal("RC")),
                            BirthDate = !lDataReader.IsDBNull(lDataReader.GetOrdinal("BIRTH_DATE")) ? lDataReader.GetDateTime(lDataReader.GetOrdinal("BIRTH_DATE")) : new DateTime(),
                            Surname = lDataReader.GetString(lDataReader.GetOrdinal("SURNAME")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME"))
                        };
                        break;
                    // Type 2 is type 1 plus ICO.
                    case 2:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID = (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationPerson2
                        {
                            RC = lDataReader.GetString(lDataReader.GetOrdinal("RC")),
                            BirthDate = !lDataReader.IsDBNull(lDataReader.GetOrdinal("BIRTH_DATE")) ? lDataReader.GetDateTime(lDataReader.GetOrdinal("BIRTH_DATE")) : new DateTime(),
                            ICO = lDataReader.GetString(lDataReader.GetOrdinal("ICO")),
                            Surname = lDataReader.GetString(lDataReader.GetOrdinal("SURNAME")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME"))
                        };
                        break;
                    // Type 3 has no RC or birth date; it uses ICO, SNOU, name and country code.
                    case 3:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID = 
                            (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationCompany3
                        {
                            ICO = lDataReader.GetString(lDataReader.GetOrdinal("ICO")),
                            SNOU = lDataReader.GetInt32(lDataReader.GetOrdinal("SNOU")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME")),
                            CountryCode = lDataReader.GetInt32(lDataReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    // Type 4 has no RC or ICO: birth date, surname, name and country code.
                    case 4:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID =
                            (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationPerson4
                        {
                            BirthDate = !lDataReader.IsDBNull(lDataReader.GetOrdinal("BIRTH_DATE")) ? lDataReader.GetDateTime(lDataReader.GetOrdinal("BIRTH_DATE")) : new DateTime(),
                            Surname = lDataReader.GetString(lDataReader.GetOrdinal("SURNAME")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME")),
                            CountryCode = lDataReader.GetInt32(lDataReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    // Type 5 is type 3 without ICO.
                    case 5:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID =
                            (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationCompany5
                        {
                            SNOU = lDataReader.GetInt32(lDataReader.GetOrdinal("SNOU")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME")),
                            CountryCode = lDataReader.GetInt32(lDataReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                }
            }
            lDataReader.Close();

            lSB.Clear();
            // Also selects the BAILIFF_CHANGE and ORIGINAL_* columns, so they are on the row that
            // LoadOriginalSender receives.
            lSB.AppendLine("SELECT A.DATE_EXECUTION_STOPPED, A.CAUSE, A.ACCOUNT_ENABLE, A.RECORD_ID,");
            lSB.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            lSB.AppendLine("FROM LORVIRA_DETAILS A");
            lSB.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            lSB.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            lDBCommand.CommandText = lSB.ToString();
            lDBCommand.Parameters.Clear();
            lDBCommand.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            lDataReader = lDBCommand.ExecuteReader();
            // Every row overwrites the same fields, so with several detail rows the last one wins;
            // with none, these fields keep their previous values and LoadOriginalSender is never
            // called.
            while (lDataReader.Read())
            {
                // A NULL stop date leaves DateExecutionStopped as it was, instead of writing a
                // default.
                if (!lDataReader.IsDBNull(lDataReader.GetOrdinal("DATE_EXECUTION_STOPPED")))
                {
                    iRequest.DateExecutionStopped = lDataReader.GetDateTime(lDataReader.GetOrdinal("DATE_EXECUTION_STOPPED"));
                }
                // Read as an int and narrowed to sbyte.
                iRequest.Cause = (sbyte)lDataReader.GetInt32(lDataReader.GetOrdinal("CAUSE"));
                // Only the exact value 1 enables the unfreeze; 0, 2 or any other value gives
                // false.
                iRequest.AccountUnfreeze.AccountEnable = lDataReader.GetInt32(lDataReader.GetOrdinal("ACCOUNT_ENABLE")) == 1;
                iRequest.CaseIdent.RecordID = lDataReader.GetInt32(lDataReader.GetOrdinal("RECORD_ID"));

                // Gets the reader while it is still on the current row, so it runs once per
                // details row.
                LoadOriginalSender(ref iOriginalSender, lDataReader);
            }
            lDataReader.Close();

            // A single 34-space placeholder; it is what gets sent when the unfreeze is disabled or
            // when no IBAN rows exist.
            iRequest.AccountUnfreeze.AccountNumber = new string[1];
            iRequest.AccountUnfreeze.AccountNumber[0] = string.Empty.PadLeft(34, ' ');

            // Depends on AccountEnable as left by the last details row.
            if (iRequest.AccountUnfreeze.AccountEnable)
            {
                lSB.Clear();
                lSB.AppendLine("SELECT A.IBAN");
                lSB.AppendLine("FROM LORVIRA_AMOUNT_UNFREEZE A");
                lSB.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
                lSB.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
                lSB.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
                lDBCommand.CommandText = lSB.ToString();
                lDBCommand.Parameters.Clear();
                lDBCommand.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                lDataReader = lDBCommand.ExecuteReader();
                // Restarts at 0 so the first IBAN overwrites the placeholder in slot 0 instead of
                // being added after it.
                lTempCnt = 0;
                while (lDataReader.Read())
                {
                    string[] lAccountNumbers = iRequest.AccountUnfreeze.AccountNumber;
                    // Grows the array by one per row: the first row keeps its length at 1, the
                    // second makes it 2, and so on. Changes go through a local because a property
                    // cannot be passed by ref.
                    Array.Resize(ref lAccountNumbers, lTempCnt + 1);
                    iRequest.AccountUnfreeze.AccountNumber = lAccountNumbers;
                    // PadLeft pads shorter values with leading spaces up to 34 characters; longer
                    // values are left as they are, not cut.
                    iRequest.AccountUnfreeze.AccountNumber[lTempCnt] = lDataReader.GetString(lDataReader.GetOrdinal("IBAN")).PadLeft(34, ' ');
                    lTempCnt += 1;
                }
                lDataReader.Close();
            }

            // Commits the reads and releases the command and the connection that the method
            // opened.
            lDBCommand.Transaction.Commit();
            lDBCommand.Dispose();
            lDBConnection.Close();
            return true;
        }

        /// <summary>
        /// Builds the SuspensionTermination payload in the same way as LoadMessageType107:
        /// identities and reply references first, then the revoke reason, record id and
        /// original-sender data. It has no account-unfreeze step.
        /// </summary>
        private bool LoadMessageType108(SuspensionTermination iRequest,
                                        out ctSendingEnvelope.InReplyToType InReplyToList,
                                        ctOriginalSender iOriginalSender)
        {
            InReplyToList = new ctSendingEnvelope.InReplyToType();

            // Own connection and transaction, shared by both queries below and committed at the
            // end.
            FbConnection lDBConnection = CreateAndOpenConnection();
            FbCommand lDBCommand = new FbCommand();
            lDBCommand.Connection = lDBConnection;
            FbTransaction lTransaction = lDBCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lDBCommand.Transaction = lTransaction;

            StringBuilder lSB = new StringBuilder();
            lSB.Clear();
            // Same identity query as in LoadMessageType107: rows for this request with OLD_PERSON
            // = 0 and VZTAH = 1.
            lSB.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            lSB.AppendLine("a.IN_REPLY_TO");
            lSB.AppendLine("FROM LORVIRA_PERS_IDENT a");
            lSB.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            lSB.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            lSB.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            lSB.AppendLine("AND OLD_PERSON = 0 AND VZTAH = 1");
            lDBCommand.CommandText = lSB.ToString();
            lDBCommand.Parameters.Clear();
            lDBCommand.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            FbDataReader lDataReader;
            // The counting pass sizes ObligedIdents before the second execution fills it.
            int lTempCnt = 0;
            lDataReader = lDBCommand.ExecuteReader();
            while (lDataReader.Read())
            {
                lTempCnt += 1;
            }
            lDataReader.Close();

            iRequest.ObligedIdents = new ctPersonIdentification[lTempCnt];

            // -1 plus the increment at the top of the loop puts the first row at index 0.
            lTempCnt = -1;
            lDataReader = lDBCommand.ExecuteReader();
            while (lDataReader.Read())
            {
                lTempCnt += 1;

                // One entry per row, in the same order as the ObligedIdents slots.
                InReplyToList.Add(lDataReader.GetString(lDataReader.GetOrdinal("IN_REPLY_TO")));

                // Same five identity shapes as in LoadMessageType107; any other type leaves its
                // slot null.
                switch (lDataReader.GetInt32(lDataReader.GetOrdinal("PERSON_TYPE_ID")))
                {
                    case 1:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID = (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationPerson1
                        {
                            RC = lDataReader.GetString(lDataReader.GetOrdinal("RC")),
                            BirthDate = !lDataReader.IsDBNull(lDataReader.GetOrdinal("BIRTH_DATE")) ? lDataReader.GetDateTime(lDataReader.GetOrdinal("BIRTH_DATE")) : new DateTime(),
                            Surname = lDataReader.GetString(lDataReader.GetOrdinal("SURNAME")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME"))
                        };
                        break;
                    case 2:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID = (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationPerson2
                        {
                            RC = lDataReader.GetString(lDataReader.GetOrdinal("RC")),
                            BirthDate = !lDataReader.IsDBNull(lDataReader.GetOrdinal("BIRTH_DATE")) ? lDataReader.GetDateTime(lDataReader.GetOrdinal("BIRTH_DATE")) : new DateTime(),
                            ICO = lDataReader.GetString(lDataReader.GetOrdinal("ICO")),
                            Surname = lDataReader.GetString(lDataReader.GetOrdinal("SURNAME")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME"))
                        };
                        break;
                    case 3:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID =
                            (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationCompany3
                        {
                            ICO = lDataReader.GetString(lDataReader.GetOrdinal("ICO")),
                            SNOU = lDataReader.GetInt32(lDataReader.GetOrdinal("SNOU")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME")),
                            CountryCode = lDataReader.GetInt32(lDataReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    case 4:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID =
                            (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationPerson4
                        {
                            BirthDate = !lDataReader.IsDBNull(lDataReader.GetOrdinal("BIRTH_DATE")) ? lDataReader.GetDateTime(lDataReader.GetOrdinal("BIRTH_DATE")) : new DateTime(),
                            Surname = lDataReader.GetString(lDataReader.GetOrdinal("SURNAME")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME")),
                            CountryCode = lDataReader.GetInt32(lDataReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    case 5:
                        iRequest.ObligedIdents[lTempCnt] = new ctPersonIdentification();
                        iRequest.ObligedIdents[lTempCnt].PersonTypeID =
                            (sbyte)lDataReader.GetByte(lDataReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.ObligedIdents[lTempCnt].Item = new ctPersonIdentificationCompany5
                        {
                            SNOU = lDataReader.GetInt32(lDataReader.GetOrdinal("SNOU")),
                            Name = lDataReader.GetString(lDataReader.GetOrdinal("NAME")),
                            CountryCode = lDataReader.GetInt32(lDataReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                }
            }
            lDataReader.Close();

            lSB.Clear();
            // Selects REASON_REVOKE in place of the stop date, cause and account flag, plus the
            // columns used by LoadOriginalSender.
            lSB.AppendLine("SELECT A.REASON_REVOKE, A.RECORD_ID,");
            lSB.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            lSB.AppendLine("FROM LORVIRA_DETAILS A");
            lSB.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            lSB.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            lDBCommand.CommandText = lSB.ToString();
            lDBCommand.Parameters.Clear();
            lDBCommand.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            lDataReader = lDBCommand.ExecuteReader();
            // As above, the last details row decides the values; with no rows, nothing is set and
            // LoadOriginalSender is not called.
            while (lDataReader.Read())
            {
                // Narrowed from int to sbyte.
                iRequest.ReasonRevoke = (sbyte)lDataReader.GetInt32(lDataReader.GetOrdinal("REASON_REVOKE"));
                iRequest.CaseIdent.RecordID = lDataReader.GetInt32(lDataReader.GetOrdinal("RECORD_ID"));

                LoadOriginalSender(ref iOriginalSender, lDataReader);
            }
            lDataReader.Close();

            // Commits, disposes the command and closes the connection, then reports success.
            lDBCommand.Transaction.Commit();
            lDBCommand.Dispose();
            lDBConnection.Close();
            return true;
        }
        /// <summary>
        /// Turns a stored number into the periodicity enum: 1 gives dd, 3 gives mm, and every other
        /// value, including 2, 0 and negatives, gives rr.
        /// </summary>
        private ctDebtVariablePartPeriodicity GetPeriodicity(int iValue)
        {
            // rr is the fallback for any value that neither branch matches.
            ctDebtVariablePartPeriodicity lRetVal = ctDebtVariablePartPeriodicity.rr;
            if (iValue == 1)
            {
                lRetVal = ctDebtVariablePartPeriodicity.dd;
            }
            else if (iValue == 3)
            {
                lRetVal = ctDebtVariablePartPeriodicity.mm;
            }
            return lRetVal;
        }
        /// <summary>
        /// Decides whether messages may be sent right now. In Development mode it always allows
        /// sending; otherwise it refuses on Saturdays and Sundays and outside hours 8 to 15.
        /// iVerbose only controls logging of the refusal, not the result.
        /// </summary>
        private bool IsSendMessageAllowed(bool iVerbose)
        {
            // The Development bypass is logged even when iVerbose is false.
            if (Development)
            {
                lorvira.Log.LogIt("Sendmessages", "time limitation is ignored for testing purposes");
                return true;
            }

            // Uses the local calendar day of the machine.
            if (DateTime.Today.DayOfWeek == DayOfWeek.Saturday | DateTime.Today.DayOfWeek == DayOfWeek.Sunday)
            {
                if (iVerbose)
                {
                    lorvira.Log.LogIt("Sendmessages", "will not be executed during weekend");
                }
                return false;
            }

            // The allowed whole hours are 8 through 15, so 15:59 passes (hour 15) and 16:00 is
            // refused (hour 16); 7:59 is refused because its hour is 7.
            if (DateTime.Now.Hour < 8 | DateTime.Now.Hour > 15)
            {
                if (iVerbose)
                {
                    lorvira.Log.LogIt("Sendmessages", "will not be executed before 8:00 and after 16:00");
                }
                return false;
            }

            // Reached only on a weekday within the allowed hours.
            return true;
        } 
    }
}
