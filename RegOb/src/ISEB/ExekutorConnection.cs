/*
 * Holds settings for a database connection: server, port, database path and login, each preset.
 */
namespace FenmeTec.ISEB
{
    class ExekutorConnection
    {
        public string ServerName = "localhost";
        public int Port = 3050;
        public string DatabasePath = "";
        public string UserName = "SYSDBA";
        public string Password = "masterkey";
    }
}
