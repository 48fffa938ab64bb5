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
[XmlType(AnonymousType = true, Namespace = "urn:crif-cribiscz-GetGlobalRelations:2013-11-07")]
public class GetGlobalRelationsOutputInfo : INotifyPropertyChanged
{
    private int remainingIcosField;

    private int obtainedIcosField;

    [XmlAttribute]
    public int RemainingIcos
    {
        get
        {
            return remainingIcosField;
        }
        set
        {
            remainingIcosField = value;
            RaisePropertyChanged("RemainingIcos");
        }
    }

    [XmlAttribute]
    public int ObtainedIcos
    {
        get
        {
            return obtainedIcosField;
        }
        set
        {
            obtainedIcosField = value;
            RaisePropertyChanged("ObtainedIcos");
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
