// Types the GetZoznam / GetZoznamRozsireny operations and their generated classes name; no code
// reads their members.
namespace FenmeTec.RFO {
    using System.Runtime.Serialization;

    /// <summary>
    /// With no data members, serializing writes an empty element. When reading, any child elements
    /// the service sends are dropped, because the class does not implement IExtensibleDataObject.
    /// </summary>
    [DataContract(Name="TIOS", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")] public class TIOS { }
    [DataContract(Name="MsgTransEnvTypeOutZoznam", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")] public class MsgTransEnvTypeOutZoznam { }
    [DataContract(Name="MsgTransEnvTypeOutZoznamRozsireny", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB")] public class MsgTransEnvTypeOutZoznamRozsireny { }

    /// <summary>
    /// The contract name TransEnvelopeType occurs under two namespaces, so the CLR names carry the
    /// suffixes 1 and 2 to coexist here. On the wire an instance is identified by Name plus
    /// Namespace, not by class name. This class adds no members to what its base contract
    /// serializes.
    /// </summary>
    [DataContract(Name="TransEnvelopeType", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TransEnvelopeType1 : TransEnvelopeType { }
    [DataContract(Name="TPOVO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TPOVO1 { }
    [DataContract(Name="TREGO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TREGO1 { }
    [DataContract(Name="TSNR_SNPO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TSNR_SNPO { }
    [DataContract(Name="TSPR_SPIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TSPR_SPIO { }
    [DataContract(Name="TTOS_TOIO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TTOS_TOIO { }
    [DataContract(Name="TUSOO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TUSOO { }
    [DataContract(Name="TZPOO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TZPOO { }
    [DataContract(Name="TZUD_ZUNO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznam")] public class TZUD_ZUNO { }

    /// <summary>
    /// This has the same contract name as TransEnvelopeType1 but sits under the RFOZoznamRozsireny
    /// namespace. The two are therefore distinct contracts and cannot stand in for each other.
    /// </summary>
    [DataContract(Name="TransEnvelopeType", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")] public class TransEnvelopeType2 : TransEnvelopeType { }
    /// <summary>
    /// TREGO2 and TREGO1 differ only in namespace; the suffixes exist only to keep the CLR names
    /// apart.
    /// </summary>
    [DataContract(Name="TREGO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")] public class TREGO2 { }
    [DataContract(Name="TROOO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")] public class TROOO { }
    [DataContract(Name="TZPZO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")] public class TZPZO1 { }
    [DataContract(Name="TZUNO", Namespace="http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOZoznamRozsireny")] public class TZUNO { }
}
