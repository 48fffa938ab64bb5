/*
 * Declares the client-side SOAP contract of a remote reporting service and the message shapes used
 * by its operations. Every operation is sent under a fixed SOAP action, accepts any reply action
 * and is serialized with XmlSerializer, faults included. Each response class wraps exactly one
 * result element in a wrapper whose name is the action's last segment followed by Response. C#
 * method and class names can change freely; the service matches on the Action strings, wrapper
 * names, namespaces and member names.
 */
namespace FenmeTec.UrPlusService {
    using System.ServiceModel;

    // The service contract and the reply message contracts of the service reference; the client
    // (JalnotraSKWSSoapClient.cs) and the request message contracts go with them.

    [ServiceContract(Namespace="https://ws.urplus.sk", ConfigurationName="UrPlusService.JalnotraSKWSSoap")]
    public interface JalnotraSKWSSoap {
        /// <summary>
        /// ReplyAction "*" lets the client accept a reply whatever its action header says, and
        /// SupportFaults makes XmlSerializer handle fault details too. The method name GetReport
        /// differs from its action URPlusReply. The request goes out as URPlusReply1, and the reply
        /// comes back as URPlusReply2 under the URPlusReplyResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusReply", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusReply2 GetReport(URPlusReply1 request);

        /// <summary>
        /// Here and in every later operation that takes a request message, the reply class is the
        /// request class name with 1 appended. URPlusGetSimpleReport goes out, and
        /// URPlusGetSimpleReport1 comes back holding a WsResponseOfSimpleReport.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetSimpleReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetSimpleReport1 GetSimpleReport(URPlusGetSimpleReport request);

        /// <summary>
        /// The method name drops the URPlus prefix that the action carries. Only the action string
        /// and the message contracts reach the service, so renaming the method leaves the message
        /// unchanged. The result comes back as a WsResponseOfGeneralReport.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetGeneralReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetGeneralReport1 GetGeneralReport(URPlusGetGeneralReport request);

        /// <summary>
        /// Answers with a WsResponseOfCompanyList inside the URPlusGetCompanyListResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetCompanyList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetCompanyList1 GetCompanyList(URPlusGetCompanyList request);

        /// <summary>
        /// Answers with a WsResponseOfDebtsOverdue, read from the URPlusGetDebtsOverdueResult
        /// element.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetDebtsOverdue", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetDebtsOverdue1 GetDebtsOverdue(URPlusGetDebtsOverdue request);

        /// <summary>
        /// Answers with a WsResponseOfBankruptcyReport; GetPersonsBankruptcyReport is a separate
        /// operation with its own action and message types.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetBankruptcyReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetBankruptcyReport1 GetBankruptcyReport(URPlusGetBankruptcyReport request);

        /// <summary>
        /// Answers with a WsResponseOfLiquidations under the URPlusGetLiquidationsResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetLiquidations", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetLiquidations1 GetLiquidations(URPlusGetLiquidations request);

        /// <summary>
        /// Answers with a WsResponseOfBusinessBulletinList; GetBusinessBulletinReport below returns
        /// WsResponseOfBusinessBulletinDetail instead.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetBusinessBulletinList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetBusinessBulletinList1 GetBusinessBulletinList(URPlusGetBusinessBulletinList request);

        /// <summary>
        /// The operation and wrapper say Report, but the reply type says Detail:
        /// URPlusGetBusinessBulletinReportResponse carries a WsResponseOfBusinessBulletinDetail.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetBusinessBulletinReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetBusinessBulletinReport1 GetBusinessBulletinReport(URPlusGetBusinessBulletinReport request);

        /// <summary>
        /// Answers with a WsResponseOfFinancialReport; the list of reports comes from
        /// GetFinancialReportList, which has its own action.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetFinancialReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetFinancialReport1 GetFinancialReport(URPlusGetFinancialReport request);

        /// <summary>
        /// Answers with a WsResponseOfFinancialReportList under the
        /// URPlusGetFinancialReportListResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetFinancialReportList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetFinancialReportList1 GetFinancialReportList(URPlusGetFinancialReportList request);

        /// <summary>
        /// The method name starts with Check rather than Get, following its action; the reply
        /// carries a WsResponseOfLostAndStolenDocument.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusCheckLostAndStolenDocuments", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusCheckLostAndStolenDocuments1 CheckLostAndStolenDocuments(URPlusCheckLostAndStolenDocuments request);

