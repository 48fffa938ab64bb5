/*
 * Defines a SOAP service contract, a client for it, and the plain classes its calls carry. The
 * contract is marked XmlSerializerFormat, so WCF writes every request and response with
 * XmlSerializer: each public read/write property becomes a child element named after it, and null
 * references are left out. Each operation except IsAlive takes a request derived from ctRequest,
 * which carries Credentials, and each returns a response derived from ctResponse, whose Status
 * reports the outcome. WebPortalServiceClient only forwards calls to a channel that WCF builds for
 * the contract.
 */
namespace Lorvira.WPA {
    using System.Collections.Generic;
    using System.ServiceModel;

    // The bank portal's web service (SOAP over basicHttpBinding, XmlSerializer format): its
    // contract, the client the communication module makes, and the types the calls carry.
    [ServiceContract(Namespace="urn:lorvira-wpa")]
    [XmlSerializerFormat]
    public interface IWebPortalService {
        /// <summary>
        /// Every operation has one request parameter and returns one response object. Adding a
        /// property to a request or response class therefore changes the XML of that call only.
        /// </summary>
        [OperationContract] GetMessageIdAndDateOfCreationForRequestIdResponse GetMessageIdAndDateOfCreationForRequestId(GetMessageIdAndDateOfCreationForRequestIdRequest request);
        [OperationContract] RetrieveMessagesResponse RetrieveMessages(RetrieveMessagesRequest request);
        [OperationContract] RetrieveMessagesByIDResponse RetrieveMessagesByID(RetrieveMessagesByIDRequest request);
        [OperationContract] RetrieveMessagesByTypeIDResponse RetrieveMessagesByTypeID(RetrieveMessagesByTypeIDRequest request);
        [OperationContract] ConfirmMessageRetrievalResponse ConfirmMessageRetrieval(ConfirmMessageRetrievalRequest request);
        [OperationContract] MassiveCheckMessageStatusResponse MassiveCheckMessageStatus(MassiveCheckMessageStatusRequest request);
        [OperationContract] GetUsersListResponse GetUsersList(GetUsersListRequest request);
        [OperationContract] GetUserInfoResponse GetUserInfo(GetUserInfoRequest request);
        [OperationContract] GetCertificateByUserIdResponse GetCertificateByUserId(GetCertificateByUserIdRequest request);
        [OperationContract] GetCertificateByFPResponse GetCertificateByFP(GetCertificateByFPRequest request);
        /// <summary>
        /// This is the only operation without a request object, so no Credentials are sent with it.
        /// </summary>
        [OperationContract] IsAliveResponse IsAlive();
        [OperationContract] GetChannelSynchronizationStatusResponse GetChannelSynchronizationStatus(GetChannelSynchronizationStatusRequest request);
        [OperationContract] SendMessageResponse SendMessage(SendMessageRequest request);
    }

    /// <summary>Binding and address come from the program's .exe.config.</summary>
    public class WebPortalServiceClient : ClientBase<IWebPortalService>, IWebPortalService {
        /// <summary>
        /// Every method passes its argument unchanged to Channel and returns what comes back, with
        /// no checks or retries of its own. ClientBase opens the channel on the first call. Once a
        /// call fails with a communication error the client is faulted, and a new instance is
        /// needed.
        /// </summary>
        public GetMessageIdAndDateOfCreationForRequestIdResponse GetMessageIdAndDateOfCreationForRequestId(GetMessageIdAndDateOfCreationForRequestIdRequest request) { return Channel.GetMessageIdAndDateOfCreationForRequestId(request); }
        public RetrieveMessagesResponse RetrieveMessages(RetrieveMessagesRequest request) { return Channel.RetrieveMessages(request); }
        public RetrieveMessagesByIDResponse RetrieveMessagesByID(RetrieveMessagesByIDRequest request) { return Channel.RetrieveMessagesByID(request); }
        public RetrieveMessagesByTypeIDResponse RetrieveMessagesByTypeID(RetrieveMessagesByTypeIDRequest request) { return Channel.RetrieveMessagesByTypeID(request); }
        public ConfirmMessageRetrievalResponse ConfirmMessageRetrieval(ConfirmMessageRetrievalRequest request) { return Channel.ConfirmMessageRetrieval(request); }
        public MassiveCheckMessageStatusResponse MassiveCheckMessageStatus(MassiveCheckMessageStatusRequest request) { return Channel.MassiveCheckMessageStatus(request); }
        public GetUsersListResponse GetUsersList(GetUsersListRequest request) { return Channel.GetUsersList(request); }
        public GetUserInfoResponse GetUserInfo(GetUserInfoRequest request) { return Channel.GetUserInfo(request); }
        public GetCertificateByUserIdResponse GetCertificateByUserId(GetCertificateByUserIdRequest request) { return Channel.GetCertificateByUserId(request); }
        public GetCertificateByFPResponse GetCertificateByFP(GetCertificateByFPRequest request) { return Channel.GetCertificateByFP(request); }
        public IsAliveResponse IsAlive() { return Channel.IsAlive(); }
        public GetChannelSynchronizationStatusResponse GetChannelSynchronizationStatus(GetChannelSynchronizationStatusRequest request) { return Channel.GetChannelSynchronizationStatus(request); }
        public SendMessageResponse SendMessage(SendMessageRequest request) { return Channel.SendMessage(request); }
    }

