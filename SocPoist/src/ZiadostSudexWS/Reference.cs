/*
 * XmlSerializer mapping of one request document. ziadostSudEx holds the authorisation (sudPov) and
 * one obligor, either a PovinnaFOType or a PovinnaPOType, each with an address and a set of yes/no
 * queries. Every type uses the single namespace constant, so all elements land in that one
 * namespace.
 */
namespace FenmeTec.SocPoistModule.ZiadostSudexWS {
    using System.Xml.Serialization;

    static class ZiadostNs {
        public const string Ns = "http://socpoist.sk/sudexws/ziadostSudex14";
    }

    [XmlType(AnonymousType=true, Namespace=ZiadostNs.Ns)]
    [XmlRoot(Namespace=ZiadostNs.Ns, IsNullable=false)]
    public class ziadostSudEx {
        public PoverenieSudExType sudPov;
        /// <summary>
        /// XmlSerializer picks the element name from the runtime type of Item: a PovinnaFOType is
        /// written as povFO and a PovinnaPOType as povPO. An object of any other type cannot be
        /// serialized, and a null Item writes neither element.
        /// </summary>
        [XmlElement("povFO", typeof(PovinnaFOType))]
        [XmlElement("povPO", typeof(PovinnaPOType))]
        public object Item;
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class PoverenieSudExType {
        public string vydal;
        public string spisZnacka;
        public string cisloExSpisu;
        /// <summary>
        /// Written as a povFileList wrapper with one file element per entry; null entries are not
        /// allowed inside it.
        /// </summary>
        [XmlArrayItem("file", IsNullable=false)]
        public FileType[] povFileList;
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class FileType {
        public string fileName;
        public FileTypeFileType fileType;
        /// <summary>
        /// Bytes travel as base64 text, so a 1000-byte file becomes 4 × ceil(1000/3) = 1336
        /// characters.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] fileData;
    }

    [XmlType(AnonymousType=true, Namespace=ZiadostNs.Ns)]
    public enum FileTypeFileType {
        bmp, gif, jpeg, jpg, pdf, png, tif, tiff, xzep, asice,
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class PovinnaFOType {
        public string meno;
        public string priezv;
        public string rodnePriezv;
        public string rc;
        /// <summary>
        /// Only the date part is written; the time of day is dropped.
        /// </summary>
        [XmlElement(DataType="date")]
        public System.DateTime datNar;
        /// <summary>
        /// datNar goes on the wire only while this is true; leaving it false omits the birth date.
        /// </summary>
        [XmlIgnore]
        public bool datNarSpecified;
        public string ico;
        public string dic;
        public AdresaType adresa;
        public DotazFOType dotazFO;
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class PovinnaPOType {
        public string nazov;
        public string ico;
        public string dic;
        public AdresaType sidlo;
        public DotazPOType dotazPO;
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class AdresaType {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: Items[i] is written under the element
        /// named by ItemsElementName[i]. For example {"Hlavná", "12"} with {ulica, sCislo} gives
        /// ulica then sCislo, so both arrays must line up index for index.
        /// </summary>
        [XmlElement("oCislo", typeof(string))]
        [XmlElement("sCislo", typeof(string))]
        [XmlElement("supCislo", typeof(string))]
        [XmlElement("ulica", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName;
        public string psc;
        public string obec;
    }

    /// <summary>
    /// IncludeInSchema=false keeps this helper enum out of generated schemas. Its member names must
    /// match the element names declared on Items.
    /// </summary>
    [XmlType(Namespace=ZiadostNs.Ns, IncludeInSchema=false)]
    public enum ItemsChoiceType {
        oCislo, sCislo, supCislo, ulica,
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class DotazFOType {
        /// <summary>
        /// Plain bools have no Specified companion, so every flag is written, false included.
        /// </summary>
        public bool d1_odvadzatel;
        public bool d2_banka;
        public bool d3_davky;
    }

    [XmlType(Namespace=ZiadostNs.Ns)]
    public class DotazPOType {
        public bool d1_evidencia;
        public bool d2_pocetZec;
        public bool d3_banka;
    }
}
