using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
public partial class ctDebtVariable {
    
    private ctDebtVariablePart debtPartCostExecutorsField;
    
    private ctDebtVariablePart debtPartPrincipalField;
    
    private ctDebtVariablePart debtPartAccessoriesField;
    
    private ctDebtVariablePart debtPartCostEntitledPersonField;
    
    public ctDebtVariablePart DebtPartCostExecutors {
        get {
            return this.debtPartCostExecutorsField;
        }
        set {
            this.debtPartCostExecutorsField = value;
        }
    }
    
    public ctDebtVariablePart DebtPartPrincipal {
        get {
            return this.debtPartPrincipalField;
        }
        set {
            this.debtPartPrincipalField = value;
        }
    }
    
    public ctDebtVariablePart DebtPartAccessories {
        get {
            return this.debtPartAccessoriesField;
        }
        set {
            this.debtPartAccessoriesField = value;
        }
    }
    
    public ctDebtVariablePart DebtPartCostEntitledPerson {
        get {
            return this.debtPartCostEntitledPersonField;
        }
        set {
            this.debtPartCostEntitledPersonField = value;
        }
    }
}
}
