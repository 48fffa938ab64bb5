using System;
using System.ServiceModel;

namespace ConsoleApplication1.ServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", ConfigurationName = "ServiceReference.UmrtiaManagement")]
    public interface UmrtiaManagement
    {
        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fault), Action = "", Name = "Fault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Umrtie")]
        getUmrtieByResponse getUmrtieBy(getUmrtieBy request);
    }
}
