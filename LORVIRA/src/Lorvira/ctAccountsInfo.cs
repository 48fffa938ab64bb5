namespace Lorvira {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
    public partial class ctAccountsInfo {

        private ctAccountsInfoAccount[] accountsField;

        private string noteField;

        private System.DateTime dateCreatedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Account", IsNullable=false)]
        public ctAccountsInfoAccount[] Accounts {
            get {
                return this.accountsField;
            }
            set {
                this.accountsField = value;
            }
        }

        /// <remarks/>
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }

        /// <remarks/>
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
    }
}
