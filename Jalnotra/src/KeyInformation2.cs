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
[XmlType(TypeName = "KeyInformation", Namespace = "urn:crif-cribiscz-GetGlobalSimpleReport:2015-10-21")]
public class KeyInformation2 : INotifyPropertyChanged
{
    private decimal? registeredCapitalField;

    private bool registeredCapitalFieldSpecified;

    private string registeredCapitalCurrencyField;

    private int? employeesNoField;

    private bool employeesNoFieldSpecified;

    private TurnoverRange2[] turnoverRangeListField;

    private EmployeesRange2[] employeesRangeListField;

    private DateTime? lastFinancialStatementsField;

    private bool lastFinancialStatementsFieldSpecified;

    [XmlElement(IsNullable = true, Order = 0)]
    public decimal? RegisteredCapital
    {
        get
        {
            return registeredCapitalField;
        }
        set
        {
            registeredCapitalField = value;
            RaisePropertyChanged("RegisteredCapital");
        }
    }

    [XmlIgnore]
    public bool RegisteredCapitalSpecified
    {
        get
        {
            return registeredCapitalFieldSpecified;
        }
        set
        {
            registeredCapitalFieldSpecified = value;
            RaisePropertyChanged("RegisteredCapitalSpecified");
        }
    }

    [XmlElement(Order = 1)]
    public string RegisteredCapitalCurrency
    {
        get
        {
            return registeredCapitalCurrencyField;
        }
        set
        {
            registeredCapitalCurrencyField = value;
            RaisePropertyChanged("RegisteredCapitalCurrency");
        }
    }

    [XmlElement(IsNullable = true, Order = 2)]
    public int? EmployeesNo
    {
        get
        {
            return employeesNoField;
        }
        set
        {
            employeesNoField = value;
            RaisePropertyChanged("EmployeesNo");
        }
    }

    [XmlIgnore]
    public bool EmployeesNoSpecified
    {
        get
        {
            return employeesNoFieldSpecified;
        }
        set
        {
            employeesNoFieldSpecified = value;
            RaisePropertyChanged("EmployeesNoSpecified");
        }
    }

    [XmlArray(Order = 3)]
    public TurnoverRange2[] TurnoverRangeList
    {
        get
        {
            return turnoverRangeListField;
        }
        set
        {
            turnoverRangeListField = value;
            RaisePropertyChanged("TurnoverRangeList");
        }
    }

    [XmlArray(Order = 4)]
    public EmployeesRange2[] EmployeesRangeList
    {
        get
        {
            return employeesRangeListField;
        }
        set
        {
            employeesRangeListField = value;
            RaisePropertyChanged("EmployeesRangeList");
        }
    }

    [XmlElement(DataType = "date", IsNullable = true, Order = 5)]
    public DateTime? LastFinancialStatements
    {
        get
        {
            return lastFinancialStatementsField;
        }
        set
        {
            lastFinancialStatementsField = value;
            RaisePropertyChanged("LastFinancialStatements");
        }
    }

    [XmlIgnore]
    public bool LastFinancialStatementsSpecified
    {
        get
        {
            return lastFinancialStatementsFieldSpecified;
        }
        set
        {
            lastFinancialStatementsFieldSpecified = value;
            RaisePropertyChanged("LastFinancialStatementsSpecified");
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
