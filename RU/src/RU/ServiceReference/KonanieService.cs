/*
 * Declares the XML types, wrapped message contracts and service contract for calling a SOAP
 * service through WCF with XmlSerializer, all in the single namespace Ns.Dat. A call goes through
 * KonanieServicePortClient, which forwards a request message to a channel built for
 * KonanieServicePort and returns the reply. Each message class becomes a wrapper element named in
 * its MessageContract, and its body members are child elements in Order. The person and proceeding
 * types fix their element sequence with Order and report optional value-type elements through
 * paired Specified flags.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

// The register's service contract, its client, messages, person kinds and enums: the part of the
// service reference that Reference.cs does not hold, with only the members RU uses.
namespace RU.ServiceReference
{
    /// <summary>
    /// Enum text in the XML must match a member name exactly, including case; unknown text makes
    /// deserialization throw.
    /// </summary>
    [XmlType(Namespace = Ns.Dat)]
    public enum TypTriedenia { DatumPoslednejUdalosti, DatumZacatiaKonania, Relevancia }

    [XmlType(Namespace = Ns.Dat)]
    public enum KonanieTyp { RESTRUKTURALIZACIA, KONKURZ, ODDLZENIE_KONKURZ, ODDLZENIE_SPLATKOVY_KALENDAR, INE }

    [XmlType(Namespace = Ns.Dat)]
    public enum TypSpravcuNaKonani { RIADNY, PREDBEZNY }

    [XmlType(Namespace = Ns.Dat)]
    public enum TypPrideleniaSpravcu { GENEROVANY, VYMENOVANY }

    /// <summary>
    /// Dat is the namespace of every type, wrapper, body member and the service contract in this
    /// file.
    /// </summary>
    static class Ns
    {
        public const string Dat = "datatypes.konanie.verejnost.ru.sk.hp.com";
    }

    /// <summary>
    /// These classes add no members to Konanie; each is a distinct XML type in Ns.Dat named after
    /// the class.
    /// </summary>
    [XmlType(Namespace = Ns.Dat)] public class Restrukturalizacia : Konanie { }
    [XmlType(Namespace = Ns.Dat)] public class Konkurz : Konanie { }
    [XmlType(Namespace = Ns.Dat)] public class OddlzenieKonkurz : Konanie { }
    [XmlType(Namespace = Ns.Dat)] public class OddlzenieSplatkovyKalendar : Konanie { }

    [XmlType(Namespace = Ns.Dat)]
    public class FyzickaOsoba : Osoba
    {
        /// <summary>
        /// Once one member sets Order, XmlSerializer requires it on every element member of the
        /// class, and elements are written in that sequence. A new member must get the next number.
        /// </summary>
        [XmlElement(Order = 0)] public string Meno { get; set; }
        [XmlElement(Order = 1)] public string Priezvisko { get; set; }
        [XmlElement(Order = 2)] public string TitulPredMenom { get; set; }
        [XmlElement(Order = 3)] public string TitulZaMenom { get; set; }
        [XmlElement(Order = 4)] public string RodneCislo { get; set; }
        /// <summary>
        /// There is no Specified flag here, so DatumNarodenia is always written, as 0001-01-01 when
        /// unset.
        /// </summary>
        [XmlElement(DataType = "date", Order = 5)] public DateTime DatumNarodenia { get; set; }
        [XmlElement(Order = 6)] public string StatneObcianstvo { get; set; }
    }

    [XmlType(Namespace = Ns.Dat)]
    public class FyzickaOsobaPodnikatel : Osoba
    {
        [XmlElement(Order = 0)] public string ObchodneMeno { get; set; }
        [XmlElement(Order = 1)] public string Meno { get; set; }
        [XmlElement(Order = 2)] public string Priezvisko { get; set; }
        [XmlElement(Order = 3)] public string TitulPredMenom { get; set; }
        [XmlElement(Order = 4)] public string TitulZaMenom { get; set; }
        [XmlElement(Order = 5)] public string Ico { get; set; }
        [XmlElement(Order = 6)] public string Register { get; set; }
        [XmlElement(Order = 7)] public string CisloRegistracie { get; set; }
    }

    [XmlType(Namespace = Ns.Dat)]
    public class PravnickaOsoba : Osoba
    {
        [XmlElement(Order = 0)] public string ObchodneMeno { get; set; }
        [XmlElement(Order = 1)] public string Ico { get; set; }
        [XmlElement(Order = 2)] public string PravnaForma { get; set; }
        [XmlElement(Order = 3)] public string Register { get; set; }
        [XmlElement(Order = 4)] public string CisloRegistracie { get; set; }
    }

    [XmlType(Namespace = Ns.Dat)]
    public class KonanieInfo
    {
        [XmlElement(Order = 0)] public long Id { get; set; }
        [XmlElement(Order = 1)] public string SpisovaZnackaSpravcu { get; set; }
        [XmlElement(Order = 2)] public string SpisovaZnackaSudu { get; set; }
        [XmlElement(Order = 3)] public KonanieTyp Typ { get; set; }
        /// <summary>
        /// XmlSerializer writes Typ only when TypSpecified is true, and sets the flag to true when
        /// it reads the element. For example, if a reply has no DatumPodania element, DatumPodania
        /// stays DateTime.MinValue and DatumPodaniaSpecified stays false. Check the flag before
        /// using the value.
        /// </summary>
        [XmlIgnore] public bool TypSpecified { get; set; }
        [XmlElement(DataType = "date", Order = 4)] public DateTime DatumZacatiaKonania { get; set; }
        [XmlIgnore] public bool DatumZacatiaKonaniaSpecified { get; set; }
        [XmlElement(DataType = "date", Order = 5)] public DateTime DatumZacatiaProcesu { get; set; }
        [XmlIgnore] public bool DatumZacatiaProcesuSpecified { get; set; }
        [XmlElement(DataType = "date", Order = 6)] public DateTime DatumUkonceniaProcesu { get; set; }
        [XmlIgnore] public bool DatumUkonceniaProcesuSpecified { get; set; }
        [XmlElement(Order = 7)] public string DovodUkonceniaProcesu { get; set; }
        [XmlElement(DataType = "date", Order = 8)] public DateTime DatumPodania { get; set; }
        [XmlIgnore] public bool DatumPodaniaSpecified { get; set; }
        [XmlElement(Order = 9)] public string Dlznik { get; set; }
        [XmlElement(Order = 10)] public string DlznikIco { get; set; }
        [XmlElement(DataType = "date", Order = 11)] public DateTime DlznikDatumNarodenia { get; set; }
        [XmlIgnore] public bool DlznikDatumNarodeniaSpecified { get; set; }
        [XmlElement(Order = 12)] public string PoslednaUdalost { get; set; }
        [XmlElement(DataType = "date", Order = 13)] public DateTime DatumPoslednejUdalosti { get; set; }
        [XmlIgnore] public bool DatumPoslednejUdalostiSpecified { get; set; }
        [XmlElement(Order = 14)] public string Sud { get; set; }
        [XmlElement(Order = 15)] public string SudNazov { get; set; }
        [XmlElement(Order = 16)] public string Spravca { get; set; }
        [XmlElement(Order = 17)] public TypSpravcuNaKonani TypSpravcu { get; set; }
        [XmlIgnore] public bool TypSpravcuSpecified { get; set; }
        [XmlElement(Order = 18)] public TypPrideleniaSpravcu TypPrideleniaSpravcu { get; set; }
        [XmlIgnore] public bool TypPrideleniaSpravcuSpecified { get; set; }
        [XmlElement(Order = 19)] public string StavKonania { get; set; }
    }

    /// <summary>
    /// This is an empty message, so the request body is just the getZoznamSudovRequest wrapper
    /// element.
    /// </summary>
    [MessageContract(WrapperName = "getZoznamSudovRequest", WrapperNamespace = Ns.Dat, IsWrapped = true)]
    public class getZoznamSudovRequest { }

    [MessageContract(WrapperName = "getZoznamSudovResponse", WrapperNamespace = Ns.Dat, IsWrapped = true)]
    public class getZoznamSudovResponse
    {
        /// <summary>
        /// Each returned Sud is a separate element directly inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Dat, Order = 0)] [XmlElement("Sud")] public Sud[] Sud;
    }

    [MessageContract(WrapperName = "getKonaniePreObdobieRequest", WrapperNamespace = Ns.Dat, IsWrapped = true)]
    public class getKonaniePreObdobieRequest
    {
        /// <summary>
        /// Both dates go out as calendar days only. Stranka and VysledkovNaStranku are sent exactly
        /// as given.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Dat, Order = 0)] [XmlElement(DataType = "date")] public DateTime DatumOd;
        [MessageBodyMember(Namespace = Ns.Dat, Order = 1)] [XmlElement(DataType = "date")] public DateTime DatumDo;
        [MessageBodyMember(Namespace = Ns.Dat, Order = 2)] public int Stranka;
        [MessageBodyMember(Namespace = Ns.Dat, Order = 3)] public int VysledkovNaStranku;
    }

    [MessageContract(WrapperName = "getKonaniePreObdobieResponse", WrapperNamespace = Ns.Dat, IsWrapped = true)]
    public class getKonaniePreObdobieResponse
    {
        /// <summary>
        /// The list arrives inside a KonanieInfoList element with one KonanieInfo child per entry.
        /// VysledkovCelkom is read as a long.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Dat, Order = 0)] [XmlArrayItem("KonanieInfo", IsNullable = false)] public KonanieInfo[] KonanieInfoList;
        [MessageBodyMember(Namespace = Ns.Dat, Order = 1)] public long VysledkovCelkom;
    }

    [MessageContract(WrapperName = "getKonanieDetailRequest", WrapperNamespace = Ns.Dat, IsWrapped = true)]
    public class getKonanieDetailRequest
    {
        /// <summary>
        /// KonanieId is sent as a string, while KonanieInfo.Id is typed long.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Dat, Order = 0)] public string KonanieId;
    }

    [MessageContract(WrapperName = "getKonanieDetailResponse", WrapperNamespace = Ns.Dat, IsWrapped = true)]
    public class getKonanieDetailResponse
    {
        [MessageBodyMember(Namespace = Ns.Dat, Order = 0)] public Konanie Konanie;
    }

    /// <summary>
    /// The client endpoint in the config file must name this ConfigurationName as its contract.
    /// </summary>
    [ServiceContract(Namespace = Ns.Dat, ConfigurationName = "ServiceReference.KonanieServicePort")]
    public interface KonanieServicePort
    {
        /// <summary>
        /// Action="" sends an empty SOAPAction, and ReplyAction="*" accepts a reply with any
        /// action. SupportFaults makes SOAP fault details be read with XmlSerializer too.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getZoznamSudovResponse getZoznamSudov(getZoznamSudovRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getKonaniePreObdobieResponse getKonaniePreObdobie(getKonaniePreObdobieRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getKonanieDetailResponse getKonanieDetail(getKonanieDetailRequest request);
    }

    /// <summary>
    /// With no constructor declared, only the parameterless one exists. It takes the binding and
    /// address from the config endpoint for this contract.
    /// </summary>
    public class KonanieServicePortClient : ClientBase<KonanieServicePort>
    {
        /// <summary>
        /// Unlike the other two methods, this one unwraps the reply and returns only its Sud array.
        /// </summary>
        public Sud[] getZoznamSudov(getZoznamSudovRequest request)
        {
            return Channel.getZoznamSudov(request).Sud;
        }

        /// <summary>
        /// Returns the whole reply, so the caller gets both KonanieInfoList and VysledkovCelkom.
        /// </summary>
        public getKonaniePreObdobieResponse getKonaniePreObdobie(getKonaniePreObdobieRequest request)
        {
            return Channel.getKonaniePreObdobie(request);
        }

        public getKonanieDetailResponse getKonanieDetail(getKonanieDetailRequest request)
        {
            return Channel.getKonanieDetail(request);
        }
    }
}
