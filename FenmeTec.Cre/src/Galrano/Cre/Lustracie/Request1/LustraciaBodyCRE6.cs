using System.Xml.Serialization;

namespace Galrano.Cre.Lustracie.Request1 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1586.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LustraciaBodyCRE6 {
        
        private string rCHashField;
        
        public string RCHash {
            get {
                return this.rCHashField;
            }
            set {
                this.rCHashField = value;
            }
        }
    }
}
