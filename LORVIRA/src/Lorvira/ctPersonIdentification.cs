using System.Xml.Serialization;

namespace Lorvira {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:crif-bailiffs-external:2015-10-19")]
public partial class ctPersonIdentification {
    
    private sbyte personTypeIDField;
    
    private object itemField;
    
    public sbyte PersonTypeID {
        get {
            return this.personTypeIDField;
        }
        set {
            this.personTypeIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Company3", typeof(ctPersonIdentificationCompany3))]
    [System.Xml.Serialization.XmlElementAttribute("Company5", typeof(ctPersonIdentificationCompany5))]
    [System.Xml.Serialization.XmlElementAttribute("Person1", typeof(ctPersonIdentificationPerson1))]
    [System.Xml.Serialization.XmlElementAttribute("Person2", typeof(ctPersonIdentificationPerson2))]
    [System.Xml.Serialization.XmlElementAttribute("Person4", typeof(ctPersonIdentificationPerson4))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}
}
