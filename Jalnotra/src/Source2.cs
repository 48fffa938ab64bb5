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
[XmlType(TypeName = "Source", Namespace = "urn:crif-cribiscz-GetGlobalSimpleReport:2015-10-21")]
public class Source2 : INotifyPropertyChanged
{
    private string sourceCodeField;

    private string sourceShorteningField;

    [XmlElement(Order = 0)]
    public string SourceCode
    {
        get
        {
            return sourceCodeField;
        }
        set
        {
            sourceCodeField = value;
            RaisePropertyChanged("SourceCode");
        }
    }

    [XmlElement(Order = 1)]
    public string SourceShortening
    {
        get
        {
            return sourceShorteningField;
        }
        set
        {
            sourceShorteningField = value;
            RaisePropertyChanged("SourceShortening");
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
