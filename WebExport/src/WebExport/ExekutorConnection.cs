/*
 * Plain holder for database server connection settings plus an XML path, with the host, port and
 * login prefilled.
 */
namespace FenmeTec.WebExport
{
    class ExekutorConnection
    {
        public string ServerName = "localhost";
        public int Port = 3050;
        public string DatabasePath = "";
        public string UserName = "SYSDBA";
        public string Password = "masterkey";
        public string XmlPath = "";
    }
}