        /// <summary>
        /// Answers with a WsResponseOfPersonsDebtsReport, although the operation name has no Report
        /// suffix.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPersonsDebts", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPersonsDebts1 GetPersonsDebts(URPlusGetPersonsDebts request);

        /// <summary>
        /// Answers with a WsResponseOfGeneralAssembliesReport, read from
        /// URPlusGetGeneralAssembliesReportResult.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetGeneralAssembliesReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetGeneralAssembliesReport1 GetGeneralAssembliesReport(URPlusGetGeneralAssembliesReport request);

        /// <summary>
        /// Answers with a WsResponseOfPressArchiveReport under the
        /// URPlusGetPressArchiveReportResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPressArchiveReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPressArchiveReport1 GetPressArchiveReport(URPlusGetPressArchiveReport request);

        /// <summary>
        /// Answers with a WsResponseOfLiensCompany, while GetPersonsLiensReport below returns
        /// WsResponseOfLiensPersons.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetLiensReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetLiensReport1 GetLiensReport(URPlusGetLiensReport request);

        /// <summary>
        /// Answers with a WsResponseOfLiensPersons under the URPlusGetPersonsLiensReportResponse
        /// wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPersonsLiensReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPersonsLiensReport1 GetPersonsLiensReport(URPlusGetPersonsLiensReport request);

        /// <summary>
        /// Answers with a WsResponseOfLiensByVIN, read from URPlusGetLiensByVINResult.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetLiensByVIN", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetLiensByVIN1 GetLiensByVIN(URPlusGetLiensByVIN request);

        /// <summary>
        /// Answers with a WsResponseOfPropertiesReportForCompany; the person counterpart is
        /// GetPersonsPropertiesReport.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetCompanyPropertiesReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetCompanyPropertiesReport1 GetCompanyPropertiesReport(URPlusGetCompanyPropertiesReport request);

        /// <summary>
        /// Answers with a WsResponseOfPropertiesReportForPerson under the
        /// URPlusGetPersonsPropertiesReportResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPersonsPropertiesReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPersonsPropertiesReport1 GetPersonsPropertiesReport(URPlusGetPersonsPropertiesReport request);

        /// <summary>
        /// Answers with a WsResponseOfPropertiesPersonsList, a different type from the report that
        /// GetPersonsPropertiesReport returns.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPersonsPropertiesList", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPersonsPropertiesList1 GetPersonsPropertiesList(URPlusGetPersonsPropertiesList request);

        /// <summary>
        /// Answers with a WsResponseOfDictionary under the URPlusGetDictionaryResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetDictionary", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetDictionary1 GetDictionary(URPlusGetDictionary request);

        /// <summary>
        /// Answers with a WsResponseOfPublicProcurementsReport, read from
        /// URPlusGetPublicProcurementsReportResult.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPublicProcurementsReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPublicProcurementsReport1 GetPublicProcurementsReport(URPlusGetPublicProcurementsReport request);

        /// <summary>
        /// The method name lacks the Report suffix that its reply type WsResponseOfRatioBookReport
        /// carries.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetRatioBook", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetRatioBook1 GetRatioBook(URPlusGetRatioBook request);

        /// <summary>
        /// Answers with a WsResponseOfIndustryAnalysisReport under the
        /// URPlusGetIndustryAnalysisReportResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetIndustryAnalysisReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetIndustryAnalysisReport1 GetIndustryAnalysisReport(URPlusGetIndustryAnalysisReport request);

        /// <summary>
        /// Answers with a WsResponseOfPersonsBankruptcyReport20, a different type from the
        /// WsResponseOfBankruptcyReport that GetBankruptcyReport returns.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPersonsBankruptcyReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPersonsBankruptcyReport1 GetPersonsBankruptcyReport(URPlusGetPersonsBankruptcyReport request);

        /// <summary>
        /// Answers with a WsResponseOfCandidates; CuzkGetCandidates further down is a separate
        /// operation whose reply is a WsResponseOfOSListType.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetCandidates", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetCandidates1 GetCandidates(URPlusGetCandidates request);

        /// <summary>
        /// This action carries the Jalnotra prefix instead of URPlus, and its request and reply
        /// classes follow it; the reply holds a WsResponseOfTelephoneNumbersReport.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetTelephoneNumbers", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetTelephoneNumbers1 GetTelephoneNumbers(JalnotraGetTelephoneNumbers request);

