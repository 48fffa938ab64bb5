namespace FenmeTec.RFO {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TOEX_OEIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public class TOEX_OEIO1 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string biFieldField;
        
        private TDCD_DCIO[] dCDListFieldField;

        private System.Nullable<System.DateTime> dkFieldField;
        
        private bool dkFieldSpecifiedField;
        
        private string dlFieldField;
        
        private System.Nullable<System.DateTime> dnFieldField;
        
        private bool dnFieldSpecifiedField;
        
        private string dpFieldField;
        
        private System.Nullable<System.DateTime> duFieldField;

        private bool duFieldSpecifiedField;

        private int iD1FieldField;

        private bool iD1FieldSpecifiedField;

        private string icFieldField;

        private string idFieldField;
        
        private TMOSO1[] mOSListFieldField;
        
        private string mnFieldField;
        
        private string muFieldField;
        
        private string nARNINAFieldField;

        private System.Nullable<int> niFieldField;

        private bool niFieldSpecifiedField;

        private int nkFieldField;

        private TPOB_PHRO1[] pOBListFieldField;
        
        private string pOHPINAFieldField;
        
        private TPRIO1[] pRIListFieldField;
        
        private TPZMO[] pZMListFieldField;
        
        private System.Nullable<int> paFieldField;
        
        private bool paFieldSpecifiedField;

        private System.Nullable<int> pgFieldField;

        private bool pgFieldSpecifiedField;

        private System.Nullable<int> piFieldField;

        private bool piFieldSpecifiedField;

        private string poFieldField;
        
        private TRPRO1[] rPRListFieldField;
        
        private string rSTRSNAFieldField;
        
        private TRVE_RVXO[] rVEListFieldField;
        
        private string rcFieldField;
        
        private string rmFieldField;

        private System.Nullable<int> rnFieldField;

        private bool rnFieldSpecifiedField;

        private System.Nullable<int> rsFieldField;

        private bool rsFieldSpecifiedField;

        private TSNR_SNPO[] sNRListFieldField;
        
        private TSPR_SPIO[] sPRListFieldField;
        
        private string sTASNNAFieldField;
        
        private string sTASUNAFieldField;
        
        private string sZVSZNAFieldField;

        private System.Nullable<int> snFieldField;

        private bool snFieldSpecifiedField;

        private System.Nullable<int> suFieldField;

        private bool suFieldSpecifiedField;

        private System.Nullable<int> szFieldField;

        private bool szFieldSpecifiedField;

        private TTOS_TOIO[] tOSListFieldField;
        
        private string tVKTVNAFieldField;

        private System.Nullable<int> tvFieldField;

        private bool tvFieldSpecifiedField;

        private string uCEUCNAFieldField;
        
        private string uCEUENAFieldField;
        
        private string uCEULNAFieldField;
        
        private string uCEUONAFieldField;
        
        private TUSOO[] uSOListFieldField;

        private System.Nullable<int> ucFieldField;

        private bool ucFieldSpecifiedField;

        private System.Nullable<int> ueFieldField;

        private bool ueFieldSpecifiedField;

        private System.Nullable<int> ulFieldField;

        private bool ulFieldSpecifiedField;
        
        private string umFieldField;

        private System.Nullable<int> uoFieldField;

        private bool uoFieldSpecifiedField;
        
        private TZPOO[] zPOListFieldField;
        
        private TZUD_ZUNO[] zUDListFieldField;
        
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
        public TDCD_DCIO[] dCDListField {
            get {
                return this.dCDListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.dCDListFieldField, value) != true)) {
                    this.dCDListFieldField = value;
                    this.RaisePropertyChanged("dCDListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> dkField {
            get {
                return this.dkFieldField;
            }
            set {
                if ((this.dkFieldField.Equals(value) != true)) {
                    this.dkFieldField = value;
                    this.RaisePropertyChanged("dkField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool dkFieldSpecified {
            get {
                return this.dkFieldSpecifiedField;
            }
            set {
                if ((this.dkFieldSpecifiedField.Equals(value) != true)) {
                    this.dkFieldSpecifiedField = value;
                    this.RaisePropertyChanged("dkFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string dlField {
            get {
                return this.dlFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.dlFieldField, value) != true)) {
                    this.dlFieldField = value;
                    this.RaisePropertyChanged("dlField");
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
        public string dpField {
            get {
                return this.dpFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.dpFieldField, value) != true)) {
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
        public bool duFieldSpecified {
            get {
                return this.duFieldSpecifiedField;
            }
            set {
                if ((this.duFieldSpecifiedField.Equals(value) != true)) {
                    this.duFieldSpecifiedField = value;
                    this.RaisePropertyChanged("duFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int iD1Field {
            get {
                return this.iD1FieldField;
            }
            set {
                if ((this.iD1FieldField.Equals(value) != true)) {
                    this.iD1FieldField = value;
                    this.RaisePropertyChanged("iD1Field");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool iD1FieldSpecified {
            get {
                return this.iD1FieldSpecifiedField;
            }
            set {
                if ((this.iD1FieldSpecifiedField.Equals(value) != true)) {
                    this.iD1FieldSpecifiedField = value;
                    this.RaisePropertyChanged("iD1FieldSpecified");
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
        public TMOSO1[] mOSListField {
            get {
                return this.mOSListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.mOSListFieldField, value) != true)) {
                    this.mOSListFieldField = value;
                    this.RaisePropertyChanged("mOSListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string mnField {
            get {
                return this.mnFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.mnFieldField, value) != true)) {
                    this.mnFieldField = value;
                    this.RaisePropertyChanged("mnField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string muField {
            get {
                return this.muFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.muFieldField, value) != true)) {
                    this.muFieldField = value;
                    this.RaisePropertyChanged("muField");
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
        public int nkField {
            get {
                return this.nkFieldField;
            }
            set {
                if ((this.nkFieldField.Equals(value) != true)) {
                    this.nkFieldField = value;
                    this.RaisePropertyChanged("nkField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TPOB_PHRO1[] pOBListField {
            get {
                return this.pOBListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pOBListFieldField, value) != true)) {
                    this.pOBListFieldField = value;
                    this.RaisePropertyChanged("pOBListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string pOHPINAField {
            get {
                return this.pOHPINAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pOHPINAFieldField, value) != true)) {
                    this.pOHPINAFieldField = value;
                    this.RaisePropertyChanged("pOHPINAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TPRIO1[] pRIListField {
            get {
                return this.pRIListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pRIListFieldField, value) != true)) {
                    this.pRIListFieldField = value;
                    this.RaisePropertyChanged("pRIListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TPZMO[] pZMListField {
            get {
                return this.pZMListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pZMListFieldField, value) != true)) {
                    this.pZMListFieldField = value;
                    this.RaisePropertyChanged("pZMListField");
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
        public System.Nullable<int> piField {
            get {
                return this.piFieldField;
            }
            set {
                if ((this.piFieldField.Equals(value) != true)) {
                    this.piFieldField = value;
                    this.RaisePropertyChanged("piField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool piFieldSpecified {
            get {
                return this.piFieldSpecifiedField;
            }
            set {
                if ((this.piFieldSpecifiedField.Equals(value) != true)) {
                    this.piFieldSpecifiedField = value;
                    this.RaisePropertyChanged("piFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string poField {
            get {
                return this.poFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.poFieldField, value) != true)) {
                    this.poFieldField = value;
                    this.RaisePropertyChanged("poField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TRPRO1[] rPRListField {
            get {
                return this.rPRListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rPRListFieldField, value) != true)) {
                    this.rPRListFieldField = value;
                    this.RaisePropertyChanged("rPRListField");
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
        public TRVE_RVXO[] rVEListField {
            get {
                return this.rVEListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.rVEListFieldField, value) != true)) {
                    this.rVEListFieldField = value;
                    this.RaisePropertyChanged("rVEListField");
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
        public TSNR_SNPO[] sNRListField {
            get {
                return this.sNRListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sNRListFieldField, value) != true)) {
                    this.sNRListFieldField = value;
                    this.RaisePropertyChanged("sNRListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TSPR_SPIO[] sPRListField {
            get {
                return this.sPRListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sPRListFieldField, value) != true)) {
                    this.sPRListFieldField = value;
                    this.RaisePropertyChanged("sPRListField");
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
        public string sTASUNAField {
            get {
                return this.sTASUNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.sTASUNAFieldField, value) != true)) {
                    this.sTASUNAFieldField = value;
                    this.RaisePropertyChanged("sTASUNAField");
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
        public System.Nullable<int> suField {
            get {
                return this.suFieldField;
            }
            set {
                if ((this.suFieldField.Equals(value) != true)) {
                    this.suFieldField = value;
                    this.RaisePropertyChanged("suField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool suFieldSpecified {
            get {
                return this.suFieldSpecifiedField;
            }
            set {
                if ((this.suFieldSpecifiedField.Equals(value) != true)) {
                    this.suFieldSpecifiedField = value;
                    this.RaisePropertyChanged("suFieldSpecified");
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
        public TTOS_TOIO[] tOSListField {
            get {
                return this.tOSListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.tOSListFieldField, value) != true)) {
                    this.tOSListFieldField = value;
                    this.RaisePropertyChanged("tOSListField");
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
        public System.Nullable<int> tvField {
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
        public string uCEUENAField {
            get {
                return this.uCEUENAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uCEUENAFieldField, value) != true)) {
                    this.uCEUENAFieldField = value;
                    this.RaisePropertyChanged("uCEUENAField");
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
        public string uCEUONAField {
            get {
                return this.uCEUONAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uCEUONAFieldField, value) != true)) {
                    this.uCEUONAFieldField = value;
                    this.RaisePropertyChanged("uCEUONAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TUSOO[] uSOListField {
            get {
                return this.uSOListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.uSOListFieldField, value) != true)) {
                    this.uSOListFieldField = value;
                    this.RaisePropertyChanged("uSOListField");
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
        public System.Nullable<int> uoField {
            get {
                return this.uoFieldField;
            }
            set {
                if ((this.uoFieldField.Equals(value) != true)) {
                    this.uoFieldField = value;
                    this.RaisePropertyChanged("uoField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool uoFieldSpecified {
            get {
                return this.uoFieldSpecifiedField;
            }
            set {
                if ((this.uoFieldSpecifiedField.Equals(value) != true)) {
                    this.uoFieldSpecifiedField = value;
                    this.RaisePropertyChanged("uoFieldSpecified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TZPOO[] zPOListField {
            get {
                return this.zPOListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.zPOListFieldField, value) != true)) {
                    this.zPOListFieldField = value;
                    this.RaisePropertyChanged("zPOListField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TZUD_ZUNO[] zUDListField {
            get {
                return this.zUDListFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.zUDListFieldField, value) != true)) {
                    this.zUDListFieldField = value;
                    this.RaisePropertyChanged("zUDListField");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TDCD_DCIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")]
    [System.SerializableAttribute()]
    public class TDCD_DCIO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string cdFieldField;
        
        private string dDCDDNAFieldField;
        
        private int ddFieldField;

        private bool duFieldField;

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
        public string cdField {
            get {
                return this.cdFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.cdFieldField, value) != true)) {
                    this.cdFieldField = value;
                    this.RaisePropertyChanged("cdField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string dDCDDNAField {
            get {
                return this.dDCDDNAFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.dDCDDNAFieldField, value) != true)) {
                    this.dDCDDNAFieldField = value;
                    this.RaisePropertyChanged("dDCDDNAField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ddField {
            get {
                return this.ddFieldField;
            }
            set {
                if ((this.ddFieldField.Equals(value) != true)) {
                    this.ddFieldField = value;
                    this.RaisePropertyChanged("ddField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool duField {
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
}
