/*
 * Declares the WCF contract for calling the CRE service and the data contracts its answers are
 * read into. Most operations send an XML document string or a numeric identifier and get back an
 * object that carries an Error code. A search takes two calls: PoziadavkaLustracia sends the
 * request document, and OdpovedLustracia later asks for the answer by ticket.
 */
namespace FenmeTec.Cre.ServiceReference
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using FenmeTec.Cre.Lustracie;

    /// <summary>
    /// The endpoint element in the application's configuration must use this exact
    /// ConfigurationName, or the client cannot find its binding.
    /// </summary>
    [ServiceContract(ConfigurationName = "FenmeTec.Cre.ServiceReference.IExekutorService")]
    public interface IExekutorService
    {
        [OperationContract] string IsAlive(string value);
        [OperationContract] string IsAlive2(string value);
        [OperationContract] Ciselnik CiselnikSudy(bool lenPlatne);
        [OperationContract] Ciselnik CiselnikMena(bool lenPlatne);
        [OperationContract] CiselnikEU CiselnikExUrad(bool lenPlatne);
        [OperationContract] ResultEx ExekuciaSpracujDavku(string xml);
        [OperationContract] int ExekutorUID(string certFP);
        [OperationContract] Result PoziadavkaLustracia(string xml);
        [OperationContract] ResultLustracia OdpovedLustracia(string ticket);
        [OperationContract] ResultEx2 ExekuciaSpracujDavku2(string xml);
        [OperationContract] ResultStat ExekuciaStat(int UID);
        [OperationContract] ResultExZoznam ExekuciaZoznam(int UID, int offset);
    }

    /// <summary>
    /// An answer: its error code, and the answer document (XML) when there is one.
    /// </summary>
    [DataContract(Name = "Result", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class Result
    {
        /// <summary>
        /// With no Name set, each member goes on the wire under its field name, so renaming Data or
        /// err stops them matching the service's answer. With no Order set, members are sorted
        /// alphabetically, which puts Data before err.
        /// </summary>
        [DataMember] public string Data;
        /// <summary>
        /// Error's values are matched by enum member name inside its own data contract namespace.
        /// </summary>
        [DataMember] public Error err;
    }

    /// <summary>The answer to a search ticket: Data is the ResultLustracia document.</summary>
    [DataContract(Name = "ResultLustracia", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class ResultLustracia : Result { }

    /// <summary>The answer to a batch: one line for each execution sent, in order.</summary>
    [DataContract(Name = "ResultEx", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class ResultEx
    {
        [DataMember] public string[] Exekucie;
        [DataMember] public Error err;
    }

    [DataContract(Name = "ResultEx2", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class ResultEx2 { }

    [DataContract(Name = "ResultStat", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class ResultStat { }

    [DataContract(Name = "ResultExZoznam", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class ResultExZoznam { }

    [DataContract(Name = "Ciselnik", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class Ciselnik { }

    [DataContract(Name = "CiselnikEU", Namespace = "http://schemas.datacontract.org/2004/07/WExekutorService")]
    public class CiselnikEU { }
}
