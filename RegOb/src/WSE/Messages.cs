/*
 * Turns off warning CS1591 (missing XML comment on a public member) until the restore at the end.
 * Each operation is a pair of unwrapped message contracts, so the single MessageBodyMember becomes
 * the direct child of the SOAP body. Its Name must therefore equal the operation's element, such
 * as OdblokovanieVozidiel or OdblokovanieVozidielResponse. The body classes are data contracts in
 * which Order fixes the element sequence and each field name, with its case as written, becomes
 * the element name. Strings marked EmitDefaultValue=false are left out when null, while int and
 * DateTime members are always written.
 */
#pragma warning disable 1591

// The message contracts of SpracovanieExekuciiSoap (document/literal, unwrapped): each operation's
// request and response element with its body, and the array types the operations carry.
namespace FenmeTec.WSE {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Serializes as an ArrayOfInt element with one int child per entry, in list order. An empty
    /// list writes the wrapper with no children.
    /// </summary>
    [CollectionDataContract(Name="ArrayOfInt", Namespace="https://exekutori.iris.sk/WS_Exekucie/", ItemName="int")]
    public class ArrayOfInt : System.Collections.Generic.List<int> {
    }

    /// <summary>
    /// Gives each string entry the item element name string. A V1 result with three entries
    /// therefore reads back as a list of three.
    /// </summary>
    [CollectionDataContract(Name="ArrayOfString", Namespace="https://exekutori.iris.sk/WS_Exekucie/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }

    /// <summary>
    /// This request wrapper has only the implicit parameterless constructor, so callers create it
    /// and then assign Body.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class OdblokovanieVozidielRequest {
        /// <summary>
        /// The field name Body never appears on the wire; only the element Name given here does.
        /// Renaming the field is therefore harmless, but changing Name breaks the call.
        /// </summary>
        [MessageBodyMember(Name="OdblokovanieVozidiel", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public OdblokovanieVozidielRequestBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class OdblokovanieVozidielRequestBody {
        /// <summary>
        /// EmitDefaultValue is left true here, so a null list is still written, as an element
        /// marked nil. A list holding 5 and 7 goes out as two int children.
        /// </summary>
        [DataMember(Order=0)] public ArrayOfInt idVozidla;
        /// <summary>
        /// Worked sequence: idVozidla comes first, then idExekucie, for example 12. After that come
        /// CER, ICE, kontoDodavatel, IRISPassword and IU, each only when it is not null.
        /// </summary>
        [DataMember(Order=1)] public int idExekucie;
        /// <summary>
        /// A null string is omitted entirely, but an empty string is not null and is sent as an
        /// empty element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=2)] public string CER;
        [DataMember(EmitDefaultValue=false, Order=3)] public string ICE;
        [DataMember(EmitDefaultValue=false, Order=4)] public string kontoDodavatel;
        [DataMember(EmitDefaultValue=false, Order=5)] public string IRISPassword;
        [DataMember(EmitDefaultValue=false, Order=6)] public string IU;
    }

    [MessageContract(IsWrapped=false)]
    public class OdblokovanieVozidielResponse {
        [MessageBodyMember(Name="OdblokovanieVozidielResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public OdblokovanieVozidielResponseBody Body;
        /// <summary>
        /// Declared because adding the Body constructor removes the implicit parameterless one.
        /// Without it, new OdblokovanieVozidielResponse() would no longer compile.
        /// </summary>
        public OdblokovanieVozidielResponse() { }
        public OdblokovanieVozidielResponse(OdblokovanieVozidielResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class OdblokovanieVozidielResponseBody {
        /// <summary>
        /// The result arrives as one string; when the service omits the element, the field stays
        /// null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string OdblokovanieVozidielResult;
        public OdblokovanieVozidielResponseBody() { }
        public OdblokovanieVozidielResponseBody(string OdblokovanieVozidielResult) {
            this.OdblokovanieVozidielResult = OdblokovanieVozidielResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class PotvrdenieBlokacieRequest {
        [MessageBodyMember(Name="PotvrdenieBlokacie", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public PotvrdenieBlokacieRequestBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class PotvrdenieBlokacieRequestBody {
        /// <summary>
        /// All four ids are ints without EmitDefaultValue=false, so each one is sent even when it
        /// is 0. They come before the five optional strings, in this order.
        /// </summary>
        [DataMember(Order=0)] public int idRozhodnutia;
        [DataMember(Order=1)] public int idExekucie;
        [DataMember(Order=2)] public int idSubjektEvo;
        [DataMember(Order=3)] public int idVozidla;
        /// <summary>
        /// In this body kontoDodavatel comes before ICE, the reverse of the unblocking request.
        /// Order numbers must not be copied from one body to another.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=4)] public string kontoDodavatel;
        [DataMember(EmitDefaultValue=false, Order=5)] public string ICE;
        /// <summary>
        /// idPovinny is a string, although the other id members of this body are ints.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=6)] public string idPovinny;
        [DataMember(EmitDefaultValue=false, Order=7)] public string IRISPassword;
        [DataMember(EmitDefaultValue=false, Order=8)] public string IU;
    }

    [MessageContract(IsWrapped=false)]
    public class PotvrdenieBlokacieResponse {
        [MessageBodyMember(Name="PotvrdenieBlokacieResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public PotvrdenieBlokacieResponseBody Body;
        public PotvrdenieBlokacieResponse() { }
        public PotvrdenieBlokacieResponse(PotvrdenieBlokacieResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class PotvrdenieBlokacieResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string PotvrdenieBlokacieResult;
        public PotvrdenieBlokacieResponseBody() { }
        public PotvrdenieBlokacieResponseBody(string PotvrdenieBlokacieResult) {
            this.PotvrdenieBlokacieResult = PotvrdenieBlokacieResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class VratZoznamVozidielRequest {
        [MessageBodyMember(Name="VratZoznamVozidiel", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VratZoznamVozidielRequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class VratZoznamVozidielResponse {
        [MessageBodyMember(Name="VratZoznamVozidielResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VratZoznamVozidielResponseBody Body;
        public VratZoznamVozidielResponse() { }
        public VratZoznamVozidielResponse(VratZoznamVozidielResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VratZoznamVozidielResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string VratZoznamVozidielResult;
        public VratZoznamVozidielResponseBody() { }
        public VratZoznamVozidielResponseBody(string VratZoznamVozidielResult) {
            this.VratZoznamVozidielResult = VratZoznamVozidielResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class VratZoznamVozidielV1Request {
        [MessageBodyMember(Name="VratZoznamVozidielV1", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VratZoznamVozidielV1RequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class VratZoznamVozidielV1Response {
        [MessageBodyMember(Name="VratZoznamVozidielV1Response", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VratZoznamVozidielV1ResponseBody Body;
        public VratZoznamVozidielV1Response() { }
        public VratZoznamVozidielV1Response(VratZoznamVozidielV1ResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VratZoznamVozidielV1ResponseBody {
        /// <summary>
        /// Unlike the other results here, the V1 result is a list of strings, and each returned
        /// item arrives as a separate string element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public ArrayOfString VratZoznamVozidielV1Result;
        public VratZoznamVozidielV1ResponseBody() { }
        public VratZoznamVozidielV1ResponseBody(ArrayOfString VratZoznamVozidielV1Result) {
            this.VratZoznamVozidielV1Result = VratZoznamVozidielV1Result;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class VyhladanieSubjektuRequest {
        [MessageBodyMember(Name="VyhladanieSubjektu", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VyhladanieSubjektuRequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class VyhladanieSubjektuResponse {
        [MessageBodyMember(Name="VyhladanieSubjektuResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VyhladanieSubjektuResponseBody Body;
        public VyhladanieSubjektuResponse() { }
        public VyhladanieSubjektuResponse(VyhladanieSubjektuResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VyhladanieSubjektuResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string VyhladanieSubjektuResult;
        public VyhladanieSubjektuResponseBody() { }
        public VyhladanieSubjektuResponseBody(string VyhladanieSubjektuResult) {
            this.VyhladanieSubjektuResult = VyhladanieSubjektuResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class ZablokovanieVozidielRequest {
        [MessageBodyMember(Name="ZablokovanieVozidiel", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public ZablokovanieVozidielRequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class ZablokovanieVozidielResponse {
        [MessageBodyMember(Name="ZablokovanieVozidielResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public ZablokovanieVozidielResponseBody Body;
        public ZablokovanieVozidielResponse() { }
        public ZablokovanieVozidielResponse(ZablokovanieVozidielResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class ZablokovanieVozidielResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string ZablokovanieVozidielResult;
        public ZablokovanieVozidielResponseBody() { }
        public ZablokovanieVozidielResponseBody(string ZablokovanieVozidielResult) {
            this.ZablokovanieVozidielResult = ZablokovanieVozidielResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class VlozExekuciuRequest {
        [MessageBodyMember(Name="VlozExekuciu", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VlozExekuciuRequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class VlozExekuciuResponse {
        [MessageBodyMember(Name="VlozExekuciuResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public VlozExekuciuResponseBody Body;
        public VlozExekuciuResponse() { }
        public VlozExekuciuResponse(VlozExekuciuResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class VlozExekuciuResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string VlozExekuciuResult;
        public VlozExekuciuResponseBody() { }
        public VlozExekuciuResponseBody(string VlozExekuciuResult) {
            this.VlozExekuciuResult = VlozExekuciuResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class ManualneOdblokovanieRequest {
        [MessageBodyMember(Name="ManualneOdblokovanie", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public ManualneOdblokovanieRequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class ManualneOdblokovanieResponse {
        [MessageBodyMember(Name="ManualneOdblokovanieResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public ManualneOdblokovanieResponseBody Body;
        public ManualneOdblokovanieResponse() { }
        public ManualneOdblokovanieResponse(ManualneOdblokovanieResponseBody Body) {
            this.Body = Body;
        }
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class ManualneOdblokovanieResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string ManualneOdblokovanieResult;
        public ManualneOdblokovanieResponseBody() { }
        public ManualneOdblokovanieResponseBody(string ManualneOdblokovanieResult) {
            this.ManualneOdblokovanieResult = ManualneOdblokovanieResult;
        }
    }

    [MessageContract(IsWrapped=false)]
    public class SpoplatneneDotazyRequest {
        [MessageBodyMember(Name="SpoplatneneDotazy", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public SpoplatneneDotazyRequestBody Body;
    }

    [MessageContract(IsWrapped=false)]
    public class SpoplatneneDotazyResponse {
        /// <summary>
        /// This response and the ones after it declare no constructors, so they are built only
        /// through the implicit constructor and an assignment of Body.
        /// </summary>
        [MessageBodyMember(Name="SpoplatneneDotazyResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public SpoplatneneDotazyResponseBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class SpoplatneneDotazyResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string SpoplatneneDotazyResult;
    }

    [MessageContract(IsWrapped=false)]
    public class NajdiExekuciuRequest {
        [MessageBodyMember(Name="NajdiExekuciu", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public NajdiExekuciuRequestBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class NajdiExekuciuRequestBody {
        /// <summary>
        /// cisloEx is optional text, while idExekucie, placed last at Order 4, is always sent. A
        /// request with only cisloEx set still carries idExekucie 0.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string cisloEx;
        [DataMember(EmitDefaultValue=false, Order=1)] public string ICE;
        [DataMember(EmitDefaultValue=false, Order=2)] public string kontoDodavatel;
        [DataMember(EmitDefaultValue=false, Order=3)] public string IRISPassword;
        [DataMember(Order=4)] public int idExekucie;
    }

    [MessageContract(IsWrapped=false)]
    public class NajdiExekuciuResponse {
        [MessageBodyMember(Name="NajdiExekuciuResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public NajdiExekuciuResponseBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class NajdiExekuciuResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string NajdiExekuciuResult;
    }

    [MessageContract(IsWrapped=false)]
    public class MessageOfTheDayRequest {
        [MessageBodyMember(Name="MessageOfTheDay", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public MessageOfTheDayRequestBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class MessageOfTheDayRequestBody {
        /// <summary>
        /// DateTime is a value type with EmitDefaultValue left true, so datum is always serialized.
        /// An unset datum goes out as DateTime.MinValue.
        /// </summary>
        [DataMember(Order=0)] public System.DateTime datum;
        [DataMember(EmitDefaultValue=false, Order=1)] public string hsl;
    }

    [MessageContract(IsWrapped=false)]
    public class MessageOfTheDayResponse {
        [MessageBodyMember(Name="MessageOfTheDayResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public MessageOfTheDayResponseBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class MessageOfTheDayResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string MessageOfTheDayResult;
    }

    [MessageContract(IsWrapped=false)]
    public class OverenieOsobyRegobRequest {
        [MessageBodyMember(Name="OverenieOsobyRegob", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public OverenieOsobyRegobRequestBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class OverenieOsobyRegobRequestBody {
        /// <summary>
        /// Here idExekucie comes first, unlike in NajdiExekuciu where it comes last, so each body's
        /// Order follows its own operation's sequence.
        /// </summary>
        [DataMember(Order=0)] public int idExekucie;
        [DataMember(EmitDefaultValue=false, Order=1)] public string ICE;
        /// <summary>
        /// ME, PR, DN and RC are plain strings with no format applied by the serializer, and each
        /// is left out when null.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=2)] public string ME;
        [DataMember(EmitDefaultValue=false, Order=3)] public string PR;
        [DataMember(EmitDefaultValue=false, Order=4)] public string DN;
        [DataMember(EmitDefaultValue=false, Order=5)] public string RC;
        [DataMember(EmitDefaultValue=false, Order=6)] public string kontoDodavatel;
        [DataMember(EmitDefaultValue=false, Order=7)] public string IRISPassword;
        [DataMember(EmitDefaultValue=false, Order=8)] public string IU;
    }

    [MessageContract(IsWrapped=false)]
    public class OverenieOsobyRegobResponse {
        [MessageBodyMember(Name="OverenieOsobyRegobResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public OverenieOsobyRegobResponseBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class OverenieOsobyRegobResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string OverenieOsobyRegobResult;
    }

    [MessageContract(IsWrapped=false)]
    public class ZoznamBlokovanychVozLeasingRequest {
        [MessageBodyMember(Name="ZoznamBlokovanychVozLeasing", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public ZoznamBlokovanychVozLeasingRequestBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class ZoznamBlokovanychVozLeasingRequestBody {
        /// <summary>
        /// This request has only three optional strings and no value-type member. If all three are
        /// null, it serializes as an empty ZoznamBlokovanychVozLeasing element.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string ICE;
        [DataMember(EmitDefaultValue=false, Order=1)] public string kontoDodavatel;
        [DataMember(EmitDefaultValue=false, Order=2)] public string IRISPassword;
    }

    [MessageContract(IsWrapped=false)]
    public class ZoznamBlokovanychVozLeasingResponse {
        [MessageBodyMember(Name="ZoznamBlokovanychVozLeasingResponse", Namespace="https://exekutori.iris.sk/WS_Exekucie/", Order=0)] public ZoznamBlokovanychVozLeasingResponseBody Body;
    }

    [DataContract(Namespace="https://exekutori.iris.sk/WS_Exekucie/")]
    public class ZoznamBlokovanychVozLeasingResponseBody {
        /// <summary>
        /// Like most results in this set, the answer arrives as a single string; the serializer
        /// does not parse any structure inside it.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string ZoznamBlokovanychVozLeasingResult;
    }
}

#pragma warning restore 1591
