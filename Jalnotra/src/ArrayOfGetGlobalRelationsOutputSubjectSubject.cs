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
public class ArrayOfGetGlobalRelationsOutputSubjectSubject : INotifyPropertyChanged
{
    private int entityIdField;

    private string typeField;

    private string nameField;

    private string icoField;

    private string taxIdField;

    private DateTime? dateOfBirthField;

    private bool dateOfBirthFieldSpecified;

    private int? semaforField;

    private bool semaforFieldSpecified;

    private string addressField;

    private string countryCodeField;

    private ArrayOfGetGlobalRelationsOutputSubjectWarningWarning[] negativeInfoListField;

    [XmlElement(Order = 0)]
    public int EntityId
    {
        get
        {
            return entityIdField;
        }
        set
        {
            entityIdField = value;
            RaisePropertyChanged("EntityId");
        }
    }

    [XmlElement(Order = 1)]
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

    [XmlElement(Order = 2)]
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

    [XmlElement(Order = 3)]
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

    [XmlElement(Order = 4)]
    public string TaxId
    {
        get
        {
            return taxIdField;
        }
        set
        {
            taxIdField = value;
            RaisePropertyChanged("TaxId");
        }
    }

    [XmlElement(DataType = "date", IsNullable = true, Order = 5)]
    public DateTime? DateOfBirth
    {
        get
        {
            return dateOfBirthField;
        }
        set
        {
            dateOfBirthField = value;
            RaisePropertyChanged("DateOfBirth");
        }
    }

    [XmlIgnore]
    public bool DateOfBirthSpecified
    {
        get
        {
            return dateOfBirthFieldSpecified;
        }
        set
        {
            dateOfBirthFieldSpecified = value;
            RaisePropertyChanged("DateOfBirthSpecified");
        }
    }

    [XmlElement(IsNullable = true, Order = 6)]
    public int? Semafor
    {
        get
        {
            return semaforField;
        }
        set
        {
            semaforField = value;
            RaisePropertyChanged("Semafor");
        }
    }

    [XmlIgnore]
    public bool SemaforSpecified
    {
        get
        {
            return semaforFieldSpecified;
        }
        set
        {
            semaforFieldSpecified = value;
            RaisePropertyChanged("SemaforSpecified");
        }
    }

    [XmlElement(Order = 7)]
    public string Address
    {
        get
        {
            return addressField;
        }
        set
        {
            addressField = value;
            RaisePropertyChanged("Address");
        }
    }

    [XmlElement(Order = 8)]
    public string CountryCode
    {
        get
        {
            return countryCodeField;
        }
        set
        {
            countryCodeField = value;
            RaisePropertyChanged("CountryCode");
        }
    }

    [XmlArray(Order = 9)]
    [XmlArrayItem("Warning", IsNullable = false)]
    public ArrayOfGetGlobalRelationsOutputSubjectWarningWarning[] NegativeInfoList
    {
        get
        {
            return negativeInfoListField;
        }
        set
        {
            negativeInfoListField = value;
            RaisePropertyChanged("NegativeInfoList");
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
