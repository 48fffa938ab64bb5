/*
 * Builds a Firebird connection string from the instance's public fields and opens a connection
 * with it. BuildConnectionString is called from CreateAndOpenConnection, so the fields must be set
 * before that call. A failed open is written to the communication log, and the caller gets null
 * instead of an exception.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;

namespace FenmeTec
{
    public class DatabaseConnection
    {
        public string ServerName = "localhost";
        public int Port = 3050;
        /// <summary>
        /// Starts empty, so it must be assigned before connecting.
        /// </summary>
        public string DatabasePath = "";
        public string Username = "SYSDBA";
        public string Password = "masterkey";

        public string BuildConnectionString()
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.UserID = Username;
            cs.Password = Password;
            // ServerName, Port and DatabasePath together decide the target.
            cs.DataSource = ServerName;
            cs.Port = Port;
            cs.Database = DatabasePath;
            // Dialect 3 and UTF8 are fixed for every connection; only credentials, server, port and
            // the database path vary per instance.
            cs.Dialect = 3;
            cs.Charset = "UTF8";
            // With pooling on, closing the returned connection sends it back to a pool shared by
            // connections with the same string.
            cs.Pooling = true;
            cs.ServerType = FbServerType.Default;
            return cs.ToString();
        }

        public FbConnection CreateAndOpenConnection()
        {
            FbConnection fbConnection = new FbConnection(BuildConnectionString());

            try
            {
                if (fbConnection.State != ConnectionState.Open)
                {
                    fbConnection.Open();
                }
                return fbConnection;
            }
            catch (Exception ex)
            {
                CommunicationLogger logger = new CommunicationLogger("FirebirdConnection");
                logger.LogIt("CreateAndOpenConnection()", ex.ToString());
                // The exception is not rethrown, so callers must check for null before using the
                // result.
                return null;
            }

        }

    }
}
