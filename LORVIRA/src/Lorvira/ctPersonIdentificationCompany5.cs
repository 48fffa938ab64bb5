using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:crif-bailiffs-external:2015-10-19")]
public partial class ctPersonIdentificationCompany5 {
    
    private string iCOField;
    
    private int sNOUField;
    
    private bool sNOUFieldSpecified;
    
    private string nameField;
    
    private int countryCodeField;
    
    public string ICO {
        get {
            return this.iCOField;
        }
        set {
            this.iCOField = value;
        }
    }
    
    public int SNOU {
        get {
            return this.sNOUField;
        }
        set {
            this.sNOUField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SNOUSpecified {
        get {
            return this.sNOUFieldSpecified;
        }
        set {
            this.sNOUFieldSpecified = value;
        }
    }
    
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public int CountryCode {
        get {
            return this.countryCodeField;
        }
        set {
            this.countryCodeField = value;
        }
    }
}
}
