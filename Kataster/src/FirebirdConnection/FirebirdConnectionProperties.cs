/*
 * Holds Firebird server address, port, database path and login, defaulting to a local server on
 * port 3050.
 */
using System.Web;

namespace FenmeTec.FirebirdConnection
{
    public class FirebirdConnectionProperties
    {
        public string DBServer= "localhost";
        public int DBServerPort = 3050;
        public string DBPath = "";
        public string DBUserName = "SYSDBA";
        public string DBPassword = "masterkey";
        
        public FirebirdConnectionProperties()
        {
        }
    }
}
