/*
 * Pulls incoming messages from the lorvira client, decrypts and checks each envelope, stores its
 * content in the Firebird database and sends confirmations back. RetrieveMessages polls the queue
 * in batches, and RetrieveMessagesByMsgId fetches chosen IDs. Both hand batches to
 * InternalRetrieveMessage, which decrypts each envelope and passes the text to
 * SaveRetrievedMessage. SaveRetrievedMessage routes payment types 9001 to 9005 to typed
 * parse-and-save methods and matches every other response to a row in LORVIRA_REQUESTS through
 * InReplyTo. The shared DatabaseID decides the batch size, whether responses with no matching
 * request are saved or confirmed, and whether a repeated queue stops polling. Each database method
 * opens its own connection and transaction and commits at its end.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Lorvira;
using Lorvira.WPA;
using static Lorvira.WPA.ConfirmMessageRetrievalRequest;
namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {
        /// <summary>
        /// Writes one parsed payment notification to LORVIRA_PN in its own transaction. It returns
        /// false only when an exception is thrown, after logging it through a CommunicationLogger
        /// named "Exception". An object of none of the four handled types runs no statement, yet
        /// the empty transaction still commits and the method returns true.
        /// </summary>
        private bool SavePaymentNotificationToDB(object paymentNotification)
        {
            try
            {
                FbConnection fbConnection = CreateAndOpenConnection();
                FbCommand fbCommand = new FbCommand();
                fbCommand.Connection = fbConnection;
                // The transaction uses the shared default behaviour and is committed at the end of
                // the try block, only after the statement has run without throwing.
                FbTransaction fbTransaction = fbCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
                fbCommand.Transaction = fbTransaction;
                StringBuilder stringBuilder = new StringBuilder();
                // UPDATE OR INSERT with MATCHING (ID, DATE_RECEIVED, REQUEST_ID) makes Firebird
                // update a row with the same triple instead of adding a second one. A repeated
                // delivery of the same notification therefore overwrites the stored values, and
                // JEDIN takes a fresh generator value either way.
                stringBuilder.AppendLine("UPDATE OR INSERT INTO LORVIRA_PN(JEDIN, TYP, ID, DATE_RECEIVED, REQUEST_ID, CASE_ID, IDENTITY_HASHES, DATE_EXECUTION_START,");
                stringBuilder.AppendLine("AMOUNT, VAT, AMOUNT_INCL_VAT, PERIOD)");
                stringBuilder.AppendLine("VALUES (GEN_ID(LORVIRA_PN_ID, 1), @TYP, @ID, @DATE_RECEIVED, @REQUEST_ID, @CASE_ID, @IDENTITY_HASHES, @DATE_EXECUTION_START,");
                stringBuilder.AppendLine("@AMOUNT, @VAT, @AMOUNT_INCL_VAT, @PERIOD)");
                stringBuilder.AppendLine("MATCHING (ID, DATE_RECEIVED, REQUEST_ID)");

                fbCommand.CommandText = stringBuilder.ToString();
                fbCommand.Parameters.Clear();
                // All four branches bind the same eleven parameters from Case, Payment and Period.
                // Only the TYP constant differs: 9001 new request, 9003 repeated request, 9004 new
                // order, 9005 repeated order. These are the same TypeID values that
                // SaveRetrievedMessage uses to pick the parse method.
                if (paymentNotification is PNNewRequest)
                {
                    PNNewRequest pnNewRequest = (PNNewRequest)paymentNotification;
                    fbCommand.Parameters.Add("@TYP", 9001);
                    fbCommand.Parameters.Add("@ID", pnNewRequest.Case.ID);
                    fbCommand.Parameters.Add("@DATE_RECEIVED", pnNewRequest.Case.DateReceived);
                    fbCommand.Parameters.Add("@REQUEST_ID", pnNewRequest.Case.RequestID);
                    fbCommand.Parameters.Add("@CASE_ID", pnNewRequest.Case.CaseID);
                    // The array of identity hash byte arrays is stored as the single string
                    // produced by ArrayOfByteArrayToString, so it fits in one column.
                    fbCommand.Parameters.Add("@IDENTITY_HASHES", ArrayOfByteArrayToString(pnNewRequest.Case.IdentityHashes));
                    fbCommand.Parameters.Add("@DATE_EXECUTION_START", pnNewRequest.Case.DateExecutionStart);
                    fbCommand.Parameters.Add("@AMOUNT", pnNewRequest.Payment.Amount);
                    fbCommand.Parameters.Add("@VAT", pnNewRequest.Payment.VAT);
                    fbCommand.Parameters.Add("@AMOUNT_INCL_VAT", pnNewRequest.Payment.AmountInclVAT);
                    fbCommand.Parameters.Add("@PERIOD", pnNewRequest.Period);
                    fbCommand.ExecuteNonQuery();
                }
                else if (paymentNotification is PNRepeatedRequest)
                {
                    PNRepeatedRequest pnRepeatedRequest = (PNRepeatedRequest)paymentNotification;
                    fbCommand.Parameters.Add("@TYP", 9003);
                    fbCommand.Parameters.Add("@ID", pnRepeatedRequest.Case.ID);
                    fbCommand.Parameters.Add("@DATE_RECEIVED", pnRepeatedRequest.Case.DateReceived);
                    fbCommand.Parameters.Add("@REQUEST_ID", pnRepeatedRequest.Case.RequestID);
                    fbCommand.Parameters.Add("@CASE_ID", pnRepeatedRequest.Case.CaseID);
                    fbCommand.Parameters.Add("@IDENTITY_HASHES", ArrayOfByteArrayToString(pnRepeatedRequest.Case.IdentityHashes));
                    fbCommand.Parameters.Add("@DATE_EXECUTION_START", pnRepeatedRequest.Case.DateExecutionStart);
                    fbCommand.Parameters.Add("@AMOUNT", pnRepeatedRequest.Payment.Amount);
                    fbCommand.Parameters.Add("@VAT", pnRepeatedRequest.Payment.VAT);
                    fbCommand.Parameters.Add("@AMOUNT_INCL_VAT", pnRepeatedRequest.Payment.AmountInclVAT);
                    fbCommand.Parameters.Add("@PERIOD", pnRepeatedRequest.Period);
                    fbCommand.ExecuteNonQuery();
                }
                else if (paymentNotification is PNNewOrder)
                {
                    PNNewOrder pnNewOrder = (PNNewOrder)paymentNotification;
                    fbCommand.Parameters.Add("@TYP", 9004);
                    fbCommand.Parameters.Add("@ID", pnNewOrder.Case.ID);
                    fbCommand.Parameters.Add("@DATE_RECEIVED", pnNewOrder.Case.DateReceived);
                    fbCommand.Parameters.Add("@REQUEST_ID", pnNewOrder.Case.RequestID);
                    fbCommand.Parameters.Add("@CASE_ID", pnNewOrder.Case.CaseID);
                    fbCommand.Parameters.Add("@IDENTITY_HASHES", ArrayOfByteArrayToString(pnNewOrder.Case.IdentityHashes));
                    fbCommand.Parameters.Add("@DATE_EXECUTION_START", pnNewOrder.Case.DateExecutionStart);
                    fbCommand.Parameters.Add("@AMOUNT", pnNewOrder.Payment.Amount);
                    fbCommand.Parameters.Add("@VAT", pnNewOrder.Payment.VAT);
                    fbCommand.Parameters.Add("@AMOUNT_INCL_VAT", pnNewOrder.Payment.AmountInclVAT);
                    fbCommand.Parameters.Add("@PERIOD", pnNewOrder.Period);
                    fbCommand.ExecuteNonQuery();
                }
                else if (paymentNotification is PNRepeatedOrder)
                {
                    PNRepeatedOrder pnRepeatedOrder = (PNRepeatedOrder)paymentNotification;
                    fbCommand.Parameters.Add("@TYP", 9005);
                    fbCommand.Parameters.Add("@ID", pnRepeatedOrder.Case.ID);
                    fbCommand.Parameters.Add("@DATE_RECEIVED", pnRepeatedOrder.Case.DateReceived);
                    fbCommand.Parameters.Add("@REQUEST_ID", pnRepeatedOrder.Case.RequestID);
                    fbCommand.Parameters.Add("@CASE_ID", pnRepeatedOrder.Case.CaseID);
                    fbCommand.Parameters.Add("@IDENTITY_HASHES", ArrayOfByteArrayToString(pnRepeatedOrder.Case.IdentityHashes));
                    fbCommand.Parameters.Add("@DATE_EXECUTION_START", pnRepeatedOrder.Case.DateExecutionStart);
                    fbCommand.Parameters.Add("@AMOUNT", pnRepeatedOrder.Payment.Amount);
                    fbCommand.Parameters.Add("@VAT", pnRepeatedOrder.Payment.VAT);
                    fbCommand.Parameters.Add("@AMOUNT_INCL_VAT", pnRepeatedOrder.Payment.AmountInclVAT);
                    fbCommand.Parameters.Add("@PERIOD", pnRepeatedOrder.Period);
                    fbCommand.ExecuteNonQuery();
                }
                fbCommand.Transaction.Commit();
                fbCommand.Dispose();
                fbConnection.Close();
            }
            catch (Exception ex)
            {
                // Logs the message, the inner exception message when there is one, and the stack
                // trace as separate entries. The false return tells the SavePN wrappers, and
                // through them InternalRetrieveMessage, not to confirm the message.
                CommunicationLogger communicationLogger = new CommunicationLogger("Exception");
                communicationLogger.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                {
                    communicationLogger.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                }
                communicationLogger.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logs the decrypted text, parses it and stores it. The result of SavePaymentSummaryToDB
        /// is not read, so the method returns true whenever no exception escapes. Exceptions from
        /// parsing or saving reach InternalRetrieveMessage, which confirms the message with code
        /// 000501.
        /// </summary>
        private bool SavePaymentSummary(string DecryptedMsg)
        {
            lorvira.Log.LogIt("SavePaymentSummary", DecryptedMsg);
            PaymentSummary paymentSummary = ParsePaymentSummary(DecryptedMsg);
            SavePaymentSummaryToDB(paymentSummary);
            return true;
        }

        /// <summary>
        /// The four SavePN wrappers share one pattern: log the raw text, parse it into its typed
        /// object, and return the result of SavePaymentNotificationToDB. Parsing happens outside
        /// that method's try block, so a parse exception reaches the caller instead of turning into
        /// false.
        /// </summary>
        private bool SavePNNewRequest(string DecryptedMsg)
        {
            lorvira.Log.LogIt("SavePNNewRequest", DecryptedMsg);
            PNNewRequest paymentNotification = ParsePNNewRequest(DecryptedMsg);
            return SavePaymentNotificationToDB(paymentNotification);
        }

        /// <summary>
        /// Same pattern for type 9003.
        /// </summary>
        private bool SavePNRepeatedRequest(string DecryptedMsg)
        {
            lorvira.Log.LogIt("SavePNRepeatedRequest", DecryptedMsg);
            PNRepeatedRequest paymentNotification = ParsePNRepeatedRequest(DecryptedMsg);
            return SavePaymentNotificationToDB(paymentNotification);
        }

        /// <summary>
        /// Same pattern for type 9004.
        /// </summary>
        private bool SavePNNewOrder(string DecryptedMsg)
        {
            lorvira.Log.LogIt("SavePNNewOrder", DecryptedMsg);
            PNNewOrder paymentNotification = ParsePNNewOrder(DecryptedMsg);
            return SavePaymentNotificationToDB(paymentNotification);
        }

        /// <summary>
        /// Same pattern for type 9005.
        /// </summary>
        private bool SavePNRepeatedOrder(string DecryptedMsg)
        {
            lorvira.Log.LogIt("SavePNRepeatedOrder", DecryptedMsg);
            PNRepeatedOrder paymentNotification = ParsePNRepeatedOrder(DecryptedMsg);
            return SavePaymentNotificationToDB(paymentNotification);
        }

        /// <summary>
        /// Stores one decrypted envelope and reports whether it was saved. A true result makes
        /// InternalRetrieveMessage add the message to its batch of success confirmations. A false
        /// result leaves confirmation to this method when DatabaseID is 0, and to nothing when
        /// DatabaseID is greater than 0.
        /// </summary>
        private bool SaveRetrievedMessage(ctReceivingEnvelope Envelope, string DecryptedMsg)
        {
            bool result = false;
            MessageIdParser messageIdParser = new MessageIdParser(Envelope.MsgID);
            int typeId = Envelope.TypeID;
            // Maps response type IDs 11, 12 and 13 to 1, 2 and 3 so they compare with TYP in
            // LORVIRA_REQUESTS. For example, an envelope with TypeID 12 looks up requests with TYP
            // = 2. Every other value passes unchanged, so 9001 stays 9001.
            switch (typeId)
            {
                case 11:
                    typeId = 1;
                    break;
                case 12:
                    typeId = 2;
                    break;
                case 13:
                    typeId = 3;
                    break;
                default:
                    typeId = Envelope.TypeID;
                    break;
            }
            // Payment types return before any request lookup, so no InReplyTo matching or
            // DatabaseID handling applies to them.
            if (typeId == 9001)
            {
                return SavePNNewRequest(DecryptedMsg);
            }
            if (typeId == 9002)
            {
                return SavePaymentSummary(DecryptedMsg);
            }
            if (typeId == 9003)
            {
                return SavePNRepeatedRequest(DecryptedMsg);
            }
            if (typeId == 9004)
            {
                return SavePNNewOrder(DecryptedMsg);
            }
            if (typeId == 9005)
            {
                return SavePNRepeatedOrder(DecryptedMsg);
            }
            // This transaction only runs SELECTs, but it is still committed and closed before the
            // final logging and confirmation steps.
            FbConnection fbConnection = CreateAndOpenConnection();
            FbCommand fbCommand = new FbCommand();
            fbCommand.Connection = fbConnection;
            FbTransaction fbTransaction = fbCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            fbCommand.Transaction = fbTransaction;
            
            // STARTING is a prefix match. The first 17 characters of an InReplyTo ID find a stored
            // MSG_ID that begins with them, whatever suffix the stored ID carries. The request
            // must also belong to the sending organisation through USER_ID.
            fbCommand.CommandText = "SELECT REQUEST_ID FROM LORVIRA_REQUESTS WHERE TYP=@TYP AND MSG_ID STARTING @MSG_ID AND USER_ID = @USER_ID";
            // Without InReplyTo no lookup runs, result stays false and the message goes to the
            // confirmation branch near the end.
            if (Envelope.InReplyTo != null)
            {
                // Every InReplyTo entry is looked up on its own, with parameters cleared and bound
                // again each time, so one envelope can save details for several requests.
                for (int i = 0; i < (Envelope.InReplyTo.Count); i++)
                {
                    fbCommand.Parameters.Clear();
                    fbCommand.Parameters.Add("@TYP", typeId);
                    fbCommand.Parameters.Add("@MSG_ID", Common.SafeSubstring(Envelope.InReplyTo[i], 0, 17));
                    fbCommand.Parameters.Add("@USER_ID", Envelope.Sender.OrganisationID);
                    FbDataReader fbDataReader = fbCommand.ExecuteReader();
                    int requestId = 0;
                    // If several rows match, the last one read decides requestId. If no row
                    // matches, requestId stays 0 and the unmatched path runs.
                    while (fbDataReader.Read())
                    {
                        requestId = fbDataReader.GetInt32(0);
                    }
                    fbDataReader.Close();
                    // A matched request with an empty message is only logged. result stays false
                    // for that entry because SaveResponseDetails runs only for non-empty text.
                    if (requestId > 0)
                    {
                        if (DecryptedMsg.Length > 0)
                        {
                            lorvira.Log.LogIt("SaveRetrievedMessage - LORVIRA_REQUESTS.REQUEST_ID = " + requestId.ToString() + " MsgId = " + Envelope.MsgID + " InReplyTo = " + Common.SafeSubstring(Envelope.InReplyTo[i], 0, 17) + " SenderID = " + Envelope.Sender.OrganisationID.ToString() + ".", DecryptedMsg);
                        }
                        else
                        {
                            lorvira.Log.LogIt("SaveRetrievedMessage - LORVIRA_REQUESTS.REQUEST_ID = " + requestId.ToString() + " MsgId = " + Envelope.MsgID + " InReplyTo = " + Common.SafeSubstring(Envelope.InReplyTo[i], 0, 17) + " SenderID = " + Envelope.Sender.OrganisationID.ToString() + ".", "Warning: there is an empty DecryptedMsg!!!");
                        }
                        if (DecryptedMsg.Length > 0)
                        {
                            SaveResponseDetails(DecryptedMsg, requestId, typeId, Envelope.MsgID, Envelope.Sender.OrganisationID);
                            result = true;
                        }
                    }
                    else
                    {
                        if (DecryptedMsg.Length > 0)
                        {
                            lorvira.Log.LogIt("SaveResponseDetailsByRequestID - LORVIRA_REQUESTS.REQUEST_ID = " + requestId.ToString() + " MsgId = " + Envelope.MsgID + " SenderID = " + Envelope.Sender.OrganisationID.ToString() + ".", DecryptedMsg);
                        }
                        else
                        {
                            lorvira.Log.LogIt("SaveResponseDetailsByRequestID - LORVIRA_REQUESTS.REQUEST_ID = " + requestId.ToString() + " MsgId = " + Envelope.MsgID + " SenderID = " + Envelope.Sender.OrganisationID.ToString() + ".", "Warning: there is an empty DecryptedMsg!!!");
                        }


                        // An unmatched response is handled only when DatabaseID is 0. Non-empty
                        // text goes to SaveResponseDetailsByRequestID, whose return value becomes
                        // result. Empty text is confirmed at once with status 000006 so it does
                        // not stay in the queue.
                        if (DatabaseID == 0)
                        {
                            if (DecryptedMsg.Length > 0)
                            {
                                result = SaveResponseDetailsByRequestID(DecryptedMsg, typeId, Envelope.Sender.OrganisationID);
                            }
                            else
                            {
                                ConfirmsType confirmsType = new ConfirmsType();
                                ctStatus status = new ctStatus();
                                status.Code = "000006";
                                status.Description = "Confirmation of an unknown message";
                                confirmsType.Add(new Confirm
                                {
                                    MsgID = Envelope.MsgID,
                                    Status = status
                                });
                                lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming MsgID = " + Envelope.MsgID);
                                lorvira.ConfirmMessageRetrieval(confirmsType);
                            }
                        }
                        else
                        {
                            // When DatabaseID is greater than 0, an unmatched response is neither
                            // saved nor confirmed, so the queue can return it again. This is what
                            // the repeated-token check in RetrieveMessages detects.
                            lorvira.Log.LogIt("SaveResponseDetailsByRequestID - LORVIRA_REQUESTS.REQUEST_ID = " + requestId.ToString() + " MsgId = " + Envelope.MsgID + " SenderID = " + Envelope.Sender.OrganisationID.ToString() + ".", "This response is ignored because of Database_ID > 0 and will be processed by other instance with the same BailiffID.");
                        }

                    }
                }
            }
            fbCommand.Transaction.Commit();
            fbCommand.Dispose();
            fbConnection.Close();
            // After commit, a false result on the DatabaseID 0 instance still sends a 000006
            // confirmation. The description depends on whether InReplyTo was present. On other
            // instances a false result sends nothing, and the message remains retrievable.
            if (result)
            {
                lorvira.Log.LogIt("SaveRetrievedMessage - MsgId = " + Envelope.MsgID, "Successfully saved.");
            }
            else if (DatabaseID == 0)
            {
                lorvira.Log.LogIt("SaveRetrievedMessage - MsgId = " + Envelope.MsgID, DecryptedMsg);
                if (Envelope.InReplyTo == null)
                {
                    ConfirmsType confirms = new ConfirmsType();
                    ctStatus status = new ctStatus();
                    status.Code = "000006";
                    status.Description = "Confirmation of PaymentSummary";
                    confirms.Add(new Confirm
                    {
                        MsgID = Envelope.MsgID,
                        Status = status
                    });
                    lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming MsgID = " + Envelope.MsgID);
                    lorvira.ConfirmMessageRetrieval(confirms);
                }
                else
                {
                    ConfirmsType confirms = new ConfirmsType();
                    ctStatus status = new ctStatus();
                    status.Code = "000006";
                    status.Description = "Confirmation of unknown by RequestID";
                    confirms.Add(new Confirm
                    {
                        MsgID = Envelope.MsgID,
                        Status = status
                    });
                    lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming unknown response by RequestsID with MsgID = " + Envelope.MsgID);
                    lorvira.ConfirmMessageRetrieval(confirms);
                }
                lorvira.Log.LogIt("SaveRetrievedMessage - MsgId = " + Envelope.MsgID, "Message was skipped, because it was not found.");
            }
            return result;
        }

        /// <summary>
        /// Builds the log text for a batch. It serializes each envelope with XmlSerializer into a
        /// memory stream and appends the XML as one block per envelope.
        /// </summary>
        private string EnvelopesToStr(ctReceivingEnvelopes iEnvelopes)
        {
            var result = new StringBuilder();
            foreach (ctReceivingEnvelope iEnvelope in iEnvelopes)
            {
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                XmlSerializer xmlSerializer = new XmlSerializer(iEnvelope.GetType());
                xmlSerializer.Serialize(memoryStream, iEnvelope);
                System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
                // Serializing leaves the stream position at the end. Without this rewind,
                // ReadToEnd would return an empty string.
                memoryStream.Position = 0L;
                result.AppendLine(streamReader.ReadToEnd());
            }
            return result.ToString();
        }

        /// <summary>
        /// Chains SHA1 over the message IDs in order: h1 = SHA1("" + id1), h2 = SHA1(h1 + id2), and
        /// so on. The same IDs in the same order always give the same token, and an empty batch
        /// gives an empty string. The token lets RetrieveMessages notice that the queue returned
        /// the identical batch again.
        /// </summary>
        private string HashRetrieveResult(RetrieveMessagesResponse Response)
        {
            string result = string.Empty;

            foreach (ctReceivingEnvelope envelope in Response.Envelopes)
            {
                result = lorvira.CreateSHA1(result + envelope.MsgID);
            }

            return result;
        }

        /// <summary>
        /// Polls the queue until it is empty, the service returns a non-null Status, the web check
        /// fails, or a repeated batch is detected. Outgoing messages are sent between batches. The
        /// return value is true only when the last response carried no Status.
        /// </summary>
        public bool RetrieveMessages()
        {
            // Not execute from the Web Application
            if (!IsExecutableFromWeb())
            {
                // When the web check fails nothing is retrieved and the method reports false, the
                // same as a service error.
                return false;
            }

            lorvira.Log.LogIt("RetrieveMessages", "Started...");
            // The DatabaseID 0 instance asks for 10 envelopes per call, and every other instance
            // asks for 100.
            RetrieveMessagesResponse resultRetrieve = lorvira.RetrieveMessages(this.DatabaseID == 0 ? 10 : 100);
            var PreviousToken = HashRetrieveResult(resultRetrieve);
            if (resultRetrieve.Envelopes.Count == 0)
            {
                lorvira.Log.LogIt("RetrieveMessages", "no messages in the queue.");
            }
            else
            {
                int MessagesCounter = 0;
                while (resultRetrieve.Status == null & resultRetrieve.Envelopes.Count > 0)
                {
                    // Not execute from the Web Application
                    if (!IsExecutableFromWeb())
                    {
                        break;
                    }

                    // The counter adds the processed batch here and the next batch after fetching
                    // it. For example, with full batches of 10 it reaches 20, 40 and so on,
                    // hitting 500 after 25 rounds. With full batches of 100 it reaches 1000 after
                    // five rounds.
                    MessagesCounter = MessagesCounter + resultRetrieve.Envelopes.Count;
                    lorvira.Log.LogIt("RetrieveMessages - working out messages. Count = " + resultRetrieve.Envelopes.Count(), EnvelopesToStr(resultRetrieve.Envelopes));
                    // The current batch is fully processed and confirmed before the next one is
                    // requested.
                    InternalRetrieveMessage(resultRetrieve);
                    resultRetrieve = lorvira.RetrieveMessages(this.DatabaseID == 0 ? 10 : 100);
                    // SendMessages(false) is called repeatedly until it returns false, so the
                    // outgoing queue is drained before the next batch is processed.
                    while (SendMessages(false))
                    { 
                        lorvira.Log.LogIt("SendMessages", "Next block of requests is being prepared to send to the banks.");
                    }
                        
                    MessagesCounter = MessagesCounter + resultRetrieve.Envelopes.Count;
                    // MoveTempData runs only when the counter lands exactly on a multiple of 500,
                    // not whenever it passes one.
                    if (MessagesCounter % 500 == 0)
                    {
                        MoveTempData();
                    }

                    var CurrentToken = HashRetrieveResult(resultRetrieve);
                    // Only instances with DatabaseID greater than 0 stop on an identical token.
                    // They leave unmatched responses unconfirmed, so the queue would otherwise
                    // return the same batch forever.
                    if (this.DatabaseID > 0 & PreviousToken == CurrentToken)
                    {
                        // If the result of RetrieveMessages contains responses without input messages response can be ignored.
                        // After commit of other transactions redo all transactions and save the responses successfully.
                        lorvira.Log.LogIt("RetrieveMessages", "The same queue with responses was received, receiving will be aborted");
                        break;
                    }
                    PreviousToken = CurrentToken;
                }
            }
            lorvira.Log.LogIt("RetrieveMessages", "... has finished");
            return resultRetrieve.Status == null;
        }

        /// <summary>
        /// Re-fetches responses for at most ten LORVIRA_REQUESTS rows flagged RETRIEVE_AGAIN = 1
        /// that have TYP 1 to 3, a non-empty MSG_ID and a USER_ID. The flags are cleared only after
        /// the re-fetch succeeds. It returns true when any row was found, even if the retrieval
        /// itself failed.
        /// </summary>
        public bool InternalRetrieveMessagesAgain()
        {
            // Not execute from the Web Application
            if (!IsExecutableFromWeb())
            {
                return false;
            }

            lorvira.Log.LogIt("InternalRetrieveMessagesAgain", "Started...");
            bool result = false;
            FbConnection fbConnection = CreateAndOpenConnection();
            FbCommand fbCommand = new FbCommand();
            fbCommand.Connection = fbConnection;
            FbTransaction fbTransaction = fbCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            fbCommand.Transaction = fbTransaction;
            fbCommand.CommandText = "SELECT MSG_ID, USER_ID, GROUP_MSG FROM LORVIRA_REQUESTS WHERE TYP IN (1, 2, 3) AND RETRIEVE_AGAIN=1 AND COALESCE(MSG_ID, '') <> '' AND USER_ID IS NOT NULL " + " ROWS 1 TO 10";
            fbCommand.Parameters.Clear();
            FbDataReader fbDataReader = fbCommand.ExecuteReader();
            RetrieveMessagesByIDRequest.MsgIdsType msgIdsType = new RetrieveMessagesByIDRequest.MsgIdsType();
            while (fbDataReader.Read())
            {
                string msgId = fbDataReader.GetString(0);
                // For group messages (GROUP_MSG = 1), the ID sent to the service is the first 17
                // characters of MSG_ID followed by USER_ID in decimal. For example, user 123 gives
                // the 17-character prefix followed by "123". Other rows send MSG_ID as stored.
                if (fbDataReader.GetInt32(2) == 1)
                {
                    msgId = Common.SafeSubstring(msgId, 0, 17) + fbDataReader.GetInt32(1).ToString();
                }
                msgIdsType.Add(msgId);
                lorvira.Log.LogIt("InternalRetrieveMessagesAgain", "MsgId = " + msgId);
                result = true;
            }
            fbDataReader.Close();
            if (msgIdsType.Count > 0)
            {
                lorvira.Log.LogIt("InternalRetrieveMessagesAgain", msgIdsType.Count.ToString() + " messages are going to be retrieved again.");
                // If the by-ID retrieval returns a Status, no flag is cleared, so the same rows
                // are picked again on the next call.
                if (RetrieveMessagesByMsgId(msgIdsType))
                {
                    foreach (string mID in msgIdsType)
                    {
                        fbCommand.CommandText = "UPDATE LORVIRA_REQUESTS_TEMP SET RETRIEVE_AGAIN = 0 WHERE MSG_ID STARTING @MSG_ID AND USER_ID = @USER_ID";
                        fbCommand.Parameters.Clear();
                        // The ID is split back into its parts: the first 17 characters become the
                        // MSG_ID prefix, and the slice of length 3 starting at position 17 becomes
                        // USER_ID. This slice matches the suffix appended above when USER_ID has
                        // three digits.
                        fbCommand.Parameters.Add("@MSG_ID", Common.SafeSubstring(mID, 0, 17));
                        fbCommand.Parameters.Add("@USER_ID", Common.SafeSubstring(mID, 17, 3));
                        fbCommand.ExecuteNonQuery();
                        // The second UPDATE reuses the parameters bound for the first, so both
                        // tables are cleared for the same prefix and user.
                        fbCommand.CommandText = "UPDATE LORVIRA_REQUESTS SET RETRIEVE_AGAIN = 0 WHERE MSG_ID STARTING @MSG_ID AND USER_ID = @USER_ID";
                        fbCommand.ExecuteNonQuery();
                    }
                }
            }
            fbCommand.Transaction.Commit();
            fbCommand.Dispose();
            fbConnection.Close();
            if (!result)
            {
                lorvira.Log.LogIt("InternalRetrieveMessagesAgain", "No messages are going to be retrieved again.");
            }
            return result;
        }

        /// <summary>
        /// Fetches specific envelopes by ID and reuses the normal processing path. It then drains
        /// the outgoing queue as RetrieveMessages does. It returns true when the service returned
        /// no Status.
        /// </summary>
        public bool RetrieveMessagesByMsgId(RetrieveMessagesByIDRequest.MsgIdsType msgIds)
        {
            lorvira.Log.LogIt("RetrieveMessagesById", "Started...");
            RetrieveMessagesByIDResponse retrieveMessagesByIDResponse = lorvira.RetrieveMessagesByID(msgIds);
            if (retrieveMessagesByIDResponse.Status == null)
            {
                lorvira.Log.LogIt("RetrieveMessagesById", "...working out messages. Count = " + retrieveMessagesByIDResponse.Envelopes.Count((ctReceivingEnvelope aEnvelope) => true).ToString());
                if (retrieveMessagesByIDResponse.Envelopes.Count > 0)
                {
                    // The envelopes are copied into a RetrieveMessagesResponse because
                    // InternalRetrieveMessage accepts only that type.
                    RetrieveMessagesResponse retrieveMessagesResponse = new RetrieveMessagesResponse();
                    retrieveMessagesResponse.Envelopes = new ctReceivingEnvelopes();
                    retrieveMessagesResponse.Envelopes.AddRange(retrieveMessagesByIDResponse.Envelopes);
                    // The copied Status is null on this path. That matters because
                    // InternalRetrieveMessage ignores any response whose Status is set.
                    retrieveMessagesResponse.Status = retrieveMessagesByIDResponse.Status;
                    InternalRetrieveMessage(retrieveMessagesResponse);
                }
                while (SendMessages(false))
                {
                    lorvira.Log.LogIt("SendMessages", "Next block of requests is being prepared to send to the banks.");
                }
            }
            lorvira.Log.LogIt("RetrieveMessagesById", "... has finished");
            return retrieveMessagesByIDResponse.Status == null;
        }

        /// <summary>
        /// Decrypts, checks, saves and confirms each envelope in a batch, and returns the batch
        /// size, or 0 when the batch has a Status or is empty. Failures are confirmed one at a time
        /// right away, with code 000205 for decryption and 000501 for saving. Successful saves are
        /// collected and confirmed together at the end.
        /// </summary>
        private int InternalRetrieveMessage(RetrieveMessagesResponse resultRetrieve)
        {
            ConfirmsType confirmsType = new ConfirmsType();
            if (resultRetrieve.Status == null && resultRetrieve.Envelopes.Count > 0)
            {
                for (int i = 0; i < resultRetrieve.Envelopes.Count; i++)
                {
                    byte[] encryptedKey = resultRetrieve.Envelopes[i].Message.Encryption.EncryptedKey;
                    byte[] encryptedIV = resultRetrieve.Envelopes[i].Message.Encryption.EncryptedIV;
                    byte[] encryptedMsgBody = resultRetrieve.Envelopes[i].Message.EncryptedMsgBody;
                    byte[] plaintextMsgSignature = resultRetrieve.Envelopes[i].Message.PlaintextMsgSignature;
                    string DecryptedMsg = string.Empty;
                    // Decryption with the old certificate is tried only when one is loaded and its
                    // thumbprint equals FPcertCR. A failure is logged and leaves DecryptedMsg
                    // empty, so the current certificate step still runs.
                    if (lorvira.BailiffCertificateOld != null)
                    {
                        if (resultRetrieve.Envelopes[i].FPcertCR == lorvira.BailiffCertificateOld.Thumbprint)
                        {
                            try
                            {
                                lorvira.Log.LogIt("ConfirmMessageRetrieval", "Decrypting response with old certificate MsgId=" + resultRetrieve.Envelopes[i].MsgID);
                                DecryptedMsg = Lorvira.Helper.DecryptText(encryptedKey, encryptedIV, encryptedMsgBody, lorvira.BailiffCertificateOld);
                                lorvira.Log.LogIt("ConfirmMessageRetrieval", "Decrypting response with old certificate was successfull.");
                            }
                            catch (Exception ex)
                            {
                                lorvira.Log.LogIt("General exception - Message", ex.Message);
                                if (ex.InnerException != null)
                                {
                                    lorvira.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                                }
                                lorvira.Log.LogIt("General exception - StackTrace", ex.StackTrace);

                                lorvira.Log.LogIt("ConfirmMessageRetrieval", "Decrypting response with old certificate was NOT successfull.");
                            }
                        }
                        else
                        {
                            lorvira.Log.LogIt("InternalRetrieveMessage", "Decrypting with old certificate doesn't match\r\nThumprint of certificate used to crypt message = " + resultRetrieve.Envelopes[i].FPcertCR + " <> Certificate.Thumbprint = " + lorvira.BailiffCertificateOld.Thumbprint);
                        }
                    }
                    try
                    {
                        // The current certificate is used only if the text is still empty. If
                        // FPcertCR does not match its thumbprint, the thrown exception is caught
                        // below and the envelope is confirmed as broken. This also happens when
                        // the old certificate matched but failed, unless both thumbprints are
                        // equal.
                        if (DecryptedMsg.Length == 0)
                        {
                            if (resultRetrieve.Envelopes[i].FPcertCR == lorvira.BailiffCertificate.Thumbprint)
                            {
                                DecryptedMsg = Lorvira.Helper.DecryptText(encryptedKey, encryptedIV, encryptedMsgBody, lorvira.BailiffCertificate);
                                
                                // An empty decryption result is confirmed with 000205 and not
                                // saved, because the save step requires non-empty text.
                                if (DecryptedMsg.Length == 0)
                                {
                                    lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming broken response MsgId=" + resultRetrieve.Envelopes[i].MsgID + ". SenderID = " + resultRetrieve.Envelopes[i].Sender.OrganisationID.ToString() + ". - Decryption error.");
                                    
                                    ConfirmsType brokenConfirms = new ConfirmsType();
                                    ctStatus status = new ctStatus();
                                    status.Code = "000205";
                                    status.Description = "Decipher returned empty result set.";
                                    brokenConfirms.Add(new Confirm
                                    {
                                        MsgID = resultRetrieve.Envelopes[i].MsgID,
                                        Status = status
                                    });
                                    lorvira.ConfirmMessageRetrieval(brokenConfirms);
                                }
                            }
                            else
                            {
                                throw new InvalidOperationException("ERROR: Thumbprint of certificate doesn't match with crypt thumbprint.");
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        lorvira.Log.LogIt("General exception - Message", ex.Message);
                        if (ex.InnerException != null)
                        {
                            lorvira.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                        }
                        lorvira.Log.LogIt("General exception - StackTrace", ex.StackTrace);

                        lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming broken response MsgId=" + resultRetrieve.Envelopes[i].MsgID + ". SenderID = " + resultRetrieve.Envelopes[i].Sender.OrganisationID.ToString() + ". - Decryption error.");

                        ConfirmsType brokenConfirms = new ConfirmsType();
                        ctStatus status = new ctStatus();
                        status.Code = "000205";
                        status.Description = ex.Message;
                        brokenConfirms.Add(new Confirm
                        {
                            MsgID = resultRetrieve.Envelopes[i].MsgID,
                            Status = status
                        });
                        lorvira.ConfirmMessageRetrieval(brokenConfirms);
                    }
                    if (DecryptedMsg.Length > 0)
                    {
                        // EDGE CASE: A response can be signed with an OLD certificate.
                        // Therefore, a failed signature check only logs a warning.
                        if (!Lorvira.Helper.ValidateSignature (DecryptedMsg, GetCertificateByFP(resultRetrieve.Envelopes[i].FPcertEP), plaintextMsgSignature))
                        {
                            lorvira.Log.LogIt("Signature check", "WARNING: The signature wasn't proved by actual bank certificate. It can be signed with older certificate.");
                        }
                        try
                        {
                            // A false return adds no success confirmation here.
                            // SaveRetrievedMessage has already confirmed the message itself or
                            // deliberately left it in the queue.
                            if (SaveRetrievedMessage(resultRetrieve.Envelopes[i], DecryptedMsg))
                            {
                                ctStatus status = new ctStatus();
                                status.Code = "000006";
                                status.Description = "The message has been saved to the client database";
                                confirmsType.Add(new Confirm
                                {
                                    MsgID = resultRetrieve.Envelopes[i].MsgID,
                                    Status = status
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A save exception confirms the message at once with code 000501 and
                            // the exception text, so a failing message is not returned by the
                            // queue again as unconfirmed.
                            lorvira.Log.LogIt("General exception - Message", ex.Message);
                            if (ex.InnerException != null)
                            {
                                lorvira.Log.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                            }
                            lorvira.Log.LogIt("General exception - StackTrace", ex.StackTrace);
                            lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming broken response MsgId=" + resultRetrieve.Envelopes[i].MsgID + ". " + ex.Message);

                            ConfirmsType brokenConfirms = new ConfirmsType();
                            ctStatus status = new ctStatus();
                            status.Code = "000501";
                            status.Description = ex.Message;
                            brokenConfirms.Add(new Confirm
                            {
                                MsgID = resultRetrieve.Envelopes[i].MsgID,
                                Status = status
                            });
                            lorvira.ConfirmMessageRetrieval(brokenConfirms);
                        }
                    }
                }
                // All successful saves in the batch are confirmed in a single call.
                if (confirmsType.Count > 0)
                {
                    lorvira.Log.LogIt("ConfirmMessageRetrieval", "Confirming " + confirmsType.Count.ToString() + " messages.");
                    lorvira.ConfirmMessageRetrieval(confirmsType);
                }
                else
                {
                    lorvira.Log.LogIt("ConfirmMessageRetrieval", "No received message to confirm");
                }
                return resultRetrieve.Envelopes.Count;
            }
            return 0;
        }

    }
}
