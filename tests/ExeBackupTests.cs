/*
 * Runs the built ExeBackup program against the case database and checks its effect through ZALOHY
 * rows, files in the backup folder and the program's log folder. Configure writes the backup
 * settings and empties ZALOHY, so each test sees only its own rows.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace FenmeTec.Tests
{
    public class ExeBackupTests
    {
        /// <summary>
        /// Checked with File.Exists, so the tests expect the backups on this machine's file system.
        /// </summary>
        const string BackupDir = "/var/lib/firebird/3.0/backup";

        static void Configure(int maxBackups)
        {
            Db.Setting("ZALOHY_ENABLED", "CISLO", 1);
            Db.Setting("ZALOHY_BACKUP_DIRECTORY", "TEXT_BLOB", BackupDir);
            Db.Setting("ZALOHY_FILE_NAME_PREFIX", "TEXT_BLOB", "test-");
            Db.Setting("ZALOHY_BACKUP_MAX_BACKUPS", "CISLO", maxBackups);
            Db.Exec("DELETE FROM ZALOHY");
        }

        [Fact]
        public void BackupIsMadeRestoredAndRecorded()
        {
            Configure(3);
            // Db.Path goes into test.ini, so the program backs up the same database the tests
            // read.
            Assert.Equal(0, Db.Run("ExeBackup", "/INI=" + Db.WriteIni("ExeBackup", "test.ini", Db.Path), out string output));
            Assert.Contains("gbak:closing file, committing, and finishing.", output);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ZALOHY")));
            Assert.Equal("OK", Db.Scalar("SELECT STAV_TEXT FROM ZALOHY WHERE STAV = 2"));
            Assert.True(File.Exists((string)Db.Scalar("SELECT UMIESTNENIE FROM ZALOHY")));
        }

        [Fact]
        public void CleanupRemovesBrokenAndSurplusBackups()
        {
            Configure(1);
            string[] files = Enumerable.Range(1, 3).Select(i => Path.Combine(BackupDir, "old-" + i + ".fbk")).ToArray();
            for (int i = 0; i < files.Length; i++)
            {
                File.WriteAllText(files[i], "x");
                // Row 0 gets STAV 0 and rows 1 and 2 STAV 2, dated 10, 9 and 8 days ago through
                // AddDays(i - 10).
                Db.Exec("INSERT INTO ZALOHY (STAV, ZACIATOK, UMIESTNENIE) VALUES (@p0, @p1, @p2)", i == 0 ? 0 : 2, DateTime.Now.AddDays(i - 10), files[i]);
            }
            Assert.Equal(0, Db.Run("ExeBackup", "/INI=" + Db.WriteIni("ExeBackup", "test.ini", Db.Path), out _));
            // The broken row (STAV 0) and every finished one beyond the newest go; this run's stays.
            Assert.All(files, f => Assert.False(File.Exists(f)));
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ZALOHY WHERE VYMAZANA = 1")));
            string kept = (string)Db.Scalar("SELECT UMIESTNENIE FROM ZALOHY WHERE VYMAZANA IS NULL");
            Assert.StartsWith(Path.Combine(BackupDir, "test-"), kept);
            Assert.True(File.Exists(kept));
        }

        [Fact]
        public void WrongDatabaseEndsInLoggedErrorAndExitOne()
        {
            string logDir = Path.Combine(Db.OutBin, "ExeBackup", "log");
            // Earlier runs may have left logs, so the count before this run is the baseline; a
            // missing folder counts as zero.
            int before = Directory.Exists(logDir) ? Directory.GetFiles(logDir, "*Exception.log").Length : 0;
            Assert.Equal(1, Db.Run("ExeBackup", "/INI=" + Db.WriteIni("ExeBackup", "wrong.ini", "localhost:/nonexistent/none.fdb"), out _));
            // GetFiles throws if the folder is still missing, so the failed run must also create
            // it.
            Assert.True(Directory.GetFiles(logDir, "*Exception.log").Length > before);
        }
    }
}
