namespace FenmeTec.SocPoistModule.ServiceReference {
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SudexWSClient : System.ServiceModel.ClientBase<SudexWS>, SudexWS {
        
        public SudexWSClient() {
        }
        
        public SudexWSClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SudexWSClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SudexWSClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SudexWSClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws8ServiceResponse1 SudexWS.Ws8Service(Ws8ServiceRequest1 request) {
            return base.Channel.Ws8Service(request);
        }
        
        public Ws8ServiceResponse Ws8Service(Ws8ServiceRequest Ws8ServiceRequest) {
            Ws8ServiceRequest1 inValue = new Ws8ServiceRequest1();
            inValue.Ws8ServiceRequest = Ws8ServiceRequest;
            Ws8ServiceResponse1 retVal = ((SudexWS)(this)).Ws8Service(inValue);
            return retVal.Ws8ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws8ServiceResponse1> SudexWS.Ws8ServiceAsync(Ws8ServiceRequest1 request) {
            return base.Channel.Ws8ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws8ServiceResponse1> Ws8ServiceAsync(Ws8ServiceRequest Ws8ServiceRequest) {
            Ws8ServiceRequest1 inValue = new Ws8ServiceRequest1();
            inValue.Ws8ServiceRequest = Ws8ServiceRequest;
            return ((SudexWS)(this)).Ws8ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws2ServiceResponse1 SudexWS.Ws2Service(Ws2ServiceRequest1 request) {
            return base.Channel.Ws2Service(request);
        }
        
        public Ws2ServiceResponse Ws2Service(Ws2ServiceRequest Ws2ServiceRequest) {
            Ws2ServiceRequest1 inValue = new Ws2ServiceRequest1();
            inValue.Ws2ServiceRequest = Ws2ServiceRequest;
            Ws2ServiceResponse1 retVal = ((SudexWS)(this)).Ws2Service(inValue);
            return retVal.Ws2ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws2ServiceResponse1> SudexWS.Ws2ServiceAsync(Ws2ServiceRequest1 request) {
            return base.Channel.Ws2ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws2ServiceResponse1> Ws2ServiceAsync(Ws2ServiceRequest Ws2ServiceRequest) {
            Ws2ServiceRequest1 inValue = new Ws2ServiceRequest1();
            inValue.Ws2ServiceRequest = Ws2ServiceRequest;
            return ((SudexWS)(this)).Ws2ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws1ServiceResponse1 SudexWS.Ws1Service(Ws1ServiceRequest1 request) {
            return base.Channel.Ws1Service(request);
        }

        public Ws1ServiceResponse Ws1Service(Ws1ServiceRequest Ws1ServiceRequest) {
            Ws1ServiceRequest1 inValue = new Ws1ServiceRequest1();
            inValue.Ws1ServiceRequest = Ws1ServiceRequest;
            Ws1ServiceResponse1 retVal = ((SudexWS)(this)).Ws1Service(inValue);
            return retVal.Ws1ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws1ServiceResponse1> SudexWS.Ws1ServiceAsync(Ws1ServiceRequest1 request) {
            return base.Channel.Ws1ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws1ServiceResponse1> Ws1ServiceAsync(Ws1ServiceRequest Ws1ServiceRequest) {
            Ws1ServiceRequest1 inValue = new Ws1ServiceRequest1();
            inValue.Ws1ServiceRequest = Ws1ServiceRequest;
            return ((SudexWS)(this)).Ws1ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws3ServiceResponse1 SudexWS.Ws3Service(Ws3ServiceRequest1 request) {
            return base.Channel.Ws3Service(request);
        }
        
        public Ws3ServiceResponse Ws3Service(Ws3ServiceRequest Ws3ServiceRequest) {
            Ws3ServiceRequest1 inValue = new Ws3ServiceRequest1();
            inValue.Ws3ServiceRequest = Ws3ServiceRequest;
            Ws3ServiceResponse1 retVal = ((SudexWS)(this)).Ws3Service(inValue);
            return retVal.Ws3ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws3ServiceResponse1> SudexWS.Ws3ServiceAsync(Ws3ServiceRequest1 request) {
            return base.Channel.Ws3ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws3ServiceResponse1> Ws3ServiceAsync(Ws3ServiceRequest Ws3ServiceRequest) {
            Ws3ServiceRequest1 inValue = new Ws3ServiceRequest1();
            inValue.Ws3ServiceRequest = Ws3ServiceRequest;
            return ((SudexWS)(this)).Ws3ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws4ServiceResponse1 SudexWS.Ws4Service(Ws4ServiceRequest1 request) {
            return base.Channel.Ws4Service(request);
        }
        
        public Ws4ServiceResponse Ws4Service(Ws4ServiceRequest Ws4ServiceRequest) {
            Ws4ServiceRequest1 inValue = new Ws4ServiceRequest1();
            inValue.Ws4ServiceRequest = Ws4ServiceRequest;
            Ws4ServiceResponse1 retVal = ((SudexWS)(this)).Ws4Service(inValue);
            return retVal.Ws4ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws4ServiceResponse1> SudexWS.Ws4ServiceAsync(Ws4ServiceRequest1 request) {
            return base.Channel.Ws4ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws4ServiceResponse1> Ws4ServiceAsync(Ws4ServiceRequest Ws4ServiceRequest) {
            Ws4ServiceRequest1 inValue = new Ws4ServiceRequest1();
            inValue.Ws4ServiceRequest = Ws4ServiceRequest;
            return ((SudexWS)(this)).Ws4ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws5ServiceResponse1 SudexWS.Ws5Service(Ws5ServiceRequest1 request) {
            return base.Channel.Ws5Service(request);
        }
        
        public Ws5ServiceResponse Ws5Service(Ws5ServiceRequest Ws5ServiceRequest) {
            Ws5ServiceRequest1 inValue = new Ws5ServiceRequest1();
            inValue.Ws5ServiceRequest = Ws5ServiceRequest;
            Ws5ServiceResponse1 retVal = ((SudexWS)(this)).Ws5Service(inValue);
            return retVal.Ws5ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws5ServiceResponse1> SudexWS.Ws5ServiceAsync(Ws5ServiceRequest1 request) {
            return base.Channel.Ws5ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws5ServiceResponse1> Ws5ServiceAsync(Ws5ServiceRequest Ws5ServiceRequest) {
            Ws5ServiceRequest1 inValue = new Ws5ServiceRequest1();
            inValue.Ws5ServiceRequest = Ws5ServiceRequest;
            return ((SudexWS)(this)).Ws5ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws6ServiceResponse1 SudexWS.Ws6Service(Ws6ServiceRequest1 request) {
            return base.Channel.Ws6Service(request);
        }
        
        public Ws6ServiceResponse Ws6Service(Ws6ServiceRequest Ws6ServiceRequest) {
            Ws6ServiceRequest1 inValue = new Ws6ServiceRequest1();
            inValue.Ws6ServiceRequest = Ws6ServiceRequest;
            Ws6ServiceResponse1 retVal = ((SudexWS)(this)).Ws6Service(inValue);
            return retVal.Ws6ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws6ServiceResponse1> SudexWS.Ws6ServiceAsync(Ws6ServiceRequest1 request) {
            return base.Channel.Ws6ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws6ServiceResponse1> Ws6ServiceAsync(Ws6ServiceRequest Ws6ServiceRequest) {
            Ws6ServiceRequest1 inValue = new Ws6ServiceRequest1();
            inValue.Ws6ServiceRequest = Ws6ServiceRequest;
            return ((SudexWS)(this)).Ws6ServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Ws7ServiceResponse1 SudexWS.Ws7Service(Ws7ServiceRequest1 request) {
            return base.Channel.Ws7Service(request);
        }
        
        public Ws7ServiceResponse Ws7Service(Ws7ServiceRequest Ws7ServiceRequest) {
            Ws7ServiceRequest1 inValue = new Ws7ServiceRequest1();
            inValue.Ws7ServiceRequest = Ws7ServiceRequest;
            Ws7ServiceResponse1 retVal = ((SudexWS)(this)).Ws7Service(inValue);
            return retVal.Ws7ServiceResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Ws7ServiceResponse1> SudexWS.Ws7ServiceAsync(Ws7ServiceRequest1 request) {
            return base.Channel.Ws7ServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<Ws7ServiceResponse1> Ws7ServiceAsync(Ws7ServiceRequest Ws7ServiceRequest) {
            Ws7ServiceRequest1 inValue = new Ws7ServiceRequest1();
            inValue.Ws7ServiceRequest = Ws7ServiceRequest;
            return ((SudexWS)(this)).Ws7ServiceAsync(inValue);
        }
    }
}
