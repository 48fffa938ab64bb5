namespace FenmeTec.UrPlusService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class JalnotraSKWSSoapClient : System.ServiceModel.ClientBase<JalnotraSKWSSoap>, JalnotraSKWSSoap {
        public JalnotraSKWSSoapClient() {
        }
        
        public JalnotraSKWSSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public JalnotraSKWSSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public JalnotraSKWSSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public JalnotraSKWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>Získání výpisu dat o subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusReply2 JalnotraSKWSSoap.GetReport(URPlusReply1 request) {
            return base.Channel.GetReport(request);
        }
        
        public FenmeTec.UrPlusService.URPlusReply GetReport(FenmeTec.UrPlusService.URPlusRequest URPlusRequest) {
            URPlusReply1 inValue = new URPlusReply1();
            inValue.URPlusRequest = URPlusRequest;
            return ((JalnotraSKWSSoap)(this)).GetReport(inValue).URPlusReplyResult;
        }
        
        /// <summary>Získání zjednodušeného výpisu dat o subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetSimpleReport1 JalnotraSKWSSoap.GetSimpleReport(URPlusGetSimpleReport request) {
            return base.Channel.GetSimpleReport(request);
        }
        
        public WsResponseOfSimpleReport GetSimpleReport(AuthData credentials, Language language, string ico) {
            URPlusGetSimpleReport inValue = new URPlusGetSimpleReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            return ((JalnotraSKWSSoap)(this)).GetSimpleReport(inValue).URPlusGetSimpleReportResult;
        }
        
        /// <summary>Získání obecného výpisu dat o subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetGeneralReport1 JalnotraSKWSSoap.GetGeneralReport(URPlusGetGeneralReport request) {
            return base.Channel.GetGeneralReport(request);
        }
        
        public WsResponseOfGeneralReport GetGeneralReport(AuthData credentials, Language language, string ico, System.Nullable<bool> includeHistory) {
            URPlusGetGeneralReport inValue = new URPlusGetGeneralReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.includeHistory = includeHistory;
            return ((JalnotraSKWSSoap)(this)).GetGeneralReport(inValue).URPlusGetGeneralReportResult;
        }
        
        /// <summary>Získání seznamu subjektů.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetCompanyList1 JalnotraSKWSSoap.GetCompanyList(URPlusGetCompanyList request) {
            return base.Channel.GetCompanyList(request);
        }
        
        public WsResponseOfCompanyList GetCompanyList(AuthData credentials, Language language, string ico, string name, string street, string city, string personName, string personStreet, string personCity, System.Nullable<System.DateTime> personDateValid, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetCompanyList inValue = new URPlusGetCompanyList();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.name = name;
            inValue.street = street;
            inValue.city = city;
            inValue.personName = personName;
            inValue.personStreet = personStreet;
            inValue.personCity = personCity;
            inValue.personDateValid = personDateValid;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetCompanyList(inValue).URPlusGetCompanyListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetDebtsOverdue1 JalnotraSKWSSoap.GetDebtsOverdue(URPlusGetDebtsOverdue request) {
            return base.Channel.GetDebtsOverdue(request);
        }
        
        public WsResponseOfDebtsOverdue GetDebtsOverdue(AuthData credentials, Language language, string ico, System.Nullable<int> historyMonths) {
            URPlusGetDebtsOverdue inValue = new URPlusGetDebtsOverdue();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.historyMonths = historyMonths;
            return ((JalnotraSKWSSoap)(this)).GetDebtsOverdue(inValue).URPlusGetDebtsOverdueResult;
        }
        
        /// <summary>Získání dat z insolvenčního rejstříku.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetBankruptcyReport1 JalnotraSKWSSoap.GetBankruptcyReport(URPlusGetBankruptcyReport request) {
            return base.Channel.GetBankruptcyReport(request);
        }
        
        public WsResponseOfBankruptcyReport GetBankruptcyReport(AuthData credentials, Language language, string ico, string searchString, System.Nullable<System.DateTime> datePublished, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetBankruptcyReport inValue = new URPlusGetBankruptcyReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.searchString = searchString;
            inValue.datePublished = datePublished;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetBankruptcyReport(inValue).URPlusGetBankruptcyReportResult;
        }
        
        /// <summary>Získání dat o likvidaci.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetLiquidations1 JalnotraSKWSSoap.GetLiquidations(URPlusGetLiquidations request) {
            return base.Channel.GetLiquidations(request);
        }
        
        public WsResponseOfLiquidations GetLiquidations(AuthData credentials, Language language, string ico, string searchString, System.Nullable<System.DateTime> datePublished, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetLiquidations inValue = new URPlusGetLiquidations();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.searchString = searchString;
            inValue.datePublished = datePublished;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetLiquidations(inValue).URPlusGetLiquidationsResult;
        }
        
        /// <summary>Získání seznamu článků OK a VS.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetBusinessBulletinList1 JalnotraSKWSSoap.GetBusinessBulletinList(URPlusGetBusinessBulletinList request) {
            return base.Channel.GetBusinessBulletinList(request);
        }
        
        public WsResponseOfBusinessBulletinList GetBusinessBulletinList(AuthData credentials, Language language, string searchString, string articleId, System.Nullable<int> issueYear, System.Nullable<System.DateTime> issueDate, System.Nullable<int> issue) {
            URPlusGetBusinessBulletinList inValue = new URPlusGetBusinessBulletinList();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.searchString = searchString;
            inValue.articleId = articleId;
            inValue.issueYear = issueYear;
            inValue.issueDate = issueDate;
            inValue.issue = issue;
            return ((JalnotraSKWSSoap)(this)).GetBusinessBulletinList(inValue).URPlusGetBusinessBulletinListResult;
        }
        
        /// <summary>Získání detailu článku OK a VS.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetBusinessBulletinReport1 JalnotraSKWSSoap.GetBusinessBulletinReport(URPlusGetBusinessBulletinReport request) {
            return base.Channel.GetBusinessBulletinReport(request);
        }
        
        public WsResponseOfBusinessBulletinDetail GetBusinessBulletinReport(AuthData credentials, Language language, System.Guid[] bulletinIds, string articleId, System.Nullable<int> issueYear) {
            URPlusGetBusinessBulletinReport inValue = new URPlusGetBusinessBulletinReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.bulletinIds = bulletinIds;
            inValue.articleId = articleId;
            inValue.issueYear = issueYear;
            return ((JalnotraSKWSSoap)(this)).GetBusinessBulletinReport(inValue).URPlusGetBusinessBulletinReportResult;
        }
        
        /// <summary>Získání finanční analýzy.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetFinancialReport1 JalnotraSKWSSoap.GetFinancialReport(URPlusGetFinancialReport request) {
            return base.Channel.GetFinancialReport(request);
        }
        
        public WsResponseOfFinancialReport GetFinancialReport(AuthData credentials, Language language, string ico, System.Nullable<System.DateTime> date, System.Guid[] finStatementGuids) {
            URPlusGetFinancialReport inValue = new URPlusGetFinancialReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.date = date;
            inValue.finStatementGuids = finStatementGuids;
            return ((JalnotraSKWSSoap)(this)).GetFinancialReport(inValue).URPlusGetFinancialReportResult;
        }
        
        /// <summary>Získání seznam účetních závěrek.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetFinancialReportList1 JalnotraSKWSSoap.GetFinancialReportList(URPlusGetFinancialReportList request) {
            return base.Channel.GetFinancialReportList(request);
        }
        
        public WsResponseOfFinancialReportList GetFinancialReportList(AuthData credentials, Language language, string ico) {
            URPlusGetFinancialReportList inValue = new URPlusGetFinancialReportList();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            return ((JalnotraSKWSSoap)(this)).GetFinancialReportList(inValue).URPlusGetFinancialReportListResult;
        }
        
        /// <summary>Získání výpisu dat o odcizených dokladech.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusCheckLostAndStolenDocuments1 JalnotraSKWSSoap.CheckLostAndStolenDocuments(URPlusCheckLostAndStolenDocuments request) {
            return base.Channel.CheckLostAndStolenDocuments(request);
        }
        
        public WsResponseOfLostAndStolenDocument CheckLostAndStolenDocuments(AuthData credentials, Language language, TypeOfDocument docType, string docId, string docSeries, string country) {
            URPlusCheckLostAndStolenDocuments inValue = new URPlusCheckLostAndStolenDocuments();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.docType = docType;
            inValue.docId = docId;
            inValue.docSeries = docSeries;
            inValue.country = country;
            return ((JalnotraSKWSSoap)(this)).CheckLostAndStolenDocuments(inValue).URPlusCheckLostAndStolenDocumentsResult;
        }
        
        /// <summary>Získání dat o exekučních příkazech osob.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPersonsDebts1 JalnotraSKWSSoap.GetPersonsDebts(URPlusGetPersonsDebts request) {
            return base.Channel.GetPersonsDebts(request);
        }
        
        public WsResponseOfPersonsDebtsReport GetPersonsDebts(AuthData credentials, Language language, string name, string city, string street, System.Nullable<bool> debtNote) {
            URPlusGetPersonsDebts inValue = new URPlusGetPersonsDebts();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.name = name;
            inValue.city = city;
            inValue.street = street;
            inValue.debtNote = debtNote;
            return ((JalnotraSKWSSoap)(this)).GetPersonsDebts(inValue).URPlusGetPersonsDebtsResult;
        }
        
        /// <summary>Získání dat o konání valné hromady.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetGeneralAssembliesReport1 JalnotraSKWSSoap.GetGeneralAssembliesReport(URPlusGetGeneralAssembliesReport request) {
            return base.Channel.GetGeneralAssembliesReport(request);
        }
        
        public WsResponseOfGeneralAssembliesReport GetGeneralAssembliesReport(AuthData credentials, Language language, string ico, System.Nullable<System.DateTime> dateOfPublishing, System.Nullable<System.DateTime> dateGaFrom, System.Nullable<System.DateTime> dateGaTo) {
            URPlusGetGeneralAssembliesReport inValue = new URPlusGetGeneralAssembliesReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.dateOfPublishing = dateOfPublishing;
            inValue.dateGaFrom = dateGaFrom;
            inValue.dateGaTo = dateGaTo;
            return ((JalnotraSKWSSoap)(this)).GetGeneralAssembliesReport(inValue).URPlusGetGeneralAssembliesReportResult;
        }
        
        /// <summary>Získání dat o archivu tisku.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPressArchiveReport1 JalnotraSKWSSoap.GetPressArchiveReport(URPlusGetPressArchiveReport request) {
            return base.Channel.GetPressArchiveReport(request);
        }
        
        public WsResponseOfPressArchiveReport GetPressArchiveReport(AuthData credentials, Language language, string ico, string searchString, System.Nullable<System.DateTime> issueDateFrom, System.Nullable<System.DateTime> issueDateTo, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetPressArchiveReport inValue = new URPlusGetPressArchiveReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.searchString = searchString;
            inValue.issueDateFrom = issueDateFrom;
            inValue.issueDateTo = issueDateTo;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetPressArchiveReport(inValue).URPlusGetPressArchiveReportResult;
        }
        
        /// <summary>Získání výpisu dat zastavovacího práva subjektu podle IČ subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetLiensReport1 JalnotraSKWSSoap.GetLiensReport(URPlusGetLiensReport request) {
            return base.Channel.GetLiensReport(request);
        }
        
        public WsResponseOfLiensCompany GetLiensReport(AuthData credentials, Language language, string ico, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetLiensReport inValue = new URPlusGetLiensReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetLiensReport(inValue).URPlusGetLiensReportResult;
        }
        
        /// <summary>Získání výpisu dat zastavovacího práva osoby.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPersonsLiensReport1 JalnotraSKWSSoap.GetPersonsLiensReport(URPlusGetPersonsLiensReport request) {
            return base.Channel.GetPersonsLiensReport(request);
        }
        
        public WsResponseOfLiensPersons GetPersonsLiensReport(AuthData credentials, Language language, string name, string surname, System.DateTime birthdate) {
            URPlusGetPersonsLiensReport inValue = new URPlusGetPersonsLiensReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.name = name;
            inValue.surname = surname;
            inValue.birthdate = birthdate;
            return ((JalnotraSKWSSoap)(this)).GetPersonsLiensReport(inValue).URPlusGetPersonsLiensReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetLiensByVIN1 JalnotraSKWSSoap.GetLiensByVIN(URPlusGetLiensByVIN request) {
            return base.Channel.GetLiensByVIN(request);
        }
        
        public WsResponseOfLiensByVIN GetLiensByVIN(AuthData credentials, Language language, string vin, bool isHistorical, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetLiensByVIN inValue = new URPlusGetLiensByVIN();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.vin = vin;
            inValue.isHistorical = isHistorical;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetLiensByVIN(inValue).URPlusGetLiensByVINResult;
        }
        
        /// <summary>Získání výpisu dat o majetku subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetCompanyPropertiesReport1 JalnotraSKWSSoap.GetCompanyPropertiesReport(URPlusGetCompanyPropertiesReport request) {
            return base.Channel.GetCompanyPropertiesReport(request);
        }
        
        public WsResponseOfPropertiesReportForCompany GetCompanyPropertiesReport(AuthData credentials, Language language, string ico, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetCompanyPropertiesReport inValue = new URPlusGetCompanyPropertiesReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetCompanyPropertiesReport(inValue).URPlusGetCompanyPropertiesReportResult;
        }
        
        /// <summary>Získání výpisu dat o majetku osoby.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPersonsPropertiesReport1 JalnotraSKWSSoap.GetPersonsPropertiesReport(URPlusGetPersonsPropertiesReport request) {
            return base.Channel.GetPersonsPropertiesReport(request);
        }
        
        public WsResponseOfPropertiesReportForPerson GetPersonsPropertiesReport(AuthData credentials, Language language, string hash) {
            URPlusGetPersonsPropertiesReport inValue = new URPlusGetPersonsPropertiesReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.hash = hash;
            return ((JalnotraSKWSSoap)(this)).GetPersonsPropertiesReport(inValue).URPlusGetPersonsPropertiesReportResult;
        }
        
        /// <summary>Získání seznamu osob pro dopatrání se na jejich majetek.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPersonsPropertiesList1 JalnotraSKWSSoap.GetPersonsPropertiesList(URPlusGetPersonsPropertiesList request) {
            return base.Channel.GetPersonsPropertiesList(request);
        }
        
        public WsResponseOfPropertiesPersonsList GetPersonsPropertiesList(AuthData credentials, Language language, string name, System.DateTime dateOfBirth) {
            URPlusGetPersonsPropertiesList inValue = new URPlusGetPersonsPropertiesList();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.name = name;
            inValue.dateOfBirth = dateOfBirth;
            return ((JalnotraSKWSSoap)(this)).GetPersonsPropertiesList(inValue).URPlusGetPersonsPropertiesListResult;
        }
        
        /// <summary>Získání dat o číselnících.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetDictionary1 JalnotraSKWSSoap.GetDictionary(URPlusGetDictionary request) {
            return base.Channel.GetDictionary(request);
        }
        
        public WsResponseOfDictionary GetDictionary(AuthData credentials, Language language, string dictionaryId, string[] dictionaryValues) {
            URPlusGetDictionary inValue = new URPlusGetDictionary();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.dictionaryId = dictionaryId;
            inValue.dictionaryValues = dictionaryValues;
            return ((JalnotraSKWSSoap)(this)).GetDictionary(inValue).URPlusGetDictionaryResult;
        }
        
        /// <summary>Získání výpisu údajů o veřejných zakázkách podle IČ subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPublicProcurementsReport1 JalnotraSKWSSoap.GetPublicProcurementsReport(URPlusGetPublicProcurementsReport request) {
            return base.Channel.GetPublicProcurementsReport(request);
        }
        
        public WsResponseOfPublicProcurementsReport GetPublicProcurementsReport(AuthData credentials, Language language, string ico, System.Nullable<System.DateTime> dateFrom, System.Nullable<System.DateTime> dateTo, System.Nullable<int> position, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetPublicProcurementsReport inValue = new URPlusGetPublicProcurementsReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.dateFrom = dateFrom;
            inValue.dateTo = dateTo;
            inValue.position = position;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetPublicProcurementsReport(inValue).URPlusGetPublicProcurementsReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetRatioBook1 JalnotraSKWSSoap.GetRatioBook(URPlusGetRatioBook request) {
            return base.Channel.GetRatioBook(request);
        }
        
        public WsResponseOfRatioBookReport GetRatioBook(AuthData credentials, Language language, int year, RatioBookForm form, string skNace) {
            URPlusGetRatioBook inValue = new URPlusGetRatioBook();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.year = year;
            inValue.form = form;
            inValue.skNace = skNace;
            return ((JalnotraSKWSSoap)(this)).GetRatioBook(inValue).URPlusGetRatioBookResult;
        }
        
        /// <summary>Získání odvětvové analýzy.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetIndustryAnalysisReport1 JalnotraSKWSSoap.GetIndustryAnalysisReport(URPlusGetIndustryAnalysisReport request) {
            return base.Channel.GetIndustryAnalysisReport(request);
        }
        
        public WsResponseOfIndustryAnalysisReport GetIndustryAnalysisReport(AuthData credentials, Language language, string skNace, bool isStructural, int year) {
            URPlusGetIndustryAnalysisReport inValue = new URPlusGetIndustryAnalysisReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.skNace = skNace;
            inValue.isStructural = isStructural;
            inValue.year = year;
            return ((JalnotraSKWSSoap)(this)).GetIndustryAnalysisReport(inValue).URPlusGetIndustryAnalysisReportResult;
        }
        
        /// <summary>Získání dat z insolvenčního rejstříku (na základě jména a data narození osoby).</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPersonsBankruptcyReport1 JalnotraSKWSSoap.GetPersonsBankruptcyReport(URPlusGetPersonsBankruptcyReport request) {
            return base.Channel.GetPersonsBankruptcyReport(request);
        }
        
        public WsResponseOfPersonsBankruptcyReport20 GetPersonsBankruptcyReport(AuthData credentials, Language language, string name, string surname, System.DateTime birthdate, System.Nullable<System.DateTime> datePublished, System.Nullable<int> count, System.Nullable<int> offset) {
            URPlusGetPersonsBankruptcyReport inValue = new URPlusGetPersonsBankruptcyReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.name = name;
            inValue.surname = surname;
            inValue.birthdate = birthdate;
            inValue.datePublished = datePublished;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetPersonsBankruptcyReport(inValue).URPlusGetPersonsBankruptcyReportResult;
        }
        
        /// <summary>Získání kandidátů-subjektů.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetCandidates1 JalnotraSKWSSoap.GetCandidates(URPlusGetCandidates request) {
            return base.Channel.GetCandidates(request);
        }
        
        public WsResponseOfCandidates GetCandidates(AuthData credentials, Language language, string searchString, SubjectType subjectType, System.Nullable<bool> historicalNames, System.Nullable<bool> nonActiveSubjects, System.Nullable<bool> top100Subjects, string city, string street, string zip, string country, System.Nullable<System.DateTime> dateOfBirth, System.Nullable<bool> geoLocation) {
            URPlusGetCandidates inValue = new URPlusGetCandidates();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.searchString = searchString;
            inValue.subjectType = subjectType;
            inValue.historicalNames = historicalNames;
            inValue.nonActiveSubjects = nonActiveSubjects;
            inValue.top100Subjects = top100Subjects;
            inValue.city = city;
            inValue.street = street;
            inValue.zip = zip;
            inValue.country = country;
            inValue.dateOfBirth = dateOfBirth;
            inValue.geoLocation = geoLocation;
            return ((JalnotraSKWSSoap)(this)).GetCandidates(inValue).URPlusGetCandidatesResult;
        }
        
        /// <summary>Získání výpisu telefonních čísel.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetTelephoneNumbers1 JalnotraSKWSSoap.GetTelephoneNumbers(JalnotraGetTelephoneNumbers request) {
            return base.Channel.GetTelephoneNumbers(request);
        }
        
        public WsResponseOfTelephoneNumbersReport GetTelephoneNumbers(AuthData credentials, string name, string city, string street) {
            JalnotraGetTelephoneNumbers inValue = new JalnotraGetTelephoneNumbers();
            inValue.credentials = credentials;
            inValue.name = name;
            inValue.city = city;
            inValue.street = street;
            return ((JalnotraSKWSSoap)(this)).GetTelephoneNumbers(inValue).JalnotraGetTelephoneNumbersResult;
        }
        
        /// <summary>Získání dokumentu pomocí kódu vystaveného předchozí metodou</summary>
        public WsResponseOfGetDocumentReportOutput GetDocumentByTicket(AuthData credentials, string guid) {
            return base.Channel.GetDocumentByTicket(credentials, guid);
        }
        
        /// <summary>Získání výpisu dat o subjektu podle země registrace.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetGlobalReport1 JalnotraSKWSSoap.GetGlobalReport(JalnotraGetGlobalReport request) {
            return base.Channel.GetGlobalReport(request);
        }
        
        public WsResponseOfGetGlobalReportOutput GetGlobalReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, string currency, System.Nullable<bool> pdf, System.Nullable<bool> geoLocation, System.Nullable<bool> iTradeConsent) {
            JalnotraGetGlobalReport inValue = new JalnotraGetGlobalReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.country = country;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.currency = currency;
            inValue.pdf = pdf;
            inValue.geoLocation = geoLocation;
            inValue.iTradeConsent = iTradeConsent;
            return ((JalnotraSKWSSoap)(this)).GetGlobalReport(inValue).JalnotraGetGlobalReportResult;
        }
        
        /// <summary>Získání výpisu dat o subjektu podle země registrace.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetGlobalMicroReport1 JalnotraSKWSSoap.GetGlobalMicroReport(JalnotraGetGlobalMicroReport request) {
            return base.Channel.GetGlobalMicroReport(request);
        }
        
        public WsResponseOfGetGlobalMicroReportOutput GetGlobalMicroReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, string currency, System.Nullable<bool> pdf, System.Nullable<bool> geoLocation, System.Nullable<bool> iTradeConsent) {
            JalnotraGetGlobalMicroReport inValue = new JalnotraGetGlobalMicroReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.country = country;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.currency = currency;
            inValue.pdf = pdf;
            inValue.geoLocation = geoLocation;
            inValue.iTradeConsent = iTradeConsent;
            return ((JalnotraSKWSSoap)(this)).GetGlobalMicroReport(inValue).JalnotraGetGlobalMicroReportResult;
        }
        
        /// <summary>Získání výpisu dat o subjektu podle země registrace.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetGlobalSimpleReport1 JalnotraSKWSSoap.GetGlobalSimpleReport(JalnotraGetGlobalSimpleReport request) {
            return base.Channel.GetGlobalSimpleReport(request);
        }
        
        public WsResponseOfGetGlobalSimpleReportOutput GetGlobalSimpleReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, string currency, System.Nullable<bool> pdf, System.Nullable<bool> geoLocation, System.Nullable<bool> iTradeConsent) {
            JalnotraGetGlobalSimpleReport inValue = new JalnotraGetGlobalSimpleReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.country = country;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.currency = currency;
            inValue.pdf = pdf;
            inValue.geoLocation = geoLocation;
            inValue.iTradeConsent = iTradeConsent;
            return ((JalnotraSKWSSoap)(this)).GetGlobalSimpleReport(inValue).JalnotraGetGlobalSimpleReportResult;
        }
        
        /// <summary>Získání výpisu o vztazích-propojeních.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetRelationsReport1 JalnotraSKWSSoap.GetRelationsReport(JalnotraGetRelationsReport request) {
            return base.Channel.GetRelationsReport(request);
        }
        
        public WsResponseOfGetGlobalRelationsOutput GetRelationsReport(AuthData credentials, Language language, string country, string ico, System.Nullable<int> entId, int level, bool historical, System.Nullable<int> historyFrom, System.Nullable<bool> lienCreditor, System.Nullable<bool> publicProcurements, System.Nullable<bool> insolvencyCreditor, string currency) {
            JalnotraGetRelationsReport inValue = new JalnotraGetRelationsReport();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.country = country;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.level = level;
            inValue.historical = historical;
            inValue.historyFrom = historyFrom;
            inValue.lienCreditor = lienCreditor;
            inValue.publicProcurements = publicProcurements;
            inValue.insolvencyCreditor = insolvencyCreditor;
            inValue.currency = currency;
            return ((JalnotraSKWSSoap)(this)).GetRelationsReport(inValue).JalnotraGetRelationsReportResult;
        }
        
        /// <summary>AML prověření osoby</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetPersonAMLInfo1 JalnotraSKWSSoap.GetPersonAMLInfo(JalnotraGetPersonAMLInfo request) {
            return base.Channel.GetPersonAMLInfo(request);
        }
        
        public WsResponseOfGetPersonAMLInfoOutput GetPersonAMLInfo(AuthData credentials, string firstName, string lastName, string middleName, Sex sex, string birthDate, string city, string country, System.Nullable<bool> pdf) {
            JalnotraGetPersonAMLInfo inValue = new JalnotraGetPersonAMLInfo();
            inValue.credentials = credentials;
            inValue.firstName = firstName;
            inValue.lastName = lastName;
            inValue.middleName = middleName;
            inValue.sex = sex;
            inValue.birthDate = birthDate;
            inValue.city = city;
            inValue.country = country;
            inValue.pdf = pdf;
            return ((JalnotraSKWSSoap)(this)).GetPersonAMLInfo(inValue).JalnotraGetPersonAMLInfoResult;
        }
        
        /// <summary>AML prověření subjektu</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetCompanyAMLInfo1 JalnotraSKWSSoap.GetCompanyAMLInfo(JalnotraGetCompanyAMLInfo request) {
            return base.Channel.GetCompanyAMLInfo(request);
        }
        
        public WsResponseOfGetCompanyAMLInfoOutput GetCompanyAMLInfo(AuthData credentials, Language language, string ico, System.Nullable<int> entId, string country, EconomicGroupMethodology economicGroupMethodology, System.Nullable<int> economicGroupShare, System.Nullable<bool> pdf) {
            JalnotraGetCompanyAMLInfo inValue = new JalnotraGetCompanyAMLInfo();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.country = country;
            inValue.economicGroupMethodology = economicGroupMethodology;
            inValue.economicGroupShare = economicGroupShare;
            inValue.pdf = pdf;
            return ((JalnotraSKWSSoap)(this)).GetCompanyAMLInfo(inValue).JalnotraGetCompanyAMLInfoResult;
        }
        
        /// <summary>Operace pro vyhledávání exekucí</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraExekuceGet1 JalnotraSKWSSoap.ExekuceGet(JalnotraExekuceGet request) {
            return base.Channel.ExekuceGet(request);
        }
        
        public WsResponseOfExekuceGetOutput ExekuceGet(AuthData credentials, string country, System.Nullable<int> version, string ico, string subjectType, string name, string surname, System.Nullable<System.DateTime> dateOfBirth, string pid, string city, string fileNo, string creRegistrationId) {
            JalnotraExekuceGet inValue = new JalnotraExekuceGet();
            inValue.credentials = credentials;
            inValue.country = country;
            inValue.version = version;
            inValue.ico = ico;
            inValue.subjectType = subjectType;
            inValue.name = name;
            inValue.surname = surname;
            inValue.dateOfBirth = dateOfBirth;
            inValue.pid = pid;
            inValue.city = city;
            inValue.fileNo = fileNo;
            inValue.creRegistrationId = creRegistrationId;
            return ((JalnotraSKWSSoap)(this)).ExekuceGet(inValue).JalnotraExekuceGetResult;
        }
        
        /// <summary>Operace pro získání detailu exekuce</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraExekuceGetDetail1 JalnotraSKWSSoap.ExekuceGetDetail(JalnotraExekuceGetDetail request) {
            return base.Channel.ExekuceGetDetail(request);
        }
        
        public WsResponseOfExekuceGetDetailOutput ExekuceGetDetail(AuthData credentials, System.Nullable<int> version, string country, string code) {
            JalnotraExekuceGetDetail inValue = new JalnotraExekuceGetDetail();
            inValue.credentials = credentials;
            inValue.version = version;
            inValue.country = country;
            inValue.code = code;
            return ((JalnotraSKWSSoap)(this)).ExekuceGetDetail(inValue).JalnotraExekuceGetDetailResult;
        }
        
        /// <summary>Operace pro vyhledávání exekucí</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraExekuceGetSpecificDetails1 JalnotraSKWSSoap.ExekuceGetSpecificDetails(JalnotraExekuceGetSpecificDetails request) {
            return base.Channel.ExekuceGetSpecificDetails(request);
        }
        
        public WsResponseOfExekuceGetSpecificDetailsOutput ExekuceGetSpecificDetails(AuthData credentials, string country, System.Nullable<int> version, string ico, string pid, string subjectType, string name, string surname, System.Nullable<System.DateTime> dateOfBirth, string city, System.Nullable<int> maxExecutions, System.Nullable<int> maxDetails, System.Nullable<short> yearExecutionFrom, System.Nullable<System.DateTime> dateExecutionFrom, System.Nullable<decimal> priceFrom) {
            JalnotraExekuceGetSpecificDetails inValue = new JalnotraExekuceGetSpecificDetails();
            inValue.credentials = credentials;
            inValue.country = country;
            inValue.version = version;
            inValue.ico = ico;
            inValue.pid = pid;
            inValue.subjectType = subjectType;
            inValue.name = name;
            inValue.surname = surname;
            inValue.dateOfBirth = dateOfBirth;
            inValue.city = city;
            inValue.maxExecutions = maxExecutions;
            inValue.maxDetails = maxDetails;
            inValue.yearExecutionFrom = yearExecutionFrom;
            inValue.dateExecutionFrom = dateExecutionFrom;
            inValue.priceFrom = priceFrom;
            return ((JalnotraSKWSSoap)(this)).ExekuceGetSpecificDetails(inValue).JalnotraExekuceGetSpecificDetailsResult;
        }
        
        /// <summary>Vložení subjektu do portfolia.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraAddToPortfolio1 JalnotraSKWSSoap.AddToPortfolio(JalnotraAddToPortfolio request) {
            return base.Channel.AddToPortfolio(request);
        }
        
        public WsResponseOfAddIcToPortfolio AddToPortfolio(AuthData credentials, string ico, System.Nullable<int> entId, string country) {
            JalnotraAddToPortfolio inValue = new JalnotraAddToPortfolio();
            inValue.credentials = credentials;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.country = country;
            return ((JalnotraSKWSSoap)(this)).AddToPortfolio(inValue).JalnotraAddToPortfolioResult;
        }
        
        /// <summary>Odebrání subjektu z portfolia.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraRemoveFromPortfolio1 JalnotraSKWSSoap.RemoveFromPortfolio(JalnotraRemoveFromPortfolio request) {
            return base.Channel.RemoveFromPortfolio(request);
        }
        
        public WsResponseOfRemoveIcFromPortfolio RemoveFromPortfolio(AuthData credentials, string ico, System.Nullable<int> entId, string country) {
            JalnotraRemoveFromPortfolio inValue = new JalnotraRemoveFromPortfolio();
            inValue.credentials = credentials;
            inValue.ico = ico;
            inValue.entId = entId;
            inValue.country = country;
            return ((JalnotraSKWSSoap)(this)).RemoveFromPortfolio(inValue).JalnotraRemoveFromPortfolioResult;
        }
        
        /// <summary>Získání portfolia.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetPortfolio1 JalnotraSKWSSoap.GetPortfolio(JalnotraGetPortfolio request) {
            return base.Channel.GetPortfolio(request);
        }
        
        public WsResponseOfGetPortfolioOutput GetPortfolio(AuthData credentials, string country) {
            JalnotraGetPortfolio inValue = new JalnotraGetPortfolio();
            inValue.credentials = credentials;
            inValue.country = country;
            return ((JalnotraSKWSSoap)(this)).GetPortfolio(inValue).JalnotraGetPortfolioResult;
        }
        
        /// <summary>Získání aktualizací.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetUpdates21 JalnotraSKWSSoap.GetUpdates2(JalnotraGetUpdates2 request) {
            return base.Channel.GetUpdates2(request);
        }
        
        public WsResponseOfGetUpdates2Output GetUpdates2(AuthData credentials, string country, System.Nullable<int> entId, System.DateTime date1, bool negativeInfo, bool relations, bool companyEvents, bool financialFigures, string language, System.Nullable<int> count, System.Nullable<int> offset) {
            JalnotraGetUpdates2 inValue = new JalnotraGetUpdates2();
            inValue.credentials = credentials;
            inValue.country = country;
            inValue.entId = entId;
            inValue.date1 = date1;
            inValue.negativeInfo = negativeInfo;
            inValue.relations = relations;
            inValue.companyEvents = companyEvents;
            inValue.financialFigures = financialFigures;
            inValue.language = language;
            inValue.count = count;
            inValue.offset = offset;
            return ((JalnotraSKWSSoap)(this)).GetUpdates2(inValue).JalnotraGetUpdates2Result;
        }
        
        /// <summary>Získání výpisu globálního ověření subjektu.</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalnotraGetGlobalVerification1 JalnotraSKWSSoap.GetGlobalVerification(JalnotraGetGlobalVerification request) {
            return base.Channel.GetGlobalVerification(request);
        }
        
        public WsResponseOfGetGlobalVerificationOutput GetGlobalVerification(AuthData credentials, GetGlobalVerificationInput GetGlobalVerificationInput) {
            JalnotraGetGlobalVerification inValue = new JalnotraGetGlobalVerification();
            inValue.credentials = credentials;
            inValue.GetGlobalVerificationInput = GetGlobalVerificationInput;
            return ((JalnotraSKWSSoap)(this)).GetGlobalVerification(inValue).JalnotraGetGlobalVerificationResult;
        }
        
        /// <summary>Získání výpisu osoby ve vlastnictví nemovitosti</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        URPlusGetPropertiesOwnershipDocument1 JalnotraSKWSSoap.GetPropertiesOwnershipDocument(URPlusGetPropertiesOwnershipDocument request) {
            return base.Channel.GetPropertiesOwnershipDocument(request);
        }
        
        public WsResponseOfPropertiesOwnershipDocument20 GetPropertiesOwnershipDocument(AuthData credentials, Language language, int cadastralUnitId, int documentNo, string name, System.Nullable<System.DateTime> dateOfBirth, string ico) {
            URPlusGetPropertiesOwnershipDocument inValue = new URPlusGetPropertiesOwnershipDocument();
            inValue.credentials = credentials;
            inValue.language = language;
            inValue.cadastralUnitId = cadastralUnitId;
            inValue.documentNo = documentNo;
            inValue.name = name;
            inValue.dateOfBirth = dateOfBirth;
            inValue.ico = ico;
            return ((JalnotraSKWSSoap)(this)).GetPropertiesOwnershipDocument(inValue).URPlusGetPropertiesOwnershipDocumentResult;
        }
        
        /// <summary>Kandidáti na výpis vlastníka z katastru nemovitostí</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CUZKGetCandidates1 JalnotraSKWSSoap.CuzkGetCandidates(CUZKGetCandidates request) {
            return base.Channel.CuzkGetCandidates(request);
        }
        
        public WsResponseOfOSListType CuzkGetCandidates(AuthData credentials, string name, string surname, string pid, System.Nullable<System.DateTime> dateOfBirth, string ico, System.Nullable<System.DateTime> dateTo) {
            CUZKGetCandidates inValue = new CUZKGetCandidates();
            inValue.credentials = credentials;
            inValue.name = name;
            inValue.surname = surname;
            inValue.pid = pid;
            inValue.dateOfBirth = dateOfBirth;
            inValue.ico = ico;
            inValue.dateTo = dateTo;
            return ((JalnotraSKWSSoap)(this)).CuzkGetCandidates(inValue).CUZKGetCandidatesResult;
        }
        
        /// <summary>Výpis z katastru nemovitostí</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CUZKGetOverview1 JalnotraSKWSSoap.CuzkGetOverview(CUZKGetOverview request) {
            return base.Channel.CuzkGetOverview(request);
        }
        
        public WsResponseOfCuzkOverview CuzkGetOverview(AuthData credentials, long idOs, System.Nullable<System.DateTime> dateTo) {
            CUZKGetOverview inValue = new CUZKGetOverview();
            inValue.credentials = credentials;
            inValue.idOs = idOs;
            inValue.dateTo = dateTo;
            return ((JalnotraSKWSSoap)(this)).CuzkGetOverview(inValue).CUZKGetOverviewResult;
        }
        
        /// <summary>Výpis z katastru nemovitostí</summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CUZKGetOverviewDirect1 JalnotraSKWSSoap.CuzkGetOverviewDirect(CUZKGetOverviewDirect request) {
            return base.Channel.CuzkGetOverviewDirect(request);
        }
        
        public WsResponseOfCuzkOverviewDirect CuzkGetOverviewDirect(AuthData credentials, string name, string surname, string pid, System.Nullable<System.DateTime> dateTo) {
            CUZKGetOverviewDirect inValue = new CUZKGetOverviewDirect();
            inValue.credentials = credentials;
            inValue.name = name;
            inValue.surname = surname;
            inValue.pid = pid;
            inValue.dateTo = dateTo;
            return ((JalnotraSKWSSoap)(this)).CuzkGetOverviewDirect(inValue).CUZKGetOverviewDirectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CUZKGetDocument1 JalnotraSKWSSoap.CuzkGetDocument(CUZKGetDocument request) {
            return base.Channel.CuzkGetDocument(request);
        }
        
        public WsResponseOfCuzkDocument CuzkGetDocument(AuthData credentials, System.Nullable<int> lvId, System.Nullable<int> cadastreCode, System.Nullable<int> documentNumber, System.Nullable<System.DateTime> dateTo) {
            CUZKGetDocument inValue = new CUZKGetDocument();
            inValue.credentials = credentials;
            inValue.lvId = lvId;
            inValue.cadastreCode = cadastreCode;
            inValue.documentNumber = documentNumber;
            inValue.dateTo = dateTo;
            return ((JalnotraSKWSSoap)(this)).CuzkGetDocument(inValue).CUZKGetDocumentResult;
        }
    }
}
