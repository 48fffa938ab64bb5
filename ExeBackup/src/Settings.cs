/*
 * Holds the configuration and run state of a backup job and persists that state to the ZALOHY
 * table. Settings owns one LogToDB and gives the same instance to both the backup and the restore
 * config. LogToDB buffers log lines and writes its state, timestamps, file location and text to
 * the database periodically or on a forced save. ConnectionSettings supplies the Firebird
 * connection strings and the opened connections.
 */
namespace FenmeTec.ExeBackup
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using FirebirdSql.Data.FirebirdClient;

    internal class ConnectionSettings
    {
        /// <summary>
        /// These defaults remain for the restore connection unless LoadConfig finds
        /// ZALOHY_RESTORE_USERNAME and ZALOHY_RESTORE_PASSWORD rows; for the backup connection,
        /// they are replaced by the INI values.
        /// </summary>
        public string Username = "SYSDBA";
        public string Password = "masterkey";
        public string Database = "";

        /// <summary>
        /// On failure, the exception is logged and null is returned; callers use the result
        /// directly, so the null surfaces as an exception at their first use of the connection.
        /// </summary>
        public FbConnection CreateAndOpenConnection()
        {
            FbConnection tConn = new FbConnection(BuildConnectionString());
            try
            {
                if (tConn.State != System.Data.ConnectionState.Open)
                    tConn.Open();
                return tConn;
            }
            catch (Exception ex)
            {
                new FenmeTec.Log.CommunicationLogger("FirebirdConnection").LogIt("CreateAndOpenConnection()", ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Dialect 3 and UTF8 are fixed. Pooling is on, so Close in the callers returns a
        /// connection to the pool rather than ending it.
        /// </summary>
        public string BuildConnectionString()
        {
            FbConnectionStringBuilder tcb = new FbConnectionStringBuilder();
            tcb.UserID = this.Username;
            tcb.Password = this.Password;
            tcb.Database = this.Database;
            tcb.Dialect = 3;
            tcb.Charset = "UTF8";
            tcb.Pooling = true;
            tcb.ServerType = FbServerType.Default;
            return tcb.ToString();
        }
    }

    public class ZalohyFile
    {
        public Int64 Jedin;
        public String Umiestnenie;
    }

    public class ZalohyChyby
    {
        public Boolean MaloMiesta = false;
        public Boolean ZalohaNenajdena = false;
        public Boolean ChybaZalohovania = false;
        public Boolean ChybaObnovenia = false;

        public Boolean IsError()
        {
            return ( MaloMiesta
                   | ZalohaNenajdena
                   | ChybaZalohovania
                   | ChybaObnovenia
                   );
        }

        /// <summary>
        /// Flags are joined with commas in a fixed order: MaloMiesta plus ChybaObnovenia gives
        /// "nedostatok miesta,chyba obnovenia", and no flags give an empty string.
        /// </summary>
        public override string ToString()
        {
            List<string> tList = new List<string>();
            if (MaloMiesta)
                tList.Add("nedostatok miesta");
            if (ChybaZalohovania)
                tList.Add("chyba zálohovania");
            if (ChybaObnovenia)
                tList.Add("chyba obnovenia");
            if (ZalohaNenajdena)
                tList.Add("záložný súbor nenájdený");
            return String.Join(",", tList.ToArray());
        }
    }

    internal class BackupConfig : Config
    {
        public int MinSpaceInGigabytes = 0;
        public int MaxBackups = 0;
        public bool LowDirectorySpace = false;
        public ConnectionSettings Connection = new ConnectionSettings();

        public BackupConfig(LogToDB iLog) : base(iLog) { }
    }

    internal class RestoreConfig : Config
    {
        public ConnectionSettings Connection = new ConnectionSettings();

        public RestoreConfig(LogToDB iLog) : base(iLog) { }
    }

    internal class Settings
    {
        public bool Enabled = false;
        public BackupConfig Backup;
        public RestoreConfig Restore;
        public string Directory;
        /// <summary>
        /// Prefix followed by the timestamp fixed when Settings was built, so every read in one run
        /// yields the same name for the backup and restore steps.
        /// </summary>
        public string BackupFileName
        {
            get
            {
                return String.Join(String.Empty, new string[] { FileNamePrefix, FileNameSuffix });
            }
        }
        /// <summary>
        /// The forced empty line makes AppendLine write to the database regardless of the line
        /// count; it does nothing until Connection is set.
        /// </summary>
        public bool SaveLog()
        {
            this.Log.AppendLine(String.Empty, true);
            return true;
        }
        public bool Upozornit = true;
        public int UpozornitDni = 7;
        public LogToDB Log = new LogToDB();

        public string FileNamePrefix = String.Empty;
        /// <summary>
        /// Evaluated once per Settings instance; the yyyyMMdd-HHmmss form sorts in time order.
        /// </summary>
        public string FileNameSuffix = DateTime.Now.ToString("yyyyMMdd-HHmmss");

        public Settings()
        {
            // Both configs are given this same LogToDB instance.
            Backup = new BackupConfig(this.Log);
            Restore = new RestoreConfig(this.Log);
        }
    }

    /// <summary>
    /// These numbers are what the STAV column holds; the cleanup queries separate finished runs (2)
    /// from all lower values.
    /// </summary>
    public enum ZalohyStav
    {
        Chyba = -1,
        PrebiehaZalohovanie = 0,
        PrebiehaObnovenie = 1,
        Ukoncene = 2,
    }

    internal class LogToDB
    {
        public ConnectionSettings Connection;
        public ZalohyStav Stav;
        public DateTime Zaciatok;
        public DateTime? Koniec;
        public string Umiestnenie;
        public List<string> Log = new List<string>();
        public ZalohyChyby Chyby = new ZalohyChyby();

        public LogToDB()
        {
            Zaciatok = DateTime.Now;
        }

        /// <summary>
        /// Returns "OK" only for a finished run with no error flags; otherwise it returns the flag
        /// list, which is empty for an unfinished or failed run with no flags set.
        /// </summary>
        private string GetStavText()
        {
            if (Stav == ZalohyStav.Ukoncene
                & !Chyby.IsError())
            {
                return "OK";
            }
            else
            {
                return Chyby.ToString().Trim();
            }
        }

        /// <summary>
        /// Every save sends the complete current state and the full joined log text, using its own
        /// connection and transaction.
        /// </summary>
        private void Save2DB()
        {
            FbConnection tConn = Connection.CreateAndOpenConnection();
            FbCommand tCmd = new FbCommand() { Connection = tConn };
            FbTransaction tTran = tCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            tCmd.Transaction = tTran;
            tCmd.CommandText = FenmeTec.ExeBackup.Properties.Resources.ZalohyUpdateOrInsert;
            tCmd.Parameters.Clear();
            tCmd.Parameters.Add("@STAV", Stav);
            tCmd.Parameters.Add("@STAV_TEXT", GetStavText());
            tCmd.Parameters.Add("@ZACIATOK", Zaciatok);
            // Koniec is null unless the run completed both backup and restore.
            tCmd.Parameters.Add("@KONIEC", Koniec);
            tCmd.Parameters.Add("@UMIESTNENIE", Umiestnenie);
            tCmd.Parameters.Add("@LOG", String.Join("\r\n", this.Log.ToArray()));
            tCmd.ExecuteNonQuery();
            tCmd.Transaction.Commit();
            tCmd.Dispose();
            tConn.Close();
        }

        /// <summary>
        /// Saves when Connection is set and either the save is forced or the count after adding
        /// leaves remainder 1 when divided by 50, i.e. after the 1st, 51st and 101st lines. Lines
        /// added while Connection is null are included in the next save.
        /// </summary>
        public void AppendLine(String iStr, Boolean iForceWrite2DB = false)
        {
            this.Log.Add(iStr);
            if (Connection != null && (this.Log.Count % 50 == 1 | iForceWrite2DB))
                Save2DB();
        }
    }
}
