/*
 * Data contracts for the person lookup exchange. GetZoznamRequest sends a person ID along with the
 * execution and account fields. MsgUOO brings back three things together: a result message, the
 * person record and the query fee. Each type fixes its contract Name and Namespace, so the class
 * names may change freely. Property names may not change, because each DataMember without a Name
 * is written under its property name. No member has an Order, so DataContractSerializer writes and
 * expects members in ordinal alphabetical order, which is the order in which they are listed here.
 */
namespace FenmeTec.RFO {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Poziadavka na zoznam / udaje osoby (ID osoby z vyhladania)
    /// </summary>
    [DataContract(Name="GetZoznamRequest", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class GetZoznamRequest {
        [DataMember] public string ICU { get; set; }
        [DataMember] public string ID { get; set; }
        /// <summary>
        /// As an int without EmitDefaultValue=false, IDExekucie is always serialized, so an unset
        /// value goes out as 0 rather than being left out.
        /// </summary>
        [DataMember] public int IDExekucie { get; set; }
        [DataMember] public string IU { get; set; }
        [DataMember] public string IrisPassword { get; set; }
        [DataMember] public string KontoDodavatel { get; set; }
    }

    /// <summary>
    /// Odpoved GetDataOsoby: vysledok, udaje osoby a poplatok za dotaz
    /// </summary>
    [DataContract(Name="MsgUOO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class MsgUOO {
        [DataMember] public MsgErr Msg { get; set; }
        [DataMember] public DataOsoba UdajeOsoba { get; set; }
        [DataMember] public DataPoplatok UdajePoplatok { get; set; }
    }

    /// <summary>
    /// Trieda reprezentuje data kontrolovanej osoby
    /// </summary>
    [DataContract(Name="DataOsoba", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataOsoba {
        [DataMember] public string BI { get; set; }
        /// <summary>
        /// Nullable, so a missing or nil date reads back as null instead of DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime? DATUM_NARODENIA { get; set; }
        [DataMember] public DateTime? DATUM_UMRTIA { get; set; }
        [DataMember] public DataRodicia[] Deti { get; set; }
        [DataMember] public DataDoklad[] Doklady { get; set; }
        [DataMember] public string ID { get; set; }
        /// <summary>
        /// Array members read back as null when their element is absent or nil, so callers cannot
        /// assume an empty array.
        /// </summary>
        [DataMember] public DataMeno[] MENA { get; set; }
        [DataMember] public string MIESTO_NARODENIA { get; set; }
        [DataMember] public string MIESTO_UMRTIA { get; set; }
        [DataMember] public string NARODNOST { get; set; }
        [DataMember] public string OKRES_NARODENIA { get; set; }
        [DataMember] public string POHLAVIE { get; set; }
        [DataMember] public DataPartner[] Partnery { get; set; }
        [DataMember] public DataPobyt[] Pobyty { get; set; }
        [DataMember] public DataPriezvisko[] Priezviska { get; set; }
        [DataMember] public string RODINNY_STAV { get; set; }
        [DataMember] public string RODNE_CISLO { get; set; }
        [DataMember] public DataRodicia[] Rodicia { get; set; }
        [DataMember] public DataPriezvisko[] Rodne_Priezviska { get; set; }
        [DataMember] public string STAT_NARODENIA { get; set; }
        [DataMember] public string[] TITULY { get; set; }
    }

    [DataContract(Name="DataDoklad", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataDoklad {
        [DataMember] public string CISLO_DOKLADU { get; set; }
        [DataMember] public string ID { get; set; }
        [DataMember] public string PLATNOST { get; set; }
        [DataMember] public string TYP_DOKLADU { get; set; }
    }

    [DataContract(Name="DataPoplatok", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataPoplatok {
        /// <summary>
        /// Cena, Cena_s_DPH and Sadzba_DPH are decimal value types, so an element the response
        /// leaves out reads as 0, not null.
        /// </summary>
        [DataMember] public decimal Cena { get; set; }
        [DataMember] public decimal Cena_s_DPH { get; set; }
        [DataMember] public decimal Sadzba_DPH { get; set; }
    }
}
