using System.Runtime.Serialization;
using System;
namespace FenmeTec.RFO {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransEnvTypeOut", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")]
    public class TransEnvTypeOut2 : TransEnvelopeType2 {
        
        private string corrIDFieldField;
        
        private TPOVO2 pOVFieldField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string corrIDField {
            get {
                return this.corrIDFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.corrIDFieldField, value) != true)) {
                    this.corrIDFieldField = value;
                    this.RaisePropertyChanged("corrIDField");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TPOVO2 pOVField {
            get {
                return this.pOVFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.pOVFieldField, value) != true)) {
                    this.pOVFieldField = value;
                    this.RaisePropertyChanged("pOVField");
                }
            }
        }
    }
}
