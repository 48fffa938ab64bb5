#pragma warning disable 1591

namespace FenmeTec.WSE {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SpracovanieExekuciiSoapClient : System.ServiceModel.ClientBase<FenmeTec.WSE.SpracovanieExekuciiSoap>, FenmeTec.WSE.SpracovanieExekuciiSoap {
        
        public SpracovanieExekuciiSoapClient() {
        }
        
        public SpracovanieExekuciiSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SpracovanieExekuciiSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SpracovanieExekuciiSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SpracovanieExekuciiSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.OdblokovanieVozidielResponse FenmeTec.WSE.SpracovanieExekuciiSoap.OdblokovanieVozidiel(FenmeTec.WSE.OdblokovanieVozidielRequest request) {
            return base.Channel.OdblokovanieVozidiel(request);
        }
        
        public string OdblokovanieVozidiel(ArrayOfInt idVozidla, int idExekucie, string CER, string ICE, string kontoDodavatel, string IRISPassword, string IU) {
            FenmeTec.WSE.OdblokovanieVozidielRequest inValue = new FenmeTec.WSE.OdblokovanieVozidielRequest();
            inValue.Body = new FenmeTec.WSE.OdblokovanieVozidielRequestBody();
            inValue.Body.idVozidla = idVozidla;
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.CER = CER;
            inValue.Body.ICE = ICE;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            FenmeTec.WSE.OdblokovanieVozidielResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).OdblokovanieVozidiel(inValue);
            return retVal.Body.OdblokovanieVozidielResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.PotvrdenieBlokacieResponse FenmeTec.WSE.SpracovanieExekuciiSoap.PotvrdenieBlokacie(FenmeTec.WSE.PotvrdenieBlokacieRequest request) {
            return base.Channel.PotvrdenieBlokacie(request);
        }
        
        public string PotvrdenieBlokacie(int idRozhodnutia, int idExekucie, int idSubjektEvo, int idVozidla, string kontoDodavatel, string ICE, string idPovinny, string IRISPassword, string IU) {
            FenmeTec.WSE.PotvrdenieBlokacieRequest inValue = new FenmeTec.WSE.PotvrdenieBlokacieRequest();
            inValue.Body = new FenmeTec.WSE.PotvrdenieBlokacieRequestBody();
            inValue.Body.idRozhodnutia = idRozhodnutia;
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.idSubjektEvo = idSubjektEvo;
            inValue.Body.idVozidla = idVozidla;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.ICE = ICE;
            inValue.Body.idPovinny = idPovinny;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            FenmeTec.WSE.PotvrdenieBlokacieResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).PotvrdenieBlokacie(inValue);
            return retVal.Body.PotvrdenieBlokacieResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.VratZoznamVozidielResponse FenmeTec.WSE.SpracovanieExekuciiSoap.VratZoznamVozidiel(FenmeTec.WSE.VratZoznamVozidielRequest request) {
            return base.Channel.VratZoznamVozidiel(request);
        }
        
        public string VratZoznamVozidiel(int idExekucie, int idSubjektEvo, int posledneVozidloVI, string kontoDodavatel, string ICE, string IRISPassword, string IU, bool flag) {
            FenmeTec.WSE.VratZoznamVozidielRequest inValue = new FenmeTec.WSE.VratZoznamVozidielRequest();
            inValue.Body = new FenmeTec.WSE.VratZoznamVozidielRequestBody();
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.idSubjektEvo = idSubjektEvo;
            inValue.Body.posledneVozidloVI = posledneVozidloVI;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.ICE = ICE;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            inValue.Body.flag = flag;
            FenmeTec.WSE.VratZoznamVozidielResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).VratZoznamVozidiel(inValue);
            return retVal.Body.VratZoznamVozidielResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.VratZoznamVozidielV1Response FenmeTec.WSE.SpracovanieExekuciiSoap.VratZoznamVozidielV1(FenmeTec.WSE.VratZoznamVozidielV1Request request) {
            return base.Channel.VratZoznamVozidielV1(request);
        }
        
        public FenmeTec.WSE.ArrayOfString VratZoznamVozidielV1(int idExekucie, int idSubjektEvo, int posledneVozidloVI, string kontoDodavatel, string ICE, string IRISPassword, string IU, bool flag) {
            FenmeTec.WSE.VratZoznamVozidielV1Request inValue = new FenmeTec.WSE.VratZoznamVozidielV1Request();
            inValue.Body = new FenmeTec.WSE.VratZoznamVozidielV1RequestBody();
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.idSubjektEvo = idSubjektEvo;
            inValue.Body.posledneVozidloVI = posledneVozidloVI;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.ICE = ICE;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            inValue.Body.flag = flag;
            FenmeTec.WSE.VratZoznamVozidielV1Response retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).VratZoznamVozidielV1(inValue);
            return retVal.Body.VratZoznamVozidielV1Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.VyhladanieSubjektuResponse FenmeTec.WSE.SpracovanieExekuciiSoap.VyhladanieSubjektu(FenmeTec.WSE.VyhladanieSubjektuRequest request) {
            return base.Channel.VyhladanieSubjektu(request);
        }
        
