namespace FenmeTec.RFO {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TOEX_OEIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    [System.SerializableAttribute()]
    public class TOEX_OEIO2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string biFieldField;
        
        private System.Nullable<System.DateTime> d2FieldField;
        
        private bool d2FieldSpecifiedField;
        
        private System.Nullable<System.DateTime> dnFieldField;
        
        private bool dnFieldSpecifiedField;
        
        private System.Nullable<System.DateTime> frFieldField;
        
        private bool frFieldSpecifiedField;
        
        private string icFieldField;
        
        private string idFieldField;
        
        private string ipFieldField;
        
        private string m2FieldField;
        
        private string mrFieldField;
        
        private string nARNINAFieldField;
        
        private System.Nullable<int> niFieldField;
        
        private bool niFieldSpecifiedField;
        
        private string onFieldField;
        
        private string ouFieldField;
        
        private string pOHPONAFieldField;
        
        private System.Nullable<int> peFieldField;
        
        private bool peFieldSpecifiedField;
        
        private System.Nullable<int> pgFieldField;
        
        private bool pgFieldSpecifiedField;
        
        private int poFieldField;
        
        private bool poFieldSpecifiedField;
        
        private string rSTRSNAFieldField;
        
        private string rcFieldField;
        
        private string rmFieldField;
        
        private System.Nullable<int> rnFieldField;
        
        private bool rnFieldSpecifiedField;
        
        private System.Nullable<int> rsFieldField;
        
        private bool rsFieldSpecifiedField;
        
        private System.Nullable<int> s2FieldField;
        
        private bool s2FieldSpecifiedField;
        
        private string sPZSYNAFieldField;
        
        private string sTAS2NAFieldField;
        
        private string sTASNNAFieldField;
        
        private string sZVSZNAFieldField;
        
        private System.Nullable<int> snFieldField;
        
        private bool snFieldSpecifiedField;
        
        private int syFieldField;
        
        private bool syFieldSpecifiedField;
        
        private System.Nullable<int> szFieldField;
        
        private bool szFieldSpecifiedField;
        
        private string tVKTVNAFieldField;
        
        private System.Nullable<System.DateTime> toFieldField;
        
        private bool toFieldSpecifiedField;
        
        private int tvFieldField;
        
        private bool tvFieldSpecifiedField;
        
        private System.Nullable<int> u2FieldField;
        
        private bool u2FieldSpecifiedField;
        
        private string uCEU2NAFieldField;
        
        private string uCEUCNAFieldField;
        
        private string uCEUKNAFieldField;
        
        private string uCEULNAFieldField;
        
        private System.Nullable<int> ucFieldField;
        
        private bool ucFieldSpecifiedField;
        
        private System.Nullable<int> ukFieldField;
        
        private bool ukFieldSpecifiedField;
        
        private System.Nullable<int> ulFieldField;
        
        private bool ulFieldSpecifiedField;
        
        private string umFieldField;
        
        private System.Nullable<long> zzFieldField;
        
