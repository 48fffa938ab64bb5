/*
 * Runs the web export end to end and checks what reaches the MySQL web database. Ini writes the
 * ini file next to the test assembly, Fresh resets the MySQL tables and a fixed set of source
 * rows, and My reads single values back. One test checks that a second run updates rows in place,
 * and the other gives the module wrong MySQL credentials and checks that the failure is logged and
 * printed while nothing is written.
 */
using System;
using System.IO;
using FenmeTec.WebExport;
using MySql.Data.MySqlClient;
using Xunit;

namespace FenmeTec.Tests
{
    public class WebExportTests
    {
        static readonly string Dir = Path.GetDirectoryName(typeof(WebExportTests).Assembly.Location);

        static void Ini(string mysqlPassword)
        {
            // The Database entry takes only the text after the first colon of Db.Path, so
            // "server:file" keeps "file". A path with no colon gives IndexOf -1 and is kept whole.
            File.WriteAllText(Path.Combine(Dir, "WebExport.ini"), "[Settings]\r\nDatabase=" + Db.Path.Substring(Db.Path.IndexOf(':') + 1)
                + "\r\nUser_Name=SYSDBA\r\nPassword=masterkey\r\n[MySQL]\r\nServer=127.0.0.1\r\nDatabase=fenmetec_web\r\nUser_Name=fenmetec\r\nPassword=" + mysqlPassword + "\r\n");
        }

        static object My(string sql)
        {
            // Each call opens its own connection and closes it through using.
            using (var c = new MySqlConnection("SERVER=127.0.0.1;DATABASE=fenmetec_web;UID=fenmetec;PASSWORD=fenmetec;"))
            {
                c.Open();
                // ExecuteScalar returns the first column of the first row, and a NULL column comes
                // back as DBNull.Value.
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        static void Fresh()
        {
            foreach (var t in new[] { "ADRESAR", "SPISY", "UKONY_PREHLAD", "POKLADNA", "ROZSUDKY", "WEB_PRISTUPY", "WEB_PRISTUPY2" })
                My("DELETE FROM " + t);
            // Clearing the last-update mark lets the tests tell whether the export got that far.
            My("UPDATE bw_prefs SET hodnota_d = NULL");
            // Deletes go in order from WEB_PRISTUPY and POKLADNA to SPISY and then ADRESAR, each
            // row before the row it points to. The inserts below rebuild that chain in reverse.
            Db.Exec("DELETE FROM WEB_PRISTUPY WHERE JEDIN = 904");
            Db.Exec("DELETE FROM POKLADNA WHERE JEDIN = 903");
            Db.Exec("DELETE FROM SPISY WHERE JEDIN = 902");
            Db.Exec("DELETE FROM ADRESAR WHERE JEDIN = 901");
            Db.Exec("INSERT INTO ADRESAR (JEDIN, NAZOV_UPLNY, MENO, PRIEZVISKO) VALUES (901, 'Ján Novák', 'Ján', 'Novák')");
            // Total 100, recovered 30, remaining 70; the first test expects the 70 on the web
            // side.
            Db.Exec("INSERT INTO SPISY (JEDIN, CISLO_TEXT, POVINNY, VYMAHANY_NAROK_OPR_CELKOVY, VYMOZENE_NA_NAROK_OPR, VYMAHANY_NAROK_OPR_ZOSTATOK) VALUES (902, 'EX 9/2024', 901, 100, 30, 70)");
            Db.Exec("INSERT INTO POKLADNA (JEDIN, SPIS, DATUM, PRIJEM) VALUES (903, 902, '2024-05-01', 30)");
            Db.Exec("INSERT INTO WEB_PRISTUPY (JEDIN, NAZOV, MENO, HESLO) VALUES (904, 'Banka', 'banka', 'tajne')");
        }

        [Fact]
        public void ViewsArriveInWebDatabaseAndSecondRunUpdates()
        {
            Fresh();
            Ini("fenmetec");
            new WebExportModule().Execute();
            Assert.Equal("Ján Novák", My("SELECT NAZOV_UPLNY FROM ADRESAR WHERE JEDIN = 901"));
            Assert.Equal(70m, My("SELECT VYMAHANY_NAROK_OPRAVNENY_ZOSTATOK FROM SPISY WHERE JEDIN = 902"));
            Assert.Equal(902L, My("SELECT SPISY FROM POKLADNA WHERE JEDIN = 903"));
            // A non-NULL mark shows that the run completed its update.
            Assert.NotEqual(DBNull.Value, My("SELECT hodnota_d FROM bw_prefs WHERE meno = 'DB_LAST_UPDATE'"));
            // The password goes out as the upper-case MD5 hex of name, salt and password, never as it is.
            string heslo = (string)My("SELECT HESLO FROM WEB_PRISTUPY WHERE JEDIN = 904");
            // Exactly 32 upper-case hex digits, the length of an MD5 hash written as hex.
            Assert.Matches("^[0-9A-F]{32}$", heslo);

            Db.Exec("UPDATE ADRESAR SET NAZOV_UPLNY = 'Ján Nový' WHERE JEDIN = 901");
            new WebExportModule().Execute();
            Assert.Equal("Ján Nový", My("SELECT NAZOV_UPLNY FROM ADRESAR WHERE JEDIN = 901"));
            // A single row after two runs means the row was updated rather than inserted a second
            // time.
            Assert.Equal(1L, My("SELECT COUNT(*) FROM ADRESAR WHERE JEDIN = 901"));
            // The unchanged source row hashes to the same value on the second run.
            Assert.Equal(heslo, My("SELECT HESLO FROM WEB_PRISTUPY WHERE JEDIN = 904"));
        }

        [Fact]
        public void WrongMySqlConnectionIsLoggedAndNothingIsExported()
        {
            Fresh();
            Ini("wrong");
            string logDir = Path.Combine(Dir, "log");
            // Log files are counted beforehand because earlier runs may already have left some in
            // the folder.
            int before = Directory.Exists(logDir) ? Directory.GetFiles(logDir, "*MySQLConnection.log").Length : 0;
            var console = new StringWriter();
            var stdout = Console.Out;
            // Console output is captured so the test can look for the message that names the
            // failing method.
            Console.SetOut(console);
            try { new WebExportModule().Execute(); }
            finally { Console.SetOut(stdout); }
            Assert.True(Directory.GetFiles(logDir, "*MySQLConnection.log").Length > before);
            Assert.Contains("CreateAndOpenMySQL()", console.ToString());
            Assert.Contains("Access denied", console.ToString());
            Assert.Equal(0L, My("SELECT COUNT(*) FROM ADRESAR WHERE JEDIN = 901"));
            // The mark stays DBNull, the value Fresh set, so the run stopped before the update
            // step.
            Assert.Equal(DBNull.Value, My("SELECT hodnota_d FROM bw_prefs WHERE meno = 'DB_LAST_UPDATE'"));
        }
    }
}
