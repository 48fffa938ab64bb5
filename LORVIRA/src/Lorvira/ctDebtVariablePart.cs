namespace Lorvira {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
    public partial class ctDebtVariablePart {
        
        private System.DateTime interestDateStartField;
        
        private System.DateTime interestDateEndField;
        
        private bool interestDateEndFieldSpecified;
        
        private ctDebtVariablePartPeriodicity periodicityField;
        
        private decimal[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InterestDateStart {
            get {
                return this.interestDateStartField;
            }
            set {
                this.interestDateStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InterestDateEnd {
            get {
                return this.interestDateEndField;
            }
            set {
                this.interestDateEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InterestDateEndSpecified {
            get {
                return this.interestDateEndFieldSpecified;
            }
            set {
                this.interestDateEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ctDebtVariablePartPeriodicity Periodicity {
            get {
                return this.periodicityField;
            }
            set {
                this.periodicityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InterestRate", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("InterestValue", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("Principal", typeof(decimal))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public decimal[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
}
