/*
 * WCF client contracts for the Ardaco eDesk service, serialized with XmlSerializer. Each operation
 * takes a wrapped request class whose body members become child elements in Order sequence. It
 * returns a wrapper whose single @return member carries the data type. The operations cover
 * listing, fetching and confirming unprocessed messages, sending, authorising delivery and
 * searching the identity register. Specified flags decide which optional values are sent and,
 * after reading, tell which ones were present.
 */
namespace ePodatelna.Ardaco {
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    // The Ardaco eDesk service (document/literal, wrapped): every element of the messages is in the
    // registry namespace.
    static class ArdacoNs {
        /// <summary>
        /// One constant puts every contract, wrapper and member in the same namespace; changing it
        /// changes every element name the service receives.
        /// </summary>
        public const string Ns = "http://web.qsign.ardaco.com/Registry/";
    }

    /// <summary>
    /// ConfigurationName ties this contract to the client endpoint entry of that name in the
    /// application configuration.
    /// </summary>
    [ServiceContract(Namespace=ArdacoNs.Ns, ConfigurationName="ePodatelna.Ardaco.EpoUpvsWebServices")]
    public interface EpoUpvsWebServices {
        /// <summary>
        /// Action is empty, so the SOAP action carries no operation name and only the wrapper
        /// element identifies the call. ReplyAction "*" accepts any reply action, and SupportFaults
        /// lets SOAP faults be read.
        /// </summary>
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        getUnprocessedMessagesResponse1 getUnprocessedMessages(getUnprocessedMessages request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        getEdeskInfo2Response getEdeskInfo2(getEdeskInfo2 request);
        /// <summary>
        /// The older search: identityRequest only, with no search type or paging.
        /// </summary>
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        getEdeskInfoResponse getEdeskInfo(getEdeskInfo request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        getMessageResponse1 getMessage(getMessage request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        sendMessageResponse1 sendMessage(sendMessage request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        confirmUnprocessedMessagesResponse1 confirmUnprocessedMessages(confirmUnprocessedMessages request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        authorizeDeliveryResponse1 authorizeDelivery(authorizeDelivery request);
    }

    /// <summary>
    /// IsWrapped puts the body members inside one element named by WrapperName; that name, not the
    /// class name, is what goes on the wire.
    /// </summary>
    [MessageContract(WrapperName="getUnprocessedMessages", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getUnprocessedMessages {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public string clientId;
    }

    [MessageContract(WrapperName="getUnprocessedMessagesResponse", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getUnprocessedMessagesResponse1 {
        /// <summary>
        /// The @ escapes the C# keyword; the value is read from the return element.
        /// </summary>
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public GetUnprocessedMessagesResponse @return;
    }

    [MessageContract(WrapperName="getEdeskInfo2", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getEdeskInfo2 {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public string clientId;
        /// <summary>
        /// Order fixes the element sequence: clientId, identityRequest, searchType, paging.
        /// </summary>
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=1)] public IdentityRequestType identityRequest;
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=2)] public SearchType searchType;
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=3)] public PagingType paging;
    }

    [MessageContract(WrapperName="getEdeskInfo2Response", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getEdeskInfo2Response {
        /// <summary>
        /// XmlElement writes each found identity as a repeated return element directly under the
        /// wrapper, with no extra array element.
        /// </summary>
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] [XmlElement("return")] public IdentityData[] @return;
    }

    [MessageContract(WrapperName="getEdeskInfo", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getEdeskInfo {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public string clientId;
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=1)] public IdentityRequestType identityRequest;
    }

    [MessageContract(WrapperName="getEdeskInfoResponse", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getEdeskInfoResponse {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] [XmlElement("return")] public IdentityData[] @return;
    }

    [MessageContract(WrapperName="getMessage", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getMessage {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public string clientId;
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=1)] public long messageId;
    }

    [MessageContract(WrapperName="getMessageResponse", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class getMessageResponse1 {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public GetMessageResponse @return;
    }

    [MessageContract(WrapperName="sendMessage", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class sendMessage {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public RegistryRequestType request;
    }

    [MessageContract(WrapperName="sendMessageResponse", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class sendMessageResponse1 {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public SendMessageResponse @return;
    }

    [MessageContract(WrapperName="confirmUnprocessedMessages", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class confirmUnprocessedMessages {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public string clientId;
        /// <summary>
        /// Each id becomes its own element, so confirming {5, 7} sends two messageId elements, 5
        /// then 7.
        /// </summary>
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=1)] [XmlElement("messageId")] public long[] messageId;
    }

    [MessageContract(WrapperName="confirmUnprocessedMessagesResponse", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class confirmUnprocessedMessagesResponse1 {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public ConfirmUnprocessedMessagesResponse @return;
    }

    [MessageContract(WrapperName="authorizeDelivery", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class authorizeDelivery {
        /// <summary>
        /// Takes the same request type as sendMessage.
        /// </summary>
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public RegistryRequestType request;
    }

    [MessageContract(WrapperName="authorizeDeliveryResponse", WrapperNamespace=ArdacoNs.Ns, IsWrapped=true)]
    public class authorizeDeliveryResponse1 {
        [MessageBodyMember(Namespace=ArdacoNs.Ns, Order=0)] public AuthorizeDeliveryResponse @return;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public partial class RegistryRequestType : INotifyPropertyChanged {
        /// <summary>
        /// The whole outgoing message, header and body.
        /// </summary>
        public MessageDataType Message;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call does nothing when no handler is attached. Setting Message
        /// raises nothing by itself; only calls to this method raise the event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Has no members, so it serializes as an empty element.
    /// </summary>
    [XmlType(Namespace=ArdacoNs.Ns)]
    public class IssueRequestParametersType { }

    [XmlType(Namespace=ArdacoNs.Ns)]
    [XmlRoot(Namespace=ArdacoNs.Ns)]
    public class MessageDataType {
        public MessageHeaderType MessageHeader;
        public MessageBodyType MessageBody;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class MessageHeaderType {
        /// <summary>
        /// All header values are strings; a null value is left out of the XML rather than sent
        /// empty.
        /// </summary>
        public string BusinessID, Class, CorrelationID, MessageID, PospId, PospVersion, RecipientID, ReferenceID, SenderID;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class MessageBodyType {
        /// <summary>
        /// XmlAnyElement lets the body carry any ready-made XmlElements, so the payload document is
        /// inserted as XML rather than as a typed class.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class OperationResultType {
        public string errorCode, errorMessage;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class GetUnprocessedMessagesResponse {
        public OperationResultType operationResult;
        /// <summary>
        /// Repeated responseMessage elements map straight to this array.
        /// </summary>
        [XmlElement("responseMessage")] public Message[] responseMessage;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class GetMessageResponse {
        public OperationResultType operationResult;
        public Message message;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class ConfirmUnprocessedMessagesResponse {
        public OperationResultType operationResult;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class AuthorizeDeliveryResponse { }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class SendMessageResponse {
        /// <summary>
        /// Result is an enum, so a reply value other than OK, SystemError or InvalidRequest makes
        /// deserialization throw.
        /// </summary>
        public ResponseResult Result;
        public string Description;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum ResponseResult { OK, SystemError, InvalidRequest }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class Message {
        public long id;
        /// <summary>
        /// Each xxxSpecified flag is true after reading only if that element was present; when it
        /// is false, the value keeps its default (id 0, created DateTime.MinValue).
        /// </summary>
        [XmlIgnore] public bool idSpecified;
        public approvalStatus approvalStatus;
        [XmlIgnore] public bool approvalStatusSpecified;
        public DateTime created;
        [XmlIgnore] public bool createdSpecified;
        /// <summary>
        /// Arrives as base64 text and is decoded to raw bytes.
        /// </summary>
        [XmlElement(DataType="base64Binary")] public byte[] messageData;
        public string messageType;
        public takeOverStatus takeOverStatus;
        [XmlIgnore] public bool takeOverStatusSpecified;
        public string upvs_message_id;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum approvalStatus { NONE, PARTLY, COMPLETED }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum takeOverStatus { NONE, SENT_LIST, SENT_MESSAGE, CONFIRMED_PROCESSED }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class IdentityRequestType {
        public PhysicalPersonRequestType PhysicalPerson;
        public CorporateBodyRequestType CorporateBody;
        /// <summary>
        /// Repeated IdentityID elements, one per entry.
        /// </summary>
        [XmlElement("IdentityID")] public string[] IdentityID;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class PhysicalPersonRequestType {
        public string GivenName, FamilyName;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class CorporateBodyRequestType {
        public string CompanyRegistrationNumber, CorporateBodyName;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum SearchType { EXACT, BEGINWITH, INMIDDLE }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class PagingType {
        /// <summary>
        /// Both ints are always written, 0 included, because they have no Specified flag.
        /// </summary>
        public int StartIndex, NumRecordsPerPage;
    }

    // The identity of an eDesk owner as the UPVS identity register describes it.
    [XmlType(Namespace=ArdacoNs.Ns)]
    public class IdentityData {
        public PhysicalPersonType PhysicalPerson;
        public CorporateBodyType CorporateBody;
        /// <summary>
        /// Repeated elements, so one identity may list several addresses.
        /// </summary>
        [XmlElement("PhysicalAddress")] public PhysicalAddressType[] PhysicalAddress;
        public GeneralDataType GeneralData;
        public UPVSAttributesType UPVSAttributes;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class PhysicalPersonType {
        public PersonNameType PersonName;
        public BirthType Birth;
        public DeathType Death;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class PersonNameType {
        /// <summary>
        /// Given names are plain strings. Family names are wrapped in FamilyNameType, whose Value
        /// takes the element text.
        /// </summary>
        [XmlElement("GivenName")] public string[] GivenName;
        [XmlElement("FamilyName")] public FamilyNameType[] FamilyName;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class FamilyNameType {
        [XmlText] public string Value;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class BirthType {
        /// <summary>
        /// Date-only and without a Specified flag, so it is always written and only the date part
        /// is kept.
        /// </summary>
        [XmlElement(DataType="date")] public DateTime DateOfBirth;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class DeathType {
        [XmlElement(DataType="date")] public DateTime DateOfDeath;
        /// <summary>
        /// DateOfDeath is written only while this is true; after reading, false means no death date
        /// came.
        /// </summary>
        [XmlIgnore] public bool DateOfDeathSpecified;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class CorporateBodyType {
        public string CorporateBodyName;
        public CodelistItemType LegalForm;
        [XmlElement(DataType="date")] public DateTime Establishment;
        /// <summary>
        /// Establishment is written only while this is true.
        /// </summary>
        [XmlIgnore] public bool EstablishmentSpecified;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class CodelistItemType {
        public string Id, TitleSk;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class PhysicalAddressType {
        public string StreetName, BuildingNumber;
        /// <summary>
        /// Kept as a string while typed xsd:integer in the XML, so no numeric conversion happens in
        /// this class.
        /// </summary>
        [XmlElement(DataType="integer")] public string PropertyRegistrationNumber;
        public DeliveryAddressType DeliveryAddress;
        public CodelistItemType Municipality, Country;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class DeliveryAddressType {
        public string PostalCode;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class GeneralDataType {
        public string Uri, Suffix;
        public IdentityType IdentityType;
        /// <summary>
        /// Repeated pairs of SectorIdentifier and Identifier.
        /// </summary>
        [XmlElement("EGovIdentifier")] public EGovIdentifierType[] EGovIdentifier;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum IdentityType { PHYSICAL_PERSON, CORPORATE_BODY }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class EGovIdentifierType {
        public string SectorIdentifier, Identifier;
    }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public class UPVSAttributesType {
        public EeDeskStatus eDeskStatus;
        /// <summary>
        /// Every optional attribute here has its own Specified flag. eDeskNumber and RE_IdentityID
        /// are strings and are simply left out when null.
        /// </summary>
        [XmlIgnore] public bool eDeskStatusSpecified;
        public bool eDeskDeliveryLimited;
        [XmlIgnore] public bool eDeskDeliveryLimitedSpecified;
        public bool eDeskCuetEnabled;
        [XmlIgnore] public bool eDeskCuetEnabledSpecified;
        public string eDeskNumber;
        public EStates IdentityStatus;
        [XmlIgnore] public bool IdentityStatusSpecified;
        public EPreferredLanguages PreferredLanguage;
        [XmlIgnore] public bool PreferredLanguageSpecified;
        public string RE_IdentityID;
        /// <summary>
        /// OrganizacnaZlozkaOVM is written only when OrganizacnaZlozkaOVMSpecified is true.
        /// </summary>
        public bool OrganizacnaZlozkaOVM;
        [XmlIgnore] public bool OrganizacnaZlozkaOVMSpecified;
    }

    /// <summary>
    /// Enum names must match the XML text exactly; a value not listed here makes reading the
    /// identity throw.
    /// </summary>
    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum EeDeskStatus { NONEXISTENT, CREATED, ACTIVE, DELIVERABLE, DISABLED, DELETED }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum EStates { ACTIVATED, VERIFIED, DISABLED }

    [XmlType(Namespace=ArdacoNs.Ns)]
    public enum EPreferredLanguages { sk, en }
}
