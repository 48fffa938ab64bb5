/*
 * Runs one Firebird backup cycle. The constructor reads the INI file named on the command line,
 * then the ZALOHY_ rows of the NASTAVENIA table. Execute deletes broken and surplus backups,
 * checks free disk space, and backs the database up to a timestamped .fbk file. It then restores
 * that file into a second database as a check that the file is usable. Service output and error
 * flags collect in the settings log, which is written to the ZALOHY table as the run advances.
 * LoadConfig must run before Execute, because it loads the enabled flag and gives the log the
 * connection it saves with.
 */
namespace FenmeTec.ExeBackup
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Text;
    using FirebirdSql.Data.FirebirdClient;
    using FirebirdSql.Data.Services;
    using FenmeTec.Log;
    using FenmeTec.IniFiles;
    class ExeBackup
    {
        // Settings Zalohy
        const string NastaveniaZalohyEnabled= "ZALOHY_ENABLED";
        /// <summary>
        /// These keys and the one above are compared exactly with the PREMENNA column in
        /// LoadConfig; a row matching none of them is ignored.
        /// </summary>
        const string NastaveniaZalohyBackupDirectory = "ZALOHY_BACKUP_DIRECTORY";
        const string NastaveniaZalohyFileNamePrefix = "ZALOHY_FILE_NAME_PREFIX";
        const string NastaveniaZalohyBackupMaxBackups = "ZALOHY_BACKUP_MAX_BACKUPS";
        const string NastaveniaZalohyBackupMinSpaceInGB = "ZALOHY_BACKUP_MIN_SPACE_IN_GB";
        const string NastaveniaZalohyRestoreDatabase = "ZALOHY_RESTORE_DATABASE";
        const string NastaveniaZalohyRestoreUsername = "ZALOHY_RESTORE_USERNAME";
        const string NastaveniaZalohyRestorePassword = "ZALOHY_RESTORE_PASSWORD";
        const string NastaveniaZalohyUpozornitEnabled = "ZALOHY_UPOZORNIT_ENABLED";
        const string NastaveniaZalohyUpozornitDni = "ZALOHY_UPOZORNIT_DNI";
        /// <summary>
        /// Shared by every step: paths, both connections, and the log that is persisted to ZALOHY.
        /// </summary>
        private Settings settings = new Settings();
        /// <summary>
        /// Program log written through CommunicationLogger, separate from settings.Log, which goes
        /// to the database.
        /// </summary>
        private CommunicationLogger log = new CommunicationLogger("");
        /// <summary>
        /// Replaced by a /INI= argument; LoadIniFile resolves the name against the executable's
        /// folder.
        /// </summary>
        private string IniFileName = "ExeBackup.ini";

        // Backup and Restore
        private void BackupServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            // Each verbose service line is kept so ExecuteBackup can inspect the last one; the
            // append may also trigger a save to the database.
            settings.Backup.Log.AppendLine(e.Message);
            Console.WriteLine(e.Message);
        }

        /// <summary>
        /// Returns false only when an exception is thrown; a backup that ends without the expected
        /// final gbak line still returns true but sets ChybaZalohovania.
        /// </summary>
        private bool ExecuteBackup()
        {
            log.LogIt("Backup has started.", "");
            try
            {
                Char charseparator = Path.DirectorySeparatorChar;
                // The path is Directory, separator, prefix, timestamp and ".fbk"; ExecuteRestore
                // builds the same path, so the two must stay in step.
                FbBackupFile FbBackupFile1 = new FbBackupFile(settings.Directory + charseparator + settings.BackupFileName + ".fbk", null);
                settings.Log.Stav = ZalohyStav.PrebiehaZalohovanie;
                settings.Log.Umiestnenie = FbBackupFile1.BackupFile;
                FbBackup fbBackup1 = new FbBackup(settings.Backup.Connection.BuildConnectionString());
                fbBackup1.BackupFiles.Add(FbBackupFile1);
                // NoGarbageCollect stops gbak from collecting garbage in the source database while
                // it reads it.
                fbBackup1.Options = FbBackupFlags.NoGarbageCollect;
                fbBackup1.Verbose = true;
                fbBackup1.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(BackupServiceOutput);
                settings.Backup.ServiceStarted = DateTime.Now;
                fbBackup1.Execute();
                settings.Backup.ServiceFinished = DateTime.Now;
                // If the service produced no output, Count - 1 is -1 and the indexer throws, which
                // the catch turns into a false result.
                string tLastLog = settings.Backup.Log.Log[settings.Backup.Log.Log.Count - 1];
                // Success is judged only by the text of gbak's last verbose line; any other final
                // line marks the backup as failed.
                settings.Backup.Log.Chyby.ChybaZalohovania = (!tLastLog.StartsWith("gbak:closing file, committing, and finishing."));
                settings.Backup.Log.AppendLine("");
                settings.Backup.Log.AppendLine("Zaciatok zalohovania:  " + settings.Backup.ServiceStarted.ToString());
                settings.Backup.Log.AppendLine("Ukoncenie zalohovania: " + settings.Backup.ServiceFinished.ToString());
                log.LogIt("Backup has finished.", "");
                return true;
            }
            catch (Exception ex)
            {
                log.LogIt("Backup has finished with an error.", "");
                settings.Restore.Log.Chyby.ChybaZalohovania = true;
                // Exception details go into the persisted run log as well as into the separate
                // exception log below.
                settings.Log.AppendLine("\r\n\r\nGeneral exception - InnerException\r\n" + ex.Message);
                if (ex.InnerException != null)
                    settings.Log.AppendLine("\r\nGeneral exception - InnerException.Message\r\n" + ex.InnerException.Message);
                settings.Log.AppendLine("\r\nGeneral exception - StackTrace\r\n" + ex.StackTrace);
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        private void RestoreServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            settings.Restore.Log.AppendLine(e.Message);
            Console.WriteLine(e.Message);
        }

        /// <summary>
        /// Restores the new backup file into the restore database as a check of the file; like
        /// ExecuteBackup, it returns false only on an exception.
        /// </summary>
        private bool ExecuteRestore()
        {
            log.LogIt("Restore has started.", "");
            settings.Log.Stav = ZalohyStav.PrebiehaObnovenie;
            try
            {
                FbRestore fbRestore1 = new FbRestore(settings.Restore.Connection.BuildConnectionString());
                Char charseparator = Path.DirectorySeparatorChar;
                fbRestore1.BackupFiles.Add(new FbBackupFile(settings.Directory + charseparator + settings.BackupFileName + ".fbk", null));
                // Replace overwrites any database already present at the restore target.
                fbRestore1.Options = FbRestoreFlags.Replace;
                fbRestore1.Verbose = true;
                fbRestore1.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(RestoreServiceOutput);
                settings.Restore.ServiceStarted = DateTime.Now;
                fbRestore1.Execute();
                settings.Restore.ServiceFinished = DateTime.Now;
                string tLastLog = settings.Restore.Log.Log[settings.Restore.Log.Log.Count - 1];
                // Any final verbose line not starting with this text sets ChybaObnovenia, even
                // though the method still returns true.
                settings.Restore.Log.Chyby.ChybaObnovenia = (!tLastLog.StartsWith("gbak:adjusting the ONLINE and FORCED WRITES flags"));
                settings.Restore.Log.AppendLine("");
                settings.Restore.Log.AppendLine("Zaciatok kontrolnej obnovy zo zalohy:  " + settings.Restore.ServiceStarted.ToString());
                settings.Restore.Log.AppendLine("Ukoncenie kontrolnej obnovy zo zalohy: " + settings.Restore.ServiceFinished.ToString());
                log.LogIt("Restore has finished.", "");
                return true;
            }
            catch (Exception ex)
            {
                log.LogIt("Restore has finished with error.", "");
                settings.Restore.Log.Chyby.ChybaObnovenia = true;
                settings.Log.AppendLine("\r\n\r\nGeneral exception - InnerException\r\n" + ex.Message);
                if (ex.InnerException != null)
                    settings.Log.AppendLine("\r\nGeneral exception - InnerException.Message\r\n" + ex.InnerException.Message);
                settings.Log.AppendLine("\r\nGeneral exception - StackTrace\r\n" + ex.StackTrace);
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", ex.StackTrace);
                return false;
            }
        }

        // Backup Cleanup
        private bool GetBrokenBackupFiles(List<ZalohyFile> iFiles)
        {
            // Appends rows with STAV below 2 (Chyba, PrebiehaZalohovanie, PrebiehaObnovenie) that
            // have no VYMAZANA value, meaning runs that never reached Ukoncene; results go into
            // the caller's list.
            FbConnection conn = settings.Backup.Connection.CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction tran1 = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = tran1;
            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("SELECT A.JEDIN, A.UMIESTNENIE");
            sb.AppendLine("  FROM ZALOHY A");
            sb.AppendLine("  WHERE A.STAV < 2 AND A.VYMAZANA IS NULL");
            cmd.CommandText = sb.ToString();
            FbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                iFiles.Add(new ZalohyFile()
                {
                    Jedin = reader.GetInt64(0)
                    ,
                    Umiestnenie = reader.GetString(1)
                });
            }
            reader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Appends completed backups beyond the newest MaxBackups. Rows are sorted newest first by
        /// ZACIATOK and the first MaxBackups are skipped. With MaxBackups = 3 and five completed
        /// rows, the two oldest are returned; with MaxBackups = 0, every completed row is returned.
        /// </summary>
        private bool GetOldBackupFiles(List<ZalohyFile> iFiles)
        {
            FbConnection conn = settings.Backup.Connection.CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction tran1 = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = tran1;
            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("SELECT SKIP " + settings.Backup.MaxBackups.ToString() + " A.JEDIN, A.UMIESTNENIE");
            sb.AppendLine("  FROM ZALOHY A");
            sb.AppendLine("  WHERE A.STAV = 2 AND A.VYMAZANA IS NULL");
            sb.AppendLine("  ORDER BY A.ZACIATOK DESC");
            cmd.CommandText = sb.ToString();
            FbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                iFiles.Add(new ZalohyFile()
                {
                    Jedin = reader.GetInt64(0)
                    ,
                    Umiestnenie = reader.GetString(1)
                });
            }
            reader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();
            return true;
        }

        /// <summary>
        /// Returns true when the file is gone afterwards or was never there; a missing file also
        /// sets ZalohaNenajdena. Any exception, such as an IOException on a locked file, returns
        /// false with no log line.
        /// </summary>
        private bool DeleteBackupFile(string iUmiestnenie)
        {
            try
            {
                if (File.Exists(iUmiestnenie))
                {
                    File.Delete(iUmiestnenie);
                    // File.Exists is checked again after Delete, so the log line and the result
                    // reflect what is actually on disk.
                    settings.Log.AppendLine(File.Exists(iUmiestnenie) ? "CHYBA: Zalozny subor '" + iUmiestnenie + "' sa nepodarilo vymazat." : "Zalozny subor '" + iUmiestnenie + "' bol vymazany.");
                    return File.Exists(iUmiestnenie) ? false : true;
                }
                else
                {
                    settings.Log.AppendLine("Zalozny subor '" + iUmiestnenie + "' nebol najdeny.");
                    settings.Log.Chyby.ZalohaNenajdena = true;
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The result of DeleteBackupFile is not used; every listed row is passed to
        /// ZapisVymazanuZalohu whether or not its file was removed.
        /// </summary>
        private bool CleanupBackupFiles(List<ZalohyFile> iFiles)
        {
            if (iFiles.Count == 0)
                return true;
            foreach (ZalohyFile item in iFiles)
            {
                DeleteBackupFile(item.Umiestnenie);

                ZapisVymazanuZalohu(item.Jedin);
            }
            return true;
        }

        /// <summary>
        /// Broken and surplus rows are gathered into one list before any file is deleted. Any
        /// exception stops the cleanup, sets the run state to Chyba and returns false.
        /// </summary>
        private bool ExecuteCleanup()
        {
            try
            {
                log.LogIt("Cleanup has started.", "");
                List<ZalohyFile> list = new List<ZalohyFile>();
                GetBrokenBackupFiles(list);
                GetOldBackupFiles(list);
                CleanupBackupFiles(list);
                log.LogIt("Cleanup has finished.", "");
                return true;
            }
            catch (Exception ex)
            {
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", ex.StackTrace);
                settings.Log.Stav = ZalohyStav.Chyba;
                settings.Log.AppendLine("\r\n\r\nGeneral exception - InnerException\r\n" + ex.Message);
                if (ex.InnerException != null)
                    settings.Log.AppendLine("\r\nGeneral exception - InnerException.Message\r\n" + ex.InnerException.Message);
                settings.Log.AppendLine("\r\nGeneral exception - StackTrace\r\n" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Updates one ZALOHY row, chosen by its JEDIN key, with the ZalohyUpdateVymazana statement
        /// from the project resources; each call opens and closes its own connection.
        /// </summary>
        public void ZapisVymazanuZalohu(Int64 Jedin)
        {
            FbConnection tConn = settings.Backup.Connection.CreateAndOpenConnection();
            FbCommand tCmd = new FbCommand() { Connection = tConn };
            FbTransaction tTran = tCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            tCmd.Transaction = tTran;
            tCmd.CommandText = FenmeTec.ExeBackup.Properties.Resources.ZalohyUpdateVymazana;
            tCmd.Parameters.Clear();
            tCmd.Parameters.Add("@JEDIN", Jedin);
            tCmd.ExecuteNonQuery();
            tCmd.Transaction.Commit();
            tCmd.Dispose();
            tConn.Close();
        }

        // Process
        private void ParsujCommandLine(string[] iArgs)
        {
            // The match on the /INI= prefix ignores case, and a later occurrence overrides an
            // earlier one. For /ini=Other.ini, the name becomes Other.ini.
            foreach (string item in iArgs)
            {
                if (item.ToUpper().StartsWith("/INI="))
                    IniFileName = Common.SafeSubstring(item, 5, 100);
            }
        }

        /// <summary>
        /// Only the main database connection comes from the INI file's Settings section; all other
        /// options are loaded from the database afterwards by LoadConfig.
        /// </summary>
        private void LoadIniFile()
        {
            // The INI path is taken relative to the executable's folder, not the current
            // directory.
            string tExeFileDir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            Char charseparator = Path.DirectorySeparatorChar;
            IniFile TIniFile = new IniFile(tExeFileDir + charseparator + IniFileName);

            settings.Backup.Connection.Database = TIniFile.ReadString("Settings", "Database");
            settings.Backup.Connection.Username = TIniFile.ReadString("Settings", "User_Name");
            settings.Backup.Connection.Password = TIniFile.ReadString("Settings", "Password");
            log.LogIt("LoadIniFile", "Database=" + settings.Backup.Connection.Database + "\r\n"
                                     + "User_Name=" + settings.Backup.Connection.Username + "\r\n"
                                     + "PassWord=***");
        }

        /// <summary>
        /// Assigns each ZALOHY_ row to its setting; keys with no row keep their field defaults.
        /// </summary>
        public bool LoadConfig()
        {
            FbConnection conn = settings.Backup.Connection.CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction tran1 = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = tran1;
            cmd.CommandText = "SELECT PREMENNA, TEXT, CISLO, TEXT_BLOB FROM NASTAVENIA WHERE PREMENNA STARTING 'ZALOHY_'";
            FbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Read
                String tPremenna = reader.GetString(0);
                // Each key reads one column. Flags and counts come from CISLO; directory, prefix
                // and restore database from TEXT_BLOB; restore user and password from TEXT.
                String tText = "";
                int tCislo = 0;
                String tTextBLOB = "";
                // A NULL column leaves the empty or zero default, so a ZALOHY_ENABLED row with
                // NULL CISLO means disabled; only CISLO exactly 1 enables a flag.
                if (!reader.IsDBNull(1))
                    tText = reader.GetString(1);
                if (!reader.IsDBNull(2))
                {
                    reader.GetFloat(2);
                    tCislo = reader.GetInt32(2);
                }
                if (!reader.IsDBNull(3))
                    tTextBLOB = reader.GetString(3);

                // Set
                if (tPremenna == NastaveniaZalohyEnabled)
                    settings.Enabled = (tCislo == 1 ? true : false);
                else
                if (tPremenna == NastaveniaZalohyBackupDirectory)
                    settings.Directory = tTextBLOB;
                else
                if (tPremenna == NastaveniaZalohyFileNamePrefix)
                    settings.FileNamePrefix = tTextBLOB;
                else
                if (tPremenna == NastaveniaZalohyBackupMaxBackups)
                    settings.Backup.MaxBackups = tCislo;
                else
                if (tPremenna == NastaveniaZalohyBackupMinSpaceInGB)
                    settings.Backup.MinSpaceInGigabytes= tCislo;
                else
                if (tPremenna == NastaveniaZalohyRestoreDatabase)
                    settings.Restore.Connection.Database = tTextBLOB;
                else
                if (tPremenna == NastaveniaZalohyRestoreUsername)
                    settings.Restore.Connection.Username = tText;
                else
                if (tPremenna == NastaveniaZalohyRestorePassword)
                    settings.Restore.Connection.Password = tText;
                else
                if (tPremenna == NastaveniaZalohyUpozornitEnabled)
                    settings.Upozornit = (tCislo == 1 ? true : false);
                else
                if (tPremenna == NastaveniaZalohyUpozornitDni)
                    settings.UpozornitDni = tCislo;
            }
            reader.Close();
            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();

            // For Protocol
            List<string> tLog = new List<string>();
            tLog.Add("ZALOHY_ENABLED=" + settings.Enabled.ToString());
            tLog.Add("ZALOHY_BACKUP_DIRECTORY=" + settings.Directory);
            tLog.Add("ZALOHY_BACKUP_MAX_BACKUPS=" + settings.Backup.MaxBackups.ToString());
            tLog.Add("ZALOHY_BACKUP_MIN_SPACE_IN_GB=" + settings.Backup.MinSpaceInGigabytes.ToString());
            tLog.Add("ZALOHY_RESTORE_DATABASE=" + settings.Restore.Connection.Database);
            tLog.Add("ZALOHY_RESTORE_USERNAME=" + settings.Restore.Connection.Username);
            tLog.Add("ZALOHY_RESTORE_PASSWORD=***");
            tLog.Add("ZALOHY_UPOZORNIT_ENABLED=" + settings.Upozornit.ToString());
            tLog.Add("ZALOHY_UPOZORNIT_DNI=" + settings.UpozornitDni.ToString());

            // From here on, AppendLine writes the log to ZALOHY; before this, Connection is null
            // and lines are only buffered. The backup's ConnectionSettings object is shared, not
            // copied.
            settings.Log.Connection = settings.Backup.Connection;

            log.LogIt("LoadConfig", String.Join("\r\n", tLog.ToArray()));
            return true;
        }

        /// <summary>
        /// Returns true on every path, including when disabled and after an exception; failures
        /// appear only as the Chyba state and the flags in the saved log.
        /// </summary>
        public bool Execute()
        {
            if (!settings.Enabled)
            {
                log.LogIt("ExeBackup je vypnutý v nastaveniach programu.", "");
                return true;
            }

            try
            {
                // The ZALOHY row's key is known from the start, so the first save already goes to
                // this run's row.
                settings.Log.Umiestnenie = settings.Directory + Path.DirectorySeparatorChar + settings.BackupFileName + ".fbk";
                // This first cleanup runs before free space is measured, so the files it deletes
                // are already gone when the disk is checked.
                ExecuteCleanup();

                UInt64 tDiskFreeBytes = 0;
                UInt64 tDiskFreeGigaBytes = 0;
                Common.DriveFreeBytes(settings.Directory, out tDiskFreeBytes);

                // Integer division truncates to whole gigabytes. 5,368,709,119 bytes is just under
                // 5 GiB and gives 4, so a minimum of 5 sets the low-space flag.
                tDiskFreeGigaBytes = tDiskFreeBytes / 1024 / 1024 / 1024;
                // Low space only sets flags and writes a log line; the backup still runs.
                if (tDiskFreeGigaBytes < (UInt64)settings.Backup.MinSpaceInGigabytes)
                {
                    settings.Backup.LowDirectorySpace = true;
                    settings.Log.AppendLine("POZOR: VOLNEHO MIESTA JE MENEJ AKO POVOLENE MINIMUM " + settings.Backup.MinSpaceInGigabytes.ToString() + " GB\r\n");
                    settings.Log.Chyby.MaloMiesta = true;
                }

                settings.Log.AppendLine("Volne miesto na zaloznom disku: " + tDiskFreeBytes.ToString() + " bytes / " + tDiskFreeGigaBytes.ToString() + " Gigabytes");
                settings.Log.AppendLine("");

                // Restore runs only after a successful backup, and each branch saves the log with
                // its final state. The second cleanup runs only when both steps succeed, after the
                // Ukoncene state has been saved.
                if (ExecuteBackup())
                {
                    settings.Log.AppendLine("\r\n" + new string('=', 80) + "\r\n");
                    if (ExecuteRestore())
                    {
                        // Koniec stays null on the failure branches.
                        settings.Log.Koniec = DateTime.Now;
                        settings.Log.Stav = ZalohyStav.Ukoncene;
                        settings.SaveLog();
                        ExecuteCleanup();
                    }
                    else
                    {
                        settings.Log.Stav = ZalohyStav.Chyba;
                        settings.SaveLog();
                    }
                }
                else
                {
                    settings.Log.Stav = ZalohyStav.Chyba;
                    settings.SaveLog();
                }
                log.LogIt("ExeBackup modul is finishing", "");
            }
            catch (Exception exe)
            {
                // Any exception not handled inside the steps ends the run with state Chyba and a
                // forced save of the log.
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", exe.Message);
                if (exe.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", exe.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", exe.StackTrace);
                settings.Log.Stav = ZalohyStav.Chyba;
                settings.Log.AppendLine("\r\n\r\nGeneral exception - InnerException\r\n" + exe.Message);
                if (exe.InnerException != null)
                    settings.Log.AppendLine("\r\nGeneral exception - InnerException.Message\r\n" + exe.InnerException.Message);
                settings.Log.AppendLine("\r\nGeneral exception - StackTrace\r\n" + exe.StackTrace);
                settings.SaveLog();
            }

            return true;
        }

        /// <summary>
        /// Loading happens here, so a failure to read the INI file or to reach the database throws
        /// out of the constructor before Execute can run.
        /// </summary>
        public ExeBackup(string[] iArgs)
        {
            log.LogIt("ExeBackup modul has started", "");
            ParsujCommandLine(iArgs);
            LoadIniFile();
            LoadConfig();
        }
    }
}
