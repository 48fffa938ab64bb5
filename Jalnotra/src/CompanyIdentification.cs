namespace FenmeTec.UrPlusService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")]
    public partial class CompanyIdentification : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int entIdField;
        
        private string nameField;
        
        private string nameSourceCodeField;
        
        private HistoricalName[] historicalNamesField;
        
        private string districtCourtField;
        
        private string sectionField;
        
        private string insertNumberField;
        
        private string districtField;
        
        private string regionField;
        
        private Address seatField;
        
        private HistoricalAddress[] seatHistoryField;
        
        private Address placeOfResidenceField;
        
        private HistoricalAddress[] placesOfResidenceHistoryField;
        
        private PhoneNumber[] phoneNumbersField;
        
        private string faxNumberField;
        
        private string websiteField;
        
        private string emailField;
        
        private System.DateTime reportDateField;
        
        private string legalFormCdField;
        
        private string legalFormField;
        
        private string icoField;
        
        private string tAXIDField;
        
        private string vATIDField;
        
        private CodeType mainOkecField;
        
        private CodeType mainNACEField;
        
        private CodeType[] arrayOfSecondaryNaceField;
        
        private string subjectTypeField;
        
        private System.Nullable<int> semaforField;
        
        private bool semaforFieldSpecified;
        
        private SemaphoreHistory[] semaforHistoryField;
        
        private System.Nullable<int> semaforGroupField;
        
        private bool semaforGroupFieldSpecified;
        
        private SemaphoreHistory[] semaforGroupHistoryField;
        
        private System.Nullable<int> paymentDisciplineIndexField;
        
        private bool paymentDisciplineIndexFieldSpecified;
        
        private string paymentDisciplineIndexDescriptionField;
        
        private System.Nullable<int> paymentDisciplineTrendField;
        
        private bool paymentDisciplineTrendFieldSpecified;
        
        private PaymentDiscipline[] paymentDisciplineHistoryField;
        
        private System.Nullable<System.DateTime> dateOfDissolutionField;
        
        private bool dateOfDissolutionFieldSpecified;
        
        private System.Nullable<System.DateTime> dateOfCreationField;
        
        private bool dateOfCreationFieldSpecified;
        
        private System.Nullable<System.DateTime> businessCreationField;
        
        private bool businessCreationFieldSpecified;
        
        private System.Nullable<System.DateTime> vATRegistrationDateField;
        
        private bool vATRegistrationDateFieldSpecified;
        
        private System.Nullable<System.DateTime> vATCancelDateField;
        
        private bool vATCancelDateFieldSpecified;
        
        private string vATCancelReasonField;
        
        private string groupVATField;
        
        private GroupVatMember[] groupVatMembersField;
        
        private BankInfo[] bankInfoListField;
        
        private Activity1[] scopeOfActivitiesField;
        
        private Activity1[] scopeOfActivitiesHistoryField;
        
        private RegistrationItem[] registrationField;
        
        private RegistrationItem[] registrationHistoryField;
        
        private string ownershipTypeField;
        
        private string institutionalSubsectorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int EntId {
            get {
                return this.entIdField;
            }
            set {
                this.entIdField = value;
                this.RaisePropertyChanged("EntId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NameSourceCode {
            get {
                return this.nameSourceCodeField;
            }
            set {
                this.nameSourceCodeField = value;
                this.RaisePropertyChanged("NameSourceCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public HistoricalName[] HistoricalNames {
            get {
                return this.historicalNamesField;
            }
            set {
                this.historicalNamesField = value;
                this.RaisePropertyChanged("HistoricalNames");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Address Seat {
            get {
                return this.seatField;
            }
            set {
                this.seatField = value;
                this.RaisePropertyChanged("Seat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public HistoricalAddress[] SeatHistory {
            get {
                return this.seatHistoryField;
            }
            set {
                this.seatHistoryField = value;
                this.RaisePropertyChanged("SeatHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Address PlaceOfResidence {
            get {
                return this.placeOfResidenceField;
            }
            set {
                this.placeOfResidenceField = value;
                this.RaisePropertyChanged("PlaceOfResidence");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public HistoricalAddress[] PlacesOfResidenceHistory {
            get {
                return this.placesOfResidenceHistoryField;
            }
            set {
                this.placesOfResidenceHistoryField = value;
                this.RaisePropertyChanged("PlacesOfResidenceHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        public PhoneNumber[] PhoneNumbers {
            get {
                return this.phoneNumbersField;
            }
            set {
                this.phoneNumbersField = value;
                this.RaisePropertyChanged("PhoneNumbers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
                this.RaisePropertyChanged("FaxNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
                this.RaisePropertyChanged("Website");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public System.DateTime ReportDate {
            get {
                return this.reportDateField;
            }
            set {
                this.reportDateField = value;
                this.RaisePropertyChanged("ReportDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string LegalFormCd {
            get {
                return this.legalFormCdField;
            }
            set {
                this.legalFormCdField = value;
                this.RaisePropertyChanged("LegalFormCd");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string TAXID {
            get {
                return this.tAXIDField;
            }
            set {
                this.tAXIDField = value;
                this.RaisePropertyChanged("TAXID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string VATID {
            get {
                return this.vATIDField;
            }
            set {
                this.vATIDField = value;
                this.RaisePropertyChanged("VATID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public CodeType MainOkec {
            get {
                return this.mainOkecField;
            }
            set {
                this.mainOkecField = value;
                this.RaisePropertyChanged("MainOkec");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public CodeType MainNACE {
            get {
                return this.mainNACEField;
            }
            set {
                this.mainNACEField = value;
                this.RaisePropertyChanged("MainNACE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=25)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Nace")]
        public CodeType[] ArrayOfSecondaryNace {
            get {
                return this.arrayOfSecondaryNaceField;
            }
            set {
                this.arrayOfSecondaryNaceField = value;
                this.RaisePropertyChanged("ArrayOfSecondaryNace");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string SubjectType {
            get {
                return this.subjectTypeField;
            }
            set {
                this.subjectTypeField = value;
                this.RaisePropertyChanged("SubjectType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<int> Semafor {
            get {
                return this.semaforField;
            }
            set {
                this.semaforField = value;
                this.RaisePropertyChanged("Semafor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SemaforSpecified {
            get {
                return this.semaforFieldSpecified;
            }
            set {
                this.semaforFieldSpecified = value;
                this.RaisePropertyChanged("SemaforSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=28)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Item")]
        public SemaphoreHistory[] SemaforHistory {
            get {
                return this.semaforHistoryField;
            }
            set {
                this.semaforHistoryField = value;
                this.RaisePropertyChanged("SemaforHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> SemaforGroup {
            get {
                return this.semaforGroupField;
            }
            set {
                this.semaforGroupField = value;
                this.RaisePropertyChanged("SemaforGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SemaforGroupSpecified {
            get {
                return this.semaforGroupFieldSpecified;
            }
            set {
                this.semaforGroupFieldSpecified = value;
                this.RaisePropertyChanged("SemaforGroupSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=30)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Item")]
        public SemaphoreHistory[] SemaforGroupHistory {
            get {
                return this.semaforGroupHistoryField;
            }
            set {
                this.semaforGroupHistoryField = value;
                this.RaisePropertyChanged("SemaforGroupHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<int> PaymentDisciplineIndex {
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
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string PaymentDisciplineIndexDescription {
            get {
                return this.paymentDisciplineIndexDescriptionField;
            }
            set {
                this.paymentDisciplineIndexDescriptionField = value;
                this.RaisePropertyChanged("PaymentDisciplineIndexDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<int> PaymentDisciplineTrend {
            get {
                return this.paymentDisciplineTrendField;
            }
            set {
                this.paymentDisciplineTrendField = value;
                this.RaisePropertyChanged("PaymentDisciplineTrend");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentDisciplineTrendSpecified {
            get {
                return this.paymentDisciplineTrendFieldSpecified;
            }
            set {
                this.paymentDisciplineTrendFieldSpecified = value;
                this.RaisePropertyChanged("PaymentDisciplineTrendSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=34)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Item")]
        public PaymentDiscipline[] PaymentDisciplineHistory {
            get {
                return this.paymentDisciplineHistoryField;
            }
            set {
                this.paymentDisciplineHistoryField = value;
                this.RaisePropertyChanged("PaymentDisciplineHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=35)]
        public System.Nullable<System.DateTime> DateOfDissolution {
            get {
                return this.dateOfDissolutionField;
            }
            set {
                this.dateOfDissolutionField = value;
                this.RaisePropertyChanged("DateOfDissolution");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfDissolutionSpecified {
            get {
                return this.dateOfDissolutionFieldSpecified;
            }
            set {
                this.dateOfDissolutionFieldSpecified = value;
                this.RaisePropertyChanged("DateOfDissolutionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=36)]
        public System.Nullable<System.DateTime> DateOfCreation {
            get {
                return this.dateOfCreationField;
            }
            set {
                this.dateOfCreationField = value;
                this.RaisePropertyChanged("DateOfCreation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateOfCreationSpecified {
            get {
                return this.dateOfCreationFieldSpecified;
            }
            set {
                this.dateOfCreationFieldSpecified = value;
                this.RaisePropertyChanged("DateOfCreationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=37)]
        public System.Nullable<System.DateTime> BusinessCreation {
            get {
                return this.businessCreationField;
            }
            set {
                this.businessCreationField = value;
                this.RaisePropertyChanged("BusinessCreation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BusinessCreationSpecified {
            get {
                return this.businessCreationFieldSpecified;
            }
            set {
                this.businessCreationFieldSpecified = value;
                this.RaisePropertyChanged("BusinessCreationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=38)]
        public System.Nullable<System.DateTime> VATRegistrationDate {
            get {
                return this.vATRegistrationDateField;
            }
            set {
                this.vATRegistrationDateField = value;
                this.RaisePropertyChanged("VATRegistrationDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATRegistrationDateSpecified {
            get {
                return this.vATRegistrationDateFieldSpecified;
            }
            set {
                this.vATRegistrationDateFieldSpecified = value;
                this.RaisePropertyChanged("VATRegistrationDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=39)]
        public System.Nullable<System.DateTime> VATCancelDate {
            get {
                return this.vATCancelDateField;
            }
            set {
                this.vATCancelDateField = value;
                this.RaisePropertyChanged("VATCancelDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VATCancelDateSpecified {
            get {
                return this.vATCancelDateFieldSpecified;
            }
            set {
                this.vATCancelDateFieldSpecified = value;
                this.RaisePropertyChanged("VATCancelDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string VATCancelReason {
            get {
                return this.vATCancelReasonField;
            }
            set {
                this.vATCancelReasonField = value;
                this.RaisePropertyChanged("VATCancelReason");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string GroupVAT {
            get {
                return this.groupVATField;
            }
            set {
                this.groupVATField = value;
                this.RaisePropertyChanged("GroupVAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=42)]
        public GroupVatMember[] GroupVatMembers {
            get {
                return this.groupVatMembersField;
            }
            set {
                this.groupVatMembersField = value;
                this.RaisePropertyChanged("GroupVatMembers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=43)]
        public BankInfo[] BankInfoList {
            get {
                return this.bankInfoListField;
            }
            set {
                this.bankInfoListField = value;
                this.RaisePropertyChanged("BankInfoList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=44)]
        public Activity1[] ScopeOfActivities {
            get {
                return this.scopeOfActivitiesField;
            }
            set {
                this.scopeOfActivitiesField = value;
                this.RaisePropertyChanged("ScopeOfActivities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=45)]
        public Activity1[] ScopeOfActivitiesHistory {
            get {
                return this.scopeOfActivitiesHistoryField;
            }
            set {
                this.scopeOfActivitiesHistoryField = value;
                this.RaisePropertyChanged("ScopeOfActivitiesHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=46)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Item")]
        public RegistrationItem[] Registration {
            get {
                return this.registrationField;
            }
            set {
                this.registrationField = value;
                this.RaisePropertyChanged("Registration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=47)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Item")]
        public RegistrationItem[] RegistrationHistory {
            get {
                return this.registrationHistoryField;
            }
            set {
                this.registrationHistoryField = value;
                this.RaisePropertyChanged("RegistrationHistory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string OwnershipType {
            get {
                return this.ownershipTypeField;
            }
            set {
                this.ownershipTypeField = value;
                this.RaisePropertyChanged("OwnershipType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string InstitutionalSubsector {
            get {
                return this.institutionalSubsectorField;
            }
            set {
                this.institutionalSubsectorField = value;
                this.RaisePropertyChanged("InstitutionalSubsector");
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
