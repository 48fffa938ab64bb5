namespace FenmeTec.UrPlusService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-cribiscz-GetGlobalReport:2013-05-03")]
    public partial class GetGlobalReportOutput : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CompanyGlobalReport companyGlobalReportField;
        
        private Info infoField;
        
        private Error errorField;
        
        private System.Nullable<System.Guid> documentTicketField;
        
        private bool documentTicketFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompanyGlobalReport CompanyGlobalReport {
            get {
                return this.companyGlobalReportField;
            }
            set {
                this.companyGlobalReportField = value;
                this.RaisePropertyChanged("CompanyGlobalReport");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Info Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
                this.RaisePropertyChanged("Info");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Error Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.Guid> DocumentTicket {
            get {
                return this.documentTicketField;
            }
            set {
                this.documentTicketField = value;
                this.RaisePropertyChanged("DocumentTicket");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentTicketSpecified {
            get {
                return this.documentTicketFieldSpecified;
            }
            set {
                this.documentTicketFieldSpecified = value;
                this.RaisePropertyChanged("DocumentTicketSpecified");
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
