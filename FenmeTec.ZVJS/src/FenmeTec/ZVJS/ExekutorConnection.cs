/*
 * Holds the settings for reaching a Firebird database and an import location as public fields,
 * defaulting to a local server on Firebird's standard port.
 */
using FirebirdSql.Data.FirebirdClient;
using System.Web;
using HtmlAgilityPack;
using System.Windows.Forms;

namespace FenmeTec.ZVJS
{
    public class ExekutorConnection
    {
        public string ServerName = "localhost";
        public int Port = 3050;
        public string DatabasePath = "";
        public string UserName = "SYSDBA";
        public string Password = "masterkey";

        public string ImportPath = "";
    }
}
