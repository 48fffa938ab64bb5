/*
 * Maps bulletin notice XML onto plain classes with public fields for XmlSerializer. Each field
 * becomes a child element with the field's exact name. XmlArrayItem fields expect a wrapper
 * element around the repeated items, while XmlElement arrays expect the items directly under the
 * parent. Only the execution notice sets an XML namespace; every other class reads elements with
 * no namespace. Versioned namespaces such as V1 and V2 keep same-named classes apart.
 */
using System;
using System.Xml.Serialization;

// The bulletin's notice formats, as far as the handlers read them. The root element is the class
// name and the child elements are the member names.
namespace FenmeTec.OV
{
    /// <summary>
    /// Fields declared on one line still become separate elements, written in declaration order.
    /// </summary>
    public class Sidlo { public string Ulica, Cislo, Psc, Obec, Stat; }

    public class ObchodneMeno { public string ObchodneMenoNazov, Ico; public Sidlo Sidlo; }

    public class CeleMeno { public string TitulPred, Meno, Priezvisko, TitulZa; }

    public class Osoba { public string Nazov, ICO, Ulica, CisloUl, Psc, Obec, Stat; }
}

namespace FenmeTec.OV.Drazba.V1
{
    public class Drazba
    {
        public string Predmet, PredmetOpis, PredmetStavOpis;
        public ObchodneMeno Drazobnik;
        /// <summary>
        /// Read from a Navrhovatelia wrapper holding Navrhovatel elements. Licitatori works the
        /// same way with Licitator items.
        /// </summary>
        [XmlArrayItem("Navrhovatel")] public DrazbaNavrhovatel[] Navrhovatelia;
        [XmlArrayItem("Licitator")] public DrazbaLicitator[] Licitatori;
        public DrazbaNotar Notar;
    }

    /// <summary>
    /// The field is named CeleMeno but typed ObchodneMeno, so the CeleMeno element must hold
    /// ObchodneMenoNazov, Ico and Sidlo children.
    /// </summary>
    public class DrazbaNavrhovatel { public ObchodneMeno CeleMeno; }

    public class DrazbaLicitator { public ObchodneMeno CeleMeno; }

    public class DrazbaNotar { public CeleMeno CeleMeno; public Sidlo Sidlo; }

    /// <summary>
    /// Element names are case-sensitive, so the notice must use the lower-case names hlavicka,
    /// exekutor and the others exactly as written here.
    /// </summary>
    public class SudnyExekutor { public SudnyExekutorHlavicka hlavicka; }

    public class SudnyExekutorHlavicka
    {
        public SudnyExekutorHlavickaExekutor exekutor;
        /// <summary>
        /// Repeated zastupujuci_exekutor and vlastnik elements sit directly under hlavicka, with no
        /// wrapper.
        /// </summary>
        [XmlElement("zastupujuci_exekutor")] public SudnyExekutorHlavickaZastupujuci_exekutor[] zastupujuci_exekutor;
        [XmlElement("vlastnik")] public SudnyExekutorHlavickaVlastnik[] vlastnik;
    }

    public class SudnyExekutorHlavickaExekutor { public string titul, meno, priezvisko, ulica, psc, obec; }

    /// <summary>
    /// Inherits all six fields, so this element has the same children as exekutor.
    /// </summary>
    public class SudnyExekutorHlavickaZastupujuci_exekutor : SudnyExekutorHlavickaExekutor { }

    public class SudnyExekutorHlavickaVlastnik { public string meno, sidlo; }
}

namespace FenmeTec.OV.Drazba.V2
{
    public class Drazba
    {
        public string Predmet, PredmetOpis, PredmetStavOpis;
        public ObchodneMeno Drazobnik;
        [XmlArrayItem("Navrhovatel")] public DrazbaNavrhovatel[] Navrhovatelia;
        [XmlArrayItem("Licitator")] public DrazbaLicitator[] Licitatori;
        /// <summary>
        /// V2 reuses the V1 notary type, so a Notar element reads the same way in both versions.
        /// </summary>
        public V1.DrazbaNotar Notar;
    }

    public class DrazbaNavrhovatel { public ObchodneMeno CeleMeno; }

    public class DrazbaLicitator { public ObchodneMeno CeleMeno; }
}

namespace FenmeTec.OV.Drazba.SpravcaDane.V2
{
    public class DrazbaSpravcaDane { public string ZverejnujeText, Typ, Nazov; public Sidlo Sidlo; }
}

namespace FenmeTec.OV.Exekucie.UpovedomeniaExekutorov.V1
{
    /// <summary>
    /// Both attributes are needed. XmlRoot puts the root element in this namespace, and XmlType
    /// puts its child elements there too. Each nested type repeats XmlType for the same reason;
    /// without it, their children would be expected with no namespace.
    /// </summary>
    [XmlRoot(Namespace = Ns), XmlType(Namespace = Ns)]
    public class MSSR_OV_Upovedomenie_o_exekucii
    {
        public const string Ns = "http://schemas.gov.sk/form/00166073.MSSR_OV_Upovedomenie_o_exekucii/1.2";
        public Executor Executor;
        /// <summary>
        /// Each Obligatory entry is a separate element directly under the root.
        /// </summary>
        [XmlElement("Obligatory")] public MSSR_OV_Upovedomenie_o_exekuciiObligatory[] Obligatory;
    }

    [XmlType(Namespace = MSSR_OV_Upovedomenie_o_exekucii.Ns)]
    public class Executor { public string Prefix, GivenName, FamilyName, Affix; public PhysicalAddress PhysicalAddress; }

