namespace FenmeTec.RFO {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TMOSO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public partial class TMOSO1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int idFieldField;
        
        private string meFieldField;
        
        private int poFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string meField {
            get {
                return this.meFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.meFieldField, value) != true)) {
                    this.meFieldField = value;
                    this.RaisePropertyChanged("meField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int poField {
            get {
                return this.poFieldField;
            }
            set {
                if ((this.poFieldField.Equals(value) != true)) {
                    this.poFieldField = value;
                    this.RaisePropertyChanged("poField");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPOB_PHRO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public partial class TPOB_PHRO1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string cbFieldField;
        
        private string ccFieldField;
        
        private System.Nullable<int> ceFieldField;
        
        private bool ceFieldSpecifiedField;
        
        private string cuFieldField;
        
        private System.Nullable<int> diFieldField;
        
        private bool diFieldSpecifiedField;
        
        private System.Nullable<System.DateTime> dpFieldField;
        
        private System.Nullable<System.DateTime> duFieldField;
        
        private string iaFieldField;
        
        private int idFieldField;
        
        private string mpFieldField;
        
        private string ncFieldField;
        
        private string nkFieldField;
        
        private string noFieldField;
        
        private string nsFieldField;
        
        private string nuFieldField;
        
        private System.Nullable<int> oaFieldField;
        
        private bool oaFieldSpecifiedField;
        
        private string olFieldField;
        
        private string ooFieldField;
        
        private string opFieldField;
        
        private string osFieldField;
        
        private string pcFieldField;
        
        private bool pmFieldField;
        
        private FenmeTec.RFO.TREGO1[] rEGListFieldField;
        
        private System.Nullable<int> scFieldField;
        
        private string siFieldField;
        
        private System.Nullable<int> stFieldField;
        
        private string tbFieldField;
        
        private int tpFieldField;
        
        private System.Nullable<int> ueFieldField;
        
        private bool ueFieldSpecifiedField;
        
        private System.Nullable<int> uiFieldField;
        
        private bool uiFieldSpecifiedField;
        
        private string umFieldField;
        
        private System.Nullable<int> vdFieldField;
        
        private bool vdFieldSpecifiedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string cbField {
            get {
                return this.cbFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.cbFieldField, value) != true)) {
                    this.cbFieldField = value;
                    this.RaisePropertyChanged("cbField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ccField {
            get {
                return this.ccFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.ccFieldField, value) != true)) {
                    this.ccFieldField = value;
                    this.RaisePropertyChanged("ccField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ceField {
            get {
                return this.ceFieldField;
            }
            set {
                if ((this.ceFieldField.Equals(value) != true)) {
                    this.ceFieldField = value;
                    this.RaisePropertyChanged("ceField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool ceFieldSpecified {
            get {
                return this.ceFieldSpecifiedField;
            }
            set {
                if ((this.ceFieldSpecifiedField.Equals(value) != true)) {
                    this.ceFieldSpecifiedField = value;
                    this.RaisePropertyChanged("ceFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string cuField {
            get {
                return this.cuFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.cuFieldField, value) != true)) {
                    this.cuFieldField = value;
                    this.RaisePropertyChanged("cuField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> diField {
            get {
                return this.diFieldField;
            }
            set {
                if ((this.diFieldField.Equals(value) != true)) {
                    this.diFieldField = value;
                    this.RaisePropertyChanged("diField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool diFieldSpecified {
            get {
                return this.diFieldSpecifiedField;
            }
            set {
                if ((this.diFieldSpecifiedField.Equals(value) != true)) {
                    this.diFieldSpecifiedField = value;
                    this.RaisePropertyChanged("diFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> dpField {
            get {
                return this.dpFieldField;
            }
            set {
                if ((this.dpFieldField.Equals(value) != true)) {
                    this.dpFieldField = value;
                    this.RaisePropertyChanged("dpField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> duField {
            get {
                return this.duFieldField;
            }
            set {
                if ((this.duFieldField.Equals(value) != true)) {
                    this.duFieldField = value;
                    this.RaisePropertyChanged("duField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string iaField {
            get {
                return this.iaFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.iaFieldField, value) != true)) {
                    this.iaFieldField = value;
                    this.RaisePropertyChanged("iaField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string mpField {
            get {
                return this.mpFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.mpFieldField, value) != true)) {
                    this.mpFieldField = value;
                    this.RaisePropertyChanged("mpField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ncField {
            get {
                return this.ncFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.ncFieldField, value) != true)) {
                    this.ncFieldField = value;
                    this.RaisePropertyChanged("ncField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nkField {
            get {
                return this.nkFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nkFieldField, value) != true)) {
                    this.nkFieldField = value;
                    this.RaisePropertyChanged("nkField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string noField {
            get {
                return this.noFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.noFieldField, value) != true)) {
                    this.noFieldField = value;
                    this.RaisePropertyChanged("noField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nsField {
            get {
                return this.nsFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nsFieldField, value) != true)) {
                    this.nsFieldField = value;
                    this.RaisePropertyChanged("nsField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nuField {
            get {
                return this.nuFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nuFieldField, value) != true)) {
                    this.nuFieldField = value;
                    this.RaisePropertyChanged("nuField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> oaField {
            get {
                return this.oaFieldField;
            }
            set {
                if ((this.oaFieldField.Equals(value) != true)) {
                    this.oaFieldField = value;
                    this.RaisePropertyChanged("oaField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool oaFieldSpecified {
            get {
                return this.oaFieldSpecifiedField;
            }
            set {
                if ((this.oaFieldSpecifiedField.Equals(value) != true)) {
                    this.oaFieldSpecifiedField = value;
                    this.RaisePropertyChanged("oaFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string olField {
            get {
                return this.olFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.olFieldField, value) != true)) {
                    this.olFieldField = value;
                    this.RaisePropertyChanged("olField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ooField {
            get {
                return this.ooFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.ooFieldField, value) != true)) {
                    this.ooFieldField = value;
                    this.RaisePropertyChanged("ooField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string opField {
            get {
                return this.opFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.opFieldField, value) != true)) {
                    this.opFieldField = value;
                    this.RaisePropertyChanged("opField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string osField {
            get {
                return this.osFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.osFieldField, value) != true)) {
                    this.osFieldField = value;
                    this.RaisePropertyChanged("osField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string pcField {
            get {
                return this.pcFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pcFieldField, value) != true)) {
                    this.pcFieldField = value;
                    this.RaisePropertyChanged("pcField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool pmField {
            get {
                return this.pmFieldField;
            }
            set {
                if ((this.pmFieldField.Equals(value) != true)) {
                    this.pmFieldField = value;
                    this.RaisePropertyChanged("pmField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public FenmeTec.RFO.TREGO1[] rEGListField {
            get {
                return this.rEGListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rEGListFieldField, value) != true)) {
                    this.rEGListFieldField = value;
                    this.RaisePropertyChanged("rEGListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> scField {
            get {
                return this.scFieldField;
            }
            set {
                if ((this.scFieldField.Equals(value) != true)) {
                    this.scFieldField = value;
                    this.RaisePropertyChanged("scField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string siField {
            get {
                return this.siFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.siFieldField, value) != true)) {
                    this.siFieldField = value;
                    this.RaisePropertyChanged("siField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> stField {
            get {
                return this.stFieldField;
            }
            set {
                if ((this.stFieldField.Equals(value) != true)) {
                    this.stFieldField = value;
                    this.RaisePropertyChanged("stField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string tbField {
            get {
                return this.tbFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.tbFieldField, value) != true)) {
                    this.tbFieldField = value;
                    this.RaisePropertyChanged("tbField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int tpField {
            get {
                return this.tpFieldField;
            }
            set {
                if ((this.tpFieldField.Equals(value) != true)) {
                    this.tpFieldField = value;
                    this.RaisePropertyChanged("tpField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ueField {
            get {
                return this.ueFieldField;
            }
            set {
                if ((this.ueFieldField.Equals(value) != true)) {
                    this.ueFieldField = value;
                    this.RaisePropertyChanged("ueField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool ueFieldSpecified {
            get {
                return this.ueFieldSpecifiedField;
            }
            set {
                if ((this.ueFieldSpecifiedField.Equals(value) != true)) {
                    this.ueFieldSpecifiedField = value;
                    this.RaisePropertyChanged("ueFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> uiField {
            get {
                return this.uiFieldField;
            }
            set {
                if ((this.uiFieldField.Equals(value) != true)) {
                    this.uiFieldField = value;
                    this.RaisePropertyChanged("uiField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool uiFieldSpecified {
            get {
                return this.uiFieldSpecifiedField;
            }
            set {
                if ((this.uiFieldSpecifiedField.Equals(value) != true)) {
                    this.uiFieldSpecifiedField = value;
                    this.RaisePropertyChanged("uiFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string umField {
            get {
                return this.umFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.umFieldField, value) != true)) {
                    this.umFieldField = value;
                    this.RaisePropertyChanged("umField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> vdField {
            get {
                return this.vdFieldField;
            }
            set {
                if ((this.vdFieldField.Equals(value) != true)) {
                    this.vdFieldField = value;
                    this.RaisePropertyChanged("vdField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool vdFieldSpecified {
            get {
                return this.vdFieldSpecifiedField;
            }
            set {
                if ((this.vdFieldSpecifiedField.Equals(value) != true)) {
                    this.vdFieldSpecifiedField = value;
                    this.RaisePropertyChanged("vdFieldSpecified");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPRIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public partial class TPRIO1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int idFieldField;
        
        private int poFieldField;
        
        private string prFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int poField {
            get {
                return this.poFieldField;
            }
            set {
                if ((this.poFieldField.Equals(value) != true)) {
                    this.poFieldField = value;
                    this.RaisePropertyChanged("poField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string prField {
            get {
                return this.prFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.prFieldField, value) != true)) {
                    this.prFieldField = value;
                    this.RaisePropertyChanged("prField");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPZMO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public partial class TPZMO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> dpFieldField;
        
        private int idFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> dpField {
            get {
                return this.dpFieldField;
            }
            set {
                if ((this.dpFieldField.Equals(value) != true)) {
                    this.dpFieldField = value;
                    this.RaisePropertyChanged("dpField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TRPRO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public partial class TRPRO1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int idFieldField;
        
        private int poFieldField;
        
        private string rpFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int poField {
            get {
                return this.poFieldField;
            }
            set {
                if ((this.poFieldField.Equals(value) != true)) {
                    this.poFieldField = value;
                    this.RaisePropertyChanged("poField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string rpField {
            get {
                return this.rpFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rpFieldField, value) != true)) {
                    this.rpFieldField = value;
                    this.RaisePropertyChanged("rpField");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TRVE_RVXO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public partial class TRVE_RVXO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> dvFieldField;
        
        private int idFieldField;
        
        private string ifFieldField;
        
        private string mvFieldField;
        
        private System.Nullable<int> paFieldField;
        
        private bool paFieldSpecifiedField;
        
        private string smFieldField;
        
        private string tRRTENAFieldField;
        
        private string tRRTLNAFieldField;
        
        private string tRZTRNAFieldField;
        
        private System.Nullable<int> teFieldField;
        
        private System.Nullable<int> tlFieldField;
        
        private int trFieldField;
        
        private string uCEUCNAFieldField;
        
        private System.Nullable<int> ucFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> dvField {
            get {
                return this.dvFieldField;
            }
            set {
                if ((this.dvFieldField.Equals(value) != true)) {
                    this.dvFieldField = value;
                    this.RaisePropertyChanged("dvField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((this.idFieldField.Equals(value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ifField {
            get {
                return this.ifFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.ifFieldField, value) != true)) {
                    this.ifFieldField = value;
                    this.RaisePropertyChanged("ifField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string mvField {
            get {
                return this.mvFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.mvFieldField, value) != true)) {
                    this.mvFieldField = value;
                    this.RaisePropertyChanged("mvField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> paField {
            get {
                return this.paFieldField;
            }
            set {
                if ((this.paFieldField.Equals(value) != true)) {
                    this.paFieldField = value;
                    this.RaisePropertyChanged("paField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool paFieldSpecified {
            get {
                return this.paFieldSpecifiedField;
            }
            set {
                if ((this.paFieldSpecifiedField.Equals(value) != true)) {
                    this.paFieldSpecifiedField = value;
                    this.RaisePropertyChanged("paFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string smField {
            get {
                return this.smFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.smFieldField, value) != true)) {
                    this.smFieldField = value;
                    this.RaisePropertyChanged("smField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string tRRTENAField {
            get {
                return this.tRRTENAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.tRRTENAFieldField, value) != true)) {
                    this.tRRTENAFieldField = value;
                    this.RaisePropertyChanged("tRRTENAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string tRRTLNAField {
            get {
                return this.tRRTLNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.tRRTLNAFieldField, value) != true)) {
                    this.tRRTLNAFieldField = value;
                    this.RaisePropertyChanged("tRRTLNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string tRZTRNAField {
            get {
                return this.tRZTRNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.tRZTRNAFieldField, value) != true)) {
                    this.tRZTRNAFieldField = value;
                    this.RaisePropertyChanged("tRZTRNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> teField {
            get {
                return this.teFieldField;
            }
            set {
                if ((this.teFieldField.Equals(value) != true)) {
                    this.teFieldField = value;
                    this.RaisePropertyChanged("teField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> tlField {
            get {
                return this.tlFieldField;
            }
            set {
                if ((this.tlFieldField.Equals(value) != true)) {
                    this.tlFieldField = value;
                    this.RaisePropertyChanged("tlField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int trField {
            get {
                return this.trFieldField;
            }
            set {
                if ((this.trFieldField.Equals(value) != true)) {
                    this.trFieldField = value;
                    this.RaisePropertyChanged("trField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string uCEUCNAField {
            get {
                return this.uCEUCNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uCEUCNAFieldField, value) != true)) {
                    this.uCEUCNAFieldField = value;
                    this.RaisePropertyChanged("uCEUCNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ucField {
            get {
                return this.ucFieldField;
            }
            set {
                if ((this.ucFieldField.Equals(value) != true)) {
                    this.ucFieldField = value;
                    this.RaisePropertyChanged("ucField");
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
}
