/*
 * Plain holder for a server, database name and login, where every field starts as an empty string.
 */
namespace FenmeTec.WebExport
{
    class MySQLServerConnection
    {
        public string ServerName = "";
        public string DatabaseName = "";
        public string UserName = "";
        public string Password = "";
    }
}
