namespace FenmeTec.RFO
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransEnvTypeOut", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOVyhladanie")]
    [System.SerializableAttribute()]
    public class TransEnvTypeOut : FenmeTec.RFO.TransEnvelopeType
    {
        
        private string corrIDFieldField;
        
        private FenmeTec.RFO.TPOVO pOVFieldField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string corrIDField
        {
            get
            {
                return this.corrIDFieldField;
            }
            set
            {
                if ((object.ReferenceEquals(this.corrIDFieldField, value) != true))
                {
                    this.corrIDFieldField = value;
                    this.RaisePropertyChanged("corrIDField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public FenmeTec.RFO.TPOVO pOVField
        {
            get
            {
                return this.pOVFieldField;
            }
            set
            {
                if ((object.ReferenceEquals(this.pOVFieldField, value) != true))
                {
                    this.pOVFieldField = value;
                    this.RaisePropertyChanged("pOVField");
                }
            }
        }
    }
}
