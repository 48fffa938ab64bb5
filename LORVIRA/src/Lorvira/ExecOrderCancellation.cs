using System;
using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:crif-bailiffs-external:2015-10-19")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19", IsNullable=false)]
public partial class ExecOrderCancellation {

    private ctCaseIdentBailiff2 caseIdentField;

    private ctPersonIdentification[] obligedIdentsField;

    private string describedRevokeCauseField;

    public ctCaseIdentBailiff2 CaseIdent {
        get {
            return this.caseIdentField;
        }
        set {
            this.caseIdentField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("ObligedIdent", IsNullable=false)]
    public ctPersonIdentification[] ObligedIdents {
        get {
            return this.obligedIdentsField;
        }
        set {
            this.obligedIdentsField = value;
        }
    }

    public string DescribedRevokeCause {
        get {
            return this.describedRevokeCauseField;
        }
        set {
            this.describedRevokeCauseField = value;
        }
    }
}
}
