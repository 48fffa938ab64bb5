namespace FenmeTec.UrPlusService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Diagnostics;
    using System.Xml;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetSimpleReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetSimpleReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        public URPlusGetSimpleReport() {
        }
        
        public URPlusGetSimpleReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetGeneralReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetGeneralReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> includeHistory;
        
        public URPlusGetGeneralReport() {
        }
        
        public URPlusGetGeneralReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<bool> includeHistory) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.includeHistory = includeHistory;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetCompanyList", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetCompanyList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public string personName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        public string personStreet;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        public string personCity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> personDateValid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> offset;
        
        public URPlusGetCompanyList() {
        }
        
        public URPlusGetCompanyList(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, string name, string street, string city, string personName, string personStreet, string personCity, System.Nullable<System.DateTime> personDateValid, System.Nullable<int> count, System.Nullable<int> offset) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.name = name;
            this.street = street;
            this.city = city;
            this.personName = personName;
            this.personStreet = personStreet;
            this.personCity = personCity;
            this.personDateValid = personDateValid;
            this.count = count;
            this.offset = offset;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetDebtsOverdue", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetDebtsOverdue {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> historyMonths;
        
        public URPlusGetDebtsOverdue() {
        }
        
        public URPlusGetDebtsOverdue(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<int> historyMonths) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.historyMonths = historyMonths;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetBankruptcyReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetBankruptcyReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> datePublished;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> offset;
        
        public URPlusGetBankruptcyReport() {
        }
        
        public URPlusGetBankruptcyReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, string searchString, System.Nullable<System.DateTime> datePublished, System.Nullable<int> count, System.Nullable<int> offset) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.searchString = searchString;
            this.datePublished = datePublished;
            this.count = count;
            this.offset = offset;
        }
    }
}