        public string VyhladanieSubjektu(int idSubjektEvo, int idExekucie, string priezvisko, string datumNarodenia, string rodneCislo, string nazovFirmy, string ICO, string ICE, string kontoDodavatel, string IRISPassword, string IU, bool flag) {
            FenmeTec.WSE.VyhladanieSubjektuRequest inValue = new FenmeTec.WSE.VyhladanieSubjektuRequest();
            inValue.Body = new FenmeTec.WSE.VyhladanieSubjektuRequestBody();
            inValue.Body.idSubjektEvo = idSubjektEvo;
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.priezvisko = priezvisko;
            inValue.Body.datumNarodenia = datumNarodenia;
            inValue.Body.rodneCislo = rodneCislo;
            inValue.Body.nazovFirmy = nazovFirmy;
            inValue.Body.ICO = ICO;
            inValue.Body.ICE = ICE;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            inValue.Body.flag = flag;
            FenmeTec.WSE.VyhladanieSubjektuResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).VyhladanieSubjektu(inValue);
            return retVal.Body.VyhladanieSubjektuResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.ZablokovanieVozidielResponse FenmeTec.WSE.SpracovanieExekuciiSoap.ZablokovanieVozidiel(FenmeTec.WSE.ZablokovanieVozidielRequest request) {
            return base.Channel.ZablokovanieVozidiel(request);
        }
        
        public string ZablokovanieVozidiel(FenmeTec.WSE.ArrayOfInt idVozidla, int idExekucie, int idSubjektEvo, string povinnyId, string blokovatVsetky, string kontoDodavatel, string ICE, string IRISPassword, string IU) {
            FenmeTec.WSE.ZablokovanieVozidielRequest inValue = new FenmeTec.WSE.ZablokovanieVozidielRequest();
            inValue.Body = new FenmeTec.WSE.ZablokovanieVozidielRequestBody();
            inValue.Body.idVozidla = idVozidla;
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.idSubjektEvo = idSubjektEvo;
            inValue.Body.povinnyId = povinnyId;
            inValue.Body.blokovatVsetky = blokovatVsetky;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.ICE = ICE;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            FenmeTec.WSE.ZablokovanieVozidielResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).ZablokovanieVozidiel(inValue);
            return retVal.Body.ZablokovanieVozidielResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.VlozExekuciuResponse FenmeTec.WSE.SpracovanieExekuciiSoap.VlozExekuciu(FenmeTec.WSE.VlozExekuciuRequest request) {
            return base.Channel.VlozExekuciu(request);
        }
        
        public string VlozExekuciu(string ICE, int idExekucie, string idPovinny, string CER, string CEX, string ROZ, string DVP, int OKR, string MNO, string PRZ, string DNR, string RDC, string NZF, string ICO, string ULC, string MST, System.Nullable<System.DateTime> UEX, string kontoDodavatel, string IRISPassword, string IU) {
            FenmeTec.WSE.VlozExekuciuRequest inValue = new FenmeTec.WSE.VlozExekuciuRequest();
            inValue.Body = new FenmeTec.WSE.VlozExekuciuRequestBody();
            inValue.Body.ICE = ICE;
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.idPovinny = idPovinny;
            inValue.Body.CER = CER;
            inValue.Body.CEX = CEX;
            inValue.Body.ROZ = ROZ;
            inValue.Body.DVP = DVP;
            inValue.Body.OKR = OKR;
            inValue.Body.MNO = MNO;
            inValue.Body.PRZ = PRZ;
            inValue.Body.DNR = DNR;
            inValue.Body.RDC = RDC;
            inValue.Body.NZF = NZF;
            inValue.Body.ICO = ICO;
            inValue.Body.ULC = ULC;
            inValue.Body.MST = MST;
            inValue.Body.UEX = UEX;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            FenmeTec.WSE.VlozExekuciuResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).VlozExekuciu(inValue);
            return retVal.Body.VlozExekuciuResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.ManualneOdblokovanieResponse FenmeTec.WSE.SpracovanieExekuciiSoap.ManualneOdblokovanie(FenmeTec.WSE.ManualneOdblokovanieRequest request) {
            return base.Channel.ManualneOdblokovanie(request);
        }
        
        public string ManualneOdblokovanie(string ICE, System.Nullable<System.DateTime> DatumOd, System.Nullable<System.DateTime> DatumDo, string kontoDodavatel, string IRISPassword) {
            FenmeTec.WSE.ManualneOdblokovanieRequest inValue = new FenmeTec.WSE.ManualneOdblokovanieRequest();
            inValue.Body = new FenmeTec.WSE.ManualneOdblokovanieRequestBody();
            inValue.Body.ICE = ICE;
            inValue.Body.DatumOd = DatumOd;
            inValue.Body.DatumDo = DatumDo;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            FenmeTec.WSE.ManualneOdblokovanieResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).ManualneOdblokovanie(inValue);
            return retVal.Body.ManualneOdblokovanieResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.SpoplatneneDotazyResponse FenmeTec.WSE.SpracovanieExekuciiSoap.SpoplatneneDotazy(FenmeTec.WSE.SpoplatneneDotazyRequest request) {
            return base.Channel.SpoplatneneDotazy(request);
        }
        
