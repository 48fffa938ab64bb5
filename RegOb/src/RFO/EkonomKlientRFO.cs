namespace FenmeTec.RFO {
    using System.Runtime.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Trieda reprezentuje data kontrolovanej osoby
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DataMeno", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataMeno : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatumDoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatumOdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MenoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PoradieField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Datum platnosti do
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.DatumDoField;
            }
            set {
                if ((this.DatumDoField.Equals(value) != true)) {
                    this.DatumDoField = value;
                    this.RaisePropertyChanged("DatumDo");
                }
            }
        }
        
        /// <summary>
        /// Datum platnosti od
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.DatumOdField;
            }
            set {
                if ((this.DatumOdField.Equals(value) != true)) {
                    this.DatumOdField = value;
                    this.RaisePropertyChanged("DatumOd");
                }
            }
        }
        
        /// <summary>
        /// Meno
        /// </summary>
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
        
        /// <summary>
        /// Poradove cislo zaznamu v ramci platnosti profilu kontrolovanej osoby
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Poradie {
            get {
                return this.PoradieField;
            }
            set {
                if ((this.PoradieField.Equals(value) != true)) {
                    this.PoradieField = value;
                    this.RaisePropertyChanged("Poradie");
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
    
    /// <summary>
    /// Trieda reprezentuje data kontrolovanej osoby
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DataPartner", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataPartner : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DATUM_ROZVODUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DATUM_SOBASUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MENOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PRIEZVISKOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RODNE_CISLOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RODNE_PRIEZVISKOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Datum rozvodu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATUM_ROZVODU {
            get {
                return this.DATUM_ROZVODUField;
            }
            set {
                if ((this.DATUM_ROZVODUField.Equals(value) != true)) {
                    this.DATUM_ROZVODUField = value;
                    this.RaisePropertyChanged("DATUM_ROZVODU");
                }
            }
        }
        
        /// <summary>
        /// Datum sobasu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATUM_SOBASU {
            get {
                return this.DATUM_SOBASUField;
            }
            set {
                if ((this.DATUM_SOBASUField.Equals(value) != true)) {
                    this.DATUM_SOBASUField = value;
                    this.RaisePropertyChanged("DATUM_SOBASU");
                }
            }
        }
        
        /// <summary>
        /// ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Meno
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MENO {
            get {
                return this.MENOField;
            }
            set {
                if ((object.ReferenceEquals(this.MENOField, value) != true)) {
                    this.MENOField = value;
                    this.RaisePropertyChanged("MENO");
                }
            }
        }
        
        /// <summary>
        /// Aktualne priezvisko
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PRIEZVISKO {
            get {
                return this.PRIEZVISKOField;
            }
            set {
                if ((object.ReferenceEquals(this.PRIEZVISKOField, value) != true)) {
                    this.PRIEZVISKOField = value;
                    this.RaisePropertyChanged("PRIEZVISKO");
                }
            }
        }
        
        /// <summary>
        /// Rodne cislo
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RODNE_CISLO {
            get {
                return this.RODNE_CISLOField;
            }
            set {
                if ((object.ReferenceEquals(this.RODNE_CISLOField, value) != true)) {
                    this.RODNE_CISLOField = value;
                    this.RaisePropertyChanged("RODNE_CISLO");
                }
            }
        }
        
        /// <summary>
        /// Rodne priezvisko
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RODNE_PRIEZVISKO {
            get {
                return this.RODNE_PRIEZVISKOField;
            }
            set {
                if ((object.ReferenceEquals(this.RODNE_PRIEZVISKOField, value) != true)) {
                    this.RODNE_PRIEZVISKOField = value;
                    this.RaisePropertyChanged("RODNE_PRIEZVISKO");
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
    
    /// <summary>
    /// Trieda reprezentuje data kontrolovanej osoby
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DataPobyt", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataPobyt : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CAST_OBCEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CISLO_BYTUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DT_DATUM_PRIHLASENIAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DT_DATUM_UKONCENIAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OBECField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OKRESField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ORIENTACNE_CISLOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SUPISNE_CISLOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TYP_POBYTUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ULICAField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Kod casti obce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CAST_OBCE {
            get {
                return this.CAST_OBCEField;
            }
            set {
                if ((object.ReferenceEquals(this.CAST_OBCEField, value) != true)) {
                    this.CAST_OBCEField = value;
                    this.RaisePropertyChanged("CAST_OBCE");
                }
            }
        }
        
        /// <summary>
        /// Cislo bytu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CISLO_BYTU {
            get {
                return this.CISLO_BYTUField;
            }
            set {
                if ((object.ReferenceEquals(this.CISLO_BYTUField, value) != true)) {
                    this.CISLO_BYTUField = value;
                    this.RaisePropertyChanged("CISLO_BYTU");
                }
            }
        }
        
        /// <summary>
        /// DT_DATUM_PRIHLASENIA
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DT_DATUM_PRIHLASENIA {
            get {
                return this.DT_DATUM_PRIHLASENIAField;
            }
            set {
                if ((object.ReferenceEquals(this.DT_DATUM_PRIHLASENIAField, value) != true)) {
                    this.DT_DATUM_PRIHLASENIAField = value;
                    this.RaisePropertyChanged("DT_DATUM_PRIHLASENIA");
                }
            }
        }
        
        /// <summary>
        /// DT_DATUM_UKONCENIA
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DT_DATUM_UKONCENIA {
            get {
                return this.DT_DATUM_UKONCENIAField;
            }
            set {
                if ((object.ReferenceEquals(this.DT_DATUM_UKONCENIAField, value) != true)) {
                    this.DT_DATUM_UKONCENIAField = value;
                    this.RaisePropertyChanged("DT_DATUM_UKONCENIA");
                }
            }
        }
        
        /// <summary>
        /// ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Nazov obce
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OBEC {
            get {
                return this.OBECField;
            }
            set {
                if ((object.ReferenceEquals(this.OBECField, value) != true)) {
                    this.OBECField = value;
                    this.RaisePropertyChanged("OBEC");
                }
            }
        }
        
        /// <summary>
        /// OKRES
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OKRES {
            get {
                return this.OKRESField;
            }
            set {
                if ((object.ReferenceEquals(this.OKRESField, value) != true)) {
                    this.OKRESField = value;
                    this.RaisePropertyChanged("OKRES");
                }
            }
        }
        
        /// <summary>
        /// ORIENTACNE_CISLO
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ORIENTACNE_CISLO {
            get {
                return this.ORIENTACNE_CISLOField;
            }
            set {
                if ((object.ReferenceEquals(this.ORIENTACNE_CISLOField, value) != true)) {
                    this.ORIENTACNE_CISLOField = value;
                    this.RaisePropertyChanged("ORIENTACNE_CISLO");
                }
            }
        }
        
        /// <summary>
        /// SUPISNE_CISLO
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SUPISNE_CISLO {
            get {
                return this.SUPISNE_CISLOField;
            }
            set {
                if ((this.SUPISNE_CISLOField.Equals(value) != true)) {
                    this.SUPISNE_CISLOField = value;
                    this.RaisePropertyChanged("SUPISNE_CISLO");
                }
            }
        }
        
        /// <summary>
        /// Typ pobytu
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TYP_POBYTU {
            get {
                return this.TYP_POBYTUField;
            }
            set {
                if ((object.ReferenceEquals(this.TYP_POBYTUField, value) != true)) {
                    this.TYP_POBYTUField = value;
                    this.RaisePropertyChanged("TYP_POBYTU");
                }
            }
        }
        
        /// <summary>
        /// Nazov ulice
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ULICA {
            get {
                return this.ULICAField;
            }
            set {
                if ((object.ReferenceEquals(this.ULICAField, value) != true)) {
                    this.ULICAField = value;
                    this.RaisePropertyChanged("ULICA");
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
    
    /// <summary>
    /// Trieda reprezentuje data kontrolovanej osoby
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DataPriezvisko", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataPriezvisko : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatumDoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatumOdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PoradieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriezviskoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Datum platnosti do
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatumDo {
            get {
                return this.DatumDoField;
            }
            set {
                if ((this.DatumDoField.Equals(value) != true)) {
                    this.DatumDoField = value;
                    this.RaisePropertyChanged("DatumDo");
                }
            }
        }
        
        /// <summary>
        /// Datum platnosti od
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatumOd {
            get {
                return this.DatumOdField;
            }
            set {
                if ((this.DatumOdField.Equals(value) != true)) {
                    this.DatumOdField = value;
                    this.RaisePropertyChanged("DatumOd");
                }
            }
        }
        
        /// <summary>
        /// Poradove cislo zaznamu v ramci platnosti profilu kontrolovanej osoby
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Poradie {
            get {
                return this.PoradieField;
            }
            set {
                if ((this.PoradieField.Equals(value) != true)) {
                    this.PoradieField = value;
                    this.RaisePropertyChanged("Poradie");
                }
            }
        }
        
        /// <summary>
        /// Priezvisko
        /// </summary>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Trieda reprezentuje data kontrolovanej osoby
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="DataRodicia", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public class DataRodicia : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MENOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PRIEZVISKOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RODNE_CISLOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RODNE_PRIEZVISKOField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// ID
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Meno
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MENO {
            get {
                return this.MENOField;
            }
            set {
                if ((object.ReferenceEquals(this.MENOField, value) != true)) {
                    this.MENOField = value;
                    this.RaisePropertyChanged("MENO");
                }
            }
        }
        
        /// <summary>
        /// Priezvisko
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PRIEZVISKO {
            get {
                return this.PRIEZVISKOField;
            }
            set {
                if ((object.ReferenceEquals(this.PRIEZVISKOField, value) != true)) {
                    this.PRIEZVISKOField = value;
                    this.RaisePropertyChanged("PRIEZVISKO");
                }
            }
        }
        
        /// <summary>
        /// Rodne cislo
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RODNE_CISLO {
            get {
                return this.RODNE_CISLOField;
            }
            set {
                if ((object.ReferenceEquals(this.RODNE_CISLOField, value) != true)) {
                    this.RODNE_CISLOField = value;
                    this.RaisePropertyChanged("RODNE_CISLO");
                }
            }
        }
        
        /// <summary>
        /// Rodne priezvisko
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RODNE_PRIEZVISKO {
            get {
                return this.RODNE_PRIEZVISKOField;
            }
            set {
                if ((object.ReferenceEquals(this.RODNE_PRIEZVISKOField, value) != true)) {
                    this.RODNE_PRIEZVISKOField = value;
                    this.RaisePropertyChanged("RODNE_PRIEZVISKO");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IwsexekucieClient : System.ServiceModel.ClientBase<Iwsexekucie>, Iwsexekucie {
        
        public IwsexekucieClient() {
        }
        
        public IwsexekucieClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IwsexekucieClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IwsexekucieClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IwsexekucieClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Ziskanie zaznamov, ktore zodpovedaju vyhladavacim kriteriam
        /// </summary>
        public MsgTransEnvTypeOutVyhladanie GetVyhladanieOsoby(RegobIn regobIn) {
            return base.Channel.GetVyhladanieOsoby(regobIn);
        }
        
        /// <summary>
        /// Ziskanie obsahu pozadovaneho/ch subor/ov
        /// </summary>
        public MsgTransEnvTypeOutZoznam GetZoznam(GetZoznamRequest getZoznamRequest, TIOS[] ifos) {
            return base.Channel.GetZoznam(getZoznamRequest, ifos);
        }
        
        /// <summary>
        /// Ziskanie obsahu pozadovaneho/ch subor/ov
        /// </summary>
        public MsgTransEnvTypeOutZoznamRozsireny GetZoznamRozsireny(GetZoznamRequest getZoznamRequest) {
            return base.Channel.GetZoznamRozsireny(getZoznamRequest);
        }
        
        public MsgUOO GetDataOsoby(GetZoznamRequest getZoznamRequest) {
            return base.Channel.GetDataOsoby(getZoznamRequest);
        }
    }
}
