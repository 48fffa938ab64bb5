namespace Galrano.Cre2 {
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
        
        private decimal istinaField;
        
        private decimal istina2Field;
        
        private uint iD_Mena_IstinaField;
        
        private decimal urokField;
        
        private decimal urok2Field;
        
        private uint iD_Mena_UrokField;
        
        private decimal urokZOmeskaniaField;
        
        private decimal urokZOmeskania2Field;
        
        private uint iD_Mena_UrokZOmeskaniaField;
        
        private decimal poplatokZOmeskaniaField;
        
        private decimal poplatokZOmeskania2Field;
        
        private uint iD_Mena_PoplatokZOmeskaniaField;
        
        private decimal zmluvnaPokutaField;
        
        private decimal zmluvnaPokuta2Field;
        
        private uint iD_Mena_ZmluvnaPokutaField;
        
        private decimal nakladyField;
        
        private decimal naklady2Field;
        
        private uint iD_Mena_NakladyField;
        
        private decimal trovyKonaniaField;
        
        private decimal trovyKonania2Field;
        
        private uint iD_Mena_TrovyKonaniaField;
        
        private decimal trovyOpravnenyField;
        
        private decimal trovyOpravneny2Field;
        
        private uint iD_Mena_TrovyOpravnenyField;
        
        private decimal trovyExekutorField;
        
        private decimal trovyExekutor2Field;
        
        private uint iD_Mena_TrovyExekutorField;
        
        private string popisNarokuField;
        
        private RequestBodyExekuciaOpravneny[] opravneniField;
        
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
        public decimal Istina {
            get {
                return this.istinaField;
            }
            set {
                this.istinaField = value;
            }
        }
        
        /// <remarks/>
        public decimal Istina2 {
            get {
                return this.istina2Field;
            }
            set {
                this.istina2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_Istina {
            get {
                return this.iD_Mena_IstinaField;
            }
            set {
                this.iD_Mena_IstinaField = value;
            }
        }
        
        /// <remarks/>
        public decimal Urok {
            get {
                return this.urokField;
            }
            set {
                this.urokField = value;
            }
        }
        
        /// <remarks/>
        public decimal Urok2 {
            get {
                return this.urok2Field;
            }
            set {
                this.urok2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_Urok {
            get {
                return this.iD_Mena_UrokField;
            }
            set {
                this.iD_Mena_UrokField = value;
            }
        }
        
        /// <remarks/>
        public decimal UrokZOmeskania {
            get {
                return this.urokZOmeskaniaField;
            }
            set {
                this.urokZOmeskaniaField = value;
            }
        }
        
        /// <remarks/>
        public decimal UrokZOmeskania2 {
            get {
                return this.urokZOmeskania2Field;
            }
            set {
                this.urokZOmeskania2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_UrokZOmeskania {
            get {
                return this.iD_Mena_UrokZOmeskaniaField;
            }
            set {
                this.iD_Mena_UrokZOmeskaniaField = value;
            }
        }
        
        /// <remarks/>
        public decimal PoplatokZOmeskania {
            get {
                return this.poplatokZOmeskaniaField;
            }
            set {
                this.poplatokZOmeskaniaField = value;
            }
        }
        
        /// <remarks/>
        public decimal PoplatokZOmeskania2 {
            get {
                return this.poplatokZOmeskania2Field;
            }
            set {
                this.poplatokZOmeskania2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_PoplatokZOmeskania {
            get {
                return this.iD_Mena_PoplatokZOmeskaniaField;
            }
            set {
                this.iD_Mena_PoplatokZOmeskaniaField = value;
            }
        }
        
        /// <remarks/>
        public decimal ZmluvnaPokuta {
            get {
                return this.zmluvnaPokutaField;
            }
            set {
                this.zmluvnaPokutaField = value;
            }
        }
        
        /// <remarks/>
        public decimal ZmluvnaPokuta2 {
            get {
                return this.zmluvnaPokuta2Field;
            }
            set {
                this.zmluvnaPokuta2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_ZmluvnaPokuta {
            get {
                return this.iD_Mena_ZmluvnaPokutaField;
            }
            set {
                this.iD_Mena_ZmluvnaPokutaField = value;
            }
        }
        
        /// <remarks/>
        public decimal Naklady {
            get {
                return this.nakladyField;
            }
            set {
                this.nakladyField = value;
            }
        }
        
        /// <remarks/>
        public decimal Naklady2 {
            get {
                return this.naklady2Field;
            }
            set {
                this.naklady2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_Naklady {
            get {
                return this.iD_Mena_NakladyField;
            }
            set {
                this.iD_Mena_NakladyField = value;
            }
        }
        
        /// <remarks/>
        public decimal TrovyKonania {
            get {
                return this.trovyKonaniaField;
            }
            set {
                this.trovyKonaniaField = value;
            }
        }
        
        /// <remarks/>
        public decimal TrovyKonania2 {
            get {
                return this.trovyKonania2Field;
            }
            set {
                this.trovyKonania2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_TrovyKonania {
            get {
                return this.iD_Mena_TrovyKonaniaField;
            }
            set {
                this.iD_Mena_TrovyKonaniaField = value;
            }
        }
        
        /// <remarks/>
        public decimal TrovyOpravneny {
            get {
                return this.trovyOpravnenyField;
            }
            set {
                this.trovyOpravnenyField = value;
            }
        }
        
        /// <remarks/>
        public decimal TrovyOpravneny2 {
            get {
                return this.trovyOpravneny2Field;
            }
            set {
                this.trovyOpravneny2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_TrovyOpravneny {
            get {
                return this.iD_Mena_TrovyOpravnenyField;
            }
            set {
                this.iD_Mena_TrovyOpravnenyField = value;
            }
        }
        
        /// <remarks/>
        public decimal TrovyExekutor {
            get {
                return this.trovyExekutorField;
            }
            set {
                this.trovyExekutorField = value;
            }
        }
        
        /// <remarks/>
        public decimal TrovyExekutor2 {
            get {
                return this.trovyExekutor2Field;
            }
            set {
                this.trovyExekutor2Field = value;
            }
        }
        
        /// <remarks/>
        public uint ID_Mena_TrovyExekutor {
            get {
                return this.iD_Mena_TrovyExekutorField;
            }
            set {
                this.iD_Mena_TrovyExekutorField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Opravneny", IsNullable=false)]
        public RequestBodyExekuciaOpravneny[] Opravneni {
            get {
                return this.opravneniField;
            }
            set {
                this.opravneniField = value;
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
    public partial class RequestBodyExekuciaOpravneny {
        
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
