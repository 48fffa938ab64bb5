using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace FenmeTec.UrPlusService;

[Serializable]
[GeneratedCode("System.Xml", "4.8.3752.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(TypeName = "Error", Namespace = "urn:crif-cribiscz-GetGlobalSimpleReport:2015-10-21")]
public class Error2 : INotifyPropertyChanged
{
    private string cField;

    private string dField;

    [XmlAttribute]
    public string C
    {
        get
        {
            return cField;
        }
        set
        {
            cField = value;
            RaisePropertyChanged("C");
        }
    }

    [XmlAttribute]
    public string D
    {
        get
        {
            return dField;
        }
        set
        {
            dField = value;
            RaisePropertyChanged("D");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if (propertyChanged != null)
        {
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