    [XmlType(Namespace = MSSR_OV_Upovedomenie_o_exekucii.Ns)]
    public class PhysicalAddress { public string StreetName, BuildingNumber, PostalCode, Municipality; }

    [XmlType(Namespace = MSSR_OV_Upovedomenie_o_exekucii.Ns)]
    public class MSSR_OV_Upovedomenie_o_exekuciiObligatory { public string ObligatoryName, ObligatoryId; public ObligatoryPhysicalAddress ObligatoryPhysicalAddress; }

    [XmlType(Namespace = MSSR_OV_Upovedomenie_o_exekucii.Ns)]
    public class ObligatoryPhysicalAddress { public string ObligatoryStreetName, ObligatoryBuildingNumber, ObligatoryPostalCode, ObligatoryMunicipality; }
}

namespace FenmeTec.OV.Ine.V1
{
    public class VyrocnaSprava { public string Ico; public ObchodneMeno MenoSidlo; }
}

namespace FenmeTec.OV.Ine.V2
{
    public class StatnaPomocIneProgramyPodpory
    {
        [XmlElement("Poskytovatel")] public ObchodneMenoSidlo[] Poskytovatel;
        [XmlElement("Vyhlasovatel")] public ObchodneMenoSidlo[] Vyhlasovatel;
        [XmlElement("Vykonavatel")] public ObchodneMenoSidlo[] Vykonavatel;
    }

    public class ObchodneMenoSidlo { public string ObchodneMenoNazov; public Sidlo Sidlo; }
}

namespace FenmeTec.OV.Konkurz.V1
{
    public class KonkurzARestrukt { public Osoba Dlznik; }

    public class KonkurzyAVyrovnania { public string SudZverejnuje, ObchodneMenoNazov, Ico; public Sidlo Sidlo; }
}

namespace FenmeTec.OV.OR.V1
{
    // A filing's content is kept as it comes, so its strings survive the round trip.
    public class ORPodanie { [XmlAnyElement] public System.Xml.XmlElement[] Obsah; }

    /// <summary>
    /// Like ORPodanie, this class has no mapped members, so XmlAnyElement receives every child
    /// element as an XmlElement, in document order.
    /// </summary>
    public class ORPodania { [XmlAnyElement] public System.Xml.XmlElement[] Obsah; }
}

namespace FenmeTec.OV.Oznamenie.V1
{
    public class OznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupu
    {
        public ObchodneMeno AkciovaSpolocnost, VacsinovyAkcionarPO;
        public VacsinovyAkcionarFO VacsinovyAkcionarFO;
    }

    /// <summary>
    /// Only the date part of DatumNarodenia is read or written.
    /// </summary>
    public class VacsinovyAkcionarFO { public CeleMeno Meno; public Sidlo Bydlisko; [XmlElement(DataType = "date")] public DateTime DatumNarodenia; }
}

namespace FenmeTec.OV.Oznamenie.Zlucenie.V1
{
    public class ZlucenieSplynutieProjektuZbierkyListin { public string ZverejnujeText; public ObchodneMeno Spolocnost; }
}

namespace FenmeTec.OV.RozsudkySudov.V1
{
    /// <summary>
    /// With no members, only the root is matched; all of its children are skipped without error.
    /// </summary>
    public class RozsudkySudovObchodnyZakonnik { }
}

namespace FenmeTec.OV.SudnyManazment.V1
{
    public class Dokument
    {
        public Osoba Dlznik;
        [XmlArrayItem("Navrhovatel")] public DokumentNavrhovatel[] Navrhovatelia;
        public DokumentAutor Autor;
        public DokumentText Text;
        [XmlElement(DataType = "date")] public DateTime DatumVydania;
    }

    public class DokumentNavrhovatel : Osoba { }

    public class DokumentAutor { public string SpisovaZnacka, Sud, Vydal, VydalFN; }

    public class DokumentText { public string Hlavicka, Rozhodnutie, Poucenie, Oznam; }
}

namespace FenmeTec.OV.UctovnaZavierka.V1
{
    /// <summary>
    /// V1 reads nothing but the root element; V2 below adds the Hlavicka child.
    /// </summary>
    public class UctovnaZavierkaPodnikatelia { }
}

namespace FenmeTec.OV.UctovnaZavierka.V2
{
    public class UctovnaZavierkaPodnikatelia { public UctovnaZavierkaPodnikateliaHlavicka Hlavicka; }

    public class UctovnaZavierkaPodnikateliaHlavicka { public string ObchodneMeno, ICO; public Sidlo Sidlo; }
}

namespace FenmeTec.OV.UdajZRegistraRegistrovychUradov.V1
{
    /// <summary>
    /// Upper-case field names mean upper-case elements: NAZOV, ICO and SIDLO.
    /// </summary>
    public class UdajZRegistraRegistrovychUradov { public string NAZOV, ICO, SIDLO; }
}

namespace FenmeTec.OV.Zmluva.V1
{
    /// <summary>
    /// Both parties share the OVZmluvaStrana shape, so Dodavatel and Odberatel elements have the
    /// same children.
    /// </summary>
    public class OVZmluva { public OVZmluvaStrana Dodavatel, Odberatel; }

    public class OVZmluvaStrana { public string ObchodneMenoNazov, ICO, AdresaUlica, AdresaMesto, AdresaStat; }

    public class ZmluvaInformaciaUzavretie { public ObchodneMeno Dodavatel, Odberatel; }
}

namespace FenmeTec.OV.Zmluva.V2
{
    public class ZmluvaInformaciaUzavretie { }
}
