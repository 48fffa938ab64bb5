using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
public partial class ctDebtFixed {
    
    private ctDebtFixedDebtPartCostExecutors debtPartCostExecutorsField;
    
    private ctDebtFixedDebtPartPrincipal debtPartPrincipalField;
    
    private ctDebtFixedDebtPartAccessories debtPartAccessoriesField;
    
    private ctDebtFixedDebtPartCostEntitledPerson debtPartCostEntitledPersonField;
    
    public ctDebtFixedDebtPartCostExecutors DebtPartCostExecutors {
        get {
            return this.debtPartCostExecutorsField;
        }
        set {
            this.debtPartCostExecutorsField = value;
        }
    }
    
    public ctDebtFixedDebtPartPrincipal DebtPartPrincipal {
        get {
            return this.debtPartPrincipalField;
        }
        set {
            this.debtPartPrincipalField = value;
        }
    }
    
    public ctDebtFixedDebtPartAccessories DebtPartAccessories {
        get {
            return this.debtPartAccessoriesField;
        }
        set {
            this.debtPartAccessoriesField = value;
        }
    }
    
    public ctDebtFixedDebtPartCostEntitledPerson DebtPartCostEntitledPerson {
        get {
            return this.debtPartCostEntitledPersonField;
        }
        set {
            this.debtPartCostEntitledPersonField = value;
        }
    }
}
}
