namespace FenmeTec.UrPlusService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraAddToPortfolio", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraAddToPortfolio {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string country;
        
        public JalnotraAddToPortfolio() {
        }
        
        public JalnotraAddToPortfolio(AuthData credentials, string ico, System.Nullable<int> entId, string country) {
            this.credentials = credentials;
            this.ico = ico;
            this.entId = entId;
            this.country = country;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraRemoveFromPortfolio", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraRemoveFromPortfolio {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string country;
        
        public JalnotraRemoveFromPortfolio() {
        }
        
        public JalnotraRemoveFromPortfolio(AuthData credentials, string ico, System.Nullable<int> entId, string country) {
            this.credentials = credentials;
            this.ico = ico;
            this.entId = entId;
            this.country = country;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetPortfolio", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetPortfolio {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string country;
        
        public JalnotraGetPortfolio() {
        }
        
        public JalnotraGetPortfolio(AuthData credentials, string country) {
            this.credentials = credentials;
            this.country = country;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetUpdates2", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetUpdates2 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string country;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> entId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public System.DateTime date1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public bool negativeInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public bool relations;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public bool companyEvents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=7)]
        public bool financialFigures;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=8)]
        public string language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> count;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> offset;
        
        public JalnotraGetUpdates2() {
        }
        
        public JalnotraGetUpdates2(AuthData credentials, string country, System.Nullable<int> entId, System.DateTime date1, bool negativeInfo, bool relations, bool companyEvents, bool financialFigures, string language, System.Nullable<int> count, System.Nullable<int> offset) {
            this.credentials = credentials;
            this.country = country;
            this.entId = entId;
            this.date1 = date1;
            this.negativeInfo = negativeInfo;
            this.relations = relations;
            this.companyEvents = companyEvents;
            this.financialFigures = financialFigures;
            this.language = language;
            this.count = count;
            this.offset = offset;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="JalnotraGetGlobalVerification", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetGlobalVerification {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:crif-cribiscz-GetGlobalVerification:2014-08-19", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:crif-cribiscz-GetGlobalVerification:2014-08-19", IsNullable=true)]
        public GetGlobalVerificationInput GetGlobalVerificationInput;
        
        public JalnotraGetGlobalVerification() {
        }
        
        public JalnotraGetGlobalVerification(AuthData credentials, GetGlobalVerificationInput GetGlobalVerificationInput) {
            this.credentials = credentials;
            this.GetGlobalVerificationInput = GetGlobalVerificationInput;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="URPlusGetPropertiesOwnershipDocument", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPropertiesOwnershipDocument {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public Language language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public int cadastralUnitId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public int documentNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateOfBirth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        public string ico;
        
        public URPlusGetPropertiesOwnershipDocument() {
        }
        
        public URPlusGetPropertiesOwnershipDocument(AuthData credentials, Language language, int cadastralUnitId, int documentNo, string name, System.Nullable<System.DateTime> dateOfBirth, string ico) {
            this.credentials = credentials;
            this.language = language;
            this.cadastralUnitId = cadastralUnitId;
            this.documentNo = documentNo;
            this.name = name;
            this.dateOfBirth = dateOfBirth;
            this.ico = ico;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CUZKGetCandidates", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetCandidates {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string surname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string pid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateOfBirth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=5)]
        public string ico;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateTo;
        
        public CUZKGetCandidates() {
        }
        
        public CUZKGetCandidates(AuthData credentials, string name, string surname, string pid, System.Nullable<System.DateTime> dateOfBirth, string ico, System.Nullable<System.DateTime> dateTo) {
            this.credentials = credentials;
            this.name = name;
            this.surname = surname;
            this.pid = pid;
            this.dateOfBirth = dateOfBirth;
            this.ico = ico;
            this.dateTo = dateTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CUZKGetOverview", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetOverview {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public long idOs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateTo;
        
        public CUZKGetOverview() {
        }
        
        public CUZKGetOverview(AuthData credentials, long idOs, System.Nullable<System.DateTime> dateTo) {
            this.credentials = credentials;
            this.idOs = idOs;
            this.dateTo = dateTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CUZKGetOverviewDirect", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetOverviewDirect {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        public string surname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        public string pid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateTo;
        
        public CUZKGetOverviewDirect() {
        }
        
        public CUZKGetOverviewDirect(AuthData credentials, string name, string surname, string pid, System.Nullable<System.DateTime> dateTo) {
            this.credentials = credentials;
            this.name = name;
            this.surname = surname;
            this.pid = pid;
            this.dateTo = dateTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CUZKGetDocument", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetDocument {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=0)]
        public AuthData credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> lvId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> cadastreCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> documentNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ws.urplus.sk", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dateTo;
        
        public CUZKGetDocument() {
        }
        
        public CUZKGetDocument(AuthData credentials, System.Nullable<int> lvId, System.Nullable<int> cadastreCode, System.Nullable<int> documentNumber, System.Nullable<System.DateTime> dateTo) {
            this.credentials = credentials;
            this.lvId = lvId;
            this.cadastreCode = cadastreCode;
            this.documentNumber = documentNumber;
            this.dateTo = dateTo;
        }
    }
}
