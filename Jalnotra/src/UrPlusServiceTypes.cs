/*
 * Describes, as XmlSerializer mappings, the XML that the business-bulletin list, bulletin detail
 * and bankruptcy-report operations send back, plus the credentials and language sent with calls.
 * Each of the three reply wrappers pairs a Status with a Data array of items, and per the Status
 * summary the Code decides whether that array holds anything. Element order inside every type is
 * fixed by Order, and dates arrive as nullable DateTime values with a matching Specified flag. The
 * remaining types carry no members and only define an XML name and namespace.
 */
namespace FenmeTec.UrPlusService {
    using System;
    using System.Xml.Serialization;

    // The data types of the service reference that the other files name: the credentials, the
    // language, the status, and the replies of the three operations the module calls.

    [XmlType(Namespace="https://ws.urplus.sk")]
    public class AuthData {
        /// <summary>
        /// Order makes the serializer write and expect UserName before Password. XmlSerializer
        /// demands that once one member of a type sets Order, every serialized member does, so a
        /// new property here needs an Order too, with 2 being next.
        /// </summary>
        [XmlElement(Order=0)] public string UserName { get; set; }
        [XmlElement(Order=1)] public string Password { get; set; }
    }

    /// <summary>
    /// With SK as its only member, the value always serializes as the text SK, and any other text
    /// in a reply can't be read into this enum.
    /// </summary>
    [XmlType(Namespace="https://ws.urplus.sk")]
    public enum Language { SK }

    /// <summary>
    /// Code 101: data returned; 202: stop (the module ends its loop); anything else: no data.
    /// </summary>
    [XmlType(Namespace="https://ws.urplus.sk")]
    public class Status {
        /// <summary>
        /// This is a plain int, so a reply without a Code element leaves it at 0. That is neither
        /// 101 nor 202 and so falls under "no data".
        /// </summary>
        [XmlElement(Order=0)] public int Code { get; set; }
    }

    [XmlType(Namespace="https://ws.urplus.sk")]
    public class WsResponseOfBusinessBulletinList {
        /// <summary>
        /// Status is element 0, so in every wrapper of this shape it must come before Data.
        /// </summary>
        [XmlElement(Order=0)] public Status Status { get; set; }
        /// <summary>
        /// XmlArray wraps the items in one Data element, and with no XmlArrayItem each item element
        /// takes the type's own name, BbListItem. An empty Data element yields an empty array,
        /// while a missing one leaves the property null.
        /// </summary>
        [XmlArray(Order=1)] public BbListItem[] Data { get; set; }
    }

    [XmlType(Namespace="https://ws.urplus.sk")]
    public class BbListItem {
        /// <summary>
        /// Id is kept as text, so no numeric parsing or range limit applies to it.
        /// </summary>
        [XmlElement(Order=0)] public string Id { get; set; }
    }

    [XmlType(Namespace="https://ws.urplus.sk")]
    public class WsResponseOfBusinessBulletinDetail {
        [XmlElement(Order=0)] public Status Status { get; set; }
        [XmlArray(Order=1)] public BbDetailItem[] Data { get; set; }
    }

    [XmlType(Namespace="https://ws.urplus.sk")]
    public class BbDetailItem {
        [XmlElement(Order=0)] public string Issue { get; set; }
        /// <summary>
        /// IsNullable lets the element carry xsi:nil; a nil or absent element leaves IssueDate
        /// null.
        /// </summary>
        [XmlElement(IsNullable=true, Order=1)] public Nullable<DateTime> IssueDate { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag out of the XML, but by the XmlSerializer naming rule it still
        /// governs IssueDate. On reading it turns true when the element is present. On writing, the
        /// element is left out while the flag is false, even if IssueDate holds a value.
        /// </summary>
        [XmlIgnore] public bool IssueDateSpecified { get; set; }
        [XmlElement(Order=2)] public string ArticleBody { get; set; }
    }

    [XmlType(Namespace="https://ws.urplus.sk")]
    public class WsResponseOfBankruptcyReport {
        [XmlElement(Order=0)] public Status Status { get; set; }
        /// <summary>
        /// XmlArrayItem renames each item element to BankruptcyItem, so the class name never
        /// appears in the XML. Renaming the class alone changes nothing on the wire, while changing
        /// this string breaks reading of every item.
        /// </summary>
        [XmlArray(Order=1)] [XmlArrayItem("BankruptcyItem")] public BankruptcyReportBankruptcyItem[] Data { get; set; }
    }

