namespace RU.ServiceReference {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class vyhladajKonanieRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string queryField;
        
        private int strankaField;
        
        private int vysledkovNaStrankuField;
        
        private RU.ServiceReference.TypTriedenia typTriedeniaField;
        
        public vyhladajKonanieRequest() {
            this.strankaField = 0;
            this.vysledkovNaStrankuField = 10;
            this.typTriedeniaField = RU.ServiceReference.TypTriedenia.DatumPoslednejUdalosti;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
                this.RaisePropertyChanged("Query");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.ComponentModel.DefaultValueAttribute(typeof(int), "0")]
        public int Stranka {
            get {
                return this.strankaField;
            }
            set {
                this.strankaField = value;
                this.RaisePropertyChanged("Stranka");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(typeof(int), "10")]
        public int VysledkovNaStranku {
            get {
                return this.vysledkovNaStrankuField;
            }
            set {
                this.vysledkovNaStrankuField = value;
                this.RaisePropertyChanged("VysledkovNaStranku");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.ComponentModel.DefaultValueAttribute(RU.ServiceReference.TypTriedenia.DatumPoslednejUdalosti)]
        public RU.ServiceReference.TypTriedenia TypTriedenia {
            get {
                return this.typTriedeniaField;
            }
            set {
                this.typTriedeniaField = value;
                this.RaisePropertyChanged("TypTriedenia");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PoslednaZmenaNaKonani : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string konanieIdField;
        
        private System.DateTime poslednaZmenaField;
        
        private bool poslednaZmenaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KonanieId {
            get {
                return this.konanieIdField;
            }
            set {
                this.konanieIdField = value;
                this.RaisePropertyChanged("KonanieId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime PoslednaZmena {
            get {
                return this.poslednaZmenaField;
            }
            set {
                this.poslednaZmenaField = value;
                this.RaisePropertyChanged("PoslednaZmena");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PoslednaZmenaSpecified {
            get {
                return this.poslednaZmenaFieldSpecified;
            }
            set {
                this.poslednaZmenaFieldSpecified = value;
                this.RaisePropertyChanged("PoslednaZmenaSpecified");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Restrukturalizacia))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Konkurz))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OddlzenieKonkurz))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OddlzenieSplatkovyKalendar))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Konanie : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long idField;
        
        private string spisovaZnackaSpravcuField;
        
        private string spisovaZnackaSuduField;

        private KonanieTyp typField;

        private bool typFieldSpecified;
        
        private Osoba[] navrhovatelField;
        
        private Osoba dlznikField;
        
        private Sud sudField;
        
        private string sudcaField;
        
        private Spravca spravcaField;
        
        private System.DateTime datumZacatiaKonaniaField;
        
        private System.DateTime datumZacatiaProcesuField;

        private TypSpravcuNaKonani typSpravcuField;

        private bool typSpravcuFieldSpecified;

        private TypPrideleniaSpravcu typPrideleniaSpravcuField;

        private bool typPrideleniaSpravcuFieldSpecified;
        
        private string typKonaniaPodlaUzemnejPlatnostiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SpisovaZnackaSpravcu {
            get {
                return this.spisovaZnackaSpravcuField;
            }
            set {
                this.spisovaZnackaSpravcuField = value;
                this.RaisePropertyChanged("SpisovaZnackaSpravcu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SpisovaZnackaSudu {
            get {
                return this.spisovaZnackaSuduField;
            }
            set {
                this.spisovaZnackaSuduField = value;
                this.RaisePropertyChanged("SpisovaZnackaSudu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public KonanieTyp Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
                this.RaisePropertyChanged("Typ");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpecified {
            get {
                return this.typFieldSpecified;
            }
            set {
                this.typFieldSpecified = value;
                this.RaisePropertyChanged("TypSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Navrhovatel", Order=4)]
        public Osoba[] Navrhovatel {
            get {
                return this.navrhovatelField;
            }
            set {
                this.navrhovatelField = value;
                this.RaisePropertyChanged("Navrhovatel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Osoba Dlznik {
            get {
                return this.dlznikField;
            }
            set {
                this.dlznikField = value;
                this.RaisePropertyChanged("Dlznik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Sud Sud {
            get {
                return this.sudField;
            }
            set {
                this.sudField = value;
                this.RaisePropertyChanged("Sud");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Sudca {
            get {
                return this.sudcaField;
            }
            set {
                this.sudcaField = value;
                this.RaisePropertyChanged("Sudca");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Spravca Spravca {
            get {
                return this.spravcaField;
            }
            set {
                this.spravcaField = value;
                this.RaisePropertyChanged("Spravca");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=9)]
        public System.DateTime DatumZacatiaKonania {
            get {
                return this.datumZacatiaKonaniaField;
            }
            set {
                this.datumZacatiaKonaniaField = value;
                this.RaisePropertyChanged("DatumZacatiaKonania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=10)]
        public System.DateTime DatumZacatiaProcesu {
            get {
                return this.datumZacatiaProcesuField;
            }
            set {
                this.datumZacatiaProcesuField = value;
                this.RaisePropertyChanged("DatumZacatiaProcesu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TypSpravcuNaKonani TypSpravcu {
            get {
                return this.typSpravcuField;
            }
            set {
                this.typSpravcuField = value;
                this.RaisePropertyChanged("TypSpravcu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpravcuSpecified {
            get {
                return this.typSpravcuFieldSpecified;
            }
            set {
                this.typSpravcuFieldSpecified = value;
                this.RaisePropertyChanged("TypSpravcuSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public TypPrideleniaSpravcu TypPrideleniaSpravcu {
            get {
                return this.typPrideleniaSpravcuField;
            }
            set {
                this.typPrideleniaSpravcuField = value;
                this.RaisePropertyChanged("TypPrideleniaSpravcu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypPrideleniaSpravcuSpecified {
            get {
                return this.typPrideleniaSpravcuFieldSpecified;
            }
            set {
                this.typPrideleniaSpravcuFieldSpecified = value;
                this.RaisePropertyChanged("TypPrideleniaSpravcuSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string TypKonaniaPodlaUzemnejPlatnosti {
            get {
                return this.typKonaniaPodlaUzemnejPlatnostiField;
            }
            set {
                this.typKonaniaPodlaUzemnejPlatnostiField = value;
                this.RaisePropertyChanged("TypKonaniaPodlaUzemnejPlatnosti");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FyzickaOsoba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FyzickaOsobaPodnikatel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PravnickaOsoba))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Osoba : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Adresa adresaField;
        
        private string telefonField;
        
        private string emailField;
        
        private BankovyUcet bankovyUcetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Adresa Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
                this.RaisePropertyChanged("Adresa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
                this.RaisePropertyChanged("Telefon");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BankovyUcet BankovyUcet {
            get {
                return this.bankovyUcetField;
            }
            set {
                this.bankovyUcetField = value;
                this.RaisePropertyChanged("BankovyUcet");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BankovyUcet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ibanField;
        
        private string swiftField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
                this.RaisePropertyChanged("Iban");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Swift {
            get {
                return this.swiftField;
            }
            set {
                this.swiftField = value;
                this.RaisePropertyChanged("Swift");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Sud : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string nazovField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nazov {
            get {
                return this.nazovField;
            }
            set {
                this.nazovField = value;
                this.RaisePropertyChanged("nazov");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Spravca : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string znackaField;
        
        private System.DateTime datumZapisuField;
        
        private bool datumZapisuFieldSpecified;
        
        private string menoField;
        
        private string priezviskoField;
        
        private string titulPredMenomField;
        
        private string titulZaMenomField;
        
        private System.DateTime datumNarodeniaField;
        
        private bool datumNarodeniaFieldSpecified;
        
        private string obchodneMenoField;
        
        private string icoField;
        
        private Adresa adresaField;
        
        private string telefonField;
        
        private string emailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Znacka {
            get {
                return this.znackaField;
            }
            set {
                this.znackaField = value;
                this.RaisePropertyChanged("Znacka");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime DatumZapisu {
            get {
                return this.datumZapisuField;
            }
            set {
                this.datumZapisuField = value;
                this.RaisePropertyChanged("DatumZapisu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumZapisuSpecified {
            get {
                return this.datumZapisuFieldSpecified;
            }
            set {
                this.datumZapisuFieldSpecified = value;
                this.RaisePropertyChanged("DatumZapisuSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Meno {
            get {
                return this.menoField;
            }
            set {
                this.menoField = value;
                this.RaisePropertyChanged("Meno");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Priezvisko {
            get {
                return this.priezviskoField;
            }
            set {
                this.priezviskoField = value;
                this.RaisePropertyChanged("Priezvisko");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TitulPredMenom {
            get {
                return this.titulPredMenomField;
            }
            set {
                this.titulPredMenomField = value;
                this.RaisePropertyChanged("TitulPredMenom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TitulZaMenom {
            get {
                return this.titulZaMenomField;
            }
            set {
                this.titulZaMenomField = value;
                this.RaisePropertyChanged("TitulZaMenom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=6)]
        public System.DateTime DatumNarodenia {
            get {
                return this.datumNarodeniaField;
            }
            set {
                this.datumNarodeniaField = value;
                this.RaisePropertyChanged("DatumNarodenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumNarodeniaSpecified {
            get {
                return this.datumNarodeniaFieldSpecified;
            }
            set {
                this.datumNarodeniaFieldSpecified = value;
                this.RaisePropertyChanged("DatumNarodeniaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ObchodneMeno {
            get {
                return this.obchodneMenoField;
            }
            set {
                this.obchodneMenoField = value;
                this.RaisePropertyChanged("ObchodneMeno");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Ico {
            get {
                return this.icoField;
            }
            set {
                this.icoField = value;
                this.RaisePropertyChanged("Ico");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Adresa Adresa {
            get {
                return this.adresaField;
            }
            set {
                this.adresaField = value;
                this.RaisePropertyChanged("Adresa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
                this.RaisePropertyChanged("Telefon");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="datatypes.konanie.verejnost.ru.sk.hp.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Adresa : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ulicaField;
        
        private string supisneCisloField;
        
        private string orientacneCisloField;
        
        private string obecField;
        
        private string pscField;
        
        private string krajinaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Ulica {
            get {
                return this.ulicaField;
            }
            set {
                this.ulicaField = value;
                this.RaisePropertyChanged("Ulica");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SupisneCislo {
            get {
                return this.supisneCisloField;
            }
            set {
                this.supisneCisloField = value;
                this.RaisePropertyChanged("SupisneCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OrientacneCislo {
            get {
                return this.orientacneCisloField;
            }
            set {
                this.orientacneCisloField = value;
                this.RaisePropertyChanged("OrientacneCislo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Obec {
            get {
                return this.obecField;
            }
            set {
                this.obecField = value;
                this.RaisePropertyChanged("Obec");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Psc {
            get {
                return this.pscField;
            }
            set {
                this.pscField = value;
                this.RaisePropertyChanged("Psc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Krajina {
            get {
                return this.krajinaField;
            }
            set {
                this.krajinaField = value;
                this.RaisePropertyChanged("Krajina");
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
