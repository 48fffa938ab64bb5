using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace FenmeTec.UrPlusService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OSType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.urplus.sk")]
    public class OSBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idOSField;
        
        private string nazevField;
        
        private string icoField;
        
        private string doplnekIcoField;
        
        private string prijmeniField;
        
        private string jmenoField;
        
        private string titulPredField;
        
        private string titulZaField;
        
        private string rcZkraceneField;
        
        private string uliceField;
        
        private string cisloDomovniField;
        
        private string cisloOrientacniField;
        
        private string castObceNazevField;
        
        private string obecNazevField;
        
        private string mestskaCastNazevField;
        
        private string mestskyObvodNazevField;
        
        private string pscField;
        
        private TypVlastnikaType vlastnikTypField;
        
        private CpCeType typCpCeField;
        
        private bool typCpCeFieldSpecified;
        
        private string statNazevField;
        
        private string okresNazevField;
        
        private string charOSTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string idOS {
            get {
                return this.idOSField;
            }
            set {
                this.idOSField = value;
                this.RaisePropertyChanged("idOS");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
                this.RaisePropertyChanged("nazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string ico {
            get {
                return this.icoField;
            }
            set {
                this.icoField = value;
                this.RaisePropertyChanged("ico");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string doplnekIco {
            get {
                return this.doplnekIcoField;
            }
            set {
                this.doplnekIcoField = value;
                this.RaisePropertyChanged("doplnekIco");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string prijmeni {
            get {
                return this.prijmeniField;
            }
            set {
                this.prijmeniField = value;
                this.RaisePropertyChanged("prijmeni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string jmeno {
            get {
                return this.jmenoField;
            }
            set {
                this.jmenoField = value;
                this.RaisePropertyChanged("jmeno");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string titulPred {
            get {
                return this.titulPredField;
            }
            set {
                this.titulPredField = value;
                this.RaisePropertyChanged("titulPred");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string titulZa {
            get {
                return this.titulZaField;
            }
            set {
                this.titulZaField = value;
                this.RaisePropertyChanged("titulZa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string rcZkracene {
            get {
                return this.rcZkraceneField;
            }
            set {
                this.rcZkraceneField = value;
                this.RaisePropertyChanged("rcZkracene");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ulice {
            get {
                return this.uliceField;
            }
            set {
                this.uliceField = value;
                this.RaisePropertyChanged("ulice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=10)]
        public string cisloDomovni {
            get {
                return this.cisloDomovniField;
            }
            set {
                this.cisloDomovniField = value;
                this.RaisePropertyChanged("cisloDomovni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string cisloOrientacni {
            get {
                return this.cisloOrientacniField;
            }
            set {
                this.cisloOrientacniField = value;
                this.RaisePropertyChanged("cisloOrientacni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string castObceNazev {
            get {
                return this.castObceNazevField;
            }
            set {
                this.castObceNazevField = value;
                this.RaisePropertyChanged("castObceNazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string obecNazev {
            get {
                return this.obecNazevField;
            }
            set {
                this.obecNazevField = value;
                this.RaisePropertyChanged("obecNazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string mestskaCastNazev {
            get {
                return this.mestskaCastNazevField;
            }
            set {
                this.mestskaCastNazevField = value;
                this.RaisePropertyChanged("mestskaCastNazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string mestskyObvodNazev {
            get {
                return this.mestskyObvodNazevField;
            }
            set {
                this.mestskyObvodNazevField = value;
                this.RaisePropertyChanged("mestskyObvodNazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=16)]
        public string psc {
            get {
                return this.pscField;
            }
            set {
                this.pscField = value;
                this.RaisePropertyChanged("psc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TypVlastnikaType vlastnikTyp {
            get {
                return this.vlastnikTypField;
            }
            set {
                this.vlastnikTypField = value;
                this.RaisePropertyChanged("vlastnikTyp");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public CpCeType typCpCe {
            get {
                return this.typCpCeField;
            }
            set {
                this.typCpCeField = value;
                this.RaisePropertyChanged("typCpCe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typCpCeSpecified {
            get {
                return this.typCpCeFieldSpecified;
            }
            set {
                this.typCpCeFieldSpecified = value;
                this.RaisePropertyChanged("typCpCeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string statNazev {
            get {
                return this.statNazevField;
            }
            set {
                this.statNazevField = value;
                this.RaisePropertyChanged("statNazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string okresNazev {
            get {
                return this.okresNazevField;
            }
            set {
                this.okresNazevField = value;
                this.RaisePropertyChanged("okresNazev");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=21)]
        public string charOSType {
            get {
                return this.charOSTypeField;
            }
            set {
                this.charOSTypeField = value;
                this.RaisePropertyChanged("charOSType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.urplus.sk")]
    public class OSType : OSBaseType {
        
        private PartnerType partner1Field;
        
        private PartnerType partner2Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PartnerType partner1 {
            get {
                return this.partner1Field;
            }
            set {
                this.partner1Field = value;
                this.RaisePropertyChanged("partner1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PartnerType partner2 {
            get {
                return this.partner2Field;
            }
            set {
                this.partner2Field = value;
                this.RaisePropertyChanged("partner2");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.urplus.sk")]
    public class WsResponseOfOSListType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Status statusField;
        
        private OSType[] dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Status Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OS", IsNullable=false)]
        public OSType[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
