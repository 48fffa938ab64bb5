#pragma warning disable 1591

namespace FenmeTec.UrPlusService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="GR")]
    public class GeneralReportLiquidation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime decisionDateField;
        
        private System.DateTime effectualityDateField;
        
        private string liquidatorField;
        
        private string liquidatorSeatField;
        
        private string textField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime DecisionDate {
            get {
                return this.decisionDateField;
            }
            set {
                this.decisionDateField = value;
                this.RaisePropertyChanged("DecisionDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EffectualityDate {
            get {
                return this.effectualityDateField;
            }
            set {
                this.effectualityDateField = value;
                this.RaisePropertyChanged("EffectualityDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Liquidator {
            get {
                return this.liquidatorField;
            }
            set {
                this.liquidatorField = value;
                this.RaisePropertyChanged("Liquidator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LiquidatorSeat {
            get {
                return this.liquidatorSeatField;
            }
            set {
                this.liquidatorSeatField = value;
                this.RaisePropertyChanged("LiquidatorSeat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="GR")]
    public class GeneralReportSeat : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string streetField;
        
        private string zipField;
        
        private string cityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("Street");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("Zip");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("City");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="GR")]
    public class GeneralReport : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companyNameField;
        
        private string districtCourtField;
        
        private string insertNumberField;
        
        private string sectionField;
        
        private string registrationDistrictField;
        
        private string registrationNumberField;
        
        private GeneralReportSeat seatField;
        
        private string icoField;
        
        private string taxIdField;
        
        private string vatIdField;
        
        private System.Nullable<System.DateTime> dateEntryField;
        
        private bool dateEntryFieldSpecified;
        
        private System.Nullable<System.DateTime> dateDeletionField;
        
        private bool dateDeletionFieldSpecified;
        
        private string legalFormField;
        
        private string actingFormField;
        
        private System.Nullable<System.DateTime> actionFormDateFromField;
        
        private bool actionFormDateFromFieldSpecified;
        
        private Person[] partnersField;
        
        private Person[] statutoryBodyField;
        
        private Person[] supervisoryBoardField;
        
        private string basicCapitalCurrencyField;
        
        private System.Nullable<decimal> basicCapitalField;
        
        private bool basicCapitalFieldSpecified;
        
        private string[] phoneNumbersField;
        
        private string[] domainsField;
        
        private string[] numbersUvoField;
        
        private string emailField;
        
        private string departmentField;
        
        private string sectorField;
        
        private string numberOfEmployeesField;
        
        private string productionCategoryField;
        
        private System.Nullable<int> numberOfEmployeesYearField;
        
        private bool numberOfEmployeesYearFieldSpecified;
        
        private System.Nullable<int> productionCategoryYearField;
        
        private bool productionCategoryYearFieldSpecified;
        
        private string regionField;
        
        private string districtField;
        
        private string ownershipField;
        
        private string institutionalSubjectField;
        
        private string mainSKNACEField;
        
        private Bankruptcy bankruptcyField;
        
        private GeneralReportLiquidation liquidationField;
        
        private Activity[] scopeOfActivitiesField;
        
        private string paymentDisciplineFlagField;
        
        private System.Nullable<int> paymentDisciplineCoeficientField;
        
        private bool paymentDisciplineCoeficientFieldSpecified;
        
        private System.Nullable<double> paymentDisciplineIndexField;
        
        private bool paymentDisciplineIndexFieldSpecified;
        
        private System.Nullable<System.DateTime> paymentDisciplineIndexDateField;
        
        private bool paymentDisciplineIndexDateFieldSpecified;
        
        private string[] sKNACEListField;
        
        private string lorviRaIndexField;
        
        private System.Nullable<int> lorviRaIndexYearField;
        
        private bool lorviRaIndexYearFieldSpecified;
        
        private System.Nullable<int> indexJalnotra10LevelField;
        
        private bool indexJalnotra10LevelFieldSpecified;
        
        private System.Nullable<int> indexJalnotra10NefiLevelField;
        
        private bool indexJalnotra10NefiLevelFieldSpecified;
        
        private System.Nullable<int> lorviRaIndexIndustryField;
        
        private bool lorviRaIndexIndustryFieldSpecified;
        
        private GeneralReportDebt[] debtsOverdueField;
        
        private GeneralReportHistoryContainer historyContainerField;
        
        private string statusResField;
        
        private Transport[] importsField;
        
        private Transport[] exportsField;
        
        private GeneralReportExportData exportDataField;
        
        private bool bankruptcySignField;
        
        private bool liquidationSignField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
                this.RaisePropertyChanged("CompanyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DistrictCourt {
            get {
                return this.districtCourtField;
            }
            set {
                this.districtCourtField = value;
                this.RaisePropertyChanged("DistrictCourt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string InsertNumber {
            get {
                return this.insertNumberField;
            }
            set {
                this.insertNumberField = value;
                this.RaisePropertyChanged("InsertNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
                this.RaisePropertyChanged("Section");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string RegistrationDistrict {
            get {
                return this.registrationDistrictField;
            }
            set {
                this.registrationDistrictField = value;
                this.RaisePropertyChanged("RegistrationDistrict");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string RegistrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
                this.RaisePropertyChanged("RegistrationNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public GeneralReportSeat Seat {
            get {
                return this.seatField;
            }
            set {
                this.seatField = value;
                this.RaisePropertyChanged("Seat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Ico {
            get {
                return this.icoField;
            }
            set {
                this.icoField = value;
                this.RaisePropertyChanged("Ico");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string TaxId {
            get {
                return this.taxIdField;
            }
            set {
                this.taxIdField = value;
                this.RaisePropertyChanged("TaxId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string VatId {
            get {
                return this.vatIdField;
            }
            set {
                this.vatIdField = value;
                this.RaisePropertyChanged("VatId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> DateEntry {
            get {
                return this.dateEntryField;
            }
            set {
                this.dateEntryField = value;
                this.RaisePropertyChanged("DateEntry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateEntrySpecified {
            get {
                return this.dateEntryFieldSpecified;
            }
            set {
                this.dateEntryFieldSpecified = value;
                this.RaisePropertyChanged("DateEntrySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> DateDeletion {
            get {
                return this.dateDeletionField;
            }
            set {
                this.dateDeletionField = value;
                this.RaisePropertyChanged("DateDeletion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateDeletionSpecified {
            get {
                return this.dateDeletionFieldSpecified;
            }
            set {
                this.dateDeletionFieldSpecified = value;
                this.RaisePropertyChanged("DateDeletionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string LegalForm {
            get {
                return this.legalFormField;
            }
            set {
                this.legalFormField = value;
                this.RaisePropertyChanged("LegalForm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ActingForm {
            get {
                return this.actingFormField;
            }
            set {
                this.actingFormField = value;
                this.RaisePropertyChanged("ActingForm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<System.DateTime> ActionFormDateFrom {
            get {
                return this.actionFormDateFromField;
            }
            set {
                this.actionFormDateFromField = value;
                this.RaisePropertyChanged("ActionFormDateFrom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActionFormDateFromSpecified {
            get {
                return this.actionFormDateFromFieldSpecified;
            }
            set {
                this.actionFormDateFromFieldSpecified = value;
                this.RaisePropertyChanged("ActionFormDateFromSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Person[] Partners {
            get {
                return this.partnersField;
            }
            set {
                this.partnersField = value;
                this.RaisePropertyChanged("Partners");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Person[] StatutoryBody {
            get {
                return this.statutoryBodyField;
            }
            set {
                this.statutoryBodyField = value;
                this.RaisePropertyChanged("StatutoryBody");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=17)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Person[] SupervisoryBoard {
            get {
                return this.supervisoryBoardField;
            }
            set {
                this.supervisoryBoardField = value;
                this.RaisePropertyChanged("SupervisoryBoard");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string BasicCapitalCurrency {
            get {
                return this.basicCapitalCurrencyField;
            }
            set {
                this.basicCapitalCurrencyField = value;
                this.RaisePropertyChanged("BasicCapitalCurrency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<decimal> BasicCapital {
            get {
                return this.basicCapitalField;
            }
            set {
                this.basicCapitalField = value;
                this.RaisePropertyChanged("BasicCapital");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasicCapitalSpecified {
            get {
                return this.basicCapitalFieldSpecified;
            }
            set {
                this.basicCapitalFieldSpecified = value;
                this.RaisePropertyChanged("BasicCapitalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] PhoneNumbers {
            get {
                return this.phoneNumbersField;
            }
            set {
                this.phoneNumbersField = value;
                this.RaisePropertyChanged("PhoneNumbers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] Domains {
            get {
                return this.domainsField;
            }
            set {
                this.domainsField = value;
                this.RaisePropertyChanged("Domains");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] NumbersUvo {
            get {
                return this.numbersUvoField;
            }
            set {
                this.numbersUvoField = value;
                this.RaisePropertyChanged("NumbersUvo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
                this.RaisePropertyChanged("Department");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string Sector {
            get {
                return this.sectorField;
            }
            set {
                this.sectorField = value;
                this.RaisePropertyChanged("Sector");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string NumberOfEmployees {
            get {
                return this.numberOfEmployeesField;
            }
            set {
                this.numberOfEmployeesField = value;
                this.RaisePropertyChanged("NumberOfEmployees");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string ProductionCategory {
            get {
                return this.productionCategoryField;
            }
            set {
                this.productionCategoryField = value;
                this.RaisePropertyChanged("ProductionCategory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<int> NumberOfEmployeesYear {
            get {
                return this.numberOfEmployeesYearField;
            }
            set {
                this.numberOfEmployeesYearField = value;
                this.RaisePropertyChanged("NumberOfEmployeesYear");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfEmployeesYearSpecified {
            get {
                return this.numberOfEmployeesYearFieldSpecified;
            }
            set {
                this.numberOfEmployeesYearFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfEmployeesYearSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> ProductionCategoryYear {
            get {
                return this.productionCategoryYearField;
            }
            set {
                this.productionCategoryYearField = value;
                this.RaisePropertyChanged("ProductionCategoryYear");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductionCategoryYearSpecified {
            get {
                return this.productionCategoryYearFieldSpecified;
            }
            set {
                this.productionCategoryYearFieldSpecified = value;
                this.RaisePropertyChanged("ProductionCategoryYearSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
                this.RaisePropertyChanged("Region");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string District {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
                this.RaisePropertyChanged("District");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string Ownership {
            get {
                return this.ownershipField;
            }
            set {
                this.ownershipField = value;
                this.RaisePropertyChanged("Ownership");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string InstitutionalSubject {
            get {
                return this.institutionalSubjectField;
            }
            set {
                this.institutionalSubjectField = value;
                this.RaisePropertyChanged("InstitutionalSubject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string MainSKNACE {
            get {
                return this.mainSKNACEField;
            }
            set {
                this.mainSKNACEField = value;
                this.RaisePropertyChanged("MainSKNACE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public Bankruptcy Bankruptcy {
            get {
                return this.bankruptcyField;
            }
            set {
                this.bankruptcyField = value;
                this.RaisePropertyChanged("Bankruptcy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public GeneralReportLiquidation Liquidation {
            get {
                return this.liquidationField;
            }
            set {
                this.liquidationField = value;
                this.RaisePropertyChanged("Liquidation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=37)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Activity[] ScopeOfActivities {
            get {
                return this.scopeOfActivitiesField;
            }
            set {
                this.scopeOfActivitiesField = value;
                this.RaisePropertyChanged("ScopeOfActivities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string PaymentDisciplineFlag {
            get {
                return this.paymentDisciplineFlagField;
            }
            set {
                this.paymentDisciplineFlagField = value;
                this.RaisePropertyChanged("PaymentDisciplineFlag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<int> PaymentDisciplineCoeficient {
            get {
                return this.paymentDisciplineCoeficientField;
            }
            set {
                this.paymentDisciplineCoeficientField = value;
                this.RaisePropertyChanged("PaymentDisciplineCoeficient");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentDisciplineCoeficientSpecified {
            get {
                return this.paymentDisciplineCoeficientFieldSpecified;
            }
            set {
                this.paymentDisciplineCoeficientFieldSpecified = value;
                this.RaisePropertyChanged("PaymentDisciplineCoeficientSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<double> PaymentDisciplineIndex {
            get {
                return this.paymentDisciplineIndexField;
            }
            set {
                this.paymentDisciplineIndexField = value;
                this.RaisePropertyChanged("PaymentDisciplineIndex");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentDisciplineIndexSpecified {
            get {
                return this.paymentDisciplineIndexFieldSpecified;
            }
            set {
                this.paymentDisciplineIndexFieldSpecified = value;
                this.RaisePropertyChanged("PaymentDisciplineIndexSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<System.DateTime> PaymentDisciplineIndexDate {
            get {
                return this.paymentDisciplineIndexDateField;
            }
            set {
                this.paymentDisciplineIndexDateField = value;
                this.RaisePropertyChanged("PaymentDisciplineIndexDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentDisciplineIndexDateSpecified {
            get {
                return this.paymentDisciplineIndexDateFieldSpecified;
            }
            set {
                this.paymentDisciplineIndexDateFieldSpecified = value;
                this.RaisePropertyChanged("PaymentDisciplineIndexDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=42)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SKNACE", IsNullable=false)]
        public string[] SKNACEList {
            get {
                return this.sKNACEListField;
            }
            set {
                this.sKNACEListField = value;
                this.RaisePropertyChanged("SKNACEList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string LORVIRAIndex {
            get {
                return this.lorviRaIndexField;
            }
            set {
                this.lorviRaIndexField = value;
                this.RaisePropertyChanged("LORVIRAIndex");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<int> LORVIRAIndexYear {
            get {
                return this.lorviRaIndexYearField;
            }
            set {
                this.lorviRaIndexYearField = value;
                this.RaisePropertyChanged("LORVIRAIndexYear");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LORVIRAIndexYearSpecified {
            get {
                return this.lorviRaIndexYearFieldSpecified;
            }
            set {
                this.lorviRaIndexYearFieldSpecified = value;
                this.RaisePropertyChanged("LORVIRAIndexYearSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<int> IndexJalnotra10Level {
            get {
                return this.indexJalnotra10LevelField;
            }
            set {
                this.indexJalnotra10LevelField = value;
                this.RaisePropertyChanged("IndexJalnotra10Level");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexJalnotra10LevelSpecified {
            get {
                return this.indexJalnotra10LevelFieldSpecified;
            }
            set {
                this.indexJalnotra10LevelFieldSpecified = value;
                this.RaisePropertyChanged("IndexJalnotra10LevelSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<int> IndexJalnotra10NefiLevel {
            get {
                return this.indexJalnotra10NefiLevelField;
            }
            set {
                this.indexJalnotra10NefiLevelField = value;
                this.RaisePropertyChanged("IndexJalnotra10NefiLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexJalnotra10NefiLevelSpecified {
            get {
                return this.indexJalnotra10NefiLevelFieldSpecified;
            }
            set {
                this.indexJalnotra10NefiLevelFieldSpecified = value;
                this.RaisePropertyChanged("IndexJalnotra10NefiLevelSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<int> LORVIRAIndexIndustry {
            get {
                return this.lorviRaIndexIndustryField;
            }
            set {
                this.lorviRaIndexIndustryField = value;
                this.RaisePropertyChanged("LORVIRAIndexIndustry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LORVIRAIndexIndustrySpecified {
            get {
                return this.lorviRaIndexIndustryFieldSpecified;
            }
            set {
                this.lorviRaIndexIndustryFieldSpecified = value;
                this.RaisePropertyChanged("LORVIRAIndexIndustrySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=48)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Debt", IsNullable=false)]
        public GeneralReportDebt[] DebtsOverdue {
            get {
                return this.debtsOverdueField;
            }
            set {
                this.debtsOverdueField = value;
                this.RaisePropertyChanged("DebtsOverdue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public GeneralReportHistoryContainer HistoryContainer {
            get {
                return this.historyContainerField;
            }
            set {
                this.historyContainerField = value;
                this.RaisePropertyChanged("HistoryContainer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string StatusRes {
            get {
                return this.statusResField;
            }
            set {
                this.statusResField = value;
                this.RaisePropertyChanged("StatusRes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=51)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Transport[] Imports {
            get {
                return this.importsField;
            }
            set {
                this.importsField = value;
                this.RaisePropertyChanged("Imports");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=52)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Transport[] Exports {
            get {
                return this.exportsField;
            }
            set {
                this.exportsField = value;
                this.RaisePropertyChanged("Exports");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public GeneralReportExportData ExportData {
            get {
                return this.exportDataField;
            }
            set {
                this.exportDataField = value;
                this.RaisePropertyChanged("ExportData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public bool BankruptcySign {
            get {
                return this.bankruptcySignField;
            }
            set {
                this.bankruptcySignField = value;
                this.RaisePropertyChanged("BankruptcySign");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public bool LiquidationSign {
            get {
                return this.liquidationSignField;
            }
            set {
                this.liquidationSignField = value;
                this.RaisePropertyChanged("LiquidationSign");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.urplus.sk")]
    public class WsResponseOfGeneralReport : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Status statusField;
        
        private GeneralReport dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Status Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GeneralReport Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.urplus.sk")]
    public class SimpleReportSeat : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string townField;
        
        private string streetField;
        
        private string zipField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Town {
            get {
                return this.townField;
            }
            set {
                this.townField = value;
                this.RaisePropertyChanged("Town");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("Street");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("Zip");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
