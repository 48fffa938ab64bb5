namespace FenmeTec.Cre.ServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExekuciaCRE", Namespace="http://schemas.datacontract.org/2004/07/WExekutorService")]
    [System.SerializableAttribute()]
    public partial class ExekuciaCRE : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExRokPostfixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExRokPrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExZnCisloField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExZnPostfixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExZnPrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExZnRokField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExekuciaIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_MenaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_IstinaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_NakladyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_PoplatokZOmeskaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_TrovyExekutorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_TrovyKonaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_TrovyOpravnenyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_UrokField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_UrokZOmeskaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_Mena_ZmluvnaPokutaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ID_SudField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal IstinaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Istina2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NakladyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Naklady2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PopisNarokuField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PoplatokZOmeskaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PoplatokZOmeskania2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SudZnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TrovyExekutorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TrovyExekutor2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TrovyKonaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TrovyKonania2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TrovyOpravnenyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TrovyOpravneny2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TypField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UID_ExekutorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UrokField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Urok2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UrokZOmeskaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal UrokZOmeskania2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal VyskaPlneniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ZmluvnaPokutaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ZmluvnaPokuta2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FOPO[] opravnenyListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FOPO[] povinnyListField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Datum {
            get {
                return this.DatumField;
            }
            set {
                if ((this.DatumField.Equals(value) != true)) {
                    this.DatumField = value;
                    this.RaisePropertyChanged("Datum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExRokPostfix {
            get {
                return this.ExRokPostfixField;
            }
            set {
                if ((object.ReferenceEquals(this.ExRokPostfixField, value) != true)) {
                    this.ExRokPostfixField = value;
                    this.RaisePropertyChanged("ExRokPostfix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExRokPrefix {
            get {
                return this.ExRokPrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.ExRokPrefixField, value) != true)) {
                    this.ExRokPrefixField = value;
                    this.RaisePropertyChanged("ExRokPrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExZnCislo {
            get {
                return this.ExZnCisloField;
            }
            set {
                if ((this.ExZnCisloField.Equals(value) != true)) {
                    this.ExZnCisloField = value;
                    this.RaisePropertyChanged("ExZnCislo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExZnPostfix {
            get {
                return this.ExZnPostfixField;
            }
            set {
                if ((object.ReferenceEquals(this.ExZnPostfixField, value) != true)) {
                    this.ExZnPostfixField = value;
                    this.RaisePropertyChanged("ExZnPostfix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExZnPrefix {
            get {
                return this.ExZnPrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.ExZnPrefixField, value) != true)) {
                    this.ExZnPrefixField = value;
                    this.RaisePropertyChanged("ExZnPrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExZnRok {
            get {
                return this.ExZnRokField;
            }
            set {
                if ((this.ExZnRokField.Equals(value) != true)) {
                    this.ExZnRokField = value;
                    this.RaisePropertyChanged("ExZnRok");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExekuciaId {
            get {
                return this.ExekuciaIdField;
            }
            set {
                if ((this.ExekuciaIdField.Equals(value) != true)) {
                    this.ExekuciaIdField = value;
                    this.RaisePropertyChanged("ExekuciaId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena {
            get {
                return this.ID_MenaField;
            }
            set {
                if ((this.ID_MenaField.Equals(value) != true)) {
                    this.ID_MenaField = value;
                    this.RaisePropertyChanged("ID_Mena");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_Istina {
            get {
                return this.ID_Mena_IstinaField;
            }
            set {
                if ((this.ID_Mena_IstinaField.Equals(value) != true)) {
                    this.ID_Mena_IstinaField = value;
                    this.RaisePropertyChanged("ID_Mena_Istina");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_Naklady {
            get {
                return this.ID_Mena_NakladyField;
            }
            set {
                if ((this.ID_Mena_NakladyField.Equals(value) != true)) {
                    this.ID_Mena_NakladyField = value;
                    this.RaisePropertyChanged("ID_Mena_Naklady");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_PoplatokZOmeskania {
            get {
                return this.ID_Mena_PoplatokZOmeskaniaField;
            }
            set {
                if ((this.ID_Mena_PoplatokZOmeskaniaField.Equals(value) != true)) {
                    this.ID_Mena_PoplatokZOmeskaniaField = value;
                    this.RaisePropertyChanged("ID_Mena_PoplatokZOmeskania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_TrovyExekutor {
            get {
                return this.ID_Mena_TrovyExekutorField;
            }
            set {
                if ((this.ID_Mena_TrovyExekutorField.Equals(value) != true)) {
                    this.ID_Mena_TrovyExekutorField = value;
                    this.RaisePropertyChanged("ID_Mena_TrovyExekutor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_TrovyKonania {
            get {
                return this.ID_Mena_TrovyKonaniaField;
            }
            set {
                if ((this.ID_Mena_TrovyKonaniaField.Equals(value) != true)) {
                    this.ID_Mena_TrovyKonaniaField = value;
                    this.RaisePropertyChanged("ID_Mena_TrovyKonania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_TrovyOpravneny {
            get {
                return this.ID_Mena_TrovyOpravnenyField;
            }
            set {
                if ((this.ID_Mena_TrovyOpravnenyField.Equals(value) != true)) {
                    this.ID_Mena_TrovyOpravnenyField = value;
                    this.RaisePropertyChanged("ID_Mena_TrovyOpravneny");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_Urok {
            get {
                return this.ID_Mena_UrokField;
            }
            set {
                if ((this.ID_Mena_UrokField.Equals(value) != true)) {
                    this.ID_Mena_UrokField = value;
                    this.RaisePropertyChanged("ID_Mena_Urok");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_UrokZOmeskania {
            get {
                return this.ID_Mena_UrokZOmeskaniaField;
            }
            set {
                if ((this.ID_Mena_UrokZOmeskaniaField.Equals(value) != true)) {
                    this.ID_Mena_UrokZOmeskaniaField = value;
                    this.RaisePropertyChanged("ID_Mena_UrokZOmeskania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Mena_ZmluvnaPokuta {
            get {
                return this.ID_Mena_ZmluvnaPokutaField;
            }
            set {
                if ((this.ID_Mena_ZmluvnaPokutaField.Equals(value) != true)) {
                    this.ID_Mena_ZmluvnaPokutaField = value;
                    this.RaisePropertyChanged("ID_Mena_ZmluvnaPokuta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID_Sud {
            get {
                return this.ID_SudField;
            }
            set {
                if ((this.ID_SudField.Equals(value) != true)) {
                    this.ID_SudField = value;
                    this.RaisePropertyChanged("ID_Sud");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Istina {
            get {
                return this.IstinaField;
            }
            set {
                if ((this.IstinaField.Equals(value) != true)) {
                    this.IstinaField = value;
                    this.RaisePropertyChanged("Istina");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Istina2 {
            get {
                return this.Istina2Field;
            }
            set {
                if ((this.Istina2Field.Equals(value) != true)) {
                    this.Istina2Field = value;
                    this.RaisePropertyChanged("Istina2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Naklady {
            get {
                return this.NakladyField;
            }
            set {
                if ((this.NakladyField.Equals(value) != true)) {
                    this.NakladyField = value;
                    this.RaisePropertyChanged("Naklady");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Naklady2 {
            get {
                return this.Naklady2Field;
            }
            set {
                if ((this.Naklady2Field.Equals(value) != true)) {
                    this.Naklady2Field = value;
                    this.RaisePropertyChanged("Naklady2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OID {
            get {
                return this.OIDField;
            }
            set {
                if ((this.OIDField.Equals(value) != true)) {
                    this.OIDField = value;
                    this.RaisePropertyChanged("OID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PopisNaroku {
            get {
                return this.PopisNarokuField;
            }
            set {
                if ((object.ReferenceEquals(this.PopisNarokuField, value) != true)) {
                    this.PopisNarokuField = value;
                    this.RaisePropertyChanged("PopisNaroku");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PoplatokZOmeskania {
            get {
                return this.PoplatokZOmeskaniaField;
            }
            set {
                if ((this.PoplatokZOmeskaniaField.Equals(value) != true)) {
                    this.PoplatokZOmeskaniaField = value;
                    this.RaisePropertyChanged("PoplatokZOmeskania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PoplatokZOmeskania2 {
            get {
                return this.PoplatokZOmeskania2Field;
            }
            set {
                if ((this.PoplatokZOmeskania2Field.Equals(value) != true)) {
                    this.PoplatokZOmeskania2Field = value;
                    this.RaisePropertyChanged("PoplatokZOmeskania2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SudZn {
            get {
                return this.SudZnField;
            }
            set {
                if ((object.ReferenceEquals(this.SudZnField, value) != true)) {
                    this.SudZnField = value;
                    this.RaisePropertyChanged("SudZn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TrovyExekutor {
            get {
                return this.TrovyExekutorField;
            }
            set {
                if ((this.TrovyExekutorField.Equals(value) != true)) {
                    this.TrovyExekutorField = value;
                    this.RaisePropertyChanged("TrovyExekutor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TrovyExekutor2 {
            get {
                return this.TrovyExekutor2Field;
            }
            set {
                if ((this.TrovyExekutor2Field.Equals(value) != true)) {
                    this.TrovyExekutor2Field = value;
                    this.RaisePropertyChanged("TrovyExekutor2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TrovyKonania {
            get {
                return this.TrovyKonaniaField;
            }
            set {
                if ((this.TrovyKonaniaField.Equals(value) != true)) {
                    this.TrovyKonaniaField = value;
                    this.RaisePropertyChanged("TrovyKonania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TrovyKonania2 {
            get {
                return this.TrovyKonania2Field;
            }
            set {
                if ((this.TrovyKonania2Field.Equals(value) != true)) {
                    this.TrovyKonania2Field = value;
                    this.RaisePropertyChanged("TrovyKonania2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TrovyOpravneny {
            get {
                return this.TrovyOpravnenyField;
            }
            set {
                if ((this.TrovyOpravnenyField.Equals(value) != true)) {
                    this.TrovyOpravnenyField = value;
                    this.RaisePropertyChanged("TrovyOpravneny");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TrovyOpravneny2 {
            get {
                return this.TrovyOpravneny2Field;
            }
            set {
                if ((this.TrovyOpravneny2Field.Equals(value) != true)) {
                    this.TrovyOpravneny2Field = value;
                    this.RaisePropertyChanged("TrovyOpravneny2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Typ {
            get {
                return this.TypField;
            }
            set {
                if ((this.TypField.Equals(value) != true)) {
                    this.TypField = value;
                    this.RaisePropertyChanged("Typ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UID_Exekutor {
            get {
                return this.UID_ExekutorField;
            }
            set {
                if ((this.UID_ExekutorField.Equals(value) != true)) {
                    this.UID_ExekutorField = value;
                    this.RaisePropertyChanged("UID_Exekutor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Urok {
            get {
                return this.UrokField;
            }
            set {
                if ((this.UrokField.Equals(value) != true)) {
                    this.UrokField = value;
                    this.RaisePropertyChanged("Urok");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Urok2 {
            get {
                return this.Urok2Field;
            }
            set {
                if ((this.Urok2Field.Equals(value) != true)) {
                    this.Urok2Field = value;
                    this.RaisePropertyChanged("Urok2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UrokZOmeskania {
            get {
                return this.UrokZOmeskaniaField;
            }
            set {
                if ((this.UrokZOmeskaniaField.Equals(value) != true)) {
                    this.UrokZOmeskaniaField = value;
                    this.RaisePropertyChanged("UrokZOmeskania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UrokZOmeskania2 {
            get {
                return this.UrokZOmeskania2Field;
            }
            set {
                if ((this.UrokZOmeskania2Field.Equals(value) != true)) {
                    this.UrokZOmeskania2Field = value;
                    this.RaisePropertyChanged("UrokZOmeskania2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal VyskaPlnenia {
            get {
                return this.VyskaPlneniaField;
            }
            set {
                if ((this.VyskaPlneniaField.Equals(value) != true)) {
                    this.VyskaPlneniaField = value;
                    this.RaisePropertyChanged("VyskaPlnenia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ZmluvnaPokuta {
            get {
                return this.ZmluvnaPokutaField;
            }
            set {
                if ((this.ZmluvnaPokutaField.Equals(value) != true)) {
                    this.ZmluvnaPokutaField = value;
                    this.RaisePropertyChanged("ZmluvnaPokuta");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ZmluvnaPokuta2 {
            get {
                return this.ZmluvnaPokuta2Field;
            }
            set {
                if ((this.ZmluvnaPokuta2Field.Equals(value) != true)) {
                    this.ZmluvnaPokuta2Field = value;
                    this.RaisePropertyChanged("ZmluvnaPokuta2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FOPO[] opravnenyList {
            get {
                return this.opravnenyListField;
            }
            set {
                if ((object.ReferenceEquals(this.opravnenyListField, value) != true)) {
                    this.opravnenyListField = value;
                    this.RaisePropertyChanged("opravnenyList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FOPO[] povinnyList {
            get {
                return this.povinnyListField;
            }
            set {
                if ((object.ReferenceEquals(this.povinnyListField, value) != true)) {
                    this.povinnyListField = value;
                    this.RaisePropertyChanged("povinnyList");
                }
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FOPO", Namespace="http://schemas.datacontract.org/2004/07/WExekutorService")]
    [System.SerializableAttribute()]
    public partial class FOPO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatumNarodeniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MenoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MestoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NazovSpolocnostiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PSCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriezviskoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RodneCisloField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short TypField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Typ_adresaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UlicaField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatumNarodenia {
            get {
                return this.DatumNarodeniaField;
            }
            set {
                if ((this.DatumNarodeniaField.Equals(value) != true)) {
                    this.DatumNarodeniaField = value;
                    this.RaisePropertyChanged("DatumNarodenia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ICO {
            get {
                return this.ICOField;
            }
            set {
                if ((object.ReferenceEquals(this.ICOField, value) != true)) {
                    this.ICOField = value;
                    this.RaisePropertyChanged("ICO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Meno {
            get {
                return this.MenoField;
            }
            set {
                if ((object.ReferenceEquals(this.MenoField, value) != true)) {
                    this.MenoField = value;
                    this.RaisePropertyChanged("Meno");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mesto {
            get {
                return this.MestoField;
            }
            set {
                if ((object.ReferenceEquals(this.MestoField, value) != true)) {
                    this.MestoField = value;
                    this.RaisePropertyChanged("Mesto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NazovSpolocnosti {
            get {
                return this.NazovSpolocnostiField;
            }
            set {
                if ((object.ReferenceEquals(this.NazovSpolocnostiField, value) != true)) {
                    this.NazovSpolocnostiField = value;
                    this.RaisePropertyChanged("NazovSpolocnosti");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PSC {
            get {
                return this.PSCField;
            }
            set {
                if ((object.ReferenceEquals(this.PSCField, value) != true)) {
                    this.PSCField = value;
                    this.RaisePropertyChanged("PSC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Priezvisko {
            get {
                return this.PriezviskoField;
            }
            set {
                if ((object.ReferenceEquals(this.PriezviskoField, value) != true)) {
                    this.PriezviskoField = value;
                    this.RaisePropertyChanged("Priezvisko");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RodneCislo {
            get {
                return this.RodneCisloField;
            }
            set {
                if ((object.ReferenceEquals(this.RodneCisloField, value) != true)) {
                    this.RodneCisloField = value;
                    this.RaisePropertyChanged("RodneCislo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Typ {
            get {
                return this.TypField;
            }
            set {
                if ((this.TypField.Equals(value) != true)) {
                    this.TypField = value;
                    this.RaisePropertyChanged("Typ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Typ_adresa {
            get {
                return this.Typ_adresaField;
            }
            set {
                if ((this.Typ_adresaField.Equals(value) != true)) {
                    this.Typ_adresaField = value;
                    this.RaisePropertyChanged("Typ_adresa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ulica {
            get {
                return this.UlicaField;
            }
            set {
                if ((object.ReferenceEquals(this.UlicaField, value) != true)) {
                    this.UlicaField = value;
                    this.RaisePropertyChanged("Ulica");
                }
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExekutorServiceClient : System.ServiceModel.ClientBase<FenmeTec.Cre.ServiceReference.IExekutorService>, FenmeTec.Cre.ServiceReference.IExekutorService {

        public ExekutorServiceClient() {
        }

        public ExekutorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public ExekutorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ExekutorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public ExekutorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public string IsAlive(string value) {
            return base.Channel.IsAlive(value);
        }

        public string IsAlive2(string value) {
            return base.Channel.IsAlive2(value);
        }

        public FenmeTec.Cre.ServiceReference.Ciselnik CiselnikSudy(bool lenPlatne) {
            return base.Channel.CiselnikSudy(lenPlatne);
        }

        public FenmeTec.Cre.ServiceReference.Ciselnik CiselnikMena(bool lenPlatne) {
            return base.Channel.CiselnikMena(lenPlatne);
        }

        public FenmeTec.Cre.ServiceReference.CiselnikEU CiselnikExUrad(bool lenPlatne) {
            return base.Channel.CiselnikExUrad(lenPlatne);
        }

        public FenmeTec.Cre.ServiceReference.ResultEx ExekuciaSpracujDavku(string xml) {
            return base.Channel.ExekuciaSpracujDavku(xml);
        }

        public int ExekutorUID(string certFP) {
            return base.Channel.ExekutorUID(certFP);
        }

        public FenmeTec.Cre.ServiceReference.Result PoziadavkaLustracia(string xml) {
            return base.Channel.PoziadavkaLustracia(xml);
        }

        public FenmeTec.Cre.ServiceReference.ResultLustracia OdpovedLustracia(string ticket) {
            return base.Channel.OdpovedLustracia(ticket);
        }

        public FenmeTec.Cre.ServiceReference.ResultEx2 ExekuciaSpracujDavku2(string xml) {
            return base.Channel.ExekuciaSpracujDavku2(xml);
        }

        public FenmeTec.Cre.ServiceReference.ResultStat ExekuciaStat(int UID) {
            return base.Channel.ExekuciaStat(UID);
        }

        public FenmeTec.Cre.ServiceReference.ResultExZoznam ExekuciaZoznam(int UID, int offset) {
            return base.Channel.ExekuciaZoznam(UID, offset);
        }
    }
}
