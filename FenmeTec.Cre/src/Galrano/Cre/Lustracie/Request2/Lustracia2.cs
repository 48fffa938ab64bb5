namespace Galrano.Cre.Lustracie.Request2 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LustraciaHeader {
        
        private string emailField;
        
        private System.DateTime datumField;

        private string ticketField;

        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }

        /// <remarks/>
        public string Ticket {
            get {
                return this.ticketField;
            }
            set {
                this.ticketField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LustraciaBody {
        
        private LustraciaBodyExekucia[] exekucieIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Exekucia", IsNullable=false)]
        public LustraciaBodyExekucia[] ExekucieID {
            get {
                return this.exekucieIDField;
            }
            set {
                this.exekucieIDField = value;
            }
        }
    }
}
