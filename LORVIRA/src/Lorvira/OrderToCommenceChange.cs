using System;
using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:crif-bailiffs-external:2015-10-19")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19", IsNullable=false)]
public partial class OrderToCommenceChange {
    
    private ctCaseIdentBailiff2 caseIdentField;
    
    private ctPersonIdentification[] entitledPersonIdentsField;
    
    private OrderToCommenceChangeObligedIdents obligedIdentsField;
    
    private sbyte changeField;
    
    private ctClaimIdent claimIdentField;
    
    private OrderToCommenceChangeDebtFixed debtFixedField;
    
    private ctDebtVariable[] debtVariableField;
    
    private ctDebtPartAccount bailiffAccountField;
    
    public ctCaseIdentBailiff2 CaseIdent {
        get {
            return this.caseIdentField;
        }
        set {
            this.caseIdentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("EntitledPersonIdent", IsNullable=false)]
    public ctPersonIdentification[] EntitledPersonIdents {
        get {
            return this.entitledPersonIdentsField;
        }
        set {
            this.entitledPersonIdentsField = value;
        }
    }
    
    public OrderToCommenceChangeObligedIdents ObligedIdents {
        get {
            return this.obligedIdentsField;
        }
        set {
            this.obligedIdentsField = value;
        }
    }
    
    public sbyte Change {
        get {
            return this.changeField;
        }
        set {
            this.changeField = value;
        }
    }
    
    public ctClaimIdent ClaimIdent {
        get {
            return this.claimIdentField;
        }
        set {
            this.claimIdentField = value;
        }
    }
    
    public OrderToCommenceChangeDebtFixed DebtFixed {
        get {
            return this.debtFixedField;
        }
        set {
            this.debtFixedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("DebtVariablePart", IsNullable=false)]
    public ctDebtVariable[] DebtVariable {
        get {
            return this.debtVariableField;
        }
        set {
            this.debtVariableField = value;
        }
    }
    
    public ctDebtPartAccount BailiffAccount {
        get {
            return this.bailiffAccountField;
        }
        set {
            this.bailiffAccountField = value;
        }
    }
}
}
