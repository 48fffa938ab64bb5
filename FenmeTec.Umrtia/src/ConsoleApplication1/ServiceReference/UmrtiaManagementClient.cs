namespace ConsoleApplication1.ServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UmrtiaManagementClient : System.ServiceModel.ClientBase<ConsoleApplication1.ServiceReference.UmrtiaManagement>, ConsoleApplication1.ServiceReference.UmrtiaManagement {
        
        public UmrtiaManagementClient() {
        }
        
        public UmrtiaManagementClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UmrtiaManagementClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UmrtiaManagementClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UmrtiaManagementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConsoleApplication1.ServiceReference.getUmrtieByResponse ConsoleApplication1.ServiceReference.UmrtiaManagement.getUmrtieBy(ConsoleApplication1.ServiceReference.getUmrtieBy request) {
            return base.Channel.getUmrtieBy(request);
        }
        
        public ConsoleApplication1.ServiceReference.umrtia[] getUmrtieBy(string Meno, string Priezvisko, string RodneCislo) {
            ConsoleApplication1.ServiceReference.getUmrtieBy inValue = new ConsoleApplication1.ServiceReference.getUmrtieBy();
            inValue.Meno = Meno;
            inValue.Priezvisko = Priezvisko;
            inValue.RodneCislo = RodneCislo;
            ConsoleApplication1.ServiceReference.getUmrtieByResponse retVal = ((ConsoleApplication1.ServiceReference.UmrtiaManagement)(this)).getUmrtieBy(inValue);
            return retVal.Umrtie;
        }
    }
}
