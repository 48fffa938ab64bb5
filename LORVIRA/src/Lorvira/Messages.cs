/*
 * Declares the XML shapes of the message bodies this namespace exchanges, for use with
 * XmlSerializer. Each class with XmlRoot can be a document root, the anonymous types describe
 * content nested inside one element, and the abstract bases give a shared set of child elements to
 * several roots. Each public read/write property becomes a child element of the same name unless
 * an attribute renames it.
 */
namespace Lorvira {
    using System;
    using System.Xml.Serialization;

    // The message bodies and parts the other files of this folder name, in the same XML namespace.
    static class Xsd {
        /// <summary>
        /// Every XmlRoot and XmlType in this file takes its namespace from this constant. Changing
        /// it moves all of them at once, and documents still in the old namespace would no longer
        /// match these roots.
        /// </summary>
        public const string Ns = "urn:crif-bailiffs-external:2015-10-19";
    }

    /// <summary>
    /// The root element is RequestKDP, not the class name, so renaming the class does not change
    /// the XML. RequestOther below likewise reads and writes a root named Request.
    /// </summary>
    [XmlRoot("RequestKDP", Namespace=Xsd.Ns, IsNullable=false)]
    public class RequestComplex {
        public ctCaseIdentBailiff CaseIdent { get; set; }
        public ctPersonIdentification ObligedIdent { get; set; }
    }

