namespace UPVS_XAdES_ZEP_2_0 {
    using System.Xml;
    using System.Xml.Serialization;

    // A XAdES ZEP 2.0 signed document: the signed objects (ds:Object) around the document itself.
    [XmlType(Namespace="http://www.ditec.sk/ep/signature_formats/xades_zep/v2.0")]
    [XmlRoot("DataEnvelope", Namespace="http://www.ditec.sk/ep/signature_formats/xades_zep/v2.0")]
    public class DataEnvelopeType {
        [XmlElement("Object", Namespace="http://www.w3.org/2000/09/xmldsig#")] public ObjectType[] Object;
    }

    [XmlType(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    public class ObjectType {
        [XmlText] [XmlAnyElement] public XmlNode[] Any;
    }
}
