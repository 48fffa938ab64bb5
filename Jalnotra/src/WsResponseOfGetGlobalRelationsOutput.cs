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
[XmlType(Namespace = "https://ws.urplus.sk")]
public class WsResponseOfGetGlobalRelationsOutput : INotifyPropertyChanged
{
    private Status statusField;

    private GetGlobalRelationsOutput dataField;

    [XmlElement(Order = 0)]
    public Status Status
    {
        get
        {
            return statusField;
        }
        set
        {
            statusField = value;
            RaisePropertyChanged("Status");
        }
    }

    [XmlElement(Order = 1)]
    public GetGlobalRelationsOutput Data
    {
        get
        {
            return dataField;
        }
        set
        {
            dataField = value;
            RaisePropertyChanged("Data");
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
