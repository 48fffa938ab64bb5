/*
 * WCF client contract for an XML-serialized SOAP service with eight numbered operations. Each
 * operation is offered both as a blocking method and as a Task-returning twin that WCF maps to the
 * same operation. Every request and response is an unwrapped message contract whose one body
 * member is an XmlRoot type in the shared namespace. Ws2ServiceResponse returns a tokenValue with
 * validTo and validToMax, and the Ws5 to Ws8 requests each carry a tokenValue field.
 * Ws7ServiceResponse returns a cisloZiadosti, which Ws8ServiceRequest also takes.
 */
namespace FenmeTec.SocPoistModule.ServiceReference {
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    /// <summary>
    /// A single constant feeds every namespace below, so the service contract, the body members and
    /// the XML types cannot drift apart.
    /// </summary>
    static class SudexNs {
        public const string Ns = "http://socpoist.sk/sudexws";
    }

    /// <summary>
    /// An endpoint's contract setting in configuration must give this ConfigurationName for a
    /// client to bind to this interface.
    /// </summary>
    [ServiceContract(Namespace=SudexNs.Ns, ConfigurationName="ServiceReference.SudexWS")]
    public interface SudexWS {
        /// <summary>
        /// An empty Action sends an empty SOAPAction, and ReplyAction * accepts a reply carrying
        /// any action. SupportFaults makes SOAP fault details deserialize through XmlSerializer as
        /// well.
        /// </summary>
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws8ServiceResponse1 Ws8Service(Ws8ServiceRequest1 request);
        /// <summary>
        /// The Async twin maps to the same operation as Ws8Service, so both send the same message;
        /// awaiting it does not block the calling thread.
        /// </summary>
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws8ServiceResponse1> Ws8ServiceAsync(Ws8ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws2ServiceResponse1 Ws2Service(Ws2ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws2ServiceResponse1> Ws2ServiceAsync(Ws2ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws1ServiceResponse1 Ws1Service(Ws1ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws1ServiceResponse1> Ws1ServiceAsync(Ws1ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws3ServiceResponse1 Ws3Service(Ws3ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws3ServiceResponse1> Ws3ServiceAsync(Ws3ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws4ServiceResponse1 Ws4Service(Ws4ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws4ServiceResponse1> Ws4ServiceAsync(Ws4ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws5ServiceResponse1 Ws5Service(Ws5ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws5ServiceResponse1> Ws5ServiceAsync(Ws5ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws6ServiceResponse1 Ws6Service(Ws6ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws6ServiceResponse1> Ws6ServiceAsync(Ws6ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Ws7ServiceResponse1 Ws7Service(Ws7ServiceRequest1 request);
        [OperationContract(Action="", ReplyAction="*"), XmlSerializerFormat(SupportFaults=true)]
        Task<Ws7ServiceResponse1> Ws7ServiceAsync(Ws7ServiceRequest1 request);
    }

    [MessageContract(IsWrapped=false)]
    public class Ws1ServiceRequest1 {
        /// <summary>
        /// No Name is given, so the field name Ws1ServiceRequest becomes the body element name,
        /// matching the XmlRoot class of the same name. Renaming the field changes the message.
        /// </summary>
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws1ServiceRequest Ws1ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws1ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws1ServiceResponse Ws1ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws2ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws2ServiceRequest Ws2ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws2ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws2ServiceResponse Ws2ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws3ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws3ServiceRequest Ws3ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws3ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws3ServiceResponse Ws3ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws4ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws4ServiceRequest Ws4ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws4ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws4ServiceResponse Ws4ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws5ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws5ServiceRequest Ws5ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws5ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws5ServiceResponse Ws5ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws6ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws6ServiceRequest Ws6ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws6ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws6ServiceResponse Ws6ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws7ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws7ServiceRequest Ws7ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws7ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws7ServiceResponse Ws7ServiceResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws8ServiceRequest1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws8ServiceRequest Ws8ServiceRequest;
    }

    [MessageContract(IsWrapped=false)]
    public class Ws8ServiceResponse1 {
        [MessageBodyMember(Namespace=SudexNs.Ns, Order=0)]
        public Ws8ServiceResponse Ws8ServiceResponse;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws1ServiceRequest {
        public string ssn;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws1ServiceResponse {
        /// <summary>
        /// wsExecutionStatus is written and read first because XmlSerializer follows field
        /// declaration order.
        /// </summary>
        public WsExecutionStatusType wsExecutionStatus;
        public string gridCord;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws2ServiceRequest {
        public string ssn;
        /// <summary>
        /// gridValue travels together with an ssn, the same field that Ws1ServiceRequest carries.
        /// </summary>
        public string gridValue;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws2ServiceResponse {
        public WsExecutionStatusType wsExecutionStatus;
        public string tokenValue;
        /// <summary>
        /// These are not marked as date, so validTo and validToMax carry a full dateTime with a
        /// time of day, unlike the date-only fields of Ws5ServiceRequest.
        /// </summary>
        public System.DateTime validTo;
        public System.DateTime validToMax;
    }

    /// <summary>
    /// Ws3 and Ws4 have empty request and response types: the request is sent as an empty element,
    /// and any content in the reply is not mapped to fields.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws3ServiceRequest {
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws3ServiceResponse {
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws4ServiceRequest {
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws4ServiceResponse {
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws5ServiceRequest {
        public string tokenValue;
        /// <summary>
        /// datumOd and datumDo go out as dates only, so any time part the caller sets is dropped.
        /// </summary>
        [XmlElement(DataType="date")]
        public System.DateTime datumOd;
        [XmlElement(DataType="date")]
        public System.DateTime datumDo;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws5ServiceResponse {
        public WsExecutionStatusType wsExecutionStatus;
        /// <summary>
        /// XmlElement on an array flattens it: each message is its own errorsList element with no
        /// wrapper. When no such element arrives, the array stays null rather than empty.
        /// </summary>
        [XmlElement("errorsList")]
        public string[] errorsList;
        [XmlElement("warningsList")]
        public string[] warningsList;
        /// <summary>
        /// XmlArrayItem keeps a uhradySet wrapper holding one exekutor element per entry. Each
        /// exekutor in turn holds repeated uhrada elements with no wrapper of their own.
        /// </summary>
        [XmlArrayItem("exekutor", IsNullable=false)]
        public uhradyExekutor[] uhradySet;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws6ServiceRequest {
        public string tokenValue;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws6ServiceResponse {
        public WsExecutionStatusType wsExecutionStatus;
        /// <summary>
        /// Items arrive as sud elements inside a ciselnikSudov wrapper, each mapped to kod, nazov
        /// and obec.
        /// </summary>
        [XmlArrayItem("sud", IsNullable=false)]
        public ciselnikSudovSud[] ciselnikSudov;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws7ServiceRequest {
        public string tokenValue;
        /// <summary>
        /// The byte array travels as base64 text in the ziadost element; Ws8ServiceResponse returns
        /// odpoved in the same encoding.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] ziadost;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws7ServiceResponse {
        public WsExecutionStatusType wsExecutionStatus;
        [XmlElement("errorsList")]
        public string[] errorsList;
        public string cisloZiadosti;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws8ServiceRequest {
        public string tokenValue;
        public string cisloZiadosti;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    [XmlRoot(Namespace=SudexNs.Ns, IsNullable=false)]
    public class Ws8ServiceResponse {
        public WsExecutionStatusType wsExecutionStatus;
        [XmlElement("errorsList")]
        public string[] errorsList;
        [XmlElement(DataType="base64Binary")]
        public byte[] odpoved;
    }

    [XmlType(Namespace=SudexNs.Ns)]
    public class WsExecutionStatusType {
        /// <summary>
        /// statusCodeSpecified follows the XmlSerializer Specified convention. On reading, it is
        /// set true only when statusCode was present, so 0 together with false means the element
        /// was missing. On writing, statusCode is left out unless statusCodeSpecified is true.
        /// </summary>
        public int statusCode;
        [XmlIgnore]
        public bool statusCodeSpecified;
        public string status;
    }

    /// <summary>
    /// AnonymousType gives these lowercase classes no XML type name of their own; their element
    /// names come from the enclosing XmlArrayItem or XmlElement.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    public class ciselnikSudovSud {
        public int kod;
        public string nazov;
        public string obec;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    public class uhradyExekutor {
        [XmlElement("uhrada")]
        public uhradyExekutorUhrada[] uhrada;
    }

    [XmlType(AnonymousType=true, Namespace=SudexNs.Ns)]
    public class uhradyExekutorUhrada {
        public string pobocka;
        public string menoNazovPovinny;
        public string rcPovinny;
        public string icoPovinny;
        public string cisloEx;
        /// <summary>
        /// suma and zostatok are decimal, so amounts keep exactly the decimal digits that were
        /// parsed.
        /// </summary>
        public decimal suma;
        [XmlElement(DataType="date")]
        public System.DateTime datumUhrady;
        [XmlElement(DataType="date")]
        public System.DateTime datumSpracovania;
        public string cisloRozhodnutia;
        public string priznakUhrady;
        public string sposobUhrady;
        public string cisloUctu;
        public string nazovUctu;
        public decimal zostatok;
        [XmlElement(DataType="date")]
        public System.DateTime zostatokKDatumu;
    }
}
