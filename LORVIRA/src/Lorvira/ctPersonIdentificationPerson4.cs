using System;
using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:crif-bailiffs-external:2015-10-19")]
public partial class ctPersonIdentificationPerson4 {
    
    private string rcField;
    
    private System.DateTime birthDateField;
    
    private string iCOField;
    
    private string surnameField;
    
    private string nameField;
    
    private int countryCodeField;
    
    public string RC {
        get {
            return this.rcField;
        }
        set {
            this.rcField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime BirthDate {
        get {
            return this.birthDateField;
        }
        set {
            this.birthDateField = value;
        }
    }
    
    public string ICO {
        get {
            return this.iCOField;
        }
        set {
            this.iCOField = value;
        }
    }
    
    public string Surname {
        get {
            return this.surnameField;
        }
        set {
            this.surnameField = value;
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
