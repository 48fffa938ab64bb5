/*
 * Wraps a certificate-based web portal client so that each service call is sent with the module's
 * shared Credentials. Every wrapper builds a request object, calls CheckClient right before
 * touching Client, and returns the response unchanged; nothing here catches exceptions, so client
 * errors reach the caller. SendMessageToBank picks an envelope type from the runtime type of the
 * request and hashes the obliged persons into metadata. It then serializes the request to XML,
 * encrypts that text for BankCertificate, signs it with BailiffCertificate and sends the envelope.
 * LoadCertificates extends the base loading with an optional older bailiff certificate, which is
 * loaded only after the base certificates.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Serialization;
using FenmeTec.Log;
using Lorvira;
using Lorvira.WPA;
using ctMetaData = Lorvira.WPA.ctMetaDataExBank;
using ctMessage = Lorvira.WPA.ctMessage;
using ctSendingEnvelope = Lorvira.WPA.ctSendingEnvelope;

namespace FenmeTec.LORVIRACommunication
{
    /// <summary>
    /// The base class supplies Client, CheckClient, BailiffCertificate and BailiffCertificateFile,
    /// which this module uses but does not declare.
    /// </summary>
    internal class LORVIRACommunicationModule : CertificateClientModule<WebPortalServiceClient, IWebPortalService>
    {
        /// <summary>
        /// Must stay non-null, because LoadCertificates reads its Length with the non-short-circuit
        /// &amp; even when BailiffCertificateOld is already loaded. An empty value disables loading
        /// of the older certificate.
        /// </summary>
        public string BailiffCertificateFileOld = string.Empty;
        /// <summary>
        /// Passed as the password when the file named by BailiffCertificateFileOld is opened.
        /// </summary>
        public string BailiffCertificatePasswordOld = string.Empty;
        /// <summary>
        /// Becomes the Sender of every envelope. It is replaced only by a modified copy for a
        /// StopOrderExec whose Cause was -1.
        /// </summary>
        public ctSender Sender = new ctSender();

        public string CaseID = string.Empty;

        /// <summary>
        /// Attached to every request built here except IsAlive, which sends no request object.
        /// </summary>
        public ctCredentials Credentials = new ctCredentials();

        /// <summary>
        /// Read without a null check in SendMessageToBank, both for its thumbprint and for
        /// encrypting the body, so it must be set before any message is sent.
        /// </summary>
        public X509Certificate2 BankCertificate;

        /// <summary>
        /// Filled by LoadCertificates from BailiffCertificateFileOld; it stays null when no file
        /// name is configured.
        /// </summary>
        public X509Certificate2 BailiffCertificateOld;
        public int BailiffID;

        /// <summary>
        /// Asks the service for the message ID and creation date linked to the given request ID.
        /// The ID is passed through without validation.
        /// </summary>
        public GetMessageIdAndDateOfCreationForRequestIdResponse
            GetMessageIdAndDateOfCreationForRequestId(int iRequestID)
        {
            var request = new GetMessageIdAndDateOfCreationForRequestIdRequest
            {
                Credentials = Credentials,
                RequestID = iRequestID
            };
            CheckClient();
            // The request is built before CheckClient, so a failing check leaves no side effects
            // beyond the local object.
            return Client.GetMessageIdAndDateOfCreationForRequestId(request);
        }

        /// <summary>
        /// MaxCountOfMsg is forwarded as MaxCount with no range check here, so zero or negative
        /// values go to the service as they are.
        /// </summary>
        public RetrieveMessagesResponse RetrieveMessages(int MaxCountOfMsg)
        {
            var request = new RetrieveMessagesRequest
            {
                Credentials = Credentials,
                MaxCount = MaxCountOfMsg
            };
            CheckClient();
            return Client.RetrieveMessages(request);
        }

        /// <summary>
        /// The ID collection is forwarded as the request's MsgIds without being copied or checked
        /// for emptiness.
        /// </summary>
        public RetrieveMessagesByIDResponse RetrieveMessagesByID(RetrieveMessagesByIDRequest.MsgIdsType msgIds)
        {
            var request = new RetrieveMessagesByIDRequest
            {
                Credentials = Credentials,
                MsgIds = msgIds
            };
            CheckClient();
            return Client.RetrieveMessagesByID(request);
        }

        /// <summary>
        /// Filters retrieval by message type IDs, passed through unchanged as MsgTypes.
        /// </summary>
        public RetrieveMessagesByTypeIDResponse RetrieveMessagesByTypeID(
            RetrieveMessagesByTypeIDRequest.MsgTypesType msgTypeIDs)
        {
            var request = new RetrieveMessagesByTypeIDRequest
            {
                Credentials = Credentials,
                MsgTypes = msgTypeIDs
            };
            CheckClient();
            return Client.RetrieveMessagesByTypeID(request);
        }

        /// <summary>
        /// Sends the supplied confirmations as they are.
        /// </summary>
        public ConfirmMessageRetrievalResponse ConfirmMessageRetrieval(
            ConfirmMessageRetrievalRequest.ConfirmsType confirmsField)
        {
            var request = new ConfirmMessageRetrievalRequest
            {
                Credentials = Credentials,
                Confirms = confirmsField
            };
            CheckClient();
            return Client.ConfirmMessageRetrieval(request);
        }

        /// <summary>
        /// Queries the status of several messages in one call, using the given ID collection.
        /// </summary>
        public MassiveCheckMessageStatusResponse MassiveCheckMessageStatus(
            MassiveCheckMessageStatusRequest.MsgIDsType iMsgIDs)
        {
            var request = new MassiveCheckMessageStatusRequest
            {
                Credentials = Credentials,
                MsgIDs = iMsgIDs
            };
            CheckClient();
            return Client.MassiveCheckMessageStatus(request);
        }

        /// <summary>
        /// Without an argument the request asks for channel 1.
        /// </summary>
        public GetUsersListResponse GetUsersList(int channelID = 1)
        {
            var request = new GetUsersListRequest
            {
                Credentials = Credentials,
                ChannelID = channelID
            };
            CheckClient();
            return Client.GetUsersList(request);
        }

        /// <summary>
        /// Fetches details of a single user by numeric ID.
        /// </summary>
        public GetUserInfoResponse GetUserInfo(int UserID)
        {
            var request = new GetUserInfoRequest
            {
                Credentials = Credentials,
                UserID = UserID
            };
            CheckClient();
            return Client.GetUserInfo(request);
        }

        /// <summary>
        /// Looks up a certificate by user ID. The result is returned as a response object and is
        /// not loaded into any of this module's certificate fields.
        /// </summary>
        public GetCertificateByUserIdResponse GetCertificateByUserId(int userID)
        {
            var request = new GetCertificateByUserIdRequest
            {
                Credentials = Credentials,
                UserID = userID
            };
            CheckClient();
            return Client.GetCertificateByUserId(request);
        }

        /// <summary>
        /// Looks up a certificate by the string passed as FPCert, sent without normalisation.
        /// </summary>
        public GetCertificateByFPResponse GetCertificateByFP(string fpCert)
        {
            var request = new GetCertificateByFPRequest
            {
                Credentials = Credentials,
                FPCert = fpCert
            };
            CheckClient();
            return Client.GetCertificateByFP(request);
        }

        /// <summary>
        /// Unlike every other wrapper here, this call builds no request and so sends no
        /// Credentials.
        /// </summary>
        public IsAliveResponse IsAlive()
        {
            CheckClient();
            return Client.IsAlive();
        }

        /// <summary>
        /// Asks for the synchronization status of one channel.
        /// </summary>
        public GetChannelSynchronizationStatusResponse
            GetChannelSynchronizationStatus(int channelID)
        {
            var request = new GetChannelSynchronizationStatusRequest
            {
                Credentials = Credentials,
                ChannelID = channelID
            };
            CheckClient();
            return Client.GetChannelSynchronizationStatus(request);
        }

        /// <summary>
        /// InReplyToList is ignored for RequestComplex and RequestOther but enumerated for the
        /// TypeID 101 to 108 branches. OriginalSender is always dereferenced, so it must not be
        /// null. The first matching type test decides the branch, and after the branch the
        /// plaintext is logged, encrypted, signed and sent in that order.
        /// </summary>
        public SendMessageResponse SendMessageToBank(int RecipientID,
            ctSendingEnvelope.InReplyToType InReplyToList, object Request, ctOriginalSender OriginalSender)
        {
            // This is special case for Stop order cancelation only (Mantis 2904)
            var OrgUnitId = string.Empty;
            // TypeID 1 remains only when Request matches none of the handled types, in which case
            // the body is empty.
            var Envelope = new ctSendingEnvelope
            {
                FPcertCR = BankCertificate.Thumbprint,
                FPcertEP = BailiffCertificate.Thumbprint,
                TypeID = 1
            };

            // The original sender is attached only when BailiffChange is 1; otherwise the envelope
            // carries none.
            if (OriginalSender.BailiffChange == 1) Envelope.OriginalSender = OriginalSender;

            // Stays empty when Request matches none of the tested types; that empty text is still
            // encrypted, signed and sent.
            var MessageBodyText = string.Empty;
            // TypeID 2: only this branch remaps the recipient, and neither this branch nor
            // RequestOther sets InReplyTo.
            if (Request is RequestComplex)
            {
                var RequestObj = (RequestComplex) Request;
                // Item is typed as object here, so the hash is chosen by the dispatching overload
                // according to its runtime type.
                var hashOfPerson = CreateHashOfPerson(RequestObj.ObligedIdent.Item);
                Envelope.TypeID = 2;
                // DateExecutionStart uses a four-digit year with two-digit month and day,
                // separated by hyphens.
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    IdentityHashes = new ctMetaData.IdentityHashesType {hashOfPerson},
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                // A RecipientID of 4 is sent as 900000, while any other value, for example 7, is
                // sent as given.
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType
                {
                    RecipientID == 4 ? 900000 : RecipientID
                };
                // The serializer is built for the runtime type of RequestObj, so the body XML
                // reflects the concrete request class.
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                // The stream must be rewound after serialization, otherwise ReadToEnd starts at
                // the end and returns an empty body.
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is RequestOther)
            {
                // TypeID 3: a single obliged identity, like RequestComplex, but RecipientID is
                // used without remapping.
                var RequestObj = (RequestOther) Request;
                var hashOfPerson = CreateHashOfPerson(RequestObj.ObligedIdent.Item);
                Envelope.TypeID = 3;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    IdentityHashes = new ctMetaData.IdentityHashesType {hashOfPerson},
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is OrderToCommence)
            {
                // TypeID 101: one hash is added per ObligedIdents entry in list order. Duplicates
                // are kept, and an empty list yields an empty hash collection.
                var RequestObj = (OrderToCommence) Request;
                Envelope.TypeID = 101;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                // Each hash comes from the object-typed overload, so an unrecognised
                // identification type adds an empty string.
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                // InReplyToList is enumerated without a null check for these types, so callers
                // must pass a list, even if it is empty.
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is OrderToCommenceChange)
            {
                // TypeID 102: the Change value is copied onto the envelope, as it is for TypeID
                // 104.
                var RequestObj = (OrderToCommenceChange) Request;
                Envelope.TypeID = 102;
                Envelope.Change = RequestObj.Change;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                // Only the new obliged identities are hashed; any other identities on the change
                // object do not reach the metadata.
                foreach (var item in RequestObj.ObligedIdents.ObligedIdentNew)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is ExecutionOrder)
            {
                // TypeID 103: same construction as OrderToCommence, with hashes taken from
                // ObligedIdents.
                var RequestObj = (ExecutionOrder) Request;
                Envelope.TypeID = 103;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is ExecutionOrderChange)
            {
                // TypeID 104: carries Change like 102, but hashes ObligedIdents directly instead
                // of a nested new-identities list.
                var RequestObj = (ExecutionOrderChange) Request;
                Envelope.TypeID = 104;
                Envelope.Change = RequestObj.Change;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is OrderUnfreeze)
            {
                // TypeID 105, built the same way as TypeID 103.
                var RequestObj = (OrderUnfreeze) Request;
                Envelope.TypeID = 105;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is ExecOrderCancellation)
            {
                // TypeID 106, built the same way as TypeID 103.
                var RequestObj = (ExecOrderCancellation) Request;
                Envelope.TypeID = 106;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is StopOrderExec)
            {
                // TypeID 107: the only branch that can change the request content and the envelope
                // sender before sending.
                var RequestObj = (StopOrderExec) Request;
                Envelope.TypeID = 107;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);

                // This code fullfils MOJ rule from 233/2019 §8 ods.4 => mantis 2904
                if (RequestObj.Cause == -1)
                {
                    // Set before serialization below, so the body text carries Cause 4 rather than
                    // -1.
                    RequestObj.Cause = 4;
                    // A non-empty OrgUnitId is what later triggers the modified Sender copy; other
                    // Cause values leave it empty and the shared Sender is used.
                    OrgUnitId = "2332019";
                }

                // This line is logged for every StopOrderExec, whether or not the Cause was
                // actually changed.
                Log.LogIt("SendMessageToBank - MessageBodyText has changed (Cause -1 >> 4) due to 233/2019 §8 ods.4 - Mantis 2904 - RecipientId = " +
                          RecipientID, string.Empty);

                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }
            else if (Request is SuspensionTermination)
            {
                // TypeID 108, built the same way as TypeID 103.
                var RequestObj = (SuspensionTermination) Request;
                Envelope.TypeID = 108;
                Envelope.MetaData = new ctMetaData
                {
                    CaseID = RequestObj.CaseIdent.CaseID,
                    DateExecutionStart = RequestObj.CaseIdent.AssignmentDate.ToString("yyyy-MM-dd")
                };
                Envelope.MetaData.IdentityHashes = new ctMetaData.IdentityHashesType();
                foreach (var item in RequestObj.ObligedIdents)
                    Envelope.MetaData.IdentityHashes.Add(CreateHashOfPerson(item.Item));
                Envelope.RequestID = RequestObj.CaseIdent.RequestID;
                Envelope.Recipients = new ctSendingEnvelope.RecipientsType {RecipientID};
                Envelope.InReplyTo = new ctSendingEnvelope.InReplyToType();
                foreach (var Message in InReplyToList) Envelope.InReplyTo.Add(Message);
                var mem = new MemoryStream();
                var serializer1 = new XmlSerializer(RequestObj.GetType());
                serializer1.Serialize(mem, RequestObj);
                var textReader = new StreamReader(mem);
                mem.Position = 0;
                MessageBodyText = textReader.ReadToEnd();
            }


            // Logs the unencrypted body text together with the recipient ID.
            Log.LogIt("SendMessageToBank - MessageBodyText - RecipientId = " + RecipientID, MessageBodyText);
            // Assigned after every branch, so all types share the same sender unless the
            // StopOrderExec override below replaces it.
            Envelope.Sender = Sender;


            // OrgUnitID is set on a copy of the shared Sender instance, so later messages sent
            // through this module keep the original value.
            if (Request is StopOrderExec & OrgUnitId != string.Empty)
            {
                // OrganisationID, PersonID and OrgUnitName are copied from Sender, and only
                // OrgUnitID takes the value set in the StopOrderExec branch.
                Envelope.Sender = new ctSender { OrganisationID = Sender.OrganisationID, OrgUnitID = OrgUnitId, PersonID = Sender.PersonID, OrgUnitName = Sender.OrgUnitName };
            }

            byte[] EncryptedKey;
            byte[] EncryptedIV;
            byte[] EncryptedText;
            // The body is encrypted for the bank's certificate, while the signature below is
            // computed over the plaintext with the bailiff's certificate, so both certificates
            // must be loaded first.
            Helper.EncryptText(MessageBodyText, BankCertificate, out EncryptedKey, out EncryptedIV, out EncryptedText);
            // The encrypted key and IV go into the Encryption part, while the ciphertext travels
            // separately as EncryptedMsgBody.
            var Encryption = new ctMessage.EncryptionType();
            Encryption.EncryptedIV = EncryptedIV;
            Encryption.EncryptedKey = EncryptedKey;
            Envelope.Message = new ctMessage
            {
                Encryption = Encryption,
                EncryptedMsgBody = EncryptedText,
                PlaintextMsgSignature = Helper.SignText(MessageBodyText, BailiffCertificate)
            };
            // The complete envelope is serialized here only to log it; the object sent below is
            // Envelope itself, not this text.
            var mem2 = new MemoryStream();
            var serializer = new XmlSerializer(Envelope.GetType());
            serializer.Serialize(mem2, Envelope);
            var textReader2 = new StreamReader(mem2);
            mem2.Position = 0;
            Log.LogIt("SendMessageToBank - Message - RecipientId = " + RecipientID, textReader2.ReadToEnd());
            // Wraps the finished envelope with the module's Credentials.
            var SendMessageObject = new SendMessageRequest
            {
                Credentials = Credentials,
                Envelope = Envelope
            };

            // Called only after encryption and signing, so those steps run even if the client
            // check then fails.
            CheckClient();
            return Client.SendMessage(SendMessageObject);
        }


        /// <summary>
        /// Converts the text to UTF-8 bytes before hashing, so non-ASCII characters contribute
        /// several bytes each and the hash depends on that encoding.
        /// </summary>
        public string CreateSHA1(string hashSource)
        {
            var encoding = Encoding.UTF8;
            var bytes = encoding.GetBytes(hashSource);
            var sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            // The result is 40 uppercase hex characters with the dashes of BitConverter removed,
            // e.g. bytes 0A-1F become "0A1F".
            var final = BitConverter.ToString(sha1.ComputeHash(bytes)).Replace("-", string.Empty);
            return final;
        }


        /// <summary>
        /// Each cast selects a typed overload at compile time, so these calls never loop back into
        /// this object overload. A null argument matches no test and returns an empty string.
        /// </summary>
        public string CreateHashOfPerson(object personIdentification)
        {
            if (personIdentification is ctPersonIdentificationPerson1)
                return CreateHashOfPerson((ctPersonIdentificationPerson1) personIdentification);
            if (personIdentification is ctPersonIdentificationPerson2)
                return CreateHashOfPerson((ctPersonIdentificationPerson2) personIdentification);
            if (personIdentification is ctPersonIdentificationCompany3)
                return CreateHashOfPerson((ctPersonIdentificationCompany3) personIdentification);
            if (personIdentification is ctPersonIdentificationPerson4)
                return CreateHashOfPerson((ctPersonIdentificationPerson4) personIdentification);
            if (personIdentification is ctPersonIdentificationCompany5)
                return CreateHashOfPerson((ctPersonIdentificationCompany5) personIdentification);
            // Unrecognised identification types produce an empty string, which is still added to
            // the identity hashes rather than skipped.
            return string.Empty;
        }

        /// <summary>
        /// RC must not be null, because Replace is called on it directly.
        /// </summary>
        public string CreateHashOfPerson(ctPersonIdentificationPerson1 personIdentification)
        {
            // The slashes are stripped before hashing, so "123456/7890" and "1234567890" yield the
            // same hash.
            var hashSrc = personIdentification.RC.Replace("/", string.Empty);
            return CreateSHA1(hashSrc);
        }

        /// <summary>
        /// Uses the same rule as the Person1 overload, so an identical RC gives the same hash
        /// whichever of the two types carries it.
        /// </summary>
        public string CreateHashOfPerson(ctPersonIdentificationPerson2 personIdentification)
        {
            var hashSrc = personIdentification.RC.Replace("/", string.Empty);
            return CreateSHA1(hashSrc);
        }

        /// <summary>
        /// Name and Surname must not be null, because ToUpper is called on both.
        /// </summary>
        public string CreateHashOfPerson(ctPersonIdentificationPerson4 personIdentification)
        {
            // The "yyy" format pads the year to at least three digits, so year 1985 gives
            // "1985-03-07*JAN*NOVAK" style input; names are uppercased so case does not change the
            // hash.
            var hashSrc = personIdentification.BirthDate.ToString("yyy-MM-dd") + "*" +
                          personIdentification.Name.ToUpper() + "*" + personIdentification.Surname.ToUpper();
            return CreateSHA1(hashSrc);
        }

        /// <summary>
        /// For ICO "123" with SNOU 5 the source is "123*5"; a negative SNOU is omitted just like
        /// zero.
        /// </summary>
        public string CreateHashOfPerson(ctPersonIdentificationCompany3 personIdentification)
        {
            // The "*" separator is always appended; SNOU is added only when positive, so a zero
            // SNOU hashes as "ICO*".
            var hashSrc = personIdentification.ICO + "*";
            if (personIdentification.SNOU > 0) hashSrc += personIdentification.SNOU;

            return CreateSHA1(hashSrc);
        }

        /// <summary>
        /// For name "Foo" and country code "xy" the source is "FOO*xy".
        /// </summary>
        public string CreateHashOfPerson(ctPersonIdentificationCompany5 personIdentification)
        {
            // Only the name is uppercased; the country code is hashed exactly as supplied.
            var hashSrc = personIdentification.Name.ToUpper() + "*" + personIdentification.CountryCode;
            return CreateSHA1(hashSrc);
        }


        /// <summary>
        /// The base certificates are loaded before the older certificate is considered. The boolean
        /// result comes from the final check rather than from the base call.
        /// </summary>
        public override bool LoadCertificates()
        {
            // The value returned by the base call is not used.
            base.LoadCertificates();

            // The older certificate is optional and is loaded only when a file name is configured
            // and it is not yet loaded.
            if (BailiffCertificateOld == null & BailiffCertificateFileOld.Length > 0)
            {
                // Logs the configured file name before opening it, so a failure can be traced to
                // that file.
                Log.LogIt("LoadCertificates", "Loading older certificate from " + BailiffCertificateFileOld);
                // Path.Combine returns the second path when it is absolute, so an absolute file
                // name is used as given and a relative one is resolved against the application
                // base directory. MachineKeySet puts the private key in the machine key store, and
                // Exportable allows that key to be exported.
                BailiffCertificateOld = new X509Certificate2(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BailiffCertificateFileOld),
                    BailiffCertificatePasswordOld,
                    X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                // Reached only if the constructor did not throw.
                Log.LogIt("LoadCertificates", "OK, certificate has been sucessfully loaded.");
            }

            // Only checks that a file name is set, not that a certificate was loaded; a failed
            // load throws instead.
            return BailiffCertificateFile != null;
        }
    }
}
