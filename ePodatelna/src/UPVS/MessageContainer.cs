/*
 * XmlSerializer types for the UPVS message envelope and the documents it carries. A
 * MessageContainer holds header strings plus Object entries whose content stays as raw XmlNodes.
 * Each separate root type (Error, DeliveryReport, MultiPartDocument) can therefore be deserialized
 * on its own from that XML.
 */
namespace UPVS {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // The UPVS message container and the documents the eDesk messages carry, as far as the
    // connector reads and writes them.
    [XmlType(Namespace="http://schemas.gov.sk/core/MessageContainer/1.0")]
    [XmlRoot("MessageContainer", Namespace="http://schemas.gov.sk/core/MessageContainer/1.0")]
    public class MessageContainer {
        /// <summary>
        /// Declared on one line, but each header is still its own element, written in this order.
        /// </summary>
        public string MessageId, SenderId, RecipientId, MessageType, MessageSubject, SenderBusinessReference, RecipientBusinessReference;
        [XmlElement("Object")] public @object[] Object;
    }

    /// <summary>
    /// The @ escapes the C# keyword, and the XML type is named Object; the element name comes from
    /// the XmlElement on MessageContainer.Object.
    /// </summary>
    [XmlType("Object", Namespace="http://schemas.gov.sk/core/MessageContainer/1.0")]
    public class @object {
        [XmlAttribute] public string Id, Name, Description, Class, MimeType;
        [XmlAttribute] public bool IsSigned;
        /// <summary>
        /// IsSigned is written only while this flag is true; after reading, it tells whether the
        /// attribute was present at all.
        /// </summary>
        [XmlIgnore] public bool IsSignedSpecified;
        /// <summary>
        /// Encoding has no Specified flag, so it is always written, as XML or Base64.
        /// </summary>
        [XmlAttribute] public encoding Encoding;
        /// <summary>
        /// XmlText together with XmlAnyElement collects both text and child elements into one
        /// array. Base64 content arrives as a text node, and XML content arrives as elements.
        /// </summary>
        [XmlText] [XmlAnyElement] public XmlNode[] Any;
    }

    [XmlType(Namespace="http://schemas.gov.sk/core/MessageContainer/1.0")]
    public enum encoding { XML, Base64 }

    [XmlType(Namespace="http://schemas.gov.sk/core/Error/1.0")]
    [XmlRoot("Error", Namespace="http://schemas.gov.sk/core/Error/1.0")]
    public class Error {
        public string ErrorCode, ErrorDescription, ErrorDetail;
    }

    [XmlType(Namespace="http://schemas.gov.sk/form/ED.DeliveryReport/1.10")]
    [XmlRoot("DeliveryReport", Namespace="http://schemas.gov.sk/form/ED.DeliveryReport/1.10")]
    public class DeliveryReport {
        public DeliveryReportPersons Persons;
        public DeliveryReportConsignment Consignment;
        public DeliveryReportDeliveryInformation DeliveryInformation;
    }

    [XmlType(Namespace="http://schemas.gov.sk/form/ED.DeliveryReport/1.10")]
    public class DeliveryReportPersons {
        public string SenderID, RecipientID;
    }

    [XmlType(Namespace="http://schemas.gov.sk/form/ED.DeliveryReport/1.10")]
    public class DeliveryReportConsignment {
        public string MessageID;
    }

    [XmlType(Namespace="http://schemas.gov.sk/form/ED.DeliveryReport/1.10")]
    public class DeliveryReportDeliveryInformation {
        /// <summary>
        /// A full xsd:dateTime, not date-only, so the time of delivery is kept.
        /// </summary>
        public DateTime DeliveryDate;
    }

    [XmlType(Namespace="http://schemas.gov.sk/core/MultiPartDocument/1.0")]
    [XmlRoot("MultiPartDocument", Namespace="http://schemas.gov.sk/core/MultiPartDocument/1.0")]
    public class MultiPartDocumentType {
        /// <summary>
        /// XmlArrayItem nests the items, giving Parts containing one Part element per entry, and
        /// likewise IntegrityEnvelope with IntegrityDescriptor.
        /// </summary>
        [XmlArrayItem("Part")] public MultiPartDocumentTypePart[] Parts;
        [XmlArrayItem("IntegrityDescriptor")] public MultiPartDocumentTypeIntegrityDescriptor[] IntegrityEnvelope;
    }

    [XmlType(Namespace="http://schemas.gov.sk/core/MultiPartDocument/1.0")]
    public class MultiPartDocumentTypePart {
        [XmlAttribute] public string Class;
        [XmlAttribute] public bool IsSigned;
        [XmlIgnore] public bool IsSignedSpecified;
        /// <summary>
        /// The part's content is the element's text.
        /// </summary>
        [XmlText] public string Data;
    }

    [XmlType(Namespace="http://schemas.gov.sk/core/MultiPartDocument/1.0")]
    public class MultiPartDocumentTypeIntegrityDescriptor {
        [XmlAttribute] public string PartId, Description, MIMEType;
    }

    /// <summary>
    /// Declared in this C# namespace but mapped to the registry XML namespace.
    /// </summary>
    [XmlType(Namespace="http://web.qsign.ardaco.com/Registry/")]
    public enum AcquisitionMethodEnum { Automatic }
}
