namespace Lorvira {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
    public partial class ctCaseIdentBank {
        
        private int requestIDField;
        
        private int bailiffIDField;
        
        private string caseIDField;
        
        private string assignmentIDField;
        
        private string assignedByField;
        
        private System.DateTime assignmentDateField;
        
        private bool assignmentDateFieldSpecified;
        
        private string bailiffChangeInfoField;
        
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
        public int BailiffID {
            get {
                return this.bailiffIDField;
            }
            set {
                this.bailiffIDField = value;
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
        public string AssignmentID {
            get {
                return this.assignmentIDField;
            }
            set {
                this.assignmentIDField = value;
            }
        }
        
        /// <remarks/>
        public string AssignedBy {
            get {
                return this.assignedByField;
            }
            set {
                this.assignedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AssignmentDate {
            get {
                return this.assignmentDateField;
            }
            set {
                this.assignmentDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignmentDateSpecified {
            get {
                return this.assignmentDateFieldSpecified;
            }
            set {
                this.assignmentDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string BailiffChangeInfo {
            get {
                return this.bailiffChangeInfoField;
            }
            set {
                this.bailiffChangeInfoField = value;
            }
        }
    }
}
