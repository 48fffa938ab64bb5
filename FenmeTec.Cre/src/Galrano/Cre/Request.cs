namespace Galrano.Cre {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://galrano.sk/cre")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://galrano.sk/cre", IsNullable=false)]
    public partial class Request {
        
        private RequestHeader headerField;
        
        private RequestBody bodyField;
        
        /// <remarks/>
        public RequestHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        /// <remarks/>
        public RequestBody Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://galrano.sk/cre")]
    public partial class RequestHeader {
        
        private uint uIDField;
        
        private string gUIDField;
        
        private string certFPField;
        
        private string exUField;
        
        private string exUlicaField;
        
        private string exMestoField;
        
        /// <remarks/>
        public uint UID {
            get {
                return this.uIDField;
            }
            set {
                this.uIDField = value;
            }
        }
        
        /// <remarks/>
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        /// <remarks/>
        public string CertFP {
            get {
                return this.certFPField;
            }
            set {
                this.certFPField = value;
            }
        }
        
        /// <remarks/>
        public string ExU {
            get {
                return this.exUField;
            }
            set {
                this.exUField = value;
            }
        }
        
        /// <remarks/>
        public string ExUlica {
            get {
                return this.exUlicaField;
            }
            set {
                this.exUlicaField = value;
            }
        }
        
        /// <remarks/>
        public string ExMesto {
            get {
                return this.exMestoField;
            }
            set {
                this.exMestoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://galrano.sk/cre")]
    public partial class RequestBody {
        
        private RequestBodyExekucia[] exekucieField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Exekucia", IsNullable=false)]
        public RequestBodyExekucia[] Exekucie {
            get {
                return this.exekucieField;
            }
            set {
                this.exekucieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://galrano.sk/cre")]
    public partial class RequestBodyExekucia {
        
        private byte exOpField;
        
        private uint iD_SudField;
        
        private System.DateTime datumField;
        
        private byte typField;
        
        private string sudZnField;
        
        private string exZnPrefixField;
        
        private uint exZnCisloField;
        
        private string exZnPostfixField;
        
        private string exRokPrefixField;
        
        private string exZnRokField;
        
        private string exRokPostfixField;
        
        private decimal vyskaPlneniaField;
        
        private uint iD_MenaField;
        
        private string popisNarokuField;
        
        private RequestBodyExekuciaPovinny[] povinniField;
        
        /// <remarks/>
        public byte ExOp {
            get {
                return this.exOpField;
            }
            set {
                this.exOpField = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Sud {
            get {
                return this.iD_SudField;
            }
            set {
                this.iD_SudField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        /// <remarks/>
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        /// <remarks/>
        public string SudZn {
            get {
                return this.sudZnField;
            }
            set {
                this.sudZnField = value;
            }
        }
        
        /// <remarks/>
        public string ExZnPrefix {
            get {
                return this.exZnPrefixField;
            }
            set {
                this.exZnPrefixField = value;
            }
        }
        
        /// <remarks/>
        public uint ExZnCislo {
            get {
                return this.exZnCisloField;
            }
            set {
                this.exZnCisloField = value;
            }
        }
        
        /// <remarks/>
        public string ExZnPostfix {
            get {
                return this.exZnPostfixField;
            }
            set {
                this.exZnPostfixField = value;
            }
        }
        
        /// <remarks/>
        public string ExRokPrefix {
            get {
                return this.exRokPrefixField;
            }
            set {
                this.exRokPrefixField = value;
            }
        }
        
        /// <remarks/>
        public string ExZnRok {
            get {
                return this.exZnRokField;
            }
            set {
                this.exZnRokField = value;
            }
        }
        
        /// <remarks/>
        public string ExRokPostfix {
            get {
                return this.exRokPostfixField;
            }
            set {
                this.exRokPostfixField = value;
            }
        }
        
        /// <remarks/>
        public decimal VyskaPlnenia {
            get {
                return this.vyskaPlneniaField;
            }
            set {
                this.vyskaPlneniaField = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena {
            get {
                return this.iD_MenaField;
            }
            set {
                this.iD_MenaField = value;
            }
        }
        
        /// <remarks/>
        public string PopisNaroku {
            get {
                return this.popisNarokuField;
            }
            set {
                this.popisNarokuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Povinny", IsNullable=false)]
        public RequestBodyExekuciaPovinny[] Povinni {
            get {
                return this.povinniField;
            }
            set {
                this.povinniField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://galrano.sk/cre")]
    public partial class RequestBodyExekuciaPovinny {
        
        private byte typField;
        
        private string menoField;
        
        private string priezviskoField;
        
        private string datumNarodeniaField;
        
        private string rodneCisloField;
        
        private string iCOField;
        
        private string nazovSpolocnostiField;
        
        private byte typ_adresaField;
        
        private string ulicaField;
        
        private string mestoField;
        
        private string pSCField;
        
        /// <remarks/>
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        /// <remarks/>
        public string Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
            }
        }
        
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
        public string RodneCislo {
            get {
                return this.rodneCisloField;
            }
            set {
                this.rodneCisloField = value;
            }
        }
        
        /// <remarks/>
        public string ICO {
            get {
                return this.iCOField;
            }
            set {
                this.iCOField = value;
            }
        }
        
        /// <remarks/>
        public string NazovSpolocnosti {
            get {
                return this.nazovSpolocnostiField;
            }
            set {
                this.nazovSpolocnostiField = value;
            }
        }
        
        /// <remarks/>
        public byte Typ_adresa {
            get {
                return this.typ_adresaField;
            }
            set {
                this.typ_adresaField = value;
            }
        }
        
        /// <remarks/>
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
            }
        }
        
        /// <remarks/>
        public string Mesto {
            get {
                return this.mestoField;
            }
            set {
                this.mestoField = value;
            }
        }
        
        /// <remarks/>
        public string PSC {
            get {
                return this.pSCField;
            }
            set {
                this.pSCField = value;
            }
        }
    }
}