        /// <summary>
        /// Unlike the other operations, this one takes plain parameters, so WCF builds the request
        /// wrapper from the method name GetDocumentByTicket and the parameter names credentials and
        /// guid. Renaming the method or either parameter changes the message. The return value is
        /// read from the GetDocumentByTicketResult element inside a GetDocumentByTicketResponse
        /// wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/GetDocumentByTicket", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        WsResponseOfGetDocumentReportOutput GetDocumentByTicket(AuthData credentials, string guid);

        /// <summary>
        /// Answers with a WsResponseOfGetGlobalReportOutput; the Micro and Simple variants below
        /// have their own actions and output types.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetGlobalReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetGlobalReport1 GetGlobalReport(JalnotraGetGlobalReport request);

        /// <summary>
        /// Answers with a WsResponseOfGetGlobalMicroReportOutput under the
        /// JalnotraGetGlobalMicroReportResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetGlobalMicroReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetGlobalMicroReport1 GetGlobalMicroReport(JalnotraGetGlobalMicroReport request);

        /// <summary>
        /// Answers with a WsResponseOfGetGlobalSimpleReportOutput, a different type from the
        /// WsResponseOfSimpleReport of GetSimpleReport.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetGlobalSimpleReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetGlobalSimpleReport1 GetGlobalSimpleReport(JalnotraGetGlobalSimpleReport request);

        /// <summary>
        /// The reply type is WsResponseOfGetGlobalRelationsOutput, named differently from the
        /// operation's RelationsReport.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetRelationsReport", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetRelationsReport1 GetRelationsReport(JalnotraGetRelationsReport request);

        /// <summary>
        /// Answers with a WsResponseOfGetPersonAMLInfoOutput; GetCompanyAMLInfo below has its own
        /// action and reply type.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetPersonAMLInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetPersonAMLInfo1 GetPersonAMLInfo(JalnotraGetPersonAMLInfo request);

        /// <summary>
        /// Answers with a WsResponseOfGetCompanyAMLInfoOutput under the
        /// JalnotraGetCompanyAMLInfoResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetCompanyAMLInfo", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetCompanyAMLInfo1 GetCompanyAMLInfo(JalnotraGetCompanyAMLInfo request);

        /// <summary>
        /// The method name drops only the Jalnotra prefix of its action; the reply holds a
        /// WsResponseOfExekuceGetOutput.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraExekuceGet", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraExekuceGet1 ExekuceGet(JalnotraExekuceGet request);

        /// <summary>
        /// Answers with a WsResponseOfExekuceGetDetailOutput under the
        /// JalnotraExekuceGetDetailResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraExekuceGetDetail", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraExekuceGetDetail1 ExekuceGetDetail(JalnotraExekuceGetDetail request);

        /// <summary>
        /// Answers with a WsResponseOfExekuceGetSpecificDetailsOutput, a type separate from the
        /// ExekuceGetDetail output.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraExekuceGetSpecificDetails", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraExekuceGetSpecificDetails1 ExekuceGetSpecificDetails(JalnotraExekuceGetSpecificDetails request);

        /// <summary>
        /// Answers with a WsResponseOfAddIcToPortfolio; the Ic in the reply type name does not
        /// appear in the action.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraAddToPortfolio", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraAddToPortfolio1 AddToPortfolio(JalnotraAddToPortfolio request);

        /// <summary>
        /// Answers with a WsResponseOfRemoveIcFromPortfolio under the
        /// JalnotraRemoveFromPortfolioResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraRemoveFromPortfolio", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraRemoveFromPortfolio1 RemoveFromPortfolio(JalnotraRemoveFromPortfolio request);

        /// <summary>
        /// Answers with a WsResponseOfGetPortfolioOutput, read from JalnotraGetPortfolioResult.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetPortfolio", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetPortfolio1 GetPortfolio(JalnotraGetPortfolio request);

        /// <summary>
        /// The trailing 2 belongs to the action name, so the reply class JalnotraGetUpdates21 is
        /// JalnotraGetUpdates2 with 1 appended. It carries a WsResponseOfGetUpdates2Output.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetUpdates2", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetUpdates21 GetUpdates2(JalnotraGetUpdates2 request);

        /// <summary>
        /// Answers with a WsResponseOfGetGlobalVerificationOutput under the
        /// JalnotraGetGlobalVerificationResponse wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/JalnotraGetGlobalVerification", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        JalnotraGetGlobalVerification1 GetGlobalVerification(JalnotraGetGlobalVerification request);

