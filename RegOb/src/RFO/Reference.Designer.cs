namespace FenmeTec.RFO {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPRIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    public class TPRIO2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> frFieldField;
        
        private int idFieldField;
        
        private int poFieldField;
        
        private string prFieldField;
        
        private System.Nullable<System.DateTime> toFieldField;
        
        private string uIDFieldField;
        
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
        public System.Nullable<System.DateTime> frField {
            get {
                return this.frFieldField;
            }
            set {
                if ((this.frFieldField.Equals(value) != true)) {
                    this.frFieldField = value;
                    this.RaisePropertyChanged("frField");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> toField {
            get {
                return this.toFieldField;
            }
            set {
                if ((this.toFieldField.Equals(value) != true)) {
                    this.toFieldField = value;
                    this.RaisePropertyChanged("toField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string uIDField {
            get {
                return this.uIDFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uIDFieldField, value) != true)) {
                    this.uIDFieldField = value;
                    this.RaisePropertyChanged("uIDField");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPOB_PHRO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    public class TPOB_PHRO2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string cbFieldField;
        
        private string ccFieldField;
        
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
        
        private string olFieldField;
        
        private string ooFieldField;
        
        private string opFieldField;
        
        private string osFieldField;
        
        private string pcFieldField;
        
        private bool pmFieldField;
        
        private TREGO2[] rEGListFieldField;
        
        private System.Nullable<int> scFieldField;
        
        private string siFieldField;
        
        private System.Nullable<int> stFieldField;
        
        private string tbFieldField;
        
        private int tpFieldField;
        
        private System.Nullable<int> uaFieldField;
        
        private bool uaFieldSpecifiedField;
        
        private System.Nullable<int> ueFieldField;
        
        private bool ueFieldSpecifiedField;
        
        private System.Nullable<int> uiFieldField;
        
        private bool uiFieldSpecifiedField;
        
        private System.Nullable<System.DateTime> ulFieldField;
        
        private bool ulFieldSpecifiedField;
        
        private string umFieldField;
        
        private System.Nullable<int> urFieldField;
        
        private bool urFieldSpecifiedField;
        
        private System.Nullable<int> vdFieldField;
        
        private bool vdFieldSpecifiedField;
        
        private System.Nullable<System.DateTime> zpFieldField;
        
        private bool zpFieldSpecifiedField;
        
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
        public TREGO2[] rEGListField {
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
        public System.Nullable<int> uaField {
            get {
                return this.uaFieldField;
            }
            set {
                if ((this.uaFieldField.Equals(value) != true)) {
                    this.uaFieldField = value;
                    this.RaisePropertyChanged("uaField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool uaFieldSpecified {
            get {
                return this.uaFieldSpecifiedField;
            }
            set {
                if ((this.uaFieldSpecifiedField.Equals(value) != true)) {
                    this.uaFieldSpecifiedField = value;
                    this.RaisePropertyChanged("uaFieldSpecified");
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
        public System.Nullable<System.DateTime> ulField {
            get {
                return this.ulFieldField;
            }
            set {
                if ((this.ulFieldField.Equals(value) != true)) {
                    this.ulFieldField = value;
                    this.RaisePropertyChanged("ulField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool ulFieldSpecified {
            get {
                return this.ulFieldSpecifiedField;
            }
            set {
                if ((this.ulFieldSpecifiedField.Equals(value) != true)) {
                    this.ulFieldSpecifiedField = value;
                    this.RaisePropertyChanged("ulFieldSpecified");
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
        public System.Nullable<int> urField {
            get {
                return this.urFieldField;
            }
            set {
                if ((this.urFieldField.Equals(value) != true)) {
                    this.urFieldField = value;
                    this.RaisePropertyChanged("urField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool urFieldSpecified {
            get {
                return this.urFieldSpecifiedField;
            }
            set {
                if ((this.urFieldSpecifiedField.Equals(value) != true)) {
                    this.urFieldSpecifiedField = value;
                    this.RaisePropertyChanged("urFieldSpecified");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> zpField {
            get {
                return this.zpFieldField;
            }
            set {
                if ((this.zpFieldField.Equals(value) != true)) {
                    this.zpFieldField = value;
                    this.RaisePropertyChanged("zpField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool zpFieldSpecified {
            get {
                return this.zpFieldSpecifiedField;
            }
            set {
                if ((this.zpFieldSpecifiedField.Equals(value) != true)) {
                    this.zpFieldSpecifiedField = value;
                    this.RaisePropertyChanged("zpFieldSpecified");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TRPRO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    public class TRPRO2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> frFieldField;
        
        private int idFieldField;
        
        private int poFieldField;
        
        private string rpFieldField;
        
        private System.Nullable<System.DateTime> toFieldField;
        
        private string uIDFieldField;
        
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
        public System.Nullable<System.DateTime> frField {
            get {
                return this.frFieldField;
            }
            set {
                if ((this.frFieldField.Equals(value) != true)) {
                    this.frFieldField = value;
                    this.RaisePropertyChanged("frField");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> toField {
            get {
                return this.toFieldField;
            }
            set {
                if ((this.toFieldField.Equals(value) != true)) {
                    this.toFieldField = value;
                    this.RaisePropertyChanged("toField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string uIDField {
            get {
                return this.uIDFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uIDFieldField, value) != true)) {
                    this.uIDFieldField = value;
                    this.RaisePropertyChanged("uIDField");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPZM_PZRO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    public class TPZM_PZRO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string crFieldField;
        
        private System.Nullable<System.DateTime> dpFieldField;
        
        private System.Nullable<System.DateTime> dvFieldField;
        
        private int idFieldField;
        
        private string okFieldField;
        
        private string sUDSINAFieldField;
        
        private System.Nullable<int> siFieldField;
        
        private System.Nullable<bool> vyFieldField;
        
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
        public string crField {
            get {
                return this.crFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.crFieldField, value) != true)) {
                    this.crFieldField = value;
                    this.RaisePropertyChanged("crField");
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
        public string okField {
            get {
                return this.okFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.okFieldField, value) != true)) {
                    this.okFieldField = value;
                    this.RaisePropertyChanged("okField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sUDSINAField {
            get {
                return this.sUDSINAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sUDSINAFieldField, value) != true)) {
                    this.sUDSINAFieldField = value;
                    this.RaisePropertyChanged("sUDSINAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> siField {
            get {
                return this.siFieldField;
            }
            set {
                if ((this.siFieldField.Equals(value) != true)) {
                    this.siFieldField = value;
                    this.RaisePropertyChanged("siField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> vyField {
            get {
                return this.vyFieldField;
            }
            set {
                if ((this.vyFieldField.Equals(value) != true)) {
                    this.vyFieldField = value;
                    this.RaisePropertyChanged("vyField");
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
