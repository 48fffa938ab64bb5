namespace FenmeTec.ISEB
{
    /// <summary>
    /// The IRIS answer message: code (CO, e.g. K001) and text (TE).
    /// </summary>
    class TMSG
    {
        public string CO;
        public string TE;
    }
}