    /// <summary>
    /// AnonymousType marks the item as having no named schema type of its own, so the serializer
    /// emits no type name for it.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="https://ws.urplus.sk")]
    public class BankruptcyReportBankruptcyItem {
        [XmlElement(Order=0)] public string DocumentType { get; set; }
        /// <summary>
        /// DatePublished follows the IssueDate pattern: a nil element reads as null, and
        /// DatePublishedSpecified decides whether it is written.
        /// </summary>
        [XmlElement(IsNullable=true, Order=1)] public Nullable<DateTime> DatePublished { get; set; }
        [XmlIgnore] public bool DatePublishedSpecified { get; set; }
        [XmlElement(Order=2)] public string Ico { get; set; }
        /// <summary>
        /// Unlike the three date fields, BirthDate is a plain string, so the text the service sends
        /// is kept as is and never parsed. Ico and Zip are strings too, so leading zeros survive.
        /// </summary>
        [XmlElement(Order=3)] public string BirthDate { get; set; }
        [XmlElement(Order=4)] public string Name { get; set; }
        [XmlElement(Order=5)] public string Street { get; set; }
        [XmlElement(Order=6)] public string City { get; set; }
        [XmlElement(Order=7)] public string Zip { get; set; }
        [XmlElement(Order=8)] public string Controller { get; set; }
        [XmlElement(Order=9)] public string ControllerAddress { get; set; }
        [XmlElement(Order=10)] public string Court { get; set; }
        [XmlElement(Order=11)] public string FileId { get; set; }
        [XmlElement(Order=12)] public string LegalForm { get; set; }
        /// <summary>
        /// Date uses the same nullable-plus-Specified pair: with DateSpecified false the element is
        /// dropped on writing, and a nil Date reads as null.
        /// </summary>
        [XmlElement(IsNullable=true, Order=13)] public Nullable<DateTime> Date { get; set; }
        [XmlIgnore] public bool DateSpecified { get; set; }
        [XmlElement(Order=14)] public string FullDocument { get; set; }
        [XmlElement(Order=15)] public string Source { get; set; }
    }

    // Reply wrappers, parameter and data types of the operations the module does not call.
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfAddIcToPortfolio { }
    /// <summary>
    /// Having no members, these wrappers read a matching element as an empty object, ignoring its
    /// children, and write it as an empty element.
    /// </summary>
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfCandidates { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfCompanyList { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfCuzkDocument { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfCuzkOverview { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfCuzkOverviewDirect { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfDebtsOverdue { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfDictionary { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfExekuceGetDetailOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfExekuceGetOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfExekuceGetSpecificDetailsOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfFinancialReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfFinancialReportList { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGeneralAssembliesReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetCompanyAMLInfoOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetGlobalMicroReportOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetGlobalSimpleReportOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetGlobalVerificationOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetPersonAMLInfoOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetPortfolioOutput { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfGetUpdates2Output { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfIndustryAnalysisReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfLiensByVIN { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfLiensCompany { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfLiensPersons { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfLiquidations { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfLostAndStolenDocument { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPersonsBankruptcyReport20 { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPersonsDebtsReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPressArchiveReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPropertiesOwnershipDocument20 { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPropertiesPersonsList { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPropertiesReportForCompany { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPropertiesReportForPerson { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfPublicProcurementsReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfRatioBookReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfRemoveIcFromPortfolio { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfSimpleReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class WsResponseOfTelephoneNumbersReport { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class URPlusRequest { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class URPlusReply { }
    [XmlType(Namespace="https://ws.urplus.sk")] public class PartnerType { }
    /// <summary>
    /// The enums from here down declare no members, so no text value can be read into or written
    /// from them; only their XML names and namespaces are defined.
    /// </summary>
    [XmlType(Namespace="https://ws.urplus.sk")] public enum TypeOfDocument { }
    [XmlType(Namespace="https://ws.urplus.sk")] public enum SubjectType { }
    [XmlType(Namespace="https://ws.urplus.sk")] public enum RatioBookForm { }
    [XmlType(Namespace="https://ws.urplus.sk")] public enum Sex { }
    [XmlType(Namespace="https://ws.urplus.sk")] public enum EconomicGroupMethodology { }
    [XmlType(Namespace="https://ws.urplus.sk")] public enum TypVlastnikaType { }
    [XmlType(Namespace="https://ws.urplus.sk")] public enum CpCeType { }
    /// <summary>
    /// The types from here on sit in namespaces other than the service's own, each given in full by
    /// its XmlType. A type with the same XML name in two of these namespaces therefore stays
    /// distinct.
    /// </summary>
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalVerification:2014-08-19")] public class GetGlobalVerificationInput { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalRelations:2013-11-07")] public class GetGlobalRelationsOutput { }
    /// <summary>
    /// The GR namespace holds its own Person, Activity and Bankruptcy types, separate from any
    /// same-named type in the report namespace below.
    /// </summary>
    [XmlType(Namespace="GR")] public class Person { }
    [XmlType(Namespace="GR")] public class Bankruptcy { }
    [XmlType(Namespace="GR")] public class Activity { }
    [XmlType(Namespace="GR")] public class GeneralReportDebt { }
    [XmlType(Namespace="GR")] public class GeneralReportHistoryContainer { }
    [XmlType(Namespace="GR")] public class Transport { }
    [XmlType(Namespace="GR")] public class GeneralReportExportData { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class KeyInformation { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class OtherCompanyInformation { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class FinancialStatement { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class SetOfRatios { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class SimpleAccountingItem { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class CustomS1Response { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class KeyResultsWarning { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class ITradeData { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class PublicContracts { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class Grant { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class Source { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class Info { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class Error { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class HistoricalName { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class Address { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class HistoricalAddress { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class PhoneNumber { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class CodeType { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class SemaphoreHistory { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class PaymentDiscipline { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class GroupVatMember { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class BankInfo { }
    [XmlType(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class RegistrationItem { }
    /// <summary>
    /// Activity already names the empty class in the GR namespace, and C# can't hold two classes of
    /// one name here. This class is therefore called Activity1, while TypeName maps it back to the
    /// XML type Activity in the report namespace.
    /// </summary>
    [XmlType(TypeName="Activity", Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")] public class Activity1 { }
}
