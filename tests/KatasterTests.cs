using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using FenmeTec.KatasterModule;
using Xunit;

namespace FenmeTec.Tests
{
    /// <summary>
    /// Kataster (007) against the portal stand-in (stubs/Kataster.sh, port 9200) and its data file.
    /// </summary>
    public class KatasterTests
    {
        static KatasterParser New()
        {
            // Sleeping 1000 minus the current millisecond lands at the next whole second; at .300
            // it sleeps 700 ms. Two parsers built in a row therefore fall in different seconds.
            Thread.Sleep(1000 - DateTime.Now.Millisecond); // a parser's log file is named by the second
            return new KatasterParser();
        }

        static KatasterParser Parser(string password = "heslo", int byName = 0)
        {
            try { new TcpClient("127.0.0.1", 9200).Close(); }
            catch (SocketException) { Process.Start("bash", System.IO.Path.Combine(Db.OutBin, "..", "..", "stubs", "Kataster.sh")).WaitForExit(); }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9200");
            Db.Setting("KATASTER_USERNAME", "TEXT", "exekutor");
            Db.Setting("KATASTER_PASSWORD", "TEXT", password);
            Db.Setting("KATASTER_USE_SSL", "CISLO", 0);
            Db.Setting("KATASTER_MENO_PRIEZ_DAT_NAR", "CISLO", byName);
            Db.Exec("DELETE FROM KATASTER");
            KatasterParser p = New();
            // Db.Path is split at its first colon into server and database path;
            // "localhost:/db/t.fdb" gives "localhost" and "/db/t.fdb".
            int colon = Db.Path.IndexOf(':');
            p.DBSettings.Settings.DBServer = Db.Path.Substring(0, colon);
            p.DBSettings.Settings.DBPath = Db.Path.Substring(colon + 1);
            return p;
        }

        static int Ask(string rc, string ico = null, string meno = null, string priezvisko = null, DateTime? born = null)
        {
            // Each call adds a new address, an optional name row in ADRESAR3, and a KATASTER query
            // row. It returns the query row's key.
            object a = Db.Scalar("INSERT INTO ADRESAR (RODNE_CISLO, ICO, DATUM_NARODENIA) VALUES (@p0, @p1, @p2) RETURNING JEDIN", rc, ico, born);
            if (meno != null)
                Db.Exec("INSERT INTO ADRESAR3 (ADRESAR, MENO, PRIEZVISKO) VALUES (@p0, @p1, @p2)", a, meno, priezvisko);
            return Convert.ToInt32(Db.Scalar("INSERT INTO KATASTER (ADRESAR) VALUES (@p0) RETURNING JEDIN", a));
        }

        static string Sheets(int kataster)
        {
            // Sheet descriptions are listed in POPIS order, joined by ';'. With no sheets, LIST
            // yields null, which Convert.ToString turns into "".
            return Convert.ToString(Db.Scalar("SELECT LIST(POPIS, ';') FROM (SELECT POPIS FROM KATASTER_LV WHERE KATASTER = @p0 ORDER BY POPIS)", kataster));
        }

        /// <summary>The bytes of the LV extract that the portal stand-in serves.</summary>
        static byte[] Served(string lv)
        {
            var start = new ProcessStartInfo("python3", "-c \"import portal, sys; sys.stdout.buffer.write(portal.pdf(sys.argv[1]))\" " + lv)
                { WorkingDirectory = System.IO.Path.Combine(Db.Root, "stubs", "Kataster"), UseShellExecute = false, RedirectStandardOutput = true };
            using (Process python = Process.Start(start))
            using (var bytes = new System.IO.MemoryStream())
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // leave the child blocked while the test waits on it.
                python.StandardOutput.BaseStream.CopyTo(bytes);
                python.WaitForExit();
                return bytes.ToArray();
            }
        }

