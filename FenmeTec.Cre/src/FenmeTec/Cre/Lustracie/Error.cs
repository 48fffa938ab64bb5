namespace FenmeTec.Cre.Lustracie
{
    /// <summary>
    /// The CRE service's error code of an answer; OK when the request was carried out.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "Error", Namespace = "http://schemas.datacontract.org/2004/07/CRE")]
    public enum Error
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        /// <summary>The request document could not be read.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChybnaPoziadavka = 1,
        /// <summary>The ticket is not known to the service.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NeznamyTicket = 2,
    }
}
