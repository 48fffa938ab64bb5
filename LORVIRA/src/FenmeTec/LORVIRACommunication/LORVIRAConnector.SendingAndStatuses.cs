/*
 * Sends pending LORVIRA_REQUESTS rows through the lorvira service, polls the status of sent ones
 * and records the outcomes in the Firebird database. SendMessages first tags requests that lack a
 * usable assignment date. It then reads up to 500 eligible requests in priority order and calls
 * SendMessage for each, copying the request into LORVIRA_REQUESTS_TEMP before writing its message
 * id, state or error status onto those temp rows. CheckMessageStatuses runs only after the
 * configured number of minutes has passed since the stamp that SetLastCheckMessageStatus writes;
 * it polls in batches of 100 and writes the returned statuses back to LORVIRA_REQUESTS. Each
 * helper that writes opens its own connection and commits before returning, so its writes do not
 * depend on the caller's transaction.
 */
using FirebirdSql.Data.FirebirdClient;
using Lorvira.WPA;
using System;
using System.Data;
using System.Diagnostics;
using System.Text;

namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {

        /// <summary>
        /// Returns false when a gate check fails before or during the loop, when no eligible row is
        /// found, or when a send reports code 02307. Otherwise it returns true once any row was
        /// read, including when a null response ends the loop early.
        /// </summary>
        public bool SendMessages(bool iVerbose)
        {
            bool lResult = false;
            // Both gates are checked before any connection is opened, so a refused call touches
            // nothing in the database.
            if (!IsSendMessageAllowed(iVerbose))
            {
                lResult = false;
                return lResult;
            }
            if (!IsExecutableFromWeb())
            {
                lResult = false;
                return lResult;
            }

            StringBuilder lStr = new StringBuilder();
            lStr.Clear();
            // The tagging UPDATE and the SELECT share this transaction, which is committed only
            // after the loop. The per-request helpers called in the loop commit separately on
            // their own connections.
            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;
            lStr.Clear();

            // Tags pending, unprocessed requests of still-open cases (VYBAVENY = 0) whose type 1
            // SPISY_POVERENIA date is missing or not after 1995/11/30. A missing date, including
            // when no such row exists, becomes the cutoff itself through COALESCE, so it fails the
            // test. The final MSG_STATUS guard stops already tagged rows from being rewritten on
            // every run. The SELECT below requires a date after the same cutoff, so tagged rows
            // are never sent.
            lStr.AppendLine("UPDATE LORVIRA_REQUESTS");
            lStr.AppendLine("  SET MSG_STATUS='02416',");
            lStr.AppendLine("      MSG_DESC='Chýbajúci alebo nesprávny dátum vydania poverenia'");
            lStr.AppendLine("  WHERE JEDIN IN (SELECT A.JEDIN ");
            lStr.AppendLine("                    FROM LORVIRA_REQUESTS A");
            lStr.AppendLine("                    JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            lStr.AppendLine("                    JOIN SPISY C ON C.JEDIN=B.SPIS");
            lStr.AppendLine("                    LEFT JOIN SPISY_POVERENIA D ON D.SPISY = C.JEDIN AND D.TYP = 1");
            lStr.AppendLine("                    WHERE A.STAV = 0 AND");
            lStr.AppendLine("                          A.JEDIN = LORVIRA_REQUESTS.JEDIN AND");
            lStr.AppendLine("                          A.SPRACOVANA = 0 AND");
            lStr.AppendLine("                          C.VYBAVENY = 0 AND");
            lStr.AppendLine("                          COALESCE(D.DATUM, '1995/11/30') <= CAST('1995/11/30' AS DATE)) AND");
            lStr.AppendLine("        COALESCE(MSG_STATUS, '') <> '02416' AND");
            lStr.AppendLine("        STAV = 0 AND");
            lStr.AppendLine("        SPRACOVANA = 0");
            lCom.CommandText = lStr.ToString();
            lCom.ExecuteNonQuery();

            lStr.Clear();
            // Four branches, tagged PRIORITY2 1 to 4, sort first in this order: TYP above 100, TYP
            // 3, grouped TYP below 3, and ungrouped TYP below 3. For example, a TYP 3 request with
            // PRIORITY 9 still follows a TYP 150 request with PRIORITY 1. ROWS 1 TO 500 caps a run
            // at 500 rows, and the rest wait for a later call.
            lStr.AppendLine("SELECT * FROM (");
            lStr.AppendLine("  SELECT A.REQUEST_ID, A.USER_ID, A.TYP,");
            // CASE_ID is the first LORVIRA_FIX.CASE_ID for the case if one exists; otherwise it is
            // 'Ex ' followed by the case's CISLO_TEXT, for example 'Ex 123/45'.
            lStr.AppendLine("         COALESCE((SELECT FIRST 1 F.CASE_ID FROM LORVIRA_FIX F WHERE F.SPISY=D.JEDIN), 'Ex ' || D.CISLO_TEXT) AS CASE_ID,");
            lStr.AppendLine("         H.DATUM AS POV_DATUM, E.NAZOV_DLHY AS POV_VYDAL,");
            lStr.AppendLine("         H.CISLO AS POV_CISLO, A.PRIORITY, 1 AS PRIORITY2");
            lStr.AppendLine("    FROM LORVIRA_REQUESTS A ");
            lStr.AppendLine("    JOIN LORVIRA X ON X.JEDIN = A.LORVIRA ");
            lStr.AppendLine("    JOIN SPISY D ON D.JEDIN = X.SPIS");
            lStr.AppendLine("    LEFT JOIN SPISY_POVERENIA H ON H.SPISY = X.SPIS AND H.TYP = 1");
            lStr.AppendLine("    LEFT JOIN ADRESAR E ON E.JEDIN = H.ADRESAR");
            // The anti-join on LORVIRA_REQUESTS_TEMP skips any request already copied there, so a
            // request copied during an earlier run is not sent again.
            lStr.AppendLine("    LEFT JOIN LORVIRA_REQUESTS_TEMP G ON G.LORVIRA_REQUESTS = A.JEDIN");
            // Because H.DATUM must be after the cutoff, it is never NULL in a returned row, which
            // also means a matching type 1 SPISY_POVERENIA row exists.
            lStr.AppendLine("    WHERE A.STAV = 0 AND A.SPRACOVANA = 0 AND A.USER_ID IS NOT NULL AND COALESCE(H.DATUM, '1995/11/30') > CAST('1995/11/30' AS DATE) AND");
            lStr.AppendLine("          A.TYP > 100 AND G.JEDIN IS NULL");
            lStr.AppendLine("  UNION ALL");
            lStr.AppendLine("  SELECT A.REQUEST_ID, A.USER_ID, A.TYP,");
            lStr.AppendLine("         COALESCE((SELECT FIRST 1 F.CASE_ID FROM LORVIRA_FIX F WHERE F.SPISY=D.JEDIN), 'Ex ' || D.CISLO_TEXT) AS CASE_ID,");
            lStr.AppendLine("         H.DATUM AS POV_DATUM, E.NAZOV_DLHY AS POV_VYDAL,");
            lStr.AppendLine("         H.CISLO AS POV_CISLO, A.PRIORITY, 2 AS PRIORITY2");
            lStr.AppendLine("    FROM LORVIRA_REQUESTS A ");
            lStr.AppendLine("    JOIN LORVIRA X ON X.JEDIN = A.LORVIRA ");
            lStr.AppendLine("    JOIN SPISY D ON D.JEDIN = X.SPIS");
            lStr.AppendLine("    LEFT JOIN SPISY_POVERENIA H ON H.SPISY = X.SPIS AND H.TYP = 1");
            lStr.AppendLine("    LEFT JOIN ADRESAR E ON E.JEDIN = H.ADRESAR");
            lStr.AppendLine("    LEFT JOIN LORVIRA_REQUESTS_TEMP G ON G.LORVIRA_REQUESTS = A.JEDIN");
            lStr.AppendLine("    WHERE A.STAV = 0 AND A.SPRACOVANA = 0 AND A.USER_ID IS NOT NULL AND COALESCE(H.DATUM, '1995/11/30') > CAST('1995/11/30' AS DATE) AND");
            lStr.AppendLine("          A.TYP = 3 AND G.JEDIN IS NULL");
            lStr.AppendLine("  UNION ALL");
            // The grouped branch replaces USER_ID with the constant 4 and uses DISTINCT, so rows
            // that differ only in their user id collapse into one. Since 4 is not above 99, the
            // helpers later pass NULL to the copy procedure for this user id and update every
            // user's temp rows for the request.
            lStr.AppendLine("  SELECT DISTINCT A.REQUEST_ID, CAST('4' AS D_INTEGER) AS USER_ID, A.TYP,");
            lStr.AppendLine("         COALESCE((SELECT FIRST 1 F.CASE_ID FROM LORVIRA_FIX F WHERE F.SPISY=D.JEDIN), 'Ex ' || D.CISLO_TEXT) AS CASE_ID,");
            lStr.AppendLine("         H.DATUM AS POV_DATUM, E.NAZOV_DLHY AS POV_VYDAL,");
            lStr.AppendLine("         H.CISLO AS POV_CISLO, A.PRIORITY, 3 AS PRIORITY2");
            lStr.AppendLine("    FROM LORVIRA_REQUESTS A ");
            lStr.AppendLine("    JOIN LORVIRA X ON X.JEDIN = A.LORVIRA ");
            lStr.AppendLine("    JOIN SPISY D ON D.JEDIN = X.SPIS");
            lStr.AppendLine("    LEFT JOIN SPISY_POVERENIA H ON H.SPISY = X.SPIS AND H.TYP = 1");
            lStr.AppendLine("    LEFT JOIN ADRESAR E ON E.JEDIN = H.ADRESAR");
            lStr.AppendLine("    LEFT JOIN LORVIRA_REQUESTS_TEMP G ON G.LORVIRA_REQUESTS = A.JEDIN");
            lStr.AppendLine("    WHERE A.STAV = 0 AND A.SPRACOVANA = 0 AND A.USER_ID IS NOT NULL AND COALESCE(H.DATUM, '1995/11/30') > CAST('1995/11/30' AS DATE) AND");
            lStr.AppendLine("          A.TYP < 3 AND A.GROUP_MSG = 1 AND G.JEDIN IS NULL");
            lStr.AppendLine("  UNION ALL");
            lStr.AppendLine("  SELECT A.REQUEST_ID, A.USER_ID, A.TYP,");
            lStr.AppendLine("         COALESCE((SELECT FIRST 1 F.CASE_ID FROM LORVIRA_FIX F WHERE F.SPISY=D.JEDIN), 'Ex ' || D.CISLO_TEXT) AS CASE_ID,");
            lStr.AppendLine("         H.DATUM AS POV_DATUM, E.NAZOV_DLHY AS POV_VYDAL,");
            lStr.AppendLine("         H.CISLO AS POV_CISLO, A.PRIORITY, 4 AS PRIORITY2");
            lStr.AppendLine("    FROM LORVIRA_REQUESTS A ");
            lStr.AppendLine("    JOIN LORVIRA X ON X.JEDIN = A.LORVIRA ");
            lStr.AppendLine("    JOIN SPISY D ON D.JEDIN = X.SPIS");
            lStr.AppendLine("    LEFT JOIN SPISY_POVERENIA H ON H.SPISY = X.SPIS AND H.TYP = 1");
            lStr.AppendLine("    LEFT JOIN ADRESAR E ON E.JEDIN = H.ADRESAR");
            lStr.AppendLine("    LEFT JOIN LORVIRA_REQUESTS_TEMP G ON G.LORVIRA_REQUESTS = A.JEDIN");
            lStr.AppendLine("    WHERE A.STAV = 0 AND A.SPRACOVANA = 0 AND A.USER_ID IS NOT NULL AND COALESCE(H.DATUM, '1995/11/30') > CAST('1995/11/30' AS DATE) AND");
            lStr.AppendLine("          A.TYP < 3 AND A.GROUP_MSG = 0 AND G.JEDIN IS NULL");
            lStr.AppendLine("  )");
            lStr.AppendLine("  ORDER BY PRIORITY2, PRIORITY DESC, TYP, REQUEST_ID");
            lStr.AppendLine("  ROWS 1 TO 500");
            lCom.CommandText = lStr.ToString();

            // The timer covers only the ExecuteReader call, not the row fetches made in the loop
            // below.
            Stopwatch timer = new Stopwatch();
            timer.Start();
            FbDataReader lDR = lCom.ExecuteReader();
            timer.Stop();
            lorvira.Log.LogIt("SendMessages SQL execution time is " + timer.Elapsed.ToString(), lCom.CommandText);

            while (lDR.Read())
            {
                lResult = true;

                // The gates are checked again for every row, so a long batch stops as soon as
                // either returns false, and the method then returns false.
                if (!IsSendMessageAllowed(iVerbose))
                {
                    lResult = false;
                    break;
                }

                if (!IsExecutableFromWeb())
                {
                    lResult = false;
                    break;
                }

                RequestData lRequest = new RequestData();
                lRequest.RequestID = lDR.GetInt32(lDR.GetOrdinal("REQUEST_ID"));
                lRequest.UserID = lDR.GetInt32(lDR.GetOrdinal("user_id"));
                lRequest.Typ = lDR.GetInt32(lDR.GetOrdinal("typ"));
                lRequest.CaseID = lDR.GetString(lDR.GetOrdinal("case_id"));
                if (!lDR.IsDBNull(lDR.GetOrdinal("POV_DATUM")))
                    lRequest.AssignmentDate = lDR.GetDateTime(lDR.GetOrdinal("POV_DATUM"));
                lRequest.AssignedBy = lDR.GetString(lDR.GetOrdinal("POV_VYDAL"));
                lRequest.AssignmentID = lDR.GetString(lDR.GetOrdinal("POV_CISLO"));
                lRequest.Typ = lDR.GetInt32(lDR.GetOrdinal("TYP"));

                timer.Reset();
                timer.Start();
                // Odošle správu
                SendMessageResponse lResponse;
                // When SendMessage returns false, this method copies and updates nothing for that
                // row, and the timer is reset on the next row.
                if (SendMessage(lRequest, out lResponse))
                {
                    timer.Stop();
                    lorvira.Log.LogIt("SendMessage() call execution time is " + timer.Elapsed.ToString(), string.Empty);

                    // A null response ends the whole run with a true result, and the remaining
                    // rows are not sent in this call.
                    if (lResponse == null)
                    {
                        lResult = true;
                        break;
                    }
                    else if (lResponse.Status == null)
                    {
                        // A null Status means success. dt is taken before the copy, so the log
                        // shows when the update work began.
                        DateTime dt = DateTime.Now;
                        // The copy must come first because UpdateMsgIDAndState only updates
                        // LORVIRA_REQUESTS_TEMP rows. Without the copy there would be no row to
                        // change. Once the temp row exists, the anti-join keeps the request out of
                        // later runs.
                        CopyLorviraRequestToTemp(lRequest.RequestID, lRequest.UserID);
                        if (UpdateMsgIDAndState(lRequest.RequestID, lRequest.UserID, lResponse.MsgID, 1, string.Empty, string.Empty, string.Empty))
                            lorvira.Log.LogIt("UpdateMsgIDAndState", "MsgID = " + lResponse.MsgID + " UserID = " + lRequest.UserID + " Update started = " + dt);
                    }
                    else
                    {
                        // On a service error the request is still copied to temp, so it leaves the
                        // send queue. The status code, description and value are then written onto
                        // its temp rows.
                        lorvira.Log.LogIt("SendMessage failed - UserID " + lRequest.UserID, lResponse.Status.Code + " - " + lResponse.Status.Description + "\r\n\r\n" + lResponse.Status.Value);
                        CopyLorviraRequestToTemp(lRequest.RequestID, lRequest.UserID);
                        UpdateMsgStatusByRequestID(lRequest.RequestID, lRequest.UserID, lResponse.Status.Code, lResponse.Status.Description, lResponse.Status.Value);
                        // Example: code 02100 writes the status and then sets MSG_ID to empty and
                        // STAV to -2. Code 02900 writes only the status, and code 02307 also
                        // writes only the status. The & operator evaluates both comparisons, with
                        // the same result as &&.
                        if (lResponse.Status.Code != "02307" & lResponse.Status.Code != "02900")
                            UpdateMsgIDAndState(lRequest.RequestID, lRequest.UserID, string.Empty, -2, lResponse.Status.Code, lResponse.Status.Description, lResponse.Status.Value);
                        // Code 02307 stops the loop and makes the method return false, leaving
                        // later rows for a future run.
                        if (lResponse.Status.Code == "02307")
                        {
                            lResult = false;
                            break;
                        }
                    }
                }
            };
            lDR.Close();
            // This commit makes the tagging UPDATE permanent. Nothing is committed for the SELECT
            // itself.
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();
            return lResult;
        }

        /// <summary>
        /// Runs SP_LORVIRA_REQUESTS_COPY_TO_TMP and commits at once. The update helpers start new
        /// transactions afterwards, so they can see the copied rows.
        /// </summary>
        private void CopyLorviraRequestToTemp(int iRequestID, int iUserID)
        {
            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;

            lCom.CommandText = "EXECUTE PROCEDURE SP_LORVIRA_REQUESTS_COPY_TO_TMP(@JEDIN, @USER_ID)";
            lCom.Parameters.Clear();
            lCom.Parameters.Add("@JEDIN", iRequestID);
            // User ids of 99 or less, such as the constant 4 from the grouped branch, are passed
            // as NULL rather than as a value.
            if (iUserID > 99)
                lCom.Parameters.Add("@USER_ID", iUserID);
            else
                lCom.Parameters.Add("@USER_ID", null);
            lCom.ExecuteNonQuery();
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();
        }

        /// <summary>
        /// Returns false only when the LORVIRA_LAST_CHECK_MESSAGE_STATUS row exists and its
        /// interval has not yet passed. With no such row the result stays true, so the first check
        /// always runs.
        /// </summary>
        private bool IsNeededCheckMessageStatuses()
        {
            bool lRes = true;

            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;
            // Example: with a last check at 10:00 and 30 minutes configured, the query yields 0 at
            // 10:20 and 1 at 10:31. If the minutes setting or DATUM_CAS is NULL, DATEADD gives
            // NULL, the IIF condition is not true, and the result is 0.
            lCom.CommandText = "SELECT IIF(DATEADD(MINUTE, (SELECT FIRST 1 CISLO FROM NASTAVENIA WHERE PREMENNA='LORVIRA_CHECK_MESSAGE_STATUS_MINUTES'), "
                             + "A.DATUM_CAS) < CURRENT_TIMESTAMP, 1, 0) FROM NASTAVENIA A WHERE A.PREMENNA='LORVIRA_LAST_CHECK_MESSAGE_STATUS'";
            FbDataReader lDR = lCom.ExecuteReader();
            // If several rows match, the last one read decides the result.
            while (lDR.Read())
                lRes = lDR.GetInt32(0) == 1;
            lDR.Close();
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();
            if (!lRes)
                lorvira.Log.LogIt("IsNeededCheckMessageStatuses", "There is no need to call CheckMessageStatus for waiting requests.");
            return lRes;
        }

        /// <summary>
        /// UPDATE OR INSERT ... MATCHING (PREMENNA) overwrites DATUM_CAS of the
        /// LORVIRA_LAST_CHECK_MESSAGE_STATUS row, or inserts that row when none exists. This is the
        /// timestamp that IsNeededCheckMessageStatuses compares against. It always returns true.
        /// </summary>
        public bool SetLastCheckMessageStatus()
        {
            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;

            lCom.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES"
                + "(CURRENT_TIMESTAMP, 'LORVIRA_LAST_CHECK_MESSAGE_STATUS')MATCHING (PREMENNA)";
            lCom.Parameters.Clear();
            lCom.ExecuteNonQuery();
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();
            lorvira.Log.LogIt("SetLastCheckMessageStatus", "Executed " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            return true;
        }

        /// <summary>
        /// Returns false when the interval gate or the web gate stops it. Otherwise it returns
        /// true, even when the loop breaks early, and stamps the check time at the end either way.
        /// </summary>
        public bool CheckMessageStatuses()
        {
            if (!IsNeededCheckMessageStatuses())
                return false;

            if (!IsExecutableFromWeb())
                return false;

            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;
            StringBuilder lStr = new StringBuilder();

            // Selects sent (STAV = 1), unprocessed requests whose status is not in the listed
            // codes and whose state changed longer ago than the configured minutes. Requests with
            // a listed code are never polled again. If the minutes setting is missing, the
            // comparison is NULL and no row matches.
            lStr.AppendLine("SELECT A.REQUEST_ID, A.MSG_ID, A.GROUP_MSG, A.USER_ID");
            lStr.AppendLine("FROM LORVIRA_REQUESTS A ");
            lStr.AppendLine("WHERE A.STAV = 1 AND A.SPRACOVANA=0 AND");
            lStr.AppendLine("      COALESCE(A.MSG_STATUS, '') NOT IN ('01205', '01206', '01201', '01006', '02310', '01501', '01202', '02314') AND");
            lStr.AppendLine("      A.DATUM_ZMENY_STAVU < DATEADD(MINUTE, -(SELECT FIRST 1 CISLO FROM NASTAVENIA WHERE PREMENNA='LORVIRA_CHECK_MESSAGE_STATUS_MINUTES'), CURRENT_TIMESTAMP)");
            lCom.CommandText = lStr.ToString();

            MassiveCheckMessageStatusRequest.MsgIDsType lMsgIDs = new MassiveCheckMessageStatusRequest.MsgIDsType();
            FbDataReader lDR = lCom.ExecuteReader();
            int lCount = 0;
            while (lDR.Read())
            {
                lCount++;
                string DocumentID;
                // For a grouped message, the id sent to the service is the first 17 characters of
                // MSG_ID plus USER_ID left-padded to 3 digits; for example, user 7 becomes "007".
                // MassiveCheckMessageStatus later splits the returned ids at the same 17/3
                // boundary.
                if (lDR.GetInt32(2) == 1)
                    DocumentID = Common.SafeSubstring(lDR.GetString(1), 0, 17) + lDR.GetString(3).PadLeft(3, '0');
                else
                    DocumentID = lDR.GetString(1);
                lMsgIDs.Add(DocumentID);
                // Statuses are requested in batches of 100. For example, 250 rows give calls at
                // rows 100 and 200, and the last 50 are sent after the loop.
                if (lCount % 100 == 0)
                {
                    MassiveCheckMessageStatus(lMsgIDs);
                    lMsgIDs.Clear();
                }
                // Every 5000 rows, sending and retrieving run on their own connections while this
                // reader stays open, so a long status pass does not hold back outgoing messages.
                if (lCount % 5000 == 0)
                {
                    SendMessages(false);
                    RetrieveMessages();
                }
                // After a break, the ids already collected are still flushed below and the check
                // time is still stamped.
                if (!IsExecutableFromWeb())
                    break;
            }
            lDR.Close();
            if (lMsgIDs.Count > 0)
                MassiveCheckMessageStatus(lMsgIDs);
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();
            // The stamp is written only after all batches, so the next call waits the configured
            // interval from the end of this pass.
            SetLastCheckMessageStatus();
            return true;
        }

        /// <summary>
        /// Writes only when the response is non-null and its Status is null. A non-null Status is
        /// neither logged nor written, and a null response is only logged. It writes to
        /// LORVIRA_REQUESTS, not to the temp table, and always returns true.
        /// </summary>
        private bool MassiveCheckMessageStatus(MassiveCheckMessageStatusRequest.MsgIDsType iMsgIDs)
        {
            MassiveCheckMessageStatusResponse lResponse = lorvira.MassiveCheckMessageStatus(iMsgIDs);
            if (lResponse != null && lResponse.Status == null)
            {
                StringBuilder lStr = new StringBuilder();
                // All returned statuses are logged in a single entry before any row is updated.
                foreach (MsgStatus lMsgStatus in lResponse.MsgStatuses)
                    lStr.AppendLine("MsgID = " + lMsgStatus.MsgID + " Code = " + lMsgStatus.Status.Code + " Description = " + lMsgStatus.Status.Description + "\r\n\r\nValue = " + lMsgStatus.Status.Value);
                lorvira.Log.LogIt("MassiveCheckMessageStatus", lStr.ToString());

                FbConnection lCon = CreateAndOpenConnection();
                FbCommand lCom = new FbCommand();
                lCom.Connection = lCon;
                FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
                lCom.Transaction = lorviraTransaction;
                // STARTING is a prefix match, so every row of that user whose MSG_ID begins with
                // the 17-character part is updated. The 3-character part, such as "007", is
                // compared with USER_ID. All updates share one transaction, which is committed
                // after the loop.
                lCom.CommandText = "UPDATE LORVIRA_REQUESTS SET MSG_STATUS = @MSG_STATUS, MSG_DESC = @MSG_DESC, MSG_VALUE = @MSG_VALUE WHERE MSG_ID STARTING @MSG_ID AND USER_ID = @USER_ID";
                foreach (MsgStatus lMsgStatus in lResponse.MsgStatuses)
                {
                    lCom.Parameters.Clear();
                    lCom.Parameters.Add("@MSG_STATUS", lMsgStatus.Status.Code);
                    lCom.Parameters.Add("@MSG_DESC", lMsgStatus.Status.Description);
                    lCom.Parameters.Add("@MSG_VALUE", lMsgStatus.Status.Value);
                    lCom.Parameters.Add("@MSG_ID", Common.SafeSubstring(lMsgStatus.MsgID, 0, 17));
                    lCom.Parameters.Add("@USER_ID", Common.SafeSubstring(lMsgStatus.MsgID, 17, 3));
                    lCom.ExecuteNonQuery();
                }
                lCom.Transaction.Commit();
                lCom.Dispose();
                lCon.Close();
            }
            else if (lResponse == null)
                lorvira.Log.LogIt("MassiveCheckMessageStatus", "Response is null");
            return true;
        }

        /// <summary>
        /// This updates only rows in LORVIRA_REQUESTS_TEMP. Empty strings for status, description or
        /// value leave those columns unchanged. A user id of 99 or less updates all users' rows for
        /// the request.
        /// </summary>
        private bool UpdateMsgIDAndState(int RequestID, int iUserID, string MsgID, int State, string MsgStatus, string MsgDesc, string MsgValue)
        {
            // The logged time covers the whole method, including opening the connection and every
            // statement it runs.
            Stopwatch timer = new Stopwatch();
            timer.Start();

            MessageIdParser parser = new MessageIdParser(MsgID);

            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;
            StringBuilder lStr = new StringBuilder();
            // Each optional SET fragment and its parameter are added under the same condition, so
            // changing one condition without the other would leave an unbound parameter or a
            // parameter the command does not use.
            lStr.AppendLine("UPDATE LORVIRA_REQUESTS_TEMP SET MSG_ID=@MSG_ID, STAV=@STAV");

            if (MsgStatus != string.Empty)
                lStr.AppendLine(", MSG_STATUS = @MSG_STATUS");

            if (MsgDesc != string.Empty)
                lStr.AppendLine(", MSG_DESC = @MSG_DESC");

            if (MsgValue != string.Empty)
                lStr.AppendLine(", MSG_VALUE = @MSG_VALUE");

            // Rows that already hold this MSG_ID and state are skipped, with a NULL MSG_ID counted
            // as empty. A call that differs from the stored row only in its status columns
            // therefore changes nothing. For example, repeating a call with the same id and state
            // 1 updates zero rows.
            lStr.AppendLine("  WHERE REQUEST_ID=@ID AND (COALESCE(MSG_ID, '')<>@MSG_ID OR STAV<>@STAV)");

            // Without the user filter, every user's temp row for the request is updated.
            if (iUserID > 99)
                lStr.AppendLine("        AND USER_ID=@USER_ID");

            lCom.CommandText = lStr.ToString();
            lCom.Parameters.Clear();
            lCom.Parameters.Add("@MSG_ID", MsgID);
            lCom.Parameters.Add("@STAV", State);

            if (MsgStatus != string.Empty)
                lCom.Parameters.Add("@MSG_STATUS", MsgStatus);
            if (MsgDesc != string.Empty)
                lCom.Parameters.Add("@MSG_DESC", MsgDesc);
            if (MsgValue != string.Empty)
                lCom.Parameters.Add("@MSG_VALUE", MsgValue);
            lCom.Parameters.Add("@ID", RequestID);

            if (iUserID > 99)
                lCom.Parameters.Add("@USER_ID", iUserID);

            lCom.ExecuteNonQuery();

            // State 1 means sent. It also stamps the send time and marks the case's
            // bank-cooperation date as today. Because of the IS DISTINCT FROM CURRENT_DATE guard,
            // which also takes a NULL date, that date is written at most once per day.
            if (State == 1)
            {
                lStr.Clear();
                // DATUM_ODOSLANIA has no change guard, so every call with state 1 stamps it again
                // for the matched temp rows.
                lStr.AppendLine("UPDATE LORVIRA_REQUESTS_TEMP SET DATUM_ODOSLANIA=CURRENT_TIMESTAMP");
                lStr.AppendLine("WHERE REQUEST_ID=@ID");

                if (iUserID > 99)
                    lStr.AppendLine("AND USER_ID=@USER_ID");

                lCom.CommandText = lStr.ToString();
                lCom.Parameters.Clear();
                lCom.Parameters.Add("@ID", RequestID);

                if (iUserID > 99)
                    lCom.Parameters.Add("@USER_ID", iUserID);

                lCom.ExecuteNonQuery();

                // The case is found through LORVIRA_REQUESTS by REQUEST_ID, taking the first match
                // and ignoring the user id.
                lCom.CommandText = "UPDATE SPISY SET SUCINNOST_BANKY=CURRENT_DATE WHERE JEDIN =(SELECT FIRST 1 A.SPIS FROM LORVIRA A JOIN LORVIRA_REQUESTS B ON B.LORVIRA = A.JEDIN WHERE B.REQUEST_ID=@JEDIN) AND SUCINNOST_BANKY IS DISTINCT FROM CURRENT_DATE";
                lCom.Parameters.Clear();
                lCom.Parameters.Add("@JEDIN", RequestID);

                lCom.ExecuteNonQuery();
            }

            // The status update, the send stamp and the SPISY update are committed together in one
            // transaction.
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();

            timer.Stop();
            lorvira.Log.LogIt("UpdateMsgIDAndState execution time is " + timer.Elapsed.ToString(), string.Empty);

            return true;
        }

        /// <summary>
        /// Updates temp rows that match MsgID exactly, and only when the stored code or description
        /// differs. MSG_VALUE is left untouched. It always returns true.
        /// </summary>
        private bool UpdateMsgStatus(string MsgID, string MsgCode, string MsgDesc)
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();

            FbConnection lCon = CreateAndOpenConnection();
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;
            lCom.CommandText = "UPDATE LORVIRA_REQUESTS_TEMP SET MSG_STATUS=@MSG_STATUS, MSG_DESC=@MSG_DESC WHERE MSG_ID=@MSG_ID AND (COALESCE(MSG_STATUS, '')<>@MSG_STATUS OR COALESCE(MSG_DESC, '')<>@MSG_DESC)";
            lCom.Parameters.Add("@MSG_STATUS", MsgCode);
            lCom.Parameters.Add("@MSG_DESC", MsgDesc);
            lCom.Parameters.Add("@MSG_ID", MsgID);
            lCom.ExecuteNonQuery();
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();

            timer.Stop();
            lorvira.Log.LogIt("UpdateMsgStatus execution time is " + timer.Elapsed.ToString(), string.Empty);

            return true;
        }

        /// <summary>
        /// Writes the code, description and value onto the request's temp rows, restricted to one
        /// user only when iUserID is above 99. The guard compares only code and description, so a
        /// call that changes only MsgValue updates nothing. It always returns true.
        /// </summary>
        private bool UpdateMsgStatusByRequestID(int RequestID, int iUserID, string MsgCode, string MsgDesc, string MsgValue)
        {
            Stopwatch timer = new Stopwatch();
            timer.Start();

            FbConnection lCon = CreateAndOpenConnection(); ;
            FbCommand lCom = new FbCommand();
            lCom.Connection = lCon;
            FbTransaction lorviraTransaction = lCom.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            lCom.Transaction = lorviraTransaction;
            StringBuilder lStr = new StringBuilder();
            lStr.AppendLine("UPDATE LORVIRA_REQUESTS_TEMP SET MSG_STATUS=@MSG_STATUS, MSG_DESC=@MSG_DESC, MSG_VALUE=@MSG_VALUE");
            // The user filter is appended after the parenthesised OR, so it restricts the whole
            // WHERE condition rather than only one of the two comparisons.
            lStr.AppendLine("WHERE REQUEST_ID=@REQUEST_ID AND (COALESCE(MSG_STATUS, '')<>@MSG_STATUS OR COALESCE(MSG_DESC, '')<>@MSG_DESC)");

            if (iUserID > 99)
                lStr.AppendLine("AND USER_ID=@USER_ID");

            lCom.CommandText = lStr.ToString();
            lCom.Parameters.Add("@MSG_STATUS", MsgCode);
            lCom.Parameters.Add("@MSG_DESC", MsgDesc);
            lCom.Parameters.Add("@MSG_VALUE", MsgValue);
            lCom.Parameters.Add("@REQUEST_ID", RequestID);

            if (iUserID > 99)
                lCom.Parameters.Add("@USER_ID", iUserID);

            lCom.ExecuteNonQuery();
            lCom.Transaction.Commit();
            lCom.Dispose();
            lCon.Close();

            timer.Stop();
            lorvira.Log.LogIt("UpdateMsgStatusByRequestID execution time is " + timer.Elapsed.ToString(), string.Empty);

            return true;
        }
    }
}