        [Fact]
        public void OwnerIsFoundWithExtractSavedAndUnknownPersonNotFound()
        {
            KatasterParser p = Parser();
            int owner = Ask("605515/1234"), unknown = Ask("800101/1234");
            Assert.True(p.Execute());
            // STAV 1 marks a query that found property; -1, below, marks a person the portal does
            // not know.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM KATASTER WHERE JEDIN = @p0", owner)));
            Assert.Equal("k.ú. Staré Mesto, LV č. 1234", Sheets(owner));
            // The stored extract is byte for byte the PDF the portal served (its binary comment line too).
            Assert.Equal(Served("804096-1234"), (byte[])Db.Scalar("SELECT PDF FROM KATASTER_LV WHERE KATASTER = @p0", owner));
            Assert.Equal(-1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM KATASTER WHERE JEDIN = @p0", unknown)));
            Assert.Equal("", Sheets(unknown));
            Assert.NotNull(Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'KATASTER_LAST_EXECUTION'"));
        }

        [Fact]
        public void OwnerOnSeveralSheetsByNameAndCompanyByPaddedId()
        {
            // byName 1 makes the parser search by name and birth date. The company is given only a
            // six-digit ICO yet still finds sheet 87.
            KatasterParser p = Parser(byName: 1);
            int person = Ask(null, null, "Peter", "Horváth", new DateTime(1972, 3, 3)), company = Ask(null, "612345");
            Assert.True(p.Execute());
            Assert.Equal("k.ú. Čierna Voda, LV č. 512;k.ú. Čierna Voda, LV č. 87", Sheets(person));
            Assert.Equal("k.ú. Čierna Voda, LV č. 87", Sheets(company));
        }

        [Fact]
        public void FailedLoginSearchesNothing()
        {
            KatasterParser p = Parser("zle");
            int owner = Ask("605515/1234");
            // The finally block writes the good password back even if the assert fails.
            try { Assert.False(p.Execute()); }
            finally { Db.Setting("KATASTER_PASSWORD", "TEXT", "heslo"); }
            // STAV stays 0: after a failed login, no query row is touched.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT STAV FROM KATASTER WHERE JEDIN = @p0", owner)));
        }

        [Fact]
        public void SheetNumberAndRateLimitRules()
        {
            KatasterParser p = New();
            // The private step is called with the page HTML, the list to fill and a flag.
            MethodInfo single = typeof(KatasterParser).GetMethod("SpracujJednotliveLVCko", BindingFlags.NonPublic | BindingFlags.Instance);
            var found = new ListyVlastnictva();
            string page = "<table class='vypis-list'><tr><td>Okres:</td><td>Senec</td></tr><tr><td>Obec:</td><td>Grob</td></tr>" +
                          "<tr><td>LV:</td><td>{0}</td></tr><tr><td>Vlastník:</td><td>{1}</td></tr></table>" +
                          "<table class='vypis-form'><tr><td id='zaraditView'><a href='enqueueReportAction_7'>x</a></td></tr></table>";
            // Not a number in the 4th row: the 3rd is tried; no number at all: nothing is queued.
            Assert.True((bool)single.Invoke(p, new object[] { string.Format(page, "87", "Horváth"), found, true }));
            Assert.False((bool)single.Invoke(p, new object[] { string.Format(page, "-", "Horváth"), found, true }));
            Assert.Equal("87", Assert.Single(found.Items).CisloLV);
            Assert.Equal("enqueueReportAction_7", found.Items[0].URL);
            // The rate-limit text makes OpakujPoziadavku true, and ordinary page text makes it
            // false.
            Assert.True(p.OpakujPoziadavku("<div id='main'>Prekročili ste počet dopytov. Musíte počkať 0 sekúnd.</div>"));
            Assert.False(p.OpakujPoziadavku("<div id='main'>Dobrý deň</div>"));
        }

        [Fact]
        public void HtmlHelperFindsFirstTagWithAllPairs()
        {
            var rts = new HTMLParserRTS();
            var pairs = new HtmlParamsValues();
            string html = "<input name='meno' value='x' /><input name='meno' type='text' value='Peter'><input name='meno' type='hidden' value='Nov&aacute;k'>";
            // With no pairs, the value comes from the second input, not from the self-closed first
            // one.
            Assert.Equal("Peter", rts.GetValueFromHtml(html, "input", pairs, "value"));
            pairs.Add("name", "meno");
            pairs.Add("type", "hidden");
            // Only the hidden input has both pairs, and its entity-encoded value comes back
            // decoded.
            Assert.Equal("Novák", rts.GetValueFromHtml(html, "input", pairs, "value"));
            // An attribute the matched tag lacks gives "".
            Assert.Equal("", rts.GetValueFromHtml(html, "input", pairs, "size"));
            pairs.Add("NAME", "meno");
            // Once a pair named NAME is added, no tag satisfies every pair, and the result is "".
            Assert.Equal("", rts.GetValueFromHtml(html, "input", pairs, "value"));
        }
    }
}
