namespace FenmeTec.RFO
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegobIn", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    [System.SerializableAttribute()]
    public class RegobIn : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdExekucieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IrisPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KontoDodavatelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SYSField;
        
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
        public System.Nullable<System.DateTime> DN
        {
            get
            {
                return this.DNField;
            }
            set
            {
                if ((this.DNField.Equals(value) != true))
                {
                    this.DNField = value;
                    this.RaisePropertyChanged("DN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ICU
        {
            get
            {
                return this.ICUField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ICUField, value) != true))
                {
                    this.ICUField = value;
                    this.RaisePropertyChanged("ICU");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IDField, value) != true))
                {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IU
        {
            get
            {
                return this.IUField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IUField, value) != true))
                {
                    this.IUField = value;
                    this.RaisePropertyChanged("IU");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdExekucie
        {
            get
            {
                return this.IdExekucieField;
            }
            set
            {
                if ((this.IdExekucieField.Equals(value) != true))
                {
                    this.IdExekucieField = value;
                    this.RaisePropertyChanged("IdExekucie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IrisPassword
        {
            get
            {
                return this.IrisPasswordField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IrisPasswordField, value) != true))
                {
                    this.IrisPasswordField = value;
                    this.RaisePropertyChanged("IrisPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KontoDodavatel
        {
            get
            {
                return this.KontoDodavatelField;
            }
            set
            {
                if ((object.ReferenceEquals(this.KontoDodavatelField, value) != true))
                {
                    this.KontoDodavatelField = value;
                    this.RaisePropertyChanged("KontoDodavatel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ME
        {
            get
            {
                return this.MEField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MEField, value) != true))
                {
                    this.MEField = value;
                    this.RaisePropertyChanged("ME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PE
        {
            get
            {
                return this.PEField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PEField, value) != true))
                {
                    this.PEField = value;
                    this.RaisePropertyChanged("PE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RC
        {
            get
            {
                return this.RCField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RCField, value) != true))
                {
                    this.RCField = value;
                    this.RaisePropertyChanged("RC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RP
        {
            get
            {
                return this.RPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RPField, value) != true))
                {
                    this.RPField = value;
                    this.RaisePropertyChanged("RP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SYS
        {
            get
            {
                return this.SYSField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SYSField, value) != true))
                {
                    this.SYSField = value;
                    this.RaisePropertyChanged("SYS");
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
