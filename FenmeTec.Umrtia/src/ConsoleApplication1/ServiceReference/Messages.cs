/*
 * Defines the SOAP messages of a death register lookup: getUmrtieBy sends the name fields, and
 * getUmrtieByResponse returns zero or more umrtia records.
 */
namespace ConsoleApplication1.ServiceReference
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName = "getUmrtieBy", WrapperNamespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", IsWrapped = true)]
    public class getUmrtieBy
    {
        /// <summary>
        /// Order fixes the sequence Meno, Priezvisko, RodneCislo inside the getUmrtieBy wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", Order = 0)]
        public string Meno;
        [MessageBodyMember(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", Order = 1)]
        public string Priezvisko;
        [MessageBodyMember(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", Order = 2)]
        public string RodneCislo;
    }

    [MessageContract(WrapperName = "getUmrtieByResponse", WrapperNamespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", IsWrapped = true)]
    public class getUmrtieByResponse
    {
        /// <summary>
        /// XmlElement makes each record a repeated Umrtie element directly under the wrapper, with
        /// no enclosing array element.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", Order = 0)]
        [XmlElement("Umrtie")]
        public umrtia[] Umrtie;
    }

    /// <summary>
    /// One death record of the register.
    /// </summary>
    [XmlType(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1")]
    public class umrtia
    {
        public string Meno;
        public string Priezvisko;
        public string RodneCislo;
        /// <summary>
        /// The date data type carries only the day, so any time part of DatumUmrtia is dropped.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime DatumUmrtia;
    }

    /// <summary>
    /// The service's fault detail.
    /// </summary>
    [XmlType(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1")]
    public class Fault
    {
        public string Popis;
    }
}
