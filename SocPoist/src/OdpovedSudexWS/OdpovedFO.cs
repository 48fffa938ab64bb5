/*
 * XmlSerializer mappings for the odpovedSudex14 namespace. The plain classes write their public
 * fields as child elements in declaration order. Each anonymous subtype adds a single XML
 * attribute to an inherited type. All the classes are partial, so further members declared for the
 * same classes join the same mapping.
 */
namespace FenmeTec.SocPoistModule.OdpovedSudexWS {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class PoverenieSudExType {
        public string vydal;
        public string spisZnacka;
        public string cisloExSpisu;
    }

    [XmlType(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class PovinnaFOType {
        public string meno;
        public string priezv;
        public string rodnePriezv;
        public string rc;
        /// <summary>
        /// DataType date writes only the yyyy-MM-dd part and reads back a DateTime with no time of
        /// day.
        /// </summary>
        [XmlElement(DataType="date")]
        public System.DateTime datNar;
        public string ico;
        public string dic;
        public string adresa;
        public PovinnaFOTypeOdpFO odpFO;
    }

    [XmlType(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class PovinnaFOTypeOdpFO : OdpovedFOType {
        /// <summary>
        /// Written as a message attribute on the odpFO element rather than as a child element; null
        /// leaves the attribute out.
        /// </summary>
        [XmlAttribute]
        public string message;
    }

    [XmlType(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class PovinnaPOType {
        public string nazov;
        public string ico;
        public string dic;
        public string sidlo;
        public PovinnaPOTypeOdpPO odpPO;
    }

    [XmlType(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class OdpovedFOTypePoistFO : PoistenieType {
        [XmlAttribute]
        public string legend;
    }

    [XmlType(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class OdpovedFOTypeDavkyUR : PoberaneDavkyType {
        /// <summary>
        /// A bool attribute with no poberatelSpecified companion, so it is always written, as true
        /// or false.
        /// </summary>
        [XmlAttribute]
        public bool poberatel;
    }

    [XmlType(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class OdpovedFOTypeDavkyNP : PoberaneDavkyType {
        [XmlAttribute]
        public bool poberatel;
    }

    [XmlType(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    public partial class OdpovedFOTypeDavkyPvN : PoberaneDavkyType {
        [XmlAttribute]
        public bool poberatel;
    }
}
