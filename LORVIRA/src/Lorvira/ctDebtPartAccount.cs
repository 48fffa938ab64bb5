namespace Lorvira {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
    public partial class ctDebtPartAccount {
        
        private string debtPartAccountNumberField;
        
        private string bankIdentificatorCodeField;
        
        private string e2EReferenceField;

        private string debtPartNameField;

        /// <remarks/>
        public string DebtPartAccountNumber {
            get {
                return this.debtPartAccountNumberField;
            }
            set {
                this.debtPartAccountNumberField = value;
            }
        }
        
        /// <remarks/>
        public string BankIdentificatorCode {
            get {
                return this.bankIdentificatorCodeField;
            }
            set {
                this.bankIdentificatorCodeField = value;
            }
        }
        
        /// <remarks/>
        public string E2EReference {
            get {
                return this.e2EReferenceField;
            }
            set {
                this.e2EReferenceField = value;
            }
        }

        /// <remarks/>
        public string DebtPartName {
            get {
                return this.debtPartNameField;
            }
            set {
                this.debtPartNameField = value;
            }
        }
    }
}
