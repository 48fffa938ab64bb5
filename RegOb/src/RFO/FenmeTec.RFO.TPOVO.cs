namespace FenmeTec.RFO
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TPOVO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOVyhladanie")]
    [System.SerializableAttribute()]
    public class TPOVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime acFieldField;
        
        private int koFieldField;
        
        private string nuFieldField;
        
        private FenmeTec.RFO.TOEX_OEIO[] oEXListFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime acField
        {
            get
            {
                return this.acFieldField;
            }
            set
            {
                if ((this.acFieldField.Equals(value) != true))
                {
                    this.acFieldField = value;
                    this.RaisePropertyChanged("acField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int koField
        {
            get
            {
                return this.koFieldField;
            }
            set
            {
                if ((this.koFieldField.Equals(value) != true))
                {
                    this.koFieldField = value;
                    this.RaisePropertyChanged("koField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string nuField
        {
            get
            {
                return this.nuFieldField;
            }
            set
            {
                if ((object.ReferenceEquals(this.nuFieldField, value) != true))
                {
                    this.nuFieldField = value;
                    this.RaisePropertyChanged("nuField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public FenmeTec.RFO.TOEX_OEIO[] oEXListField
        {
            get
            {
                return this.oEXListFieldField;
            }
            set
            {
                if ((object.ReferenceEquals(this.oEXListFieldField, value) != true))
                {
                    this.oEXListFieldField = value;
                    this.RaisePropertyChanged("oEXListField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
