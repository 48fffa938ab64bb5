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
[XmlType(TypeName = "EmployeesRange", Namespace = "urn:crif-cribiscz-GetGlobalSimpleReport:2015-10-21")]
public class EmployeesRange2 : INotifyPropertyChanged
{
    private int? yearField;

    private bool yearFieldSpecified;

    private string valueCdField;

    private string valueField;

    [XmlElement(IsNullable = true, Order = 0)]
    public int? Year
    {
        get
        {
            return yearField;
        }
        set
        {
            yearField = value;
            RaisePropertyChanged("Year");
        }
    }

    [XmlIgnore]
    public bool YearSpecified
    {
        get
        {
            return yearFieldSpecified;
        }
        set
        {
            yearFieldSpecified = value;
            RaisePropertyChanged("YearSpecified");
        }
    }

    [XmlElement(Order = 1)]
    public string ValueCd
    {
        get
        {
            return valueCdField;
        }
        set
        {
            valueCdField = value;
            RaisePropertyChanged("ValueCd");
        }
    }

    [XmlElement(Order = 2)]
    public string Value
    {
        get
        {
            return valueField;
        }
        set
        {
            valueField = value;
            RaisePropertyChanged("Value");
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
