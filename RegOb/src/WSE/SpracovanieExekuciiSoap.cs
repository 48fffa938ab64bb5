namespace FenmeTec.WSE {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/", ConfigurationName="WSE.SpracovanieExekuciiSoap")]
    public interface SpracovanieExekuciiSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="OdblokovanieVozidiel", ReplyAction="*")]
        FenmeTec.WSE.OdblokovanieVozidielResponse OdblokovanieVozidiel(FenmeTec.WSE.OdblokovanieVozidielRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="PotvrdenieBlokacie", ReplyAction="*")]
        FenmeTec.WSE.PotvrdenieBlokacieResponse PotvrdenieBlokacie(FenmeTec.WSE.PotvrdenieBlokacieRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="VratZoznamVozidiel", ReplyAction="*")]
        FenmeTec.WSE.VratZoznamVozidielResponse VratZoznamVozidiel(FenmeTec.WSE.VratZoznamVozidielRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="VratZoznamVozidielV1", ReplyAction="*")]
        FenmeTec.WSE.VratZoznamVozidielV1Response VratZoznamVozidielV1(FenmeTec.WSE.VratZoznamVozidielV1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="VyhladanieSubjektu", ReplyAction="*")]
        FenmeTec.WSE.VyhladanieSubjektuResponse VyhladanieSubjektu(FenmeTec.WSE.VyhladanieSubjektuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ZablokovanieVozidiel", ReplyAction="*")]
        FenmeTec.WSE.ZablokovanieVozidielResponse ZablokovanieVozidiel(FenmeTec.WSE.ZablokovanieVozidielRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ZalozenieExekucie", ReplyAction="*")]
        FenmeTec.WSE.VlozExekuciuResponse VlozExekuciu(FenmeTec.WSE.VlozExekuciuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ManualneOdblokovanie", ReplyAction="*")]
        FenmeTec.WSE.ManualneOdblokovanieResponse ManualneOdblokovanie(FenmeTec.WSE.ManualneOdblokovanieRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="SpoplatneneDotazy", ReplyAction="*")]
        FenmeTec.WSE.SpoplatneneDotazyResponse SpoplatneneDotazy(FenmeTec.WSE.SpoplatneneDotazyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="NajdiExekuciu", ReplyAction="*")]
        FenmeTec.WSE.NajdiExekuciuResponse NajdiExekuciu(FenmeTec.WSE.NajdiExekuciuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="MessageOfTheDay", ReplyAction="*")]
        FenmeTec.WSE.MessageOfTheDayResponse MessageOfTheDay(FenmeTec.WSE.MessageOfTheDayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="OverenieOsobyRegob", ReplyAction="*")]
        FenmeTec.WSE.OverenieOsobyRegobResponse OverenieOsobyRegob(FenmeTec.WSE.OverenieOsobyRegobRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="ZoznamBlokovanychVozLeasing", ReplyAction="*")]
        FenmeTec.WSE.ZoznamBlokovanychVozLeasingResponse ZoznamBlokovanychVozLeasing(FenmeTec.WSE.ZoznamBlokovanychVozLeasingRequest request);
    }
}