    /// <summary>
    /// Used by ctResponse and by the per-message entries of the confirm and status calls.
    /// </summary>
    public class ctStatus {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
    }

    public class ctCredentials {
        public string Login { get; set; }
        public string Password { get; set; }
    }

    public class ctSender {
        public int OrganisationID { get; set; }
        public string OrgUnitID { get; set; }
        public string PersonID { get; set; }
        public string OrgUnitName { get; set; }
    }

    public class ctOriginalSender {
        public sbyte BailiffChange { get; set; }
        public int OriginalBailiffID { get; set; }
        public int RecordID { get; set; }
        public string OriginalCaseID { get; set; }
        public string OriginalAssignmentID { get; set; }
    }

    /// <summary>
    /// DateExecutionStart is a string, not a DateTime, so the serializer sends whatever text it
    /// holds and no date format is enforced here.
    /// </summary>
    public class ctMetaDataExBank {
        public string CaseID { get; set; }
        public string DateExecutionStart { get; set; }
        public IdentityHashesType IdentityHashes { get; set; }
        /// <summary>
        /// As a list of strings, this is written as an IdentityHashes element holding one element
        /// named string per hash, in list order.
        /// </summary>
        public class IdentityHashesType : List<string> { }
    }

    /// <summary>
    /// The byte arrays travel as base64 text. The key and IV sit in the nested Encryption element,
    /// beside the encrypted body and the signature.
    /// </summary>
    public class ctMessage {
        public EncryptionType Encryption { get; set; }
        public byte[] EncryptedMsgBody { get; set; }
        public byte[] PlaintextMsgSignature { get; set; }
        public class EncryptionType {
            public byte[] EncryptedKey { get; set; }
            public byte[] EncryptedIV { get; set; }
        }
    }

    /// <summary>
    /// Recipients is written like IdentityHashes but with int items: recipients 5 and 7 become a
    /// Recipients element holding two int elements. InReplyTo has the same shape with string items.
    /// </summary>
    public class ctSendingEnvelope {
        public int TypeID { get; set; }
        public int RequestID { get; set; }
        /// <summary>
        /// Change is an sbyte, so only values from -128 to 127 can be sent.
        /// </summary>
        public sbyte Change { get; set; }
        public RecipientsType Recipients { get; set; }
        public InReplyToType InReplyTo { get; set; }
        public ctOriginalSender OriginalSender { get; set; }
        public ctMetaDataExBank MetaData { get; set; }
        public ctSender Sender { get; set; }
        public string FPcertCR { get; set; }
        public string FPcertEP { get; set; }
        public ctMessage Message { get; set; }
        public class RecipientsType : List<int> { }
        public class InReplyToType : List<string> { }
    }

    public class ctReceivingEnvelope {
        public string MsgID { get; set; }
        public int TypeID { get; set; }
        /// <summary>
        /// This is a plain List&lt;string&gt;, yet it has the same XML shape as the sending
        /// envelope's InReplyTo.
        /// </summary>
        public List<string> InReplyTo { get; set; }
        public ctSender Sender { get; set; }
        public string FPcertCR { get; set; }
        public string FPcertEP { get; set; }
        public ctMessage Message { get; set; }
    }

    /// <summary>
    /// Serializes as a wrapper holding one ctReceivingEnvelope element per envelope, in list order.
    /// </summary>
    public class ctReceivingEnvelopes : List<ctReceivingEnvelope> { }

