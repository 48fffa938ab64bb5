#pragma warning disable 1591

namespace FenmeTec.WSE {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VratZoznamVozidielRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idExekucie;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idSubjektEvo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int posledneVozidloVI;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string IRISPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string IU;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool flag;
        
        public VratZoznamVozidielRequestBody() {
        }
        
        public VratZoznamVozidielRequestBody(int idExekucie, int idSubjektEvo, int posledneVozidloVI, string kontoDodavatel, string ICE, string IRISPassword, string IU, bool flag) {
            this.idExekucie = idExekucie;
            this.idSubjektEvo = idSubjektEvo;
            this.posledneVozidloVI = posledneVozidloVI;
            this.kontoDodavatel = kontoDodavatel;
            this.ICE = ICE;
            this.IRISPassword = IRISPassword;
            this.IU = IU;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VratZoznamVozidielV1RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idExekucie;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idSubjektEvo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int posledneVozidloVI;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string IRISPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string IU;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool flag;
        
        public VratZoznamVozidielV1RequestBody() {
        }
        
        public VratZoznamVozidielV1RequestBody(int idExekucie, int idSubjektEvo, int posledneVozidloVI, string kontoDodavatel, string ICE, string IRISPassword, string IU, bool flag) {
            this.idExekucie = idExekucie;
            this.idSubjektEvo = idSubjektEvo;
            this.posledneVozidloVI = posledneVozidloVI;
            this.kontoDodavatel = kontoDodavatel;
            this.ICE = ICE;
            this.IRISPassword = IRISPassword;
            this.IU = IU;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VyhladanieSubjektuRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int idSubjektEvo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idExekucie;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string priezvisko;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string datumNarodenia;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string rodneCislo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string nazovFirmy;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ICO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string IRISPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string IU;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public bool flag;
        
        public VyhladanieSubjektuRequestBody() {
        }
        
        public VyhladanieSubjektuRequestBody(int idSubjektEvo, int idExekucie, string priezvisko, string datumNarodenia, string rodneCislo, string nazovFirmy, string ICO, string ICE, string kontoDodavatel, string IRISPassword, string IU, bool flag) {
            this.idSubjektEvo = idSubjektEvo;
            this.idExekucie = idExekucie;
            this.priezvisko = priezvisko;
            this.datumNarodenia = datumNarodenia;
            this.rodneCislo = rodneCislo;
            this.nazovFirmy = nazovFirmy;
            this.ICO = ICO;
            this.ICE = ICE;
            this.kontoDodavatel = kontoDodavatel;
            this.IRISPassword = IRISPassword;
            this.IU = IU;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class ZablokovanieVozidielRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfInt idVozidla;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idExekucie;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int idSubjektEvo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string povinnyId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string blokovatVsetky;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string IRISPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string IU;
        
        public ZablokovanieVozidielRequestBody() {
        }
        
        public ZablokovanieVozidielRequestBody(ArrayOfInt idVozidla, int idExekucie, int idSubjektEvo, string povinnyId, string blokovatVsetky, string kontoDodavatel, string ICE, string IRISPassword, string IU) {
            this.idVozidla = idVozidla;
            this.idExekucie = idExekucie;
            this.idSubjektEvo = idSubjektEvo;
            this.povinnyId = povinnyId;
            this.blokovatVsetky = blokovatVsetky;
            this.kontoDodavatel = kontoDodavatel;
            this.ICE = ICE;
            this.IRISPassword = IRISPassword;
            this.IU = IU;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VlozExekuciuRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int idExekucie;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string idPovinny;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string CER;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string CEX;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ROZ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string DVP;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int OKR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string MNO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string PRZ;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string DNR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string RDC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string NZF;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ICO;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ULC;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string MST;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.Nullable<System.DateTime> UEX;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string IRISPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string IU;
        
        public VlozExekuciuRequestBody() {
        }
        
        public VlozExekuciuRequestBody(string ICE, int idExekucie, string idPovinny, string CER, string CEX, string ROZ, string DVP, int OKR, string MNO, string PRZ, string DNR, string RDC, string NZF, string ICO, string ULC, string MST, System.Nullable<System.DateTime> UEX, string kontoDodavatel, string IRISPassword, string IU) {
            this.ICE = ICE;
            this.idExekucie = idExekucie;
            this.idPovinny = idPovinny;
            this.CER = CER;
            this.CEX = CEX;
            this.ROZ = ROZ;
            this.DVP = DVP;
            this.OKR = OKR;
            this.MNO = MNO;
            this.PRZ = PRZ;
            this.DNR = DNR;
            this.RDC = RDC;
            this.NZF = NZF;
            this.ICO = ICO;
            this.ULC = ULC;
            this.MST = MST;
            this.UEX = UEX;
            this.kontoDodavatel = kontoDodavatel;
            this.IRISPassword = IRISPassword;
            this.IU = IU;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class ManualneOdblokovanieRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Nullable<System.DateTime> DatumOd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.Nullable<System.DateTime> DatumDo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string IRISPassword;
        
        public ManualneOdblokovanieRequestBody() {
        }
        
        public ManualneOdblokovanieRequestBody(string ICE, System.Nullable<System.DateTime> DatumOd, System.Nullable<System.DateTime> DatumDo, string kontoDodavatel, string IRISPassword) {
            this.ICE = ICE;
            this.DatumOd = DatumOd;
            this.DatumDo = DatumDo;
            this.kontoDodavatel = kontoDodavatel;
            this.IRISPassword = IRISPassword;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class SpoplatneneDotazyRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ICE;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime datumOd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.DateTime datumDo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string kontoDodavatel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string IRISPassword;

        public SpoplatneneDotazyRequestBody() {
        }

        public SpoplatneneDotazyRequestBody(string ICE, System.DateTime datumOd, System.DateTime datumDo, string kontoDodavatel, string IRISPassword) {
            this.ICE = ICE;
            this.datumOd = datumOd;
            this.datumDo = datumDo;
            this.kontoDodavatel = kontoDodavatel;
            this.IRISPassword = IRISPassword;
        }
    }
}

#pragma warning restore 1591
