namespace ePodatelna.Ardaco {
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://web.qsign.ardaco.com/Registry/")]
    public partial class RegistryIssueRequestType : RegistryRequestType {
        
        private IssueRequestParametersType issueRequestParametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IssueRequestParametersType IssueRequestParameters {
            get {
                return this.issueRequestParametersField;
            }
            set {
                this.issueRequestParametersField = value;
                this.RaisePropertyChanged("IssueRequestParameters");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EpoUpvsWebServicesClient : System.ServiceModel.ClientBase<EpoUpvsWebServices>, EpoUpvsWebServices {
        
        public EpoUpvsWebServicesClient() {
        }
        
        public EpoUpvsWebServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EpoUpvsWebServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EpoUpvsWebServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EpoUpvsWebServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUnprocessedMessagesResponse1 EpoUpvsWebServices.getUnprocessedMessages(getUnprocessedMessages request) {
            return base.Channel.getUnprocessedMessages(request);
        }
        
        public GetUnprocessedMessagesResponse getUnprocessedMessages(string clientId) {
            getUnprocessedMessages inValue = new getUnprocessedMessages();
            inValue.clientId = clientId;
            getUnprocessedMessagesResponse1 retVal = ((EpoUpvsWebServices)(this)).getUnprocessedMessages(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEdeskInfo2Response EpoUpvsWebServices.getEdeskInfo2(getEdeskInfo2 request) {
            return base.Channel.getEdeskInfo2(request);
        }
        
        public IdentityData[] getEdeskInfo2(string clientId, IdentityRequestType identityRequest, SearchType searchType, PagingType paging) {
            getEdeskInfo2 inValue = new getEdeskInfo2();
            inValue.clientId = clientId;
            inValue.identityRequest = identityRequest;
            inValue.searchType = searchType;
            inValue.paging = paging;
            getEdeskInfo2Response retVal = ((EpoUpvsWebServices)(this)).getEdeskInfo2(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEdeskInfoResponse EpoUpvsWebServices.getEdeskInfo(getEdeskInfo request) {
            return base.Channel.getEdeskInfo(request);
        }
        
        public IdentityData[] getEdeskInfo(string clientId, IdentityRequestType identityRequest) {
            getEdeskInfo inValue = new getEdeskInfo();
            inValue.clientId = clientId;
            inValue.identityRequest = identityRequest;
            getEdeskInfoResponse retVal = ((EpoUpvsWebServices)(this)).getEdeskInfo(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMessageResponse1 EpoUpvsWebServices.getMessage(getMessage request) {
            return base.Channel.getMessage(request);
        }
        
        public GetMessageResponse getMessage(string clientId, long messageId) {
            getMessage inValue = new getMessage();
            inValue.clientId = clientId;
            inValue.messageId = messageId;
            getMessageResponse1 retVal = ((EpoUpvsWebServices)(this)).getMessage(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        sendMessageResponse1 EpoUpvsWebServices.sendMessage(sendMessage request) {
            return base.Channel.sendMessage(request);
        }
        
        public SendMessageResponse sendMessage(RegistryRequestType request) {
            sendMessage inValue = new sendMessage();
            inValue.request = request;
            sendMessageResponse1 retVal = ((EpoUpvsWebServices)(this)).sendMessage(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        confirmUnprocessedMessagesResponse1 EpoUpvsWebServices.confirmUnprocessedMessages(confirmUnprocessedMessages request) {
            return base.Channel.confirmUnprocessedMessages(request);
        }
        
        public ConfirmUnprocessedMessagesResponse confirmUnprocessedMessages(string clientId, long[] messageId) {
            confirmUnprocessedMessages inValue = new confirmUnprocessedMessages();
            inValue.clientId = clientId;
            inValue.messageId = messageId;
            confirmUnprocessedMessagesResponse1 retVal = ((EpoUpvsWebServices)(this)).confirmUnprocessedMessages(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        authorizeDeliveryResponse1 EpoUpvsWebServices.authorizeDelivery(authorizeDelivery request) {
            return base.Channel.authorizeDelivery(request);
        }
        
        public AuthorizeDeliveryResponse authorizeDelivery(RegistryRequestType request) {
            authorizeDelivery inValue = new authorizeDelivery();
            inValue.request = request;
            authorizeDeliveryResponse1 retVal = ((EpoUpvsWebServices)(this)).authorizeDelivery(inValue);
            return retVal.@return;
        }
    }
}
