namespace FenmeTec.UrPlusService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetLiquidations", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetLiquidations {
        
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
        
        public URPlusGetLiquidations() {
        }
        
        public URPlusGetLiquidations(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, string searchString, System.Nullable<System.DateTime> datePublished, System.Nullable<int> count, System.Nullable<int> offset) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.searchString = searchString;
            this.datePublished = datePublished;
            this.count = count;
            this.offset = offset;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetBusinessBulletinList", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetBusinessBulletinList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string searchString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string articleId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> issueYear;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> issueDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> issue;
        
        public URPlusGetBusinessBulletinList() {
        }
        
        public URPlusGetBusinessBulletinList(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string searchString, string articleId, System.Nullable<int> issueYear, System.Nullable<System.DateTime> issueDate, System.Nullable<int> issue) {
            this.credentials = credentials;
            this.language = language;
            this.searchString = searchString;
            this.articleId = articleId;
            this.issueYear = issueYear;
            this.issueDate = issueDate;
            this.issue = issue;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetBusinessBulletinReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetBusinessBulletinReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public System.Guid[] bulletinIds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string articleId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> issueYear;
        
        public URPlusGetBusinessBulletinReport() {
        }
        
        public URPlusGetBusinessBulletinReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, System.Guid[] bulletinIds, string articleId, System.Nullable<int> issueYear) {
            this.credentials = credentials;
            this.language = language;
            this.bulletinIds = bulletinIds;
            this.articleId = articleId;
            this.issueYear = issueYear;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetFinancialReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetFinancialReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public System.Guid[] finStatementGuids;
        
        public URPlusGetFinancialReport() {
        }
        
        public URPlusGetFinancialReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<System.DateTime> date, System.Guid[] finStatementGuids) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.date = date;
            this.finStatementGuids = finStatementGuids;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetFinancialReportList", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetFinancialReportList {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        public URPlusGetFinancialReportList() {
        }
        
        public URPlusGetFinancialReportList(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusCheckLostAndStolenDocuments", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusCheckLostAndStolenDocuments {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public FenmeTec.UrPlusService.TypeOfDocument docType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string docId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string docSeries;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string country;
        
        public URPlusCheckLostAndStolenDocuments() {
        }
        
        public URPlusCheckLostAndStolenDocuments(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, FenmeTec.UrPlusService.TypeOfDocument docType, string docId, string docSeries, string country) {
            this.credentials = credentials;
            this.language = language;
            this.docType = docType;
            this.docId = docId;
            this.docSeries = docSeries;
            this.country = country;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetPersonsDebts", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetPersonsDebts {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> debtNote;
        
        public URPlusGetPersonsDebts() {
        }
        
        public URPlusGetPersonsDebts(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string name, string city, string street, System.Nullable<bool> debtNote) {
            this.credentials = credentials;
            this.language = language;
            this.name = name;
            this.city = city;
            this.street = street;
            this.debtNote = debtNote;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetGeneralAssembliesReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetGeneralAssembliesReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateOfPublishing;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateGaFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateGaTo;
        
        public URPlusGetGeneralAssembliesReport() {
        }
        
        public URPlusGetGeneralAssembliesReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<System.DateTime> dateOfPublishing, System.Nullable<System.DateTime> dateGaFrom, System.Nullable<System.DateTime> dateGaTo) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.dateOfPublishing = dateOfPublishing;
            this.dateGaFrom = dateGaFrom;
            this.dateGaTo = dateGaTo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetPressArchiveReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetPressArchiveReport {
        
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
        public System.Nullable<System.DateTime> issueDateFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> issueDateTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> offset;
        
        public URPlusGetPressArchiveReport() {
        }
        
        public URPlusGetPressArchiveReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, string searchString, System.Nullable<System.DateTime> issueDateFrom, System.Nullable<System.DateTime> issueDateTo, System.Nullable<int> count, System.Nullable<int> offset) {
            this.credentials = credentials;
            this.language = language;
            this.ico = ico;
            this.searchString = searchString;
            this.issueDateFrom = issueDateFrom;
            this.issueDateTo = issueDateTo;
            this.count = count;
            this.offset = offset;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetLiensReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetLiensReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> offset;
        
        public URPlusGetLiensReport() {
        }
        
        public URPlusGetLiensReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string ico, System.Nullable<int> count, System.Nullable<int> offset) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetPersonsLiensReport", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public partial class URPlusGetPersonsLiensReport {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public FenmeTec.UrPlusService.AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public FenmeTec.UrPlusService.Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string surname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public System.DateTime birthdate;
        
        public URPlusGetPersonsLiensReport() {
        }
        
        public URPlusGetPersonsLiensReport(FenmeTec.UrPlusService.AuthData credentials, FenmeTec.UrPlusService.Language language, string name, string surname, System.DateTime birthdate) {
            this.credentials = credentials;
            this.language = language;
            this.name = name;
            this.surname = surname;
            this.birthdate = birthdate;
        }
    }
}