    public class ctUser {
        public int UserID { get; set; }
    }

    public class ctAddress {
        public string Street { get; set; }
        public string City { get; set; }
        public string ZIP { get; set; }
    }

    public class ctUserInfo {
        public string Name { get; set; }
        public ctAddress Address { get; set; }
        public string ICO { get; set; }
        public string TaxID { get; set; }
        public string VATID { get; set; }
        public string ContactPerson { get; set; }
        public string FPCert { get; set; }
    }

    public class MsgStatus {
        public string MsgID { get; set; }
        public ctStatus Status { get; set; }
    }

    /// <summary>
    /// The class is abstract, so only the concrete request classes below are sent. A null
    /// Credentials is left out of the XML rather than sent empty.
    /// </summary>
    public abstract class ctRequest {
        public ctCredentials Credentials { get; set; }
    }

    public abstract class ctResponse {
        /// <summary>Null when the call succeeded.</summary>
        public ctStatus Status { get; set; }
    }

    public class GetMessageIdAndDateOfCreationForRequestIdRequest : ctRequest { public int RequestID { get; set; } }
    public class RetrieveMessagesRequest : ctRequest { public int MaxCount { get; set; } }
    public class RetrieveMessagesByIDRequest : ctRequest {
        public MsgIdsType MsgIds { get; set; }
        public class MsgIdsType : List<string> { }
    }
    public class RetrieveMessagesByTypeIDRequest : ctRequest {
        public MsgTypesType MsgTypes { get; set; }
        public class MsgTypesType : List<int> { }
    }
    /// <summary>
    /// Holds one Confirm per message ID, each with its own ctStatus, so several messages can be
    /// confirmed in one call.
    /// </summary>
    public class ConfirmMessageRetrievalRequest : ctRequest {
        public ConfirmsType Confirms { get; set; }
        public class ConfirmsType : List<Confirm> { }
        public class Confirm {
            public string MsgID { get; set; }
            public ctStatus Status { get; set; }
        }
    }
    public class MassiveCheckMessageStatusRequest : ctRequest {
        public MsgIDsType MsgIDs { get; set; }
        public class MsgIDsType : List<string> { }
    }
    public class GetUsersListRequest : ctRequest { public int ChannelID { get; set; } }
    public class GetUserInfoRequest : ctRequest { public int UserID { get; set; } }
    public class GetCertificateByUserIdRequest : ctRequest { public int UserID { get; set; } }
    public class GetCertificateByFPRequest : ctRequest { public string FPCert { get; set; } }
    public class GetChannelSynchronizationStatusRequest : ctRequest { public int ChannelID { get; set; } }
    public class SendMessageRequest : ctRequest { public ctSendingEnvelope Envelope { get; set; } }

    /// <summary>
    /// These responses add nothing to ctResponse, so Status is all a caller can read from them.
    /// </summary>
    public class GetMessageIdAndDateOfCreationForRequestIdResponse : ctResponse { }
    public class RetrieveMessagesResponse : ctResponse { public ctReceivingEnvelopes Envelopes { get; set; } }
    public class RetrieveMessagesByIDResponse : ctResponse { public ctReceivingEnvelopes Envelopes { get; set; } }
    public class RetrieveMessagesByTypeIDResponse : ctResponse { }
    public class ConfirmMessageRetrievalResponse : ctResponse { }
    /// <summary>
    /// Holds one MsgStatus per message, each pairing a message ID with its ctStatus.
    /// </summary>
    public class MassiveCheckMessageStatusResponse : ctResponse { public List<MsgStatus> MsgStatuses { get; set; } }
    public class GetUsersListResponse : ctResponse { public List<ctUser> Users { get; set; } }
    public class GetUserInfoResponse : ctResponse { public ctUserInfo UserInfo { get; set; } }
    /// <summary>
    /// The certificate arrives as base64 text and is decoded to raw bytes.
    /// </summary>
    public class GetCertificateByUserIdResponse : ctResponse { public byte[] Certificate { get; set; } }
    public class GetCertificateByFPResponse : ctResponse { }
    public class IsAliveResponse : ctResponse { }
    public class GetChannelSynchronizationStatusResponse : ctResponse { }
    public class SendMessageResponse : ctResponse { public string MsgID { get; set; } }
}
