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
[XmlType(TypeName = "GroupVatMember", Namespace = "urn:crif-cribiscz-GetGlobalSimpleReport:2015-10-21")]
public class GroupVatMember2 : INotifyPropertyChanged
{
    private string icoField;

    private string nameField;

    private int entIdField;

    private DateTime validFromField;

    private DateTime validToField;

    private string countryField;

    private int isHistoricalField;

    [XmlElement(Order = 0)]
    public string Ico
    {
        get
        {
            return icoField;
        }
        set
        {
            icoField = value;
            RaisePropertyChanged("Ico");
        }
    }

    [XmlElement(Order = 1)]
    public string Name
    {
        get
        {
            return nameField;
        }
        set
        {
            nameField = value;
            RaisePropertyChanged("Name");
        }
    }

    [XmlElement(Order = 2)]
    public int EntId
    {
        get
        {
            return entIdField;
        }
        set
        {
            entIdField = value;
            RaisePropertyChanged("EntId");
        }
    }

    [XmlElement(DataType = "date", Order = 3)]
    public DateTime ValidFrom
    {
        get
        {
            return validFromField;
        }
        set
        {
            validFromField = value;
            RaisePropertyChanged("ValidFrom");
        }
    }

    [XmlElement(DataType = "date", Order = 4)]
    public DateTime ValidTo
    {
        get
        {
            return validToField;
        }
        set
        {
            validToField = value;
            RaisePropertyChanged("ValidTo");
        }
    }

    [XmlElement(Order = 5)]
    public string Country
    {
        get
        {
            return countryField;
        }
        set
        {
            countryField = value;
            RaisePropertyChanged("Country");
        }
    }

    [XmlElement(Order = 6)]
    public int IsHistorical
    {
        get
        {
            return isHistoricalField;
        }
        set
        {
            isHistoricalField = value;
            RaisePropertyChanged("IsHistorical");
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
