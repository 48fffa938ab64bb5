namespace FenmeTec.RFO {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorMsg", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")]
    public enum ErrorMsg : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = -1,
    }
}


namespace FenmeTec.RFO {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RFO.Iwsexekucie")]
    public interface Iwsexekucie {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Iwsexekucie/GetVyhladanieOsoby", ReplyAction="http://tempuri.org/Iwsexekucie/GetVyhladanieOsobyResponse")]
        MsgTransEnvTypeOutVyhladanie GetVyhladanieOsoby(RegobIn regobIn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Iwsexekucie/GetZoznam", ReplyAction="http://tempuri.org/Iwsexekucie/GetZoznamResponse")]
        MsgTransEnvTypeOutZoznam GetZoznam(GetZoznamRequest getZoznamRequest, TIOS[] ifos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Iwsexekucie/GetZoznamRozsireny", ReplyAction="http://tempuri.org/Iwsexekucie/GetZoznamRozsirenyResponse")]
        MsgTransEnvTypeOutZoznamRozsireny GetZoznamRozsireny(GetZoznamRequest getZoznamRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Iwsexekucie/GetDataOsoby", ReplyAction="http://tempuri.org/Iwsexekucie/GetDataOsobyResponse")]
        MsgUOO GetDataOsoby(GetZoznamRequest getZoznamRequest);
    }
}