        public string SpoplatneneDotazy(string ICE, System.DateTime datumOd, System.DateTime datumDo, string kontoDodavatel, string IRISPassword) {
            FenmeTec.WSE.SpoplatneneDotazyRequest inValue = new FenmeTec.WSE.SpoplatneneDotazyRequest();
            inValue.Body = new FenmeTec.WSE.SpoplatneneDotazyRequestBody();
            inValue.Body.ICE = ICE;
            inValue.Body.datumOd = datumOd;
            inValue.Body.datumDo = datumDo;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            FenmeTec.WSE.SpoplatneneDotazyResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).SpoplatneneDotazy(inValue);
            return retVal.Body.SpoplatneneDotazyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.NajdiExekuciuResponse FenmeTec.WSE.SpracovanieExekuciiSoap.NajdiExekuciu(FenmeTec.WSE.NajdiExekuciuRequest request) {
            return base.Channel.NajdiExekuciu(request);
        }
        
        public string NajdiExekuciu(string cisloEx, string ICE, string kontoDodavatel, string IRISPassword, int idExekucie) {
            FenmeTec.WSE.NajdiExekuciuRequest inValue = new FenmeTec.WSE.NajdiExekuciuRequest();
            inValue.Body = new FenmeTec.WSE.NajdiExekuciuRequestBody();
            inValue.Body.cisloEx = cisloEx;
            inValue.Body.ICE = ICE;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.idExekucie = idExekucie;
            FenmeTec.WSE.NajdiExekuciuResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).NajdiExekuciu(inValue);
            return retVal.Body.NajdiExekuciuResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.MessageOfTheDayResponse FenmeTec.WSE.SpracovanieExekuciiSoap.MessageOfTheDay(FenmeTec.WSE.MessageOfTheDayRequest request) {
            return base.Channel.MessageOfTheDay(request);
        }
        
        public string MessageOfTheDay(System.DateTime datum, string hsl) {
            FenmeTec.WSE.MessageOfTheDayRequest inValue = new FenmeTec.WSE.MessageOfTheDayRequest();
            inValue.Body = new FenmeTec.WSE.MessageOfTheDayRequestBody();
            inValue.Body.datum = datum;
            inValue.Body.hsl = hsl;
            FenmeTec.WSE.MessageOfTheDayResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).MessageOfTheDay(inValue);
            return retVal.Body.MessageOfTheDayResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.OverenieOsobyRegobResponse FenmeTec.WSE.SpracovanieExekuciiSoap.OverenieOsobyRegob(FenmeTec.WSE.OverenieOsobyRegobRequest request) {
            return base.Channel.OverenieOsobyRegob(request);
        }
        
        public string OverenieOsobyRegob(int idExekucie, string ICE, string ME, string PR, string DN, string RC, string kontoDodavatel, string IRISPassword, string IU) {
            FenmeTec.WSE.OverenieOsobyRegobRequest inValue = new FenmeTec.WSE.OverenieOsobyRegobRequest();
            inValue.Body = new FenmeTec.WSE.OverenieOsobyRegobRequestBody();
            inValue.Body.idExekucie = idExekucie;
            inValue.Body.ICE = ICE;
            inValue.Body.ME = ME;
            inValue.Body.PR = PR;
            inValue.Body.DN = DN;
            inValue.Body.RC = RC;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            inValue.Body.IU = IU;
            FenmeTec.WSE.OverenieOsobyRegobResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).OverenieOsobyRegob(inValue);
            return retVal.Body.OverenieOsobyRegobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FenmeTec.WSE.ZoznamBlokovanychVozLeasingResponse FenmeTec.WSE.SpracovanieExekuciiSoap.ZoznamBlokovanychVozLeasing(FenmeTec.WSE.ZoznamBlokovanychVozLeasingRequest request) {
            return base.Channel.ZoznamBlokovanychVozLeasing(request);
        }
        
        public string ZoznamBlokovanychVozLeasing(string ICE, string kontoDodavatel, string IRISPassword) {
            FenmeTec.WSE.ZoznamBlokovanychVozLeasingRequest inValue = new FenmeTec.WSE.ZoznamBlokovanychVozLeasingRequest();
            inValue.Body = new FenmeTec.WSE.ZoznamBlokovanychVozLeasingRequestBody();
            inValue.Body.ICE = ICE;
            inValue.Body.kontoDodavatel = kontoDodavatel;
            inValue.Body.IRISPassword = IRISPassword;
            FenmeTec.WSE.ZoznamBlokovanychVozLeasingResponse retVal = ((FenmeTec.WSE.SpracovanieExekuciiSoap)(this)).ZoznamBlokovanychVozLeasing(inValue);
            return retVal.Body.ZoznamBlokovanychVozLeasingResult;
        }
    }
}

#pragma warning restore 1591
