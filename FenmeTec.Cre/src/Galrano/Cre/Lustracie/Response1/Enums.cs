namespace Galrano.Cre.Lustracie.Response1
{
    /// <summary>Kind of person: 1 natural person, 2 entrepreneur, 3 company (the batch's Typ codes).</summary>
    public enum ResultLustraciaExekuciaPovinnyTyp {
        [System.Xml.Serialization.XmlEnumAttribute("1")] Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")] Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")] Item3,
    }

    /// <summary>Kind of address (the batch's Typ_adresa codes).</summary>
    public enum ResultLustraciaExekuciaPovinnyTypAdresy {
        [System.Xml.Serialization.XmlEnumAttribute("1")] Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")] Item2,
    }

    /// <summary>Kind of person: 1 natural person, 2 entrepreneur, 3 company (the batch's Typ codes).</summary>
    public enum ResultLustraciaExekuciaOpravnenyTyp {
        [System.Xml.Serialization.XmlEnumAttribute("1")] Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")] Item2,
        [System.Xml.Serialization.XmlEnumAttribute("3")] Item3,
    }

    /// <summary>Kind of address (the batch's Typ_adresa codes).</summary>
    public enum ResultLustraciaExekuciaOpravnenyTypAdresy {
        [System.Xml.Serialization.XmlEnumAttribute("1")] Item1,
        [System.Xml.Serialization.XmlEnumAttribute("2")] Item2,
    }
}
