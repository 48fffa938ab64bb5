/*
 * Declares LustraciaBodyExekucia, which XmlSerializer treats as an anonymous schema type.
 */
namespace Galrano.Cre.Lustracie.Request2 {

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LustraciaBodyExekucia { }
}
