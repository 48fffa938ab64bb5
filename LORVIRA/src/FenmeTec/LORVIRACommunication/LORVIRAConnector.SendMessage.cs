/*
 * Builds and sends one outgoing request to the bank for a queued row and, for request type 2,
 * loads the obliged person from the Firebird database. SendMessage picks a request class by the
 * numeric request type and fills its case identification from the RequestData and the connector's
 * BailiffID. It then hands the request and a shared ctOriginalSender to a type-specific loader,
 * which fills them, before passing both to lorvira.SendMessageToBank. LoadMessageType2 first reads
 * a stored person identification and, if that gives nothing, falls back to the address book and a
 * computed person type. It reports success through its bool result, which SendMessage uses to
 * decide whether to send.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using System.Security.Cryptography.X509Certificates;

using FirebirdSql.Data.FirebirdClient;


namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {
        /// <summary>
        /// Sends one request described by data and returns the bank's reply through response. The
        /// method's only return is true, so a caller can tell whether anything went out only by
        /// response, which stays null for unknown types and for type 2 when loading fails.
        /// </summary>
        private bool SendMessage(RequestData data, out Lorvira.WPA.SendMessageResponse response)
        {
            // The certificate is chosen by the request's user before any branch runs, so every
            // request type, and even the unknown-type path, runs with that user's bank certificate
            // set on the connector.
            lorvira.BankCertificate = GetCertificateByUserID(data.UserID);

            // Set before the switch so that every path that sends nothing still leaves the out
            // parameter assigned, as C# requires.
            response = null;

            // One sender object is shared by the loader and the send call of the chosen branch:
            // the loader fills it from the database and SendMessageToBank receives that same
            // instance.
            Lorvira.WPA.ctOriginalSender originalSender = new Lorvira.WPA.ctOriginalSender();

            // Types 2 and 3 use the older request classes with ctCaseIdentBailiff, and types 101
            // to 108 use ctCaseIdentBailiff2. All of them copy the same six case values.
            switch (data.Typ)
            {
                case 2: //žiadosť o informáciu (oznámenie o vydaní platobného príkazu) - zlúčená hlavička a banka
                    { // complex -====- begin of request type 2 - /RequestKDP

                        Lorvira.RequestComplex request = new Lorvira.RequestComplex();
                        // BailiffID comes from the connector rather than from data, so every
                        // request sent through one connector carries the same bailiff.
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate };
                            // An empty identification is needed here because LoadMessageType2
                            // reads ObligedIdent.Item to decide whether to run its fallback query.
                            // Without this object, that check would dereference null.
                            request.ObligedIdent = new Lorvira.ctPersonIdentification();
                            // Type 2 is the only branch whose send depends on its loader. When the
                            // person type cannot be resolved, nothing is sent and response stays
                            // null.
                            if (LoadMessageType2(request, data.UserID, originalSender))
                            {
                                // Type 2 passes null in place of a reply type, while every other
                                // branch passes the value its loader produced.
                                response = lorvira.SendMessageToBank(data.UserID, null, request, originalSender);
                            }
                    } // complex -====- end of request type 2 - /RequestKDP
                    break;
                case 3: //žiadosť o informáciu (oznámenie o vydaní platobného príkazu) oddelená
                    { // other -====- begin of request type 3 - /Request

                            Lorvira.RequestOther request = new Lorvira.RequestOther();
                            request.CaseIdent = new Lorvira.ctCaseIdentBailiff() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                            request.ObligedIdent = new Lorvira.ctPersonIdentification();
                            Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                            // The loader supplies msgType through an out parameter and fills the
                            // request and originalSender. The send on the next line is not gated
                            // on any loader result.
                            LoadMessageType3(request, data.UserID, out msgType, originalSender);
                            response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // other -====- end of request type 3 - /Request
                    break;
                case 101: //vytvorenie NNP
                    { // begin of request type 101 - OrderToCommence

                        Lorvira.OrderToCommence request = new Lorvira.OrderToCommence();
                        // No ObligedIdent is created for types 101 to 108. Anything beyond
                        // CaseIdent is left to LoadMessageType101 to LoadMessageType108.
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        // Types 102 to 108 below follow the same three steps: fill the request,
                        // get the reply type, then send unconditionally.
                        LoadMessageType101(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);

                    } // end of request type 101 - OrderToCommence
                    break;
                case 102: // zmena NNP
                    { // begin of request type 102 - request/OrderToCommenceChange
                        Lorvira.OrderToCommenceChange request = new Lorvira.OrderToCommenceChange();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType102(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);

                    } // end of request type 102 - request/OrderToCommenceChange
                    break;
                case 103: // zriadenie EXE
                    { // begin of request type 103 - request/ExecutionOrder
                        Lorvira.ExecutionOrder request = new Lorvira.ExecutionOrder();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType103(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // end of request type 103 - request/ExecutionOrder
                    break;
                case 104: // zmena EXE
                    { // begin of request type 104 - request/ExecutionOrderChange
                        Lorvira.ExecutionOrderChange request = new Lorvira.ExecutionOrderChange();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType104(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // end of request type 104 - request/ExecutionOrderChange
                    break;
                case 105: // žiadosť o vydanie príkazu k zrušeniu zablokovania
                    { // begin of request type 105 - request/OrderUnfreeze
                        Lorvira.OrderUnfreeze request = new Lorvira.OrderUnfreeze();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType105(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // end of request type 105 - request/OrderUnfreeze
                    break;
                case 106: // žiadosť o vydanie príkazu ku zrušeniu elbov
                    { // begin of request type 106 - request/ExecOrderCancellation
                        Lorvira.ExecOrderCancellation request = new Lorvira.ExecOrderCancellation();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType106(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // end of request type 106 - request/ExecOrderCancellation
                    break;
                case 107: // žiadosť o vydanie príkazu ku zastaveniu realizácie
                    { // begin of request type 107 - request/StopOrderExec
                        Lorvira.StopOrderExec request = new Lorvira.StopOrderExec();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate };
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType107(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // end of request type 107 - request/StopOrderExec
                    break;
                case 108: //Žiadosť o vydanie príkazu vzn
                    { // begin of request type 108 - request/SuspensionTermination
                        Lorvira.SuspensionTermination request = new Lorvira.SuspensionTermination();
                        request.CaseIdent = new Lorvira.ctCaseIdentBailiff2() {
                                                RequestID = data.RequestID,
                                                BailiffID = lorvira.BailiffID,
                                                CaseID = data.CaseID,
                                                AssignmentID = data.AssignmentID,
                                                AssignedBy = data.AssignedBy,
                                                AssignmentDate = data.AssignmentDate};
                        Lorvira.WPA.ctSendingEnvelope.InReplyToType msgType;
                        LoadMessageType108(request, out msgType, originalSender);
                        response = lorvira.SendMessageToBank(data.UserID, msgType, request, originalSender);
                    } // end of request type 108 - request/SuspensionTermination
                    break;

                // Unknown types are logged and set to STAV -2, so the send loop does not pick them
                // again; nothing is sent, and the method still returns true.
                default:
                    {
                        StringBuilder logMsg = new StringBuilder();
                        logMsg.AppendLine("Type of request = " + data.Typ.ToString());
                        logMsg.AppendLine();
                        logMsg.AppendLine("RequestID = " + data.RequestID.ToString());
                        logMsg.AppendLine("CaseID = " + data.CaseID);
                        lorvira.Log.LogIt("SendMessage - unknown type of request", logMsg.ToString());
                        // Example: a row with Typ 9 gets state -2, no error code and the text
                        // "Unknown type of request 9".
                        UpdateStateMsgStatusByRequestID(data.RequestID, data.UserID, -2, string.Empty, "Unknown type of request " + data.Typ, string.Empty, false);
                    }
                    break;
            }

            // Reached from every branch, including the unknown-type path, so true means only that
            // the switch finished, not that a message was sent.
            return true;
        }

        /// <summary>
        /// Copies the original-sender columns of the reader's current row into iOriginalSender. The
        /// query must select all five columns, since each is looked up by name.
        /// </summary>
        private void LoadOriginalSender(ref Lorvira.WPA.ctOriginalSender iOriginalSender, FbDataReader iReader)
        {
            // BAILIFF_CHANGE is read without a null check, so it must be non-null. It is narrowed
            // from int to sbyte, so only values from -128 to 127 keep their value.
            iOriginalSender.BailiffChange = (sbyte)iReader.GetInt32(iReader.GetOrdinal("BAILIFF_CHANGE"));
            // Each nullable column is copied only when it has a value. A NULL leaves the sender's
            // existing value in place, so a fresh ctOriginalSender keeps its defaults.
            if (!iReader.IsDBNull(iReader.GetOrdinal("ORIGINAL_BAILIFF_ID")))
            {
                iOriginalSender.OriginalBailiffID = iReader.GetInt32(iReader.GetOrdinal("ORIGINAL_BAILIFF_ID"));
            }
            if (!iReader.IsDBNull(iReader.GetOrdinal("ORIGINAL_RECORD_ID")))
            {
                iOriginalSender.RecordID = iReader.GetInt32(iReader.GetOrdinal("ORIGINAL_RECORD_ID"));
            }
            if (!iReader.IsDBNull(iReader.GetOrdinal("ORIGINAL_CASE_ID")))
            {
                iOriginalSender.OriginalCaseID = iReader.GetString(iReader.GetOrdinal("ORIGINAL_CASE_ID"));
            }
            if (!iReader.IsDBNull(iReader.GetOrdinal("ORIGINAL_ASSIGNMENT_ID")))
            {
                iOriginalSender.OriginalAssignmentID = iReader.GetString(iReader.GetOrdinal("ORIGINAL_ASSIGNMENT_ID"));
            }
        }
        ////////////////////////////////////////////////////////////////////////
        private bool LoadMessageType2(Lorvira.RequestComplex iRequest, int iUserID, Lorvira.WPA.ctOriginalSender iOriginalSender)
        {
            // Fills iRequest.ObligedIdent for a type 2 request and returns whether it may be sent.
            // It first reads LORVIRA_PERS_IDENT and, only if that leaves Item null, computes the
            // person type from the address book. Both queries run in one transaction on one
            // command.
            lorvira.Log.LogIt("LoadMessageType2", "LORVIRA_REQUESTS.REQUEST_ID = " + iRequest.CaseIdent.RequestID.ToString());
            // Becomes false only in a default branch for an unknown person type. No later step
            // sets it back to true, so a failure in the first query still blocks sending even if
            // the fallback fills ObligedIdent.
            bool isDataForSent = true;
            // ADRESAR and PersID serve only the error log at the end. They hold the keys from the
            // last row read, or 0 when no row was read.
            int ADRESAR = 0;
            int PersID = 0;

            FbConnection cnn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = cnn;
            // The transaction comes from the connector's default behaviour and is committed only
            // after both queries, so both reads share it.
            FbTransaction tr = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior());
            cmd.Transaction = tr;

            // This builder is reused three times: for the first query, for the fallback query
            // after Clear, and finally as the text of the error log.
            StringBuilder sqlCmd = new StringBuilder();
            //============= load LORVIRA_PERS_IDENT
            sqlCmd.AppendLine("SELECT a.JEDIN, a.ADRESAR, a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            // These details columns feed LoadOriginalSender. LORVIRA_DETAILS is an inner join, so
            // a request without a details row yields no row at all and goes to the fallback.
            sqlCmd.AppendLine("       c.BAILIFF_CHANGE, c.ORIGINAL_BAILIFF_ID, c.ORIGINAL_RECORD_ID, c.ORIGINAL_CASE_ID, c.ORIGINAL_ASSIGNMENT_ID");
            sqlCmd.AppendLine("FROM LORVIRA_PERS_IDENT a");
            sqlCmd.AppendLine("JOIN LORVIRA_REQUESTS b on b.JEDIN = A.LORVIRA_REQUESTS");
            sqlCmd.AppendLine("JOIN LORVIRA_DETAILS c ON c.LORVIRA_REQUESTS = B.JEDIN");
            sqlCmd.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            // The user filter is added only for user IDs above 99. For example, 100 restricts the
            // row to that user, while 99 or below matches the request ID for any user.
            if (iUserID > 99)
            {
                sqlCmd.AppendLine("AND B.USER_ID = @USER_ID");
            }
            // Limits the result to one row, so the loop below runs at most once.
            sqlCmd.AppendLine("ROWS 1 TO 1");

            cmd.CommandText = sqlCmd.ToString();
            // The command is reused, so its parameters are cleared each time new SQL is set, to
            // keep them matching the placeholders of that statement.
            cmd.Parameters.Clear();

            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            // Checked with the same condition as the SQL text, so @USER_ID is added exactly when
            // the statement references it.
            if (iUserID > 99)
            {
                cmd.Parameters.Add("@USER_ID", iUserID);
            }

            FbDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                PersID = dr.GetInt32(dr.GetOrdinal("JEDIN"));
                ADRESAR = dr.GetInt32(dr.GetOrdinal("ADRESAR"));

                // The original sender is loaded only from this first query. When it returns no
                // row, the fallback path leaves originalSender with its defaults.
                LoadOriginalSender(ref iOriginalSender, dr);

                // PERSON_TYPE_ID picks the identification shape: the branch uses it as an int, and
                // each object stores the same column read as a byte and cast to sbyte.
                switch (dr.GetInt32(dr.GetOrdinal("PERSON_TYPE_ID")))
                {
                    case 1:
                        {
                            // Type 1 carries RC, birth date and names. A NULL BIRTH_DATE becomes
                            // DateTime.MinValue, while RC, SURNAME and NAME are read without null
                            // checks and must be present.
                            iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                            {
                                PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID")),
                                Item = new Lorvira.ctPersonIdentificationPerson1()
                                {
                                    RC = dr.GetString(dr.GetOrdinal("RC")),
                                    BirthDate = (dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"))),
                                    Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                    Name = dr.GetString(dr.GetOrdinal("NAME"))
                                }
                            };
                        }
                        break;

                    case 2:
                        {
                            // Type 2 has the type 1 fields plus ICO, which must also be non-null.
                            iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                            {
                                PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID")),
                                Item = new Lorvira.ctPersonIdentificationPerson2()
                                {
                                    RC = dr.GetString(dr.GetOrdinal("RC")),
                                    BirthDate = (dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"))),
                                    ICO = dr.GetString(dr.GetOrdinal("ICO")),
                                    Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                    Name = dr.GetString(dr.GetOrdinal("NAME"))
                                }
                            };
                        }
                        break;

                    case 3:
                        {
                            // Type 3 is a company identified by ICO, organisation unit number,
                            // name and country code, with no birth date or RC.
                            iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                            {
                                PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID")),
                                Item = new Lorvira.ctPersonIdentificationCompany3()
                                {
                                    ICO = dr.GetString(dr.GetOrdinal("ICO")),
                                    SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                    Name = dr.GetString(dr.GetOrdinal("NAME")),
                                    CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                                }
                            };
                        }
                        break;

                    case 4:
                        {
                            // Type 4 has a birth date, names and country code but no RC or ICO.
                            iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                            {
                                PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID")),
                                Item = new Lorvira.ctPersonIdentificationPerson4()
                                {
                                    BirthDate = (dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"))),
                                    Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                    Name = dr.GetString(dr.GetOrdinal("NAME")),
                                    CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                                }
                            };
                        }
                        break;

                    case 5:
                        {
                            // Type 5 is a company without ICO, identified by organisation unit
                            // number, name and country code.
                            iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                            {
                                PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID")),
                                Item = new Lorvira.ctPersonIdentificationCompany5()
                                {
                                    SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                    Name = dr.GetString(dr.GetOrdinal("NAME")),
                                    CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                                }
                            };
                        }
                        break;

                    default:
                        // Any other stored type marks the request with state -2 and code 01501.
                        // ObligedIdent.Item stays null, so the fallback query still runs after
                        // this.
                        UpdateStateMsgStatusByRequestID(iRequest.CaseIdent.RequestID, iUserID, -2, "01501", "chybný typ osoby, skontrolujte RČ, IČO, ...", string.Empty, false);
                        isDataForSent = false;
                        break;
                }
            }// while (dr.Read()) load LORVIRA_PERS_IDENT
            // The reader must be closed before the same command executes the fallback query.
            dr.Close();

            //ak sa nenasli data v databáze (LORVIRA_PERS_IDENT, LORVIRA_PERS_IDENT2,
            //                               LORVIRA_PERS_IDENT_COMPANY_3,
            //                               LORVIRA_PERS_IDENT4, LORVIRA_PERS_IDENT_COMPANY_5
            //používa sa vypočítanie typu osoby PersonTypeID
            if (iRequest.ObligedIdent.Item == null)
            {
                sqlCmd.Clear();
                // The slashes are removed from RODNE_CISLO inside SQL, so RC reaches
                // DetectPersonType and the request as plain digits. For example, 123456/7890
                // becomes 1234567890.
                sqlCmd.AppendLine("SELECT A.JEDIN, A.PRAVNA_FORMA, REPLACE(A.RODNE_CISLO, '/', '') AS RC, A.DATUM_NARODENIA AS BIRTH_DATE, A.ICO,");
                // MENO and NAZOV_DLHY are cut to their first 250 characters. The aliases SURNAME,
                // NAME and BIRTH_DATE let the switch below read the same column names as the first
                // query.
                sqlCmd.AppendLine("       A.NOVY_FORMAT_MENA, B.PRIEZVISKO AS SURNAME, SUBSTRING(B.MENO FROM 1 FOR 250) AS NAME,");
                sqlCmd.AppendLine("       SUBSTRING(A.NAZOV_DLHY FROM 1 FOR 250) AS COMPANY_NAME,");
                // A missing organisation unit number becomes 0, so the GetInt32 for SNOU in types
                // 3 and 5 does not meet NULL.
                sqlCmd.AppendLine("       C.CISLO AS COUNTRY_CODE, COALESCE(A.CISLO_ORG_JEDNOTKY, 0) AS SNOU");
                sqlCmd.AppendLine("   FROM LORVIRA_REQUESTS E");
                sqlCmd.AppendLine("   JOIN LORVIRA D ON D.JEDIN = E.LORVIRA");
                sqlCmd.AppendLine("   JOIN ADRESAR A ON A.JEDIN = D.ADRESAR");
                // ADRESAR3 is a left join, so SURNAME and NAME can be NULL. Person types 1, 2 and
                // 4 read them without a null check, so those types need a matching ADRESAR3 row.
                sqlCmd.AppendLine("   LEFT JOIN ADRESAR3 B ON B.ADRESAR = A.JEDIN");
                // STATY is an inner join: an address whose STAT has no match in STATY yields no
                // row, and Item then stays null. The + 0 on both sides compares the keys as
                // expressions instead of plain columns.
                sqlCmd.AppendLine("   JOIN STATY C ON C.JEDIN + 0 = A.STAT + 0");
                // This query has no ROWS limit. If several rows match, the loop handles each one
                // and ObligedIdent ends as the last row's identification.
                sqlCmd.AppendLine("   WHERE E.REQUEST_ID = @REQUEST_ID");
                if (iUserID > 99)
                {
                    sqlCmd.AppendLine("        AND E.USER_ID = @USER_ID");
                }

                cmd.CommandText = sqlCmd.ToString();
                cmd.Parameters.Clear();

                cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                if (iUserID > 99)
                {
                    cmd.Parameters.Add("@USER_ID", iUserID);
                }

                dr = cmd.ExecuteReader();

                // When this query also returns no row, Item stays null while isDataForSent stays
                // true, so the method returns true.
                while (dr.Read())
                {
                    // In this query ADRESAR takes the JEDIN of the ADRESAR table, while the first
                    // query took the ADRESAR column of LORVIRA_PERS_IDENT.
                    ADRESAR = dr.GetInt32(dr.GetOrdinal("JEDIN"));
                    // A default DateTime equals DateTime.MinValue, so a NULL birth date reaches
                    // DetectPersonType as the same value the identification objects store.
                    DateTime birthDate = new DateTime();
                    int legalForm = dr.GetInt32(dr.GetOrdinal("PRAVNA_FORMA"));
                    string RC = dr.GetString(dr.GetOrdinal("RC"));
                    if (!dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")))
                    {
                        birthDate = dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"));
                    }
                    // ICO is read without a null check for every row, whatever type is detected
                    // later, so ADRESAR.ICO must be non-null here.
                    string ICO = dr.GetString(dr.GetOrdinal("ICO"));
                    int countryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"));
                    // The type is computed from legal form, RC, birth date, ICO and country code,
                    // and PersonTypeID in each branch below is set from this value rather than
                    // from a column.
                    int personType = DetectPersonType(legalForm, RC, birthDate, ICO, countryCode);

                    switch (personType)
                    {
                        case 1:
                            {
                                iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                                {
                                    PersonTypeID = (sbyte)personType,
                                    Item = new Lorvira.ctPersonIdentificationPerson1()
                                    {
                                        RC = dr.GetString(dr.GetOrdinal("RC")),
                                        BirthDate = (dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"))),
                                        Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                        Name = dr.GetString(dr.GetOrdinal("NAME"))
                                    }
                                };
                            }
                            break;

                        case 2:
                            {
                                iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                                {
                                    PersonTypeID = (sbyte)personType,
                                    Item = new Lorvira.ctPersonIdentificationPerson2()
                                    {
                                        RC = dr.GetString(dr.GetOrdinal("RC")),
                                        BirthDate = (dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"))),
                                        ICO = dr.GetString(dr.GetOrdinal("ICO")),
                                        Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                        Name = dr.GetString(dr.GetOrdinal("NAME"))
                                    }
                                };
                            }
                            break;

                        case 3:
                            {
                                // In the fallback, the company types take their name from
                                // COMPANY_NAME (NAZOV_DLHY), while the person types take NAME from
                                // ADRESAR3.
                                iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                                {
                                    PersonTypeID = (sbyte)personType,
                                    Item = new Lorvira.ctPersonIdentificationCompany3()
                                    {
                                        ICO = dr.GetString(dr.GetOrdinal("ICO")),
                                        SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                        Name = dr.GetString(dr.GetOrdinal("COMPANY_NAME")),
                                        CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                                    }
                                };
                            }
                            break;

                        case 4:
                            {
                                iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                                {
                                    PersonTypeID = (sbyte)personType,
                                    Item = new Lorvira.ctPersonIdentificationPerson4()
                                    {
                                        BirthDate = (dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE"))),
                                        Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                        Name = dr.GetString(dr.GetOrdinal("NAME")),
                                        CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                                    }
                                };
                            }
                            break;

                        case 5:
                            {
                                iRequest.ObligedIdent = new Lorvira.ctPersonIdentification()
                                {
                                    PersonTypeID = (sbyte)personType,
                                    Item = new Lorvira.ctPersonIdentificationCompany5()
                                    {
                                        SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                        Name = dr.GetString(dr.GetOrdinal("COMPANY_NAME")),
                                        CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                                    }
                                };
                            }
                            break;

                        default:
                            // Same handling as the first query's unknown type: state -2 with code
                            // 01501, and the request will not be sent.
                            UpdateStateMsgStatusByRequestID(iRequest.CaseIdent.RequestID, iUserID, -2, "01501", "chybný typ osoby, skontrolujte RČ, IČO, ...", string.Empty, false);
                            isDataForSent = false;
                            break;
                    }
                }// while (dr.Read()) vypocet PersonType
                dr.Close();
            }

            // The transaction is committed before the command is disposed and the connection is
            // closed. No other code path ends the transaction or closes the connection.
            tr.Commit();
            cmd.Dispose();
            cnn.Close();

            // The log entry is written only after the connection is closed. It names the last
            // ADRESAR and LORVIRA_PERS_IDENT keys read, and PersID stays 0 when the first query found
            // no row.
            if (isDataForSent == false)
            {
                sqlCmd.Clear();
                sqlCmd.AppendLine("Neznámy typ osoby!!!");
                sqlCmd.AppendLine("LORVIRA_PERS_IDENT.JEDIN = " + PersID.ToString());
                sqlCmd.AppendLine("ADRESAR.JEDIN = " + ADRESAR.ToString());
                lorvira.Log.LogIt("LoadMessageType2 - CHYBA", sqlCmd.ToString());
            }

            // SendMessage sends the type 2 request only when this is true.
            return isDataForSent;
        }
    }
}
