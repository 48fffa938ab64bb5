#pragma warning disable 1591

namespace FenmeTec.UrPlusService {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetGlobalReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraGetGlobalReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pdf;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> geoLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> iTradeConsent;
        
        public JalnotraGetGlobalReport() {
        }
        
        public JalnotraGetGlobalReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, string currency, System.Nullable<bool> pdf, System.Nullable<bool> geoLocation, System.Nullable<bool> iTradeConsent) {
            this.credentials = credentials;
            this.language = language;
            this.country = country;
            this.ico = ico;
            this.entId = entId;
            this.currency = currency;
            this.pdf = pdf;
            this.geoLocation = geoLocation;
            this.iTradeConsent = iTradeConsent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetGlobalMicroReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraGetGlobalMicroReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pdf;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> geoLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> iTradeConsent;
        
        public JalnotraGetGlobalMicroReport() {
        }
        
        public JalnotraGetGlobalMicroReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, string currency, System.Nullable<bool> pdf, System.Nullable<bool> geoLocation, System.Nullable<bool> iTradeConsent) {
            this.credentials = credentials;
            this.language = language;
            this.country = country;
            this.ico = ico;
            this.entId = entId;
            this.currency = currency;
            this.pdf = pdf;
            this.geoLocation = geoLocation;
            this.iTradeConsent = iTradeConsent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetGlobalSimpleReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraGetGlobalSimpleReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string currency;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pdf;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> geoLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> iTradeConsent;
        
        public JalnotraGetGlobalSimpleReport() {
        }
        
        public JalnotraGetGlobalSimpleReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, string currency, System.Nullable<bool> pdf, System.Nullable<bool> geoLocation, System.Nullable<bool> iTradeConsent) {
            this.credentials = credentials;
            this.language = language;
            this.country = country;
            this.ico = ico;
            this.entId = entId;
            this.currency = currency;
            this.pdf = pdf;
            this.geoLocation = geoLocation;
            this.iTradeConsent = iTradeConsent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetRelationsReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraGetRelationsReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public int level;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public bool historical;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> historyFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> lienCreditor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> publicProcurements;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> insolvencyCreditor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=11)]
        public string currency;
        
        public JalnotraGetRelationsReport() {
        }
        
        public JalnotraGetRelationsReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, int level, bool historical, System.Nullable<int> historyFrom, System.Nullable<bool> lienCreditor, System.Nullable<bool> publicProcurements, System.Nullable<bool> insolvencyCreditor, string currency) {
            this.credentials = credentials;
            this.language = language;
            this.country = country;
            this.ico = ico;
            this.entId = entId;
            this.level = level;
            this.historical = historical;
            this.historyFrom = historyFrom;
            this.lienCreditor = lienCreditor;
            this.publicProcurements = publicProcurements;
            this.insolvencyCreditor = insolvencyCreditor;
            this.currency = currency;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetPersonAMLInfo", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraGetPersonAMLInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string firstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string lastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string middleName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public Sex sex;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string birthDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pdf;
        
        public JalnotraGetPersonAMLInfo() {
        }
        
        public JalnotraGetPersonAMLInfo(AuthData credentials, string firstName, string lastName, string middleName, Sex sex, string birthDate, string city, string country, System.Nullable<bool> pdf) {
            this.credentials = credentials;
            this.firstName = firstName;
            this.lastName = lastName;
            this.middleName = middleName;
            this.sex = sex;
            this.birthDate = birthDate;
            this.city = city;
            this.country = country;
            this.pdf = pdf;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetCompanyAMLInfo", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraGetCompanyAMLInfo {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public EconomicGroupMethodology economicGroupMethodology;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> economicGroupShare;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> pdf;
        
        public JalnotraGetCompanyAMLInfo() {
        }
        
        public JalnotraGetCompanyAMLInfo(AuthData credentials, Language language, string ico, System.Nullable<int> entId, string country, EconomicGroupMethodology economicGroupMethodology, System.Nullable<int> economicGroupShare, System.Nullable<bool> pdf) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.entId = entId;
            this.country = country;
            this.economicGroupMethodology = economicGroupMethodology;
            this.economicGroupShare = economicGroupShare;
            this.pdf = pdf;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraExekuceGet", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraExekuceGet {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string subjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public string surname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateOfBirth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        public string pid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=9)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=10)]
        public string fileNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=11)]
        public string creRegistrationId;
        
        public JalnotraExekuceGet() {
        }
        
        public JalnotraExekuceGet(AuthData credentials, string country, System.Nullable<int> version, string ico, string subjectType, string name, string surname, System.Nullable<System.DateTime> dateOfBirth, string pid, string city, string fileNo, string creRegistrationId) {
            this.credentials = credentials;
            this.country = country;
            this.version = version;
            this.ico = ico;
            this.subjectType = subjectType;
            this.name = name;
            this.surname = surname;
            this.dateOfBirth = dateOfBirth;
            this.pid = pid;
            this.city = city;
            this.fileNo = fileNo;
            this.creRegistrationId = creRegistrationId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraExekuceGetDetail", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraExekuceGetDetail {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string code;
        
        public JalnotraExekuceGetDetail() {
        }
        
        public JalnotraExekuceGetDetail(AuthData credentials, System.Nullable<int> version, string country, string code) {
            this.credentials = credentials;
            this.version = version;
            this.country = country;
            this.code = code;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraExekuceGetSpecificDetails", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class JalnotraExekuceGetSpecificDetails {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> version;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string pid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string subjectType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        public string surname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateOfBirth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=9)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxExecutions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> maxDetails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> yearExecutionFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=13)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateExecutionFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=14)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> priceFrom;
        
        public JalnotraExekuceGetSpecificDetails() {
        }
        
        public JalnotraExekuceGetSpecificDetails(AuthData credentials, string country, System.Nullable<int> version, string ico, string pid, string subjectType, string name, string surname, System.Nullable<System.DateTime> dateOfBirth, string city, System.Nullable<int> maxExecutions, System.Nullable<int> maxDetails, System.Nullable<short> yearExecutionFrom, System.Nullable<System.DateTime> dateExecutionFrom, System.Nullable<decimal> priceFrom) {
            this.credentials = credentials;
            this.country = country;
            this.version = version;
            this.ico = ico;
            this.pid = pid;
            this.subjectType = subjectType;
            this.name = name;
            this.surname = surname;
            this.dateOfBirth = dateOfBirth;
            this.city = city;
            this.maxExecutions = maxExecutions;
            this.maxDetails = maxDetails;
            this.yearExecutionFrom = yearExecutionFrom;
            this.dateExecutionFrom = dateExecutionFrom;
            this.priceFrom = priceFrom;
        }
    }
}

#pragma warning restore 1591
