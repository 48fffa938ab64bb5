namespace Lorvira {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:crif-bailiffs-external:2015-10-19")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19", IsNullable=false)]
    public partial class OrderToCommence {
        
        private ctCaseIdentBailiff2 caseIdentField;
        
        private ctPersonIdentification[] entitledPersonIdentsField;
        
        private ctPersonIdentification[] obligedIdentsField;
        
        private ctClaimIdent claimIdentField;
        
        private OrderToCommenceDebtFixed debtFixedField;
        
        private ctDebtVariable[] debtVariableField;
        
        private ctDebtPartAccount bailiffAccountField;
        
        /// <remarks/>
        public ctCaseIdentBailiff2 CaseIdent {
            get {
                return this.caseIdentField;
            }
            set {
                this.caseIdentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EntitledPersonIdent", IsNullable=false)]
        public ctPersonIdentification[] EntitledPersonIdents {
            get {
                return this.entitledPersonIdentsField;
            }
            set {
                this.entitledPersonIdentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ObligedIdent", IsNullable=false)]
        public ctPersonIdentification[] ObligedIdents {
            get {
                return this.obligedIdentsField;
            }
            set {
                this.obligedIdentsField = value;
            }
        }
        
        /// <remarks/>
        public ctClaimIdent ClaimIdent {
            get {
                return this.claimIdentField;
            }
            set {
                this.claimIdentField = value;
            }
        }
        
        /// <remarks/>
        public OrderToCommenceDebtFixed DebtFixed {
            get {
                return this.debtFixedField;
            }
            set {
                this.debtFixedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DebtVariablePart", IsNullable=false)]
        public ctDebtVariable[] DebtVariable {
            get {
                return this.debtVariableField;
            }
            set {
                this.debtVariableField = value;
            }
        }
        
        /// <remarks/>
        public ctDebtPartAccount BailiffAccount {
            get {
                return this.bailiffAccountField;
            }
            set {
                this.bailiffAccountField = value;
            }
        }
    }
}
