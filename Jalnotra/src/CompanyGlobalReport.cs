namespace FenmeTec.UrPlusService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")]
    public partial class CompanyGlobalReport : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CompanyIdentification companyIdentificationField;
        
        private KeyInformation keyInformationField;
        
        private OtherCompanyInformation otherCompanyInformationField;
        
        private FinancialStatement[] financialStatementsField;
        
        private SetOfRatios[] financialRatiosField;
        
        private SimpleAccountingItem[] simpleAccountingField;
        
        private CustomS1Response companyRatingCalculationResponseField;
        
        private KeyResultsWarning keyResultsWarningField;
        
        private ITradeData iTradeField;
        
        private PublicContracts publicContractsField;
        
        private Grant[] grantsListField;
        
        private Source[] sourcesListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompanyIdentification CompanyIdentification {
            get {
                return this.companyIdentificationField;
            }
            set {
                this.companyIdentificationField = value;
                this.RaisePropertyChanged("CompanyIdentification");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KeyInformation KeyInformation {
            get {
                return this.keyInformationField;
            }
            set {
                this.keyInformationField = value;
                this.RaisePropertyChanged("KeyInformation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OtherCompanyInformation OtherCompanyInformation {
            get {
                return this.otherCompanyInformationField;
            }
            set {
                this.otherCompanyInformationField = value;
                this.RaisePropertyChanged("OtherCompanyInformation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public FinancialStatement[] FinancialStatements {
            get {
                return this.financialStatementsField;
            }
            set {
                this.financialStatementsField = value;
                this.RaisePropertyChanged("FinancialStatements");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public SetOfRatios[] FinancialRatios {
            get {
                return this.financialRatiosField;
            }
            set {
                this.financialRatiosField = value;
                this.RaisePropertyChanged("FinancialRatios");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public SimpleAccountingItem[] SimpleAccounting {
            get {
                return this.simpleAccountingField;
            }
            set {
                this.simpleAccountingField = value;
                this.RaisePropertyChanged("SimpleAccounting");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CustomS1Response CompanyRatingCalculationResponse {
            get {
                return this.companyRatingCalculationResponseField;
            }
            set {
                this.companyRatingCalculationResponseField = value;
                this.RaisePropertyChanged("CompanyRatingCalculationResponse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public KeyResultsWarning KeyResultsWarning {
            get {
                return this.keyResultsWarningField;
            }
            set {
                this.keyResultsWarningField = value;
                this.RaisePropertyChanged("KeyResultsWarning");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ITradeData iTrade {
            get {
                return this.iTradeField;
            }
            set {
                this.iTradeField = value;
                this.RaisePropertyChanged("iTrade");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PublicContracts PublicContracts {
            get {
                return this.publicContractsField;
            }
            set {
                this.publicContractsField = value;
                this.RaisePropertyChanged("PublicContracts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public Grant[] GrantsList {
            get {
                return this.grantsListField;
            }
            set {
                this.grantsListField = value;
                this.RaisePropertyChanged("GrantsList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public Source[] SourcesList {
            get {
                return this.sourcesListField;
            }
            set {
                this.sourcesListField = value;
                this.RaisePropertyChanged("SourcesList");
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
