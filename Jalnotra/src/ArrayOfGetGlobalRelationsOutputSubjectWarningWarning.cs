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
public class ArrayOfGetGlobalRelationsOutputSubjectWarningWarning : INotifyPropertyChanged
{
    private string codeField;

    private string textField;

    private byte historicalField;

    private DateTime? startDateField;

    private bool startDateFieldSpecified;

    private decimal? amountField;

    private bool amountFieldSpecified;

    private string currencyField;

    private DateTime? endDateField;

    private bool endDateFieldSpecified;

    private string noteField;

    private string fileNumberField;

    private string abbreviationField;

    private string sourceCodeField;

    private string sourceField;

    [XmlElement(Order = 0)]
    public string Code
    {
        get
        {
            return codeField;
        }
        set
        {
            codeField = value;
            RaisePropertyChanged("Code");
        }
    }

    [XmlElement(Order = 1)]
    public string Text
    {
        get
        {
            return textField;
        }
        set
        {
            textField = value;
            RaisePropertyChanged("Text");
        }
    }

    [XmlElement(Order = 2)]
    public byte Historical
    {
        get
        {
            return historicalField;
        }
        set
        {
            historicalField = value;
            RaisePropertyChanged("Historical");
        }
    }

    [XmlElement(DataType = "date", IsNullable = true, Order = 3)]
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

    [XmlElement(IsNullable = true, Order = 4)]
    public decimal? Amount
    {
        get
        {
            return amountField;
        }
        set
        {
            amountField = value;
            RaisePropertyChanged("Amount");
        }
    }

    [XmlIgnore]
    public bool AmountSpecified
    {
        get
        {
            return amountFieldSpecified;
        }
        set
        {
            amountFieldSpecified = value;
            RaisePropertyChanged("AmountSpecified");
        }
    }

    [XmlElement(Order = 5)]
    public string Currency
    {
        get
        {
            return currencyField;
        }
        set
        {
            currencyField = value;
            RaisePropertyChanged("Currency");
        }
    }

    [XmlElement(DataType = "date", IsNullable = true, Order = 6)]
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

    [XmlElement(Order = 7)]
    public string Note
    {
        get
        {
            return noteField;
        }
        set
        {
            noteField = value;
            RaisePropertyChanged("Note");
        }
    }

    [XmlElement(Order = 8)]
    public string FileNumber
    {
        get
        {
            return fileNumberField;
        }
        set
        {
            fileNumberField = value;
            RaisePropertyChanged("FileNumber");
        }
    }

    [XmlElement(Order = 9)]
    public string Abbreviation
    {
        get
        {
            return abbreviationField;
        }
        set
        {
            abbreviationField = value;
            RaisePropertyChanged("Abbreviation");
        }
    }

    [XmlElement(Order = 10)]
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

    [XmlElement(Order = 11)]
    public string Source
    {
        get
        {
            return sourceField;
        }
        set
        {
            sourceField = value;
            RaisePropertyChanged("Source");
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