    [XmlRoot("Request", Namespace=Xsd.Ns, IsNullable=false)]
    public class RequestOther {
        public ctCaseIdentBailiff CaseIdent { get; set; }
        public ctPersonIdentification ObligedIdent { get; set; }
        public string Question { get; set; }
    }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class StopOrderExec {
        public ctCaseIdentBailiff2 CaseIdent { get; set; }
        /// <summary>
        /// Written as one ObligedIdents wrapper that holds one ObligedIdent element per entry.
        /// IsNullable=false makes null entries be left out instead of written as nil elements.
        /// </summary>
        [XmlArrayItem("ObligedIdent", IsNullable=false)]
        public ctPersonIdentification[] ObligedIdents { get; set; }
        public StopOrderExecAccountUnfreeze AccountUnfreeze { get; set; }
        /// <summary>
        /// DataType date writes only the calendar day, such as 2016-03-01, and drops any time part.
        /// Because DateTime is not nullable, the element is always written, so an unset value goes
        /// out as 0001-01-01.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime DateExecutionStopped { get; set; }
        /// <summary>
        /// Deserialization fails if the element holds a number outside the sbyte range of -128 to
        /// 127.
        /// </summary>
        public sbyte Cause { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class StopOrderExecAccountUnfreeze {
        public bool AccountEnable { get; set; }
        /// <summary>
        /// Unlike ObligedIdents, account numbers are repeated AccountNumber elements directly under
        /// AccountUnfreeze, with no wrapper element.
        /// </summary>
        [XmlElement("AccountNumber")]
        public string[] AccountNumber { get; set; }
    }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class SuspensionTermination {
        public ctCaseIdentBailiff2 CaseIdent { get; set; }
        [XmlArrayItem("ObligedIdent", IsNullable=false)]
        public ctPersonIdentification[] ObligedIdents { get; set; }
        public sbyte ReasonRevoke { get; set; }
    }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class ResponseComplex {
        public ctCaseIdentBank CaseIdent { get; set; }
        public ctAccountsInfo AccountsInfo { get; set; }
    }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class ResponseOther {
        public ctCaseIdentBank CaseIdent { get; set; }
        public string Answer { get; set; }
        /// <summary>
        /// With no DataType, this is written as a full date and time, unlike DateExecutionStopped.
        /// </summary>
        public DateTime DateCreated { get; set; }
    }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class PaymentSummary {
        public string Period { get; set; }
        public ctPayment TotalPayment { get; set; }
        /// <summary>
        /// Two price groups of three items each give two PriceGroup elements directly under the
        /// root. Each holds ItemPrice and one Items wrapper containing three Item elements.
        /// </summary>
        [XmlElement("PriceGroup")]
        public PaymentSummaryPriceGroup[] PriceGroups { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class PaymentSummaryPriceGroup {
        public ctPayment ItemPrice { get; set; }
        [XmlArrayItem("Item", IsNullable=false)]
        public PaymentSummaryPriceGroupItem[] Items { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class PaymentSummaryPriceGroupItem {
        public int ID { get; set; }
        public DateTime DateReceived { get; set; }
        public int RequestID { get; set; }
        public string CaseID { get; set; }
    }

    /// <summary>Payment notices 9001, 9003, 9004 and 9005 share one layout.</summary>
    [XmlType(Namespace=Xsd.Ns)]
    public abstract class ctPaymentNotification {
        /// <summary>
        /// The four derived classes below add no members. The serializer takes the root element
        /// name from the concrete class, so the type chosen decides which of the four notices is
        /// written.
        /// </summary>
        public ctCaseIdentPayment Case { get; set; }
        public ctPayment Payment { get; set; }
        public string Period { get; set; }
    }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class PNNewRequest : ctPaymentNotification { }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class PNRepeatedRequest : ctPaymentNotification { }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class PNNewOrder : ctPaymentNotification { }

    [XmlRoot(Namespace=Xsd.Ns, IsNullable=false)]
    public class PNRepeatedOrder : ctPaymentNotification { }

    [XmlType(Namespace=Xsd.Ns)]
    public class ctClaimIdent {
        public decimal TotalAmount { get; set; }
        public decimal TotalAmountFixedPart { get; set; }
        public decimal TotalAmountVariablePart { get; set; }
    }

    /// <summary>
    /// Each of the four anonymous subclasses supplies the same DebtFixedPart child inside its own
    /// parent element.
    /// </summary>
    [XmlType(Namespace=Xsd.Ns)]
    public abstract class ctDebtFixedPartHolder {
        public ctDebtFixed DebtFixedPart { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class OrderToCommenceDebtFixed : ctDebtFixedPartHolder { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class OrderToCommenceChangeDebtFixed : ctDebtFixedPartHolder { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class ExecutionOrderDebtFixed : ctDebtFixedPartHolder { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class ExecutionOrderChangeDebtFixed : ctDebtFixedPartHolder { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class OrderToCommenceChangeObligedIdents {
        [XmlElement("ObligedIdentNew")]
        public ctPersonIdentification[] ObligedIdentNew { get; set; }
        public ctPersonIdentification ObligedIdent { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class OrderUnfreezeItem {
        public string DebtPartAccountNumber { get; set; }
        public decimal Amount { get; set; }
        public sbyte Frequency { get; set; }
    }

    [XmlType(Namespace=Xsd.Ns)]
    public abstract class ctDebtPartAmounts {
        /// <summary>
        /// Each amount is a separate DebtPartAmount element with no wrapper. The four subclasses
        /// below differ only in the element that contains them.
        /// </summary>
        [XmlElement("DebtPartAmount")]
        public decimal[] DebtPartAmount { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class ctDebtFixedDebtPartCostExecutors : ctDebtPartAmounts { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class ctDebtFixedDebtPartPrincipal : ctDebtPartAmounts { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class ctDebtFixedDebtPartAccessories : ctDebtPartAmounts { }

    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public class ctDebtFixedDebtPartCostEntitledPerson : ctDebtPartAmounts { }

    /// <summary>
    /// Element text must match a member name exactly, or deserialization throws.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=Xsd.Ns)]
    public enum ctDebtVariablePartPeriodicity { dd, mm, rr }

    /// <summary>
    /// IncludeInSchema=false keeps these enums out of any schema exported from these types.
    /// </summary>
    [XmlType(Namespace=Xsd.Ns, IncludeInSchema=false)]
    public enum ItemsChoiceType { InterestRate, InterestValue, Principal }

    [XmlType(Namespace=Xsd.Ns, IncludeInSchema=false)]
    public enum ItemChoiceType { BalanceDisponible, BalanceReserved }

    [XmlType(Namespace=Xsd.Ns, IncludeInSchema=false)]
    public enum Item1ChoiceType { CompanyName, PersonName }
}
