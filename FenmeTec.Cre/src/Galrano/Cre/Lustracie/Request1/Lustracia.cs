namespace Galrano.Cre.Lustracie.Request1 {

    /// <summary>
    /// The search request document: a header and one search body.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Lustracia {
        public LustraciaHeader Header;
        public LustraciaBody Body;
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LustraciaBodyCRE4 { }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LustraciaBodyCRE5 { }
}
