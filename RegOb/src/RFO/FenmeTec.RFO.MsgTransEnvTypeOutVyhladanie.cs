namespace FenmeTec.RFO
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MsgTransEnvTypeOutVyhladanie", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    [System.SerializableAttribute()]
    public class MsgTransEnvTypeOutVyhladanie : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FenmeTec.RFO.MsgErr MsgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FenmeTec.RFO.TransEnvTypeOut TransEnvTypeOutField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FenmeTec.RFO.MsgErr Msg
        {
            get
            {
                return this.MsgField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MsgField, value) != true))
                {
                    this.MsgField = value;
                    this.RaisePropertyChanged("Msg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FenmeTec.RFO.TransEnvTypeOut TransEnvTypeOut
        {
            get
            {
                return this.TransEnvTypeOutField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TransEnvTypeOutField, value) != true))
                {
                    this.TransEnvTypeOutField = value;
                    this.RaisePropertyChanged("TransEnvTypeOut");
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