        private bool zzFieldSpecifiedField;
        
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
        public string biField {
            get {
                return this.biFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.biFieldField, value) != true)) {
                    this.biFieldField = value;
                    this.RaisePropertyChanged("biField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> d2Field {
            get {
                return this.d2FieldField;
            }
            set {
                if ((this.d2FieldField.Equals(value) != true)) {
                    this.d2FieldField = value;
                    this.RaisePropertyChanged("d2Field");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool d2FieldSpecified {
            get {
                return this.d2FieldSpecifiedField;
            }
            set {
                if ((this.d2FieldSpecifiedField.Equals(value) != true)) {
                    this.d2FieldSpecifiedField = value;
                    this.RaisePropertyChanged("d2FieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> dnField {
            get {
                return this.dnFieldField;
            }
            set {
                if ((this.dnFieldField.Equals(value) != true)) {
                    this.dnFieldField = value;
                    this.RaisePropertyChanged("dnField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool dnFieldSpecified {
            get {
                return this.dnFieldSpecifiedField;
            }
            set {
                if ((this.dnFieldSpecifiedField.Equals(value) != true)) {
                    this.dnFieldSpecifiedField = value;
                    this.RaisePropertyChanged("dnFieldSpecified");
                }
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
        public bool frFieldSpecified {
            get {
                return this.frFieldSpecifiedField;
            }
            set {
                if ((this.frFieldSpecifiedField.Equals(value) != true)) {
                    this.frFieldSpecifiedField = value;
                    this.RaisePropertyChanged("frFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string icField {
            get {
                return this.icFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.icFieldField, value) != true)) {
                    this.icFieldField = value;
                    this.RaisePropertyChanged("icField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string idField {
            get {
                return this.idFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.idFieldField, value) != true)) {
                    this.idFieldField = value;
                    this.RaisePropertyChanged("idField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ipField {
            get {
                return this.ipFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.ipFieldField, value) != true)) {
                    this.ipFieldField = value;
                    this.RaisePropertyChanged("ipField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string m2Field {
            get {
                return this.m2FieldField;
            }
            set {
                if ((object.ReferenceEquals(this.m2FieldField, value) != true)) {
                    this.m2FieldField = value;
                    this.RaisePropertyChanged("m2Field");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string mrField {
            get {
                return this.mrFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.mrFieldField, value) != true)) {
                    this.mrFieldField = value;
                    this.RaisePropertyChanged("mrField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nARNINAField {
            get {
                return this.nARNINAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.nARNINAFieldField, value) != true)) {
                    this.nARNINAFieldField = value;
                    this.RaisePropertyChanged("nARNINAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> niField {
            get {
                return this.niFieldField;
            }
            set {
                if ((this.niFieldField.Equals(value) != true)) {
                    this.niFieldField = value;
                    this.RaisePropertyChanged("niField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool niFieldSpecified {
            get {
                return this.niFieldSpecifiedField;
            }
            set {
                if ((this.niFieldSpecifiedField.Equals(value) != true)) {
                    this.niFieldSpecifiedField = value;
                    this.RaisePropertyChanged("niFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string onField {
            get {
                return this.onFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.onFieldField, value) != true)) {
                    this.onFieldField = value;
                    this.RaisePropertyChanged("onField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ouField {
            get {
                return this.ouFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.ouFieldField, value) != true)) {
                    this.ouFieldField = value;
                    this.RaisePropertyChanged("ouField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string pOHPONAField {
            get {
                return this.pOHPONAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pOHPONAFieldField, value) != true)) {
                    this.pOHPONAFieldField = value;
                    this.RaisePropertyChanged("pOHPONAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> peField {
            get {
                return this.peFieldField;
            }
            set {
                if ((this.peFieldField.Equals(value) != true)) {
                    this.peFieldField = value;
                    this.RaisePropertyChanged("peField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool peFieldSpecified {
            get {
                return this.peFieldSpecifiedField;
            }
            set {
                if ((this.peFieldSpecifiedField.Equals(value) != true)) {
                    this.peFieldSpecifiedField = value;
                    this.RaisePropertyChanged("peFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> pgField {
            get {
                return this.pgFieldField;
            }
            set {
                if ((this.pgFieldField.Equals(value) != true)) {
                    this.pgFieldField = value;
                    this.RaisePropertyChanged("pgField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool pgFieldSpecified {
            get {
                return this.pgFieldSpecifiedField;
            }
            set {
                if ((this.pgFieldSpecifiedField.Equals(value) != true)) {
                    this.pgFieldSpecifiedField = value;
                    this.RaisePropertyChanged("pgFieldSpecified");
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
        public bool poFieldSpecified {
            get {
                return this.poFieldSpecifiedField;
            }
            set {
                if ((this.poFieldSpecifiedField.Equals(value) != true)) {
                    this.poFieldSpecifiedField = value;
                    this.RaisePropertyChanged("poFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string rSTRSNAField {
            get {
                return this.rSTRSNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rSTRSNAFieldField, value) != true)) {
                    this.rSTRSNAFieldField = value;
                    this.RaisePropertyChanged("rSTRSNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string rcField {
            get {
                return this.rcFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rcFieldField, value) != true)) {
                    this.rcFieldField = value;
                    this.RaisePropertyChanged("rcField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string rmField {
            get {
                return this.rmFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rmFieldField, value) != true)) {
                    this.rmFieldField = value;
                    this.RaisePropertyChanged("rmField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> rnField {
            get {
                return this.rnFieldField;
            }
            set {
                if ((this.rnFieldField.Equals(value) != true)) {
                    this.rnFieldField = value;
                    this.RaisePropertyChanged("rnField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool rnFieldSpecified {
            get {
                return this.rnFieldSpecifiedField;
            }
            set {
                if ((this.rnFieldSpecifiedField.Equals(value) != true)) {
                    this.rnFieldSpecifiedField = value;
                    this.RaisePropertyChanged("rnFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> rsField {
            get {
                return this.rsFieldField;
            }
            set {
                if ((this.rsFieldField.Equals(value) != true)) {
                    this.rsFieldField = value;
                    this.RaisePropertyChanged("rsField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool rsFieldSpecified {
            get {
                return this.rsFieldSpecifiedField;
            }
            set {
                if ((this.rsFieldSpecifiedField.Equals(value) != true)) {
                    this.rsFieldSpecifiedField = value;
                    this.RaisePropertyChanged("rsFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> s2Field {
            get {
                return this.s2FieldField;
            }
            set {
                if ((this.s2FieldField.Equals(value) != true)) {
                    this.s2FieldField = value;
                    this.RaisePropertyChanged("s2Field");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool s2FieldSpecified {
            get {
                return this.s2FieldSpecifiedField;
            }
            set {
                if ((this.s2FieldSpecifiedField.Equals(value) != true)) {
                    this.s2FieldSpecifiedField = value;
                    this.RaisePropertyChanged("s2FieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sPZSYNAField {
            get {
                return this.sPZSYNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sPZSYNAFieldField, value) != true)) {
                    this.sPZSYNAFieldField = value;
                    this.RaisePropertyChanged("sPZSYNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sTAS2NAField {
            get {
                return this.sTAS2NAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sTAS2NAFieldField, value) != true)) {
                    this.sTAS2NAFieldField = value;
                    this.RaisePropertyChanged("sTAS2NAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sTASNNAField {
            get {
                return this.sTASNNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sTASNNAFieldField, value) != true)) {
                    this.sTASNNAFieldField = value;
                    this.RaisePropertyChanged("sTASNNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sZVSZNAField {
            get {
                return this.sZVSZNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sZVSZNAFieldField, value) != true)) {
                    this.sZVSZNAFieldField = value;
                    this.RaisePropertyChanged("sZVSZNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> snField {
            get {
                return this.snFieldField;
            }
            set {
                if ((this.snFieldField.Equals(value) != true)) {
                    this.snFieldField = value;
                    this.RaisePropertyChanged("snField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool snFieldSpecified {
            get {
                return this.snFieldSpecifiedField;
            }
            set {
                if ((this.snFieldSpecifiedField.Equals(value) != true)) {
                    this.snFieldSpecifiedField = value;
                    this.RaisePropertyChanged("snFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int syField {
            get {
                return this.syFieldField;
            }
            set {
                if ((this.syFieldField.Equals(value) != true)) {
                    this.syFieldField = value;
                    this.RaisePropertyChanged("syField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool syFieldSpecified {
            get {
                return this.syFieldSpecifiedField;
            }
            set {
                if ((this.syFieldSpecifiedField.Equals(value) != true)) {
                    this.syFieldSpecifiedField = value;
                    this.RaisePropertyChanged("syFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> szField {
            get {
                return this.szFieldField;
            }
            set {
                if ((this.szFieldField.Equals(value) != true)) {
                    this.szFieldField = value;
                    this.RaisePropertyChanged("szField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool szFieldSpecified {
            get {
                return this.szFieldSpecifiedField;
            }
            set {
                if ((this.szFieldSpecifiedField.Equals(value) != true)) {
                    this.szFieldSpecifiedField = value;
                    this.RaisePropertyChanged("szFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string tVKTVNAField {
            get {
                return this.tVKTVNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.tVKTVNAFieldField, value) != true)) {
                    this.tVKTVNAFieldField = value;
                    this.RaisePropertyChanged("tVKTVNAField");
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
        public bool toFieldSpecified {
            get {
                return this.toFieldSpecifiedField;
            }
            set {
                if ((this.toFieldSpecifiedField.Equals(value) != true)) {
                    this.toFieldSpecifiedField = value;
                    this.RaisePropertyChanged("toFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int tvField {
            get {
                return this.tvFieldField;
            }
            set {
                if ((this.tvFieldField.Equals(value) != true)) {
                    this.tvFieldField = value;
                    this.RaisePropertyChanged("tvField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool tvFieldSpecified {
            get {
                return this.tvFieldSpecifiedField;
            }
            set {
                if ((this.tvFieldSpecifiedField.Equals(value) != true)) {
                    this.tvFieldSpecifiedField = value;
                    this.RaisePropertyChanged("tvFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> u2Field {
            get {
                return this.u2FieldField;
            }
            set {
                if ((this.u2FieldField.Equals(value) != true)) {
                    this.u2FieldField = value;
                    this.RaisePropertyChanged("u2Field");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool u2FieldSpecified {
            get {
                return this.u2FieldSpecifiedField;
            }
            set {
                if ((this.u2FieldSpecifiedField.Equals(value) != true)) {
                    this.u2FieldSpecifiedField = value;
                    this.RaisePropertyChanged("u2FieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string uCEU2NAField {
            get {
                return this.uCEU2NAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uCEU2NAFieldField, value) != true)) {
                    this.uCEU2NAFieldField = value;
                    this.RaisePropertyChanged("uCEU2NAField");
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
        public string uCEUKNAField {
            get {
                return this.uCEUKNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uCEUKNAFieldField, value) != true)) {
                    this.uCEUKNAFieldField = value;
                    this.RaisePropertyChanged("uCEUKNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string uCEULNAField {
            get {
                return this.uCEULNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uCEULNAFieldField, value) != true)) {
                    this.uCEULNAFieldField = value;
                    this.RaisePropertyChanged("uCEULNAField");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool ucFieldSpecified {
            get {
                return this.ucFieldSpecifiedField;
            }
            set {
                if ((this.ucFieldSpecifiedField.Equals(value) != true)) {
                    this.ucFieldSpecifiedField = value;
                    this.RaisePropertyChanged("ucFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ukField {
            get {
                return this.ukFieldField;
            }
            set {
                if ((this.ukFieldField.Equals(value) != true)) {
                    this.ukFieldField = value;
                    this.RaisePropertyChanged("ukField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool ukFieldSpecified {
            get {
                return this.ukFieldSpecifiedField;
            }
            set {
                if ((this.ukFieldSpecifiedField.Equals(value) != true)) {
                    this.ukFieldSpecifiedField = value;
                    this.RaisePropertyChanged("ukFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> ulField {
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
        public System.Nullable<long> zzField {
            get {
                return this.zzFieldField;
            }
            set {
                if ((this.zzFieldField.Equals(value) != true)) {
                    this.zzFieldField = value;
                    this.RaisePropertyChanged("zzField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool zzFieldSpecified {
            get {
                return this.zzFieldSpecifiedField;
            }
            set {
                if ((this.zzFieldSpecifiedField.Equals(value) != true)) {
                    this.zzFieldSpecifiedField = value;
                    this.RaisePropertyChanged("zzFieldSpecified");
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
