namespace Lorvira {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
    public partial class ctBeneficiaryAccounts {
        
        private ctDebtPartAccount accountCostExecutorField;
        
        private ctDebtPartAccount accountPrincipalField;
        
        private ctDebtPartAccount accountAccessoriesField;
        
        private ctDebtPartAccount accountCostEntitledPersonField;
        
        /// <remarks/>
        public ctDebtPartAccount AccountCostExecutor {
            get {
                return this.accountCostExecutorField;
            }
            set {
                this.accountCostExecutorField = value;
            }
        }
        
        /// <remarks/>
        public ctDebtPartAccount AccountPrincipal {
            get {
                return this.accountPrincipalField;
            }
            set {
                this.accountPrincipalField = value;
            }
        }
        
        /// <remarks/>
        public ctDebtPartAccount AccountAccessories {
            get {
                return this.accountAccessoriesField;
            }
            set {
                this.accountAccessoriesField = value;
            }
        }
        
        /// <remarks/>
        public ctDebtPartAccount AccountCostEntitledPerson {
            get {
                return this.accountCostEntitledPersonField;
            }
            set {
                this.accountCostEntitledPersonField = value;
            }
        }
    }
}
