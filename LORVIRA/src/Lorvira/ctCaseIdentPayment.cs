namespace Lorvira {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
    public partial class ctCaseIdentPayment {
        
        private int idField;
        
        private System.DateTime dateReceivedField;
        
        private int requestIDField;
        
        private string caseIDField;
        
        private byte[][] identityHashesField;
        
        private System.DateTime dateExecutionStartField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateReceived {
            get {
                return this.dateReceivedField;
            }
            set {
                this.dateReceivedField = value;
            }
        }
        
        /// <remarks/>
        public int RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        /// <remarks/>
        public string CaseID {
            get {
                return this.caseIDField;
            }
            set {
                this.caseIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("IdentityHash", DataType="hexBinary", IsNullable=false)]
        public byte[][] IdentityHashes {
            get {
                return this.identityHashesField;
            }
            set {
                this.identityHashesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateExecutionStart {
            get {
                return this.dateExecutionStartField;
            }
            set {
                this.dateExecutionStartField = value;
            }
        }
    }
}
