namespace FenmeTec.SocPoistModule.OdpovedSudexWS {

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14", IsNullable=false)]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class odpovedSudEx {
        
        private string cisloZiadostiField;
        
        private System.DateTime datPodaniaField;
        
        private System.DateTime datOdpField;
        
        private SudnyExekutorType sudExField;
        
        private PoverenieSudExType sudPovField;
        
        private object itemField;

        public string cisloZiadosti {
            get {
                return this.cisloZiadostiField;
            }
            set {
                this.cisloZiadostiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datPodania {
            get {
                return this.datPodaniaField;
            }
            set {
                this.datPodaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime datOdp {
            get {
                return this.datOdpField;
            }
            set {
                this.datOdpField = value;
            }
        }
        
        public SudnyExekutorType sudEx {
            get {
                return this.sudExField;
            }
            set {
                this.sudExField = value;
            }
        }
        
        public PoverenieSudExType sudPov {
            get {
                return this.sudPovField;
            }
            set {
                this.sudPovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("povFO", typeof(PovinnaFOType))]
        [System.Xml.Serialization.XmlElementAttribute("povPO", typeof(PovinnaPOType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SudnyExekutorType {
        
        private string cisloRozhodnutiaField;
        
        private string menoPriezviskoField;
        
        private string sidloEUField;
        
        public string cisloRozhodnutia {
            get {
                return this.cisloRozhodnutiaField;
            }
            set {
                this.cisloRozhodnutiaField = value;
            }
        }
        
        public string menoPriezvisko {
            get {
                return this.menoPriezviskoField;
            }
            set {
                this.menoPriezviskoField = value;
            }
        }
        
        public string sidloEU {
            get {
                return this.sidloEUField;
            }
            set {
                this.sidloEUField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PocetZecType {
        
        private string pocZecField;
        
        private string pocZecNField;
        
        private string pocZecDField;
        
        private string pocSpoluField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string pocZec {
            get {
                return this.pocZecField;
            }
            set {
                this.pocZecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string pocZecN {
            get {
                return this.pocZecNField;
            }
            set {
                this.pocZecNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string pocZecD {
            get {
                return this.pocZecDField;
            }
            set {
                this.pocZecDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string pocSpolu {
            get {
                return this.pocSpoluField;
            }
            set {
                this.pocSpoluField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OdpovedPOType {
        
        private OdpovedPOTypePoistPO poistPOField;
        
        private PocetZecType pocetZField;
        
        private string bankaPOField;

        public OdpovedPOTypePoistPO poistPO {
            get {
                return this.poistPOField;
            }
            set {
                this.poistPOField = value;
            }
        }

        public PocetZecType pocetZ {
            get {
                return this.pocetZField;
            }
            set {
                this.pocetZField = value;
            }
        }

        public string bankaPO {
            get {
                return this.bankaPOField;
            }
            set {
                this.bankaPOField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OdpovedPOTypePoistPO : PoistenieType {
        
        private string legendField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string legend {
            get {
                return this.legendField;
            }
            set {
                this.legendField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PoistenieType {
        
        private PVType[] pvSetField;

        [System.Xml.Serialization.XmlArrayItemAttribute("pv", IsNullable=false)]
        public PVType[] pvSet {
            get {
                return this.pvSetField;
            }
            set {
                this.pvSetField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PVType {
        
        private string typField;
        
        private string nazovField;
        
        private string icoField;
        
        private string dicField;
        
        private string sidloField;
        
        private System.DateTime odField;
        
        private System.DateTime doField;
        
        private bool doFieldSpecified;
        
        private string pobockaField;
        
        public string typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        public string nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        public string ico {
            get {
                return this.icoField;
            }
            set {
                this.icoField = value;
            }
        }
        
        public string dic {
            get {
                return this.dicField;
            }
            set {
                this.dicField = value;
            }
        }
        
        public string sidlo {
            get {
                return this.sidloField;
            }
            set {
                this.sidloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime od {
            get {
                return this.odField;
            }
            set {
                this.odField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime @do {
            get {
                return this.doField;
            }
            set {
                this.doField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doSpecified {
            get {
                return this.doFieldSpecified;
            }
            set {
                this.doFieldSpecified = value;
            }
        }
        
        public string pobocka {
            get {
                return this.pobockaField;
            }
            set {
                this.pobockaField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PovinnaPOTypeOdpPO : OdpovedPOType {
        
        private string messageField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DavkaType {
        
        private string nazovField;
        
        private decimal vyskaField;
        
        private bool vyskaFieldSpecified;
        
        private string sposobVyplatyField;
        
        public string nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
            }
        }
        
        public decimal vyska {
            get {
                return this.vyskaField;
            }
            set {
                this.vyskaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vyskaSpecified {
            get {
                return this.vyskaFieldSpecified;
            }
            set {
                this.vyskaFieldSpecified = value;
            }
        }
        
        public string sposobVyplaty {
            get {
                return this.sposobVyplatyField;
            }
            set {
                this.sposobVyplatyField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PoberaneDavkyType {
        
        private DavkaType[] davkaSetField;

        [System.Xml.Serialization.XmlArrayItemAttribute("davka", IsNullable=false)]
        public DavkaType[] davkaSet {
            get {
                return this.davkaSetField;
            }
            set {
                this.davkaSetField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://socpoist.sk/sudexws/odpovedSudex14")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OdpovedFOType {
        
        private OdpovedFOTypePoistFO poistFOField;
        
        private string bankaFOField;
        
        private string pobDField;
        
        private string druhDField;
        
        private string pocetSirDField;
        
        private decimal suhrnDField;
        
        private bool suhrnDFieldSpecified;
        
        private decimal zrazkaDField;
        
        private bool zrazkaDFieldSpecified;
        
        private OdpovedFOTypeDavkyUR davkyURField;
        
        private OdpovedFOTypeDavkyNP davkyNPField;

        private OdpovedFOTypeDavkyPvN davkyPvNField;

        public OdpovedFOTypePoistFO poistFO {
            get {
                return this.poistFOField;
            }
            set {
                this.poistFOField = value;
            }
        }
        
        public string bankaFO {
            get {
                return this.bankaFOField;
            }
            set {
                this.bankaFOField = value;
            }
        }
        
        public string pobD {
            get {
                return this.pobDField;
            }
            set {
                this.pobDField = value;
            }
        }
        
        public string druhD {
            get {
                return this.druhDField;
            }
            set {
                this.druhDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string pocetSirD {
            get {
                return this.pocetSirDField;
            }
            set {
                this.pocetSirDField = value;
            }
        }
        
        public decimal suhrnD {
            get {
                return this.suhrnDField;
            }
            set {
                this.suhrnDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suhrnDSpecified {
            get {
                return this.suhrnDFieldSpecified;
            }
            set {
                this.suhrnDFieldSpecified = value;
            }
        }
        
        public decimal zrazkaD {
            get {
                return this.zrazkaDField;
            }
            set {
                this.zrazkaDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zrazkaDSpecified {
            get {
                return this.zrazkaDFieldSpecified;
            }
            set {
                this.zrazkaDFieldSpecified = value;
            }
        }
        
        public OdpovedFOTypeDavkyUR davkyUR {
            get {
                return this.davkyURField;
            }
            set {
                this.davkyURField = value;
            }
        }
        
        public OdpovedFOTypeDavkyNP davkyNP {
            get {
                return this.davkyNPField;
            }
            set {
                this.davkyNPField = value;
            }
        }
        
        public OdpovedFOTypeDavkyPvN davkyPvN {
            get {
                return this.davkyPvNField;
            }
            set {
                this.davkyPvNField = value;
            }
        }
    }
}
