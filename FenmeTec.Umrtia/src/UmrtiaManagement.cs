using System;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1", ConfigurationName="UmrtiaManagement")]
public interface UmrtiaManagement
{
    
    [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
    [System.ServiceModel.FaultContractAttribute(typeof(www.wsudzs.sk.lorvirex.portal.umrtia._1._11.Fault), Action="", Name="Fault")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [return: System.ServiceModel.MessageParameterAttribute(Name="Umrtie")]
    getUmrtieByResponse getUmrtieBy(getUmrtieBy request);
    
    [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
    System.Threading.Tasks.Task<getUmrtieByResponse> getUmrtieByAsync(getUmrtieBy request);
}
