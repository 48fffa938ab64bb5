/*
 * Holds mutable connection settings, preset to a local server on port 3050 with an empty database
 * path.
 */
namespace FenmeTec.LORVIRACommunication
{
    internal class ExekutorConnection
    {
        public string ServerName = "localhost";
        public int Port = 3050;
        public string DatabasePath = string.Empty;
        public string UserName = "SYSDBA";
        public string Password = "masterkey";
    }
}