        /// <summary>
        /// This action uses the URPlus prefix again; the reply holds a
        /// WsResponseOfPropertiesOwnershipDocument20.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/URPlusGetPropertiesOwnershipDocument", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        URPlusGetPropertiesOwnershipDocument1 GetPropertiesOwnershipDocument(URPlusGetPropertiesOwnershipDocument request);

        /// <summary>
        /// The method name writes Cuzk in mixed case, while the action keeps CUZK in upper case.
        /// Only the action string is sent, so the two can differ. The reply holds a
        /// WsResponseOfOSListType.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/CUZKGetCandidates", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        CUZKGetCandidates1 CuzkGetCandidates(CUZKGetCandidates request);

        /// <summary>
        /// Answers with a WsResponseOfCuzkOverview; CuzkGetOverviewDirect below has its own action
        /// and reply type.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/CUZKGetOverview", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        CUZKGetOverview1 CuzkGetOverview(CUZKGetOverview request);

        /// <summary>
        /// Answers with a WsResponseOfCuzkOverviewDirect under the CUZKGetOverviewDirectResponse
        /// wrapper.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/CUZKGetOverviewDirect", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        CUZKGetOverviewDirect1 CuzkGetOverviewDirect(CUZKGetOverviewDirect request);

        /// <summary>
        /// Answers with a WsResponseOfCuzkDocument, read from CUZKGetDocumentResult.
        /// </summary>
        [OperationContract(Action="https://ws.urplus.sk/CUZKGetDocument", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        CUZKGetDocument1 CuzkGetDocument(CUZKGetDocument request);
    }

    /// <summary>
    /// This class is GetReport's request: its wrapper URPlusReply matches the action name, and its
    /// single member carries a URPlusRequest.
    /// </summary>
    [MessageContract(WrapperName="URPlusReply", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusReply1 {
        /// <summary>
        /// With no Name given, the element takes the field's name, URPlusRequest, in the contract
        /// namespace, so renaming the field changes the element the service receives.
        /// </summary>
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public URPlusRequest URPlusRequest;
    }

    /// <summary>
    /// IsWrapped with WrapperName means the reply body must be a single URPlusReplyResponse element
    /// in the contract namespace to be read into this class.
    /// </summary>
    [MessageContract(WrapperName="URPlusReplyResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusReply2 {
        /// <summary>
        /// Order 0 marks the only body member; its element name is the field name
        /// URPlusReplyResult, and its content is read as a URPlusReply.
        /// </summary>
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public URPlusReply URPlusReplyResult;
    }

    [MessageContract(WrapperName="URPlusGetSimpleReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetSimpleReport1 {
        /// <summary>
        /// The field must keep the name URPlusGetSimpleReportResult, because that name is the
        /// element read from the reply.
        /// </summary>
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfSimpleReport URPlusGetSimpleReportResult;
    }

    [MessageContract(WrapperName="URPlusGetGeneralReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetGeneralReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGeneralReport URPlusGetGeneralReportResult;
    }

    [MessageContract(WrapperName="URPlusGetCompanyListResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetCompanyList1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfCompanyList URPlusGetCompanyListResult;
    }

    /// <summary>
    /// Returned by GetDebtsOverdue; the class name plays no part on the wire, only the wrapper and
    /// member names do.
    /// </summary>
    [MessageContract(WrapperName="URPlusGetDebtsOverdueResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetDebtsOverdue1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfDebtsOverdue URPlusGetDebtsOverdueResult;
    }

    [MessageContract(WrapperName="URPlusGetBankruptcyReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetBankruptcyReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfBankruptcyReport URPlusGetBankruptcyReportResult;
    }

    [MessageContract(WrapperName="URPlusGetLiquidationsResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetLiquidations1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfLiquidations URPlusGetLiquidationsResult;
    }

    [MessageContract(WrapperName="URPlusGetBusinessBulletinListResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetBusinessBulletinList1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfBusinessBulletinList URPlusGetBusinessBulletinListResult;
    }

    [MessageContract(WrapperName="URPlusGetBusinessBulletinReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetBusinessBulletinReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfBusinessBulletinDetail URPlusGetBusinessBulletinReportResult;
    }

    /// <summary>
    /// Returned by GetFinancialReport; its single result element is URPlusGetFinancialReportResult.
    /// </summary>
    [MessageContract(WrapperName="URPlusGetFinancialReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetFinancialReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfFinancialReport URPlusGetFinancialReportResult;
    }

    [MessageContract(WrapperName="URPlusGetFinancialReportListResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetFinancialReportList1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfFinancialReportList URPlusGetFinancialReportListResult;
    }

    [MessageContract(WrapperName="URPlusCheckLostAndStolenDocumentsResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusCheckLostAndStolenDocuments1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfLostAndStolenDocument URPlusCheckLostAndStolenDocumentsResult;
    }

    [MessageContract(WrapperName="URPlusGetPersonsDebtsResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPersonsDebts1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPersonsDebtsReport URPlusGetPersonsDebtsResult;
    }

    [MessageContract(WrapperName="URPlusGetGeneralAssembliesReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetGeneralAssembliesReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGeneralAssembliesReport URPlusGetGeneralAssembliesReportResult;
    }

    [MessageContract(WrapperName="URPlusGetPressArchiveReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPressArchiveReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPressArchiveReport URPlusGetPressArchiveReportResult;
    }

    /// <summary>
    /// Returned by GetLiensReport, although the wrapper and member names say LiensReport and the
    /// content type says LiensCompany.
    /// </summary>
    [MessageContract(WrapperName="URPlusGetLiensReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetLiensReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfLiensCompany URPlusGetLiensReportResult;
    }

    [MessageContract(WrapperName="URPlusGetPersonsLiensReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPersonsLiensReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfLiensPersons URPlusGetPersonsLiensReportResult;
    }

    [MessageContract(WrapperName="URPlusGetLiensByVINResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetLiensByVIN1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfLiensByVIN URPlusGetLiensByVINResult;
    }

    [MessageContract(WrapperName="URPlusGetCompanyPropertiesReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetCompanyPropertiesReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPropertiesReportForCompany URPlusGetCompanyPropertiesReportResult;
    }

    [MessageContract(WrapperName="URPlusGetPersonsPropertiesReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPersonsPropertiesReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPropertiesReportForPerson URPlusGetPersonsPropertiesReportResult;
    }

    /// <summary>
    /// Returned by GetPersonsPropertiesList; the result element
    /// URPlusGetPersonsPropertiesListResult is read as WsResponseOfPropertiesPersonsList.
    /// </summary>
    [MessageContract(WrapperName="URPlusGetPersonsPropertiesListResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPersonsPropertiesList1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPropertiesPersonsList URPlusGetPersonsPropertiesListResult;
    }

    [MessageContract(WrapperName="URPlusGetDictionaryResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetDictionary1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfDictionary URPlusGetDictionaryResult;
    }

    [MessageContract(WrapperName="URPlusGetPublicProcurementsReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPublicProcurementsReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPublicProcurementsReport URPlusGetPublicProcurementsReportResult;
    }

    [MessageContract(WrapperName="URPlusGetRatioBookResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetRatioBook1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfRatioBookReport URPlusGetRatioBookResult;
    }

    [MessageContract(WrapperName="URPlusGetIndustryAnalysisReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetIndustryAnalysisReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfIndustryAnalysisReport URPlusGetIndustryAnalysisReportResult;
    }

    [MessageContract(WrapperName="URPlusGetPersonsBankruptcyReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPersonsBankruptcyReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPersonsBankruptcyReport20 URPlusGetPersonsBankruptcyReportResult;
    }

    [MessageContract(WrapperName="URPlusGetCandidatesResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetCandidates1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfCandidates URPlusGetCandidatesResult;
    }

    [MessageContract(WrapperName="JalnotraGetTelephoneNumbersResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetTelephoneNumbers1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfTelephoneNumbersReport JalnotraGetTelephoneNumbersResult;
    }

    /// <summary>
    /// The reply has to match the wrapper, JalnotraGetGlobalReportResponse in the contract
    /// namespace, not the class name.
    /// </summary>
    [MessageContract(WrapperName="JalnotraGetGlobalReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetGlobalReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetGlobalReportOutput JalnotraGetGlobalReportResult;
    }

    [MessageContract(WrapperName="JalnotraGetGlobalMicroReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetGlobalMicroReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetGlobalMicroReportOutput JalnotraGetGlobalMicroReportResult;
    }

    [MessageContract(WrapperName="JalnotraGetGlobalSimpleReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetGlobalSimpleReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetGlobalSimpleReportOutput JalnotraGetGlobalSimpleReportResult;
    }

    [MessageContract(WrapperName="JalnotraGetRelationsReportResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetRelationsReport1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetGlobalRelationsOutput JalnotraGetRelationsReportResult;
    }

    /// <summary>
    /// Returned by GetPersonAMLInfo; the wrapper name keeps the Jalnotra prefix that the method
    /// name drops.
    /// </summary>
    [MessageContract(WrapperName="JalnotraGetPersonAMLInfoResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetPersonAMLInfo1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetPersonAMLInfoOutput JalnotraGetPersonAMLInfoResult;
    }

    [MessageContract(WrapperName="JalnotraGetCompanyAMLInfoResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetCompanyAMLInfo1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetCompanyAMLInfoOutput JalnotraGetCompanyAMLInfoResult;
    }

    [MessageContract(WrapperName="JalnotraExekuceGetResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraExekuceGet1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfExekuceGetOutput JalnotraExekuceGetResult;
    }

    [MessageContract(WrapperName="JalnotraExekuceGetDetailResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraExekuceGetDetail1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfExekuceGetDetailOutput JalnotraExekuceGetDetailResult;
    }

    [MessageContract(WrapperName="JalnotraExekuceGetSpecificDetailsResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraExekuceGetSpecificDetails1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfExekuceGetSpecificDetailsOutput JalnotraExekuceGetSpecificDetailsResult;
    }

    /// <summary>
    /// Returned by AddToPortfolio; the member name comes from the action, while the type name adds
    /// Ic.
    /// </summary>
    [MessageContract(WrapperName="JalnotraAddToPortfolioResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraAddToPortfolio1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfAddIcToPortfolio JalnotraAddToPortfolioResult;
    }

    [MessageContract(WrapperName="JalnotraRemoveFromPortfolioResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraRemoveFromPortfolio1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfRemoveIcFromPortfolio JalnotraRemoveFromPortfolioResult;
    }

    [MessageContract(WrapperName="JalnotraGetPortfolioResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetPortfolio1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetPortfolioOutput JalnotraGetPortfolioResult;
    }

    /// <summary>
    /// Only JalnotraGetUpdates2Response and JalnotraGetUpdates2Result are matched; the class name
    /// JalnotraGetUpdates21 never appears in the message.
    /// </summary>
    [MessageContract(WrapperName="JalnotraGetUpdates2Response", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetUpdates21 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetUpdates2Output JalnotraGetUpdates2Result;
    }

    [MessageContract(WrapperName="JalnotraGetGlobalVerificationResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class JalnotraGetGlobalVerification1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfGetGlobalVerificationOutput JalnotraGetGlobalVerificationResult;
    }

    /// <summary>
    /// Returned by GetPropertiesOwnershipDocument under the
    /// URPlusGetPropertiesOwnershipDocumentResponse wrapper.
    /// </summary>
    [MessageContract(WrapperName="URPlusGetPropertiesOwnershipDocumentResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class URPlusGetPropertiesOwnershipDocument1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfPropertiesOwnershipDocument20 URPlusGetPropertiesOwnershipDocumentResult;
    }

    [MessageContract(WrapperName="CUZKGetCandidatesResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetCandidates1 {
        /// <summary>
        /// The member is named CUZKGetCandidatesResult but typed WsResponseOfOSListType: the
        /// element name picks the member, and the field type decides how its content is read.
        /// </summary>
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfOSListType CUZKGetCandidatesResult;
    }

    [MessageContract(WrapperName="CUZKGetOverviewResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetOverview1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfCuzkOverview CUZKGetOverviewResult;
    }

    [MessageContract(WrapperName="CUZKGetOverviewDirectResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetOverviewDirect1 {
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfCuzkOverviewDirect CUZKGetOverviewDirectResult;
    }

    [MessageContract(WrapperName="CUZKGetDocumentResponse", WrapperNamespace="https://ws.urplus.sk", IsWrapped=true)]
    public class CUZKGetDocument1 {
        /// <summary>
        /// The last reply of the contract: CuzkGetDocument's result is read from the
        /// CUZKGetDocumentResult element into a WsResponseOfCuzkDocument.
        /// </summary>
        [MessageBodyMember(Namespace="https://ws.urplus.sk", Order=0)]
        public WsResponseOfCuzkDocument CUZKGetDocumentResult;
    }
}
