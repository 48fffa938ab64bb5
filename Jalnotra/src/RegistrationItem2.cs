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
[XmlType(TypeName = "RegistrationItem", Namespace = "urn:crif-cribiscz-GetGlobalSimpleReport:2015-10-21")]
public class RegistrationItem2 : INotifyPropertyChanged
{
    private string typeField;

    private string numberField;

    private string sectionField;

    private string registrarField;

    private DateTime? startDateField;

    private bool startDateFieldSpecified;

    private DateTime? endDateField;

    private bool endDateFieldSpecified;

    [XmlElement(Order = 0)]
    public string Type
    {
        get
        {
            return typeField;
        }
        set
        {
            typeField = value;
            RaisePropertyChanged("Type");
        }
    }

    [XmlElement(Order = 1)]
    public string Number
    {
        get
        {
            return numberField;
        }
        set
        {
            numberField = value;
            RaisePropertyChanged("Number");
        }
    }

    [XmlElement(Order = 2)]
    public string Section
    {
        get
        {
            return sectionField;
        }
        set
        {
            sectionField = value;
            RaisePropertyChanged("Section");
        }
    }

    [XmlElement(Order = 3)]
    public string Registrar
    {
        get
        {
            return registrarField;
        }
        set
        {
            registrarField = value;
            RaisePropertyChanged("Registrar");
        }
    }

    [XmlElement(DataType = "date", IsNullable = true, Order = 4)]
    public DateTime? StartDate
    {
        get
        {
            return startDateField;
        }
        set
        {
            startDateField = value;
            RaisePropertyChanged("StartDate");
        }
    }

    [XmlIgnore]
    public bool StartDateSpecified
    {
        get
        {
            return startDateFieldSpecified;
        }
        set
        {
            startDateFieldSpecified = value;
            RaisePropertyChanged("StartDateSpecified");
        }
    }

    [XmlElement(DataType = "date", IsNullable = true, Order = 5)]
    public DateTime? EndDate
    {
        get
        {
            return endDateField;
        }
        set
        {
            endDateField = value;
            RaisePropertyChanged("EndDate");
        }
    }

    [XmlIgnore]
    public bool EndDateSpecified
    {
        get
        {
            return endDateFieldSpecified;
        }
        set
        {
            endDateFieldSpecified = value;
            RaisePropertyChanged("EndDateSpecified");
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
