namespace UPVS_XMLDataContainer_1_1 {
    using System.Xml;
    using System.Xml.Serialization;

    // The XML data container of an ASiC-E package: the document under XMLData.
    [XmlType(Namespace="http://data.gov.sk/def/container/xmldatacontainer+xml/1.1")]
    [XmlRoot("XMLDataContainer", Namespace="http://data.gov.sk/def/container/xmldatacontainer+xml/1.1")]
    public class XMLDataContainerCType {
        public XMLDataContainerCTypeXMLData XMLData;
    }

    [XmlType(Namespace="http://data.gov.sk/def/container/xmldatacontainer+xml/1.1")]
    public class XMLDataContainerCTypeXMLData {
        [XmlAnyElement] public XmlNode[] Any;
    }
}
