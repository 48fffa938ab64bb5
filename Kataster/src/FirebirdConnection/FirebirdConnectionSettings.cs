/*
 * Pairs a connection-properties object with a config file name, and concatenates those properties
 * into a Firebird connection string with fixed dialect, charset and pooling options.
 */
namespace FenmeTec.FirebirdConnection
{
    public class FirebirdConnectionSettings
    {
        public string BuildConnectionString()
        {
            return "User="+Settings.DBUserName+";Password="+Settings.DBPassword+";Database="+Settings.DBPath+";DataSource="+Settings.DBServer+";Port="+Settings.DBServerPort.ToString()+";Dialect=3;Charset=UTF8;Role=;Connection lifetime=15;Pooling=true;Packet Size=8192;ServerType=0";
        }

        public FirebirdConnectionProperties Settings = new FirebirdConnectionProperties();
        public string ConfigFile= "settings.xml";

        public FirebirdConnectionSettings(string iConfigFile)
        {
            // An empty argument keeps the default settings.xml, while a null argument throws when
            // Length is read.
            if (iConfigFile.Length > 0)
            {
                ConfigFile = iConfigFile;
            }
        }
    }
}
