using System;
using System.Xml.Serialization;
using System.ServiceModel;

namespace FenmeTec.UrPlusService
{
    using System.Diagnostics;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetLiensByVIN", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetLiensByVIN
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string vin;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public bool isHistorical;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> count;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> offset;

        public URPlusGetLiensByVIN()
        {
        }

        public URPlusGetLiensByVIN(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string vin, bool isHistorical, System.Nullable<int> count, System.Nullable<int> offset)
        {
            this.credentials = credentials;
            this.language = language;
            this.vin = vin;
            this.isHistorical = isHistorical;
            this.count = count;
            this.offset = offset;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetCompanyPropertiesReport", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetCompanyPropertiesReport
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string ico;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> count;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> offset;

        public URPlusGetCompanyPropertiesReport()
        {
        }

        public URPlusGetCompanyPropertiesReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<int> count, System.Nullable<int> offset)
        {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.count = count;
            this.offset = offset;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetPersonsPropertiesReport", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetPersonsPropertiesReport
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string hash;

        public URPlusGetPersonsPropertiesReport()
        {
        }

        public URPlusGetPersonsPropertiesReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string hash)
        {
            this.credentials = credentials;
            this.language = language;
            this.hash = hash;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetPersonsPropertiesList", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetPersonsPropertiesList
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public System.DateTime dateOfBirth;

        public URPlusGetPersonsPropertiesList()
        {
        }

        public URPlusGetPersonsPropertiesList(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string name, System.DateTime dateOfBirth)
        {
            this.credentials = credentials;
            this.language = language;
            this.name = name;
            this.dateOfBirth = dateOfBirth;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetDictionary", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetDictionary
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string dictionaryId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public string[] dictionaryValues;

        public URPlusGetDictionary()
        {
        }

        public URPlusGetDictionary(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string dictionaryId, string[] dictionaryValues)
        {
            this.credentials = credentials;
            this.language = language;
            this.dictionaryId = dictionaryId;
            this.dictionaryValues = dictionaryValues;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetPublicProcurementsReport", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetPublicProcurementsReport
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string ico;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> dateFrom;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> dateTo;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> position;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> count;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> offset;

        public URPlusGetPublicProcurementsReport()
        {
        }

        public URPlusGetPublicProcurementsReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, System.Nullable<int> position, System.Nullable<int> count, System.Nullable<int> offset)
        {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
            this.position = position;
            this.count = count;
            this.offset = offset;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetRatioBook", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetRatioBook
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public int year;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public FenmeTec.UrPlusService.RatioBookForm form;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        public string skNace;

        public URPlusGetRatioBook()
        {
        }

        public URPlusGetRatioBook(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, int year, FenmeTec.UrPlusService.RatioBookForm form, string skNace)
        {
            this.credentials = credentials;
            this.language = language;
            this.year = year;
            this.form = form;
            this.skNace = skNace;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetIndustryAnalysisReport", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetIndustryAnalysisReport
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string skNace;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public bool isStructural;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        public int year;

        public URPlusGetIndustryAnalysisReport()
        {
        }

        public URPlusGetIndustryAnalysisReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string skNace, bool isStructural, int year)
        {
            this.credentials = credentials;
            this.language = language;
            this.skNace = skNace;
            this.isStructural = isStructural;
            this.year = year;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetPersonsBankruptcyReport", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetPersonsBankruptcyReport
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public string surname;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        public System.DateTime birthdate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> datePublished;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> count;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> offset;

        public URPlusGetPersonsBankruptcyReport()
        {
        }

        public URPlusGetPersonsBankruptcyReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string name, string surname, System.DateTime birthdate, System.Nullable<System.DateTime> datePublished, System.Nullable<int> count, System.Nullable<int> offset)
        {
            this.credentials = credentials;
            this.language = language;
            this.name = name;
            this.surname = surname;
            this.birthdate = birthdate;
            this.datePublished = datePublished;
            this.count = count;
            this.offset = offset;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "URPlusGetCandidates", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class URPlusGetCandidates
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public FenmeTec.UrPlusService.Language language;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string searchString;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public FenmeTec.UrPlusService.SubjectType subjectType;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> historicalNames;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> nonActiveSubjects;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> top100Subjects;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 7)]
        public string city;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 8)]
        public string street;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 9)]
        public string zip;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 10)]
        public string country;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 11)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> dateOfBirth;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 12)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<bool> geoLocation;

        public URPlusGetCandidates()
        {
        }

        public URPlusGetCandidates(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string searchString, FenmeTec.UrPlusService.SubjectType subjectType, System.Nullable<bool> historicalNames, System.Nullable<bool> nonActiveSubjects, System.Nullable<bool> top100Subjects, string city, string street, string zip, string country, System.Nullable<System.DateTime> dateOfBirth, System.Nullable<bool> geoLocation)
        {
            this.credentials = credentials;
            this.language = language;
            this.searchString = searchString;
            this.subjectType = subjectType;
            this.historicalNames = historicalNames;
            this.nonActiveSubjects = nonActiveSubjects;
            this.top100Subjects = top100Subjects;
            this.city = city;
            this.street = street;
            this.zip = zip;
            this.country = country;
            this.dateOfBirth = dateOfBirth;
            this.geoLocation = geoLocation;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "JalnotraGetTelephoneNumbers", WrapperNamespace = "https://ws.urplus.sk", IsWrapped = true)]
    public class JalnotraGetTelephoneNumbers
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 0)]
        public FenmeTec.UrPlusService.AuthData credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 1)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 2)]
        public string city;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://ws.urplus.sk", Order = 3)]
        public string street;

        public JalnotraGetTelephoneNumbers()
        {
        }

        public JalnotraGetTelephoneNumbers(FenmeTec.UrPlusService.AuthData credentials, string name, string city, string street)
        {
            this.credentials = credentials;
            this.name = name;
            this.city = city;
            this.street = street;
        }
    }
     
}
