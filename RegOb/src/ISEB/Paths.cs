namespace FenmeTec.ISEB
{
    /// <summary>
    /// Names of the module's protocol (log) files.
    /// </summary>
    static class Paths
    {
        public static class RegObInfo
        {
            public const string Protokol = "RegOb";
        }
    }
}
