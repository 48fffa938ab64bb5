using System;
using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:crif-bailiffs-external:2015-10-19")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19", IsNullable=false)]
public partial class ExecutionOrder {
    
    private ctCaseIdentBailiff2 caseIdentField;
    
    private ctPersonIdentification[] entitledPersonIdentsField;
    
    private ctPersonIdentification[] obligedIdentsField;
    
    private sbyte unblockField;
    
    private ctClaimIdent claimIdentField;
    
    private ExecutionOrderDebtFixed debtFixedField;
    
    private ctDebtVariable[] debtVariableField;
    
    private sbyte accountOrderExecutionField;
    
    private ctBeneficiaryAccounts beneficiaryAccountsField;
    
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
    
    [System.Xml.Serialization.XmlArrayItemAttribute("ObligedIdent", IsNullable=false)]
    public ctPersonIdentification[] ObligedIdents {
        get {
            return this.obligedIdentsField;
        }
        set {
            this.obligedIdentsField = value;
        }
    }
    
    public sbyte Unblock {
        get {
            return this.unblockField;
        }
        set {
            this.unblockField = value;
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
    
    public ExecutionOrderDebtFixed DebtFixed {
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
    
    public sbyte AccountOrderExecution {
        get {
            return this.accountOrderExecutionField;
        }
        set {
            this.accountOrderExecutionField = value;
        }
    }
    
    public ctBeneficiaryAccounts BeneficiaryAccounts {
        get {
            return this.beneficiaryAccountsField;
        }
        set {
            this.beneficiaryAccountsField = value;
        }
    }
}
}
