namespace Galrano.Cre.Lustracie.Request1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LustraciaHeader {
        
        private string emailField;
        
        private System.DateTime datumField;
        
        private string vasaZnackaField;
        
        private bool nepretrziteSledovanieField;
        
        private bool nepretrziteSledovanieFieldSpecified;
        
        private System.DateTime sledovatDoField;
        
        private bool sledovatDoFieldSpecified;
        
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
        public string VasaZnacka {
            get {
                return this.vasaZnackaField;
            }
            set {
                this.vasaZnackaField = value;
            }
        }
        
        /// <remarks/>
        public bool NepretrziteSledovanie {
            get {
                return this.nepretrziteSledovanieField;
            }
            set {
                this.nepretrziteSledovanieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NepretrziteSledovanieSpecified {
            get {
                return this.nepretrziteSledovanieFieldSpecified;
            }
            set {
                this.nepretrziteSledovanieFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime SledovatDo {
            get {
                return this.sledovatDoField;
            }
            set {
                this.sledovatDoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SledovatDoSpecified {
            get {
                return this.sledovatDoFieldSpecified;
            }
            set {
                this.sledovatDoFieldSpecified = value;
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
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CRE1", typeof(LustraciaBodyCRE1))]
        [System.Xml.Serialization.XmlElementAttribute("CRE2", typeof(LustraciaBodyCRE2))]
        [System.Xml.Serialization.XmlElementAttribute("CRE4", typeof(LustraciaBodyCRE4))]
        [System.Xml.Serialization.XmlElementAttribute("CRE5", typeof(LustraciaBodyCRE5))]
        [System.Xml.Serialization.XmlElementAttribute("CRE6", typeof(LustraciaBodyCRE6))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LustraciaBodyCRE1 {
        
        private string spisovaZnackaSuduField;
        
        private string registracneCisloCREField;
        
        /// <remarks/>
        public string SpisovaZnackaSudu {
            get {
                return this.spisovaZnackaSuduField;
            }
            set {
                this.spisovaZnackaSuduField = value;
            }
        }
        
        /// <remarks/>
        public string RegistracneCisloCRE {
            get {
                return this.registracneCisloCREField;
            }
            set {
                this.registracneCisloCREField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LustraciaBodyCRE2 {
        
        private string priezviskoField;
        
        private string datumNarodeniaField;
        
        private string obecField;
        
        /// <remarks/>
        public string Priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
            }
        }
        
        /// <remarks/>
        public string DatumNarodenia {
            get {
                return this.datumNarodeniaField;
            }
            set {
                this.datumNarodeniaField = value;
            }
        }
        
        /// <remarks/>
        public string Obec {
            get {
                return this.obecField;
            }
            set {
                this.obecField = value;
            }
        }
    }
}
