/*
 * Tests the OV importer end to end against the test database, with web traffic sent to a local
 * HTTP server on port 8700, and reaches some private helpers through reflection. One shared
 * instance is built once by Start, which starts the server script if nothing listens, sets the
 * default proxy and writes the ini before constructing it. Each test that touches the database
 * first calls Reset, which empties the import tables, removes the module's dashboard rows and
 * last-execution setting, clears address-book match flags, reseeds the sample debtor if it is
 * missing and deletes the downloaded zip. Stav reads the processing state of the one sample
 * package.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using FenmeTec.OV;
using Xunit;

namespace FenmeTec.Tests
{
    public class OVTests
    {
        /// <summary>
        /// Package name whose parts are year, issue number and publication date; FileNamesAreParsed
        /// checks that they parse as 2020, 45 and 5 March 2020.
        /// </summary>
        const string Zip = "2020-45-20200305.zip";
        // One instance for all tests: its log file is named by the second it was made in.
        static readonly FenmeTec.OV.OV Ov = Start();

        static FenmeTec.OV.OV Start()
        {
            // A TcpClient connect is used as a probe: a SocketException means no server is
            // listening, so the script is run and waited for before any request goes out.
            try { new TcpClient("127.0.0.1", 8700).Close(); }
            catch (SocketException) { Process.Start("bash", Path.Combine(Db.OutBin, "..", "..", "stubs", "OV.sh")).WaitForExit(); }
            // Requests that use the default proxy now go to the local server, so downloads are
            // answered by it.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8700");
            // Written before the instance is created, so the ini already points at the test
            // database when OV is constructed.
            Db.WriteIni("FenmeTec.Tests", "OV.ini", Db.Path);
            return new FenmeTec.OV.OV();
        }

        static void Reset()
        {
            // Emptying OV_FILES makes the sample package look never seen, so the next Execute
            // downloads and processes it again.
            foreach (string t in new[] { "OV_FILES", "OV", "OV_BIN", "OV_OSOBY", "OV_OSOBY_OV", "OV_OSOBY_ADRESAR", "OV_DOV", "OV_DOV_FILES" })
                Db.Exec("DELETE FROM " + t);
            // Only dashboard rows filed under OV_DOV are removed, so entries from other modules
            // stay.
            Db.Exec("DELETE FROM NASTENKA WHERE ZARADENIE = 'OV_DOV'");
            Db.Exec("DELETE FROM NASTAVENIA WHERE PREMENNA = 'OV_LAST_EXECUTION'");
            // Clearing every match flag lets the pairing test check that each address-book row
            // gets visited again.
            Db.Exec("UPDATE ADRESAR SET OV_PAROVANE = 0");
            // The sample notice's debtor and their case, as db/schema.sql seeds them, should another test have cleared them.
            if (Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM SPISY_POV P JOIN ADRESAR A ON A.JEDIN = P.ADRESAR WHERE A.ICO = '36123456'")) == 0)
            {
                // Recreates the debtor, the case, the party link and a delivered mandate with the
                // seed's values, so the sample notice has a case to match; RETURNING JEDIN gives
                // the new keys.
                long a = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (NAZOV_UPLNY, ICO) VALUES ('Stavby Horec s.r.o.', '36123456') RETURNING JEDIN"));
                long s = Convert.ToInt64(Db.Scalar("INSERT INTO SPISY (CISLO_TEXT) VALUES ('EX 45/2020') RETURNING JEDIN"));
                Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR, VZTAH, HLAVA) VALUES (@p0, @p1, 1, 4)", s, a);
                Db.Exec("INSERT INTO SPISY_POVERENIA (SPISY, TYP, DORUCENE) VALUES (@p0, 1, DATE '2021-01-01')", s);
            }
            // Forces a fresh download on the next Execute; File.Delete does nothing when the file
            // is absent.
            File.Delete(Path.Combine(OVDownloader.DownloadDir(), Zip));
        }

        /// <summary>
        /// Returns null when there is no row. Tests compare it with the enum cast to short, because
        /// a boxed value must also match in type to be equal.
        /// </summary>
        static object Stav() => Db.Scalar("SELECT STAV FROM OV_FILES WHERE ROK = 2020 AND CISLO = 45 AND DEN_VYDANIA = '2020-03-05'");

        static object Call(object target, string method, params object[] args)
        {
            // Looks up only non-public instance methods, so a public name gives null and Invoke
            // then throws NullReferenceException. Out parameters are written back into the args
            // array.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void FullCycleImportsPostsMatchesAndSecondRunDownloadsNothing()
        {
            Reset();
            Assert.True(Ov.Execute());
            Assert.Equal((short)OVFilesStav.Spracovany, Stav());
            // Each of the four notices in the sample package must have its binary content stored.
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OV JOIN OV_BIN B ON B.OV = OV.JEDIN")));
            // The commercial-register filing keeps its strings.
            byte[] filing = (byte[])Db.Scalar("SELECT B.OBSAH FROM OV JOIN OV_BIN B ON B.OV = OV.JEDIN WHERE OV.CISLO_ZVEREJNENIA = 'K000104'");
            // The stored bytes are decoded with Encoding.Default, and the filing's name and IČO
            // must survive storage.
            Assert.Contains("Pekáreň Hron s.r.o. 44556677", System.Text.Encoding.Default.GetString(filing));
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OV_OSOBY_OV")));
            long debtor = Convert.ToInt64(Db.Scalar("SELECT JEDIN FROM ADRESAR WHERE ICO = '36123456'"));
            // A debtor under temporary protection is highlighted (ZVYRAZNIT 1) and posted to the
            // dashboard exactly once for that debtor.
            Assert.Equal((short)1, Db.Scalar("SELECT ZVYRAZNIT FROM OV_DOV WHERE ICO = '36123456' AND STAV = 'Dočasná ochrana pred veriteľmi'"));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM NASTENKA WHERE ZARADENIE = 'OV_DOV' AND POVINNY = @p0", debtor)));
            Assert.Equal(debtor, Db.Scalar("SELECT X.ADRESAR FROM OV_OSOBY_ADRESAR X JOIN OV_OSOBY O ON O.JEDIN = X.OV_OSOBY WHERE O.ICO = '36123456'"));
            Assert.NotNull(Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'OV_LAST_EXECUTION'"));

            // On the second run, neither the file row's ZMENA nor the zip's write time may change,
            // which shows nothing was downloaded or reprocessed.
            object changed = Db.Scalar("SELECT ZMENA FROM OV_FILES");
            DateTime written = File.GetLastWriteTimeUtc(Path.Combine(OVDownloader.DownloadDir(), Zip));
            Assert.True(Ov.Execute());
            Assert.Equal(changed, Db.Scalar("SELECT ZMENA FROM OV_FILES"));
            Assert.Equal(written, File.GetLastWriteTimeUtc(Path.Combine(OVDownloader.DownloadDir(), Zip)));
        }

        [Fact]
        public void DamagedZipIsParseErrorThenDownloadedAgain()
        {
            Reset();
            // Marking the package as downloaded while the zip holds plain text makes Execute skip
            // the download and fail on parsing. It returns false and leaves ChybaParsovania.
            Ov.SetOVFilesStav(2020, 45, new DateTime(2020, 3, 5), OVFilesStav.Stiahnute);
            File.WriteAllText(Path.Combine(OVDownloader.DownloadDir(), Zip), "not a zip");
            Assert.False(Ov.Execute());
            Assert.Equal((short)OVFilesStav.ChybaParsovania, Stav());
            // From ChybaParsovania the next run recovers and ends in Spracovany.
            Assert.True(Ov.Execute());
            Assert.Equal((short)OVFilesStav.Spracovany, Stav());
            // Stiahnute with the zip gone: downloaded again.
            Ov.SetOVFilesStav(2020, 45, new DateTime(2020, 3, 5), OVFilesStav.Stiahnute);
            File.Delete(Path.Combine(OVDownloader.DownloadDir(), Zip));
            Assert.True(Ov.Execute());
            Assert.Equal((short)OVFilesStav.Spracovany, Stav());
        }

        [Fact]
        public void ParovanieOsobMatchesByIcoOrNameAndBirthDateInBatches()
        {
            Reset();
            Db.Exec("DELETE FROM ADRESAR WHERE NAZOV_UPLNY = 'Eva Malá'");
            // Address-book person with a birth date. Candidate 1 matches by ICO, candidate 2 by
            // name plus birth date, and candidate 3 has the name but no birth date.
            Db.Exec("INSERT INTO ADRESAR (NAZOV_UPLNY, DATUM_NARODENIA) VALUES ('Eva Malá', '1980-03-05')");
            Db.Exec("INSERT INTO OV_OSOBY (JEDIN, NAZOV, ICO) VALUES (1, 'Stavby', '36123456')");
            Db.Exec("INSERT INTO OV_OSOBY (JEDIN, MENO, PRIEZVISKO, ICO, DATUM_NARODENIA) VALUES (2, 'Eva', 'Malá', '', '1980-03-05')");
            Db.Exec("INSERT INTO OV_OSOBY (JEDIN, NAZOV, ICO) VALUES (3, 'Eva Malá', '')");
            Assert.True(Ov.ParovanieOsob(1, 1, 1));
            // LIST is Firebird's string aggregate, and the ordered derived table fixes its order.
            // Only candidates 1 and 2 are paired: 1 with the ICO row, 2 with the person who has no
            // ICO.
            Assert.Equal("1:36123456 2:", Db.Scalar("SELECT LIST(X.OV_OSOBY || ':' || COALESCE(A.ICO, ''), ' ') FROM (SELECT * FROM OV_OSOBY_ADRESAR ORDER BY OV_OSOBY) X JOIN ADRESAR A ON A.JEDIN = X.ADRESAR"));
            // RDB$DATABASE is Firebird's one-row table. A sum of zero means every candidate and
            // every address row was marked as processed, whether it matched or not.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT (SELECT COUNT(*) FROM OV_OSOBY WHERE PAROVANE = 0) + (SELECT COUNT(*) FROM ADRESAR WHERE OV_PAROVANE = 0) FROM RDB$DATABASE")));
            // Removes the person again so later tests don't match against them.
            Db.Exec("DELETE FROM ADRESAR WHERE NAZOV_UPLNY = 'Eva Malá'");
        }

        [Fact]
        public void FileNamesAreParsed()
        {
            object[] a = { "2020-45-20200305.zip", null, null, null };
            // The three nulls are out slots, filled by Invoke with year, number and date.
            Assert.True((bool)Call(Ov, "ParseRocnikCisloFromFileName", a));
            Assert.Equal(new object[] { (short)2020, (short)45, new DateTime(2020, 3, 5) }, new[] { a[1], a[2], a[3] });
            // A wrong extension is rejected, and so is issue number 0 in the next check.
            Assert.False((bool)Call(Ov, "ParseRocnikCisloFromFileName", "2020-45-20200305.rar", null, null, null));
            Assert.False((bool)Call(Ov, "ParseRocnikCisloFromFileName", "2020-0-20200305.zip", null, null, null));

            // The pattern is code-kind-v-version and extension. The longer form adds a GUID and an
            // attachment name after "@".
            var p = new FileNameParser(null, "K7-OV_ZMLUVA-v-2.xml", 2020, 45, DateTime.Today);
            Assert.Equal(new object[] { true, "K7", "OV_ZMLUVA", "2", FileType.Xml }, new object[] { p.Parsed, p.CisloZverejnenia, p.KodPodania, p.Verzia, p.Type });
            p = new FileNameParser(null, "K7-OV_ZMLUVA-v-1-0f8fad5b-d9cb-469f-a165-70867728950e@a.pdf", 2020, 45, DateTime.Today);
            Assert.Equal(new object[] { "1", FileType.PDF, "0f8fad5b-d9cb-469f-a165-70867728950e", "a.pdf" }, new object[] { p.Verzia, p.Type, p.GUID, p.NazovPrilohy });
            // Without the "v" marker the notice's code stays unknown, and the dispatchers would throw on it.
            Assert.False(new FileNameParser(null, "K7-OV_ZMLUVA-x-2.xml", 2020, 45, DateTime.Today).Parsed);
        }

        [Fact]
        public void NoticeIsStoredOnlyForItsCodeVersionAndXml()
        {
            Reset();
            string xml = "<KonkurzARestrukt><Dlznik><Nazov>Mliekareň</Nazov><ICO>IČO: 1234567</ICO></Dlznik></KonkurzARestrukt>";
            // ProcessOVKonkurz returns true for all four names, but only K4 is stored. K1 has
            // version 2, K2 is a PDF and K3 is another notice kind, so skipped files don't count
            // as errors.
            foreach (string name in new[] { "K1-OV_KONKURZY_A_RESTRUKT-v-2.xml", "K2-OV_KONKURZY_A_RESTRUKT-v-1-0f8fad5b-d9cb-469f-a165-70867728950e@a.pdf", "K3-OV_ZMLUVA-v-1.xml", "K4-OV_KONKURZY_A_RESTRUKT-v-1.xml" })
                Assert.True((bool)Call(Ov, "ProcessOVKonkurz", new FileNameParser(null, name, 2020, 45, DateTime.Today), xml));
            Assert.Equal("K4", Db.Scalar("SELECT LIST(CISLO_ZVEREJNENIA) FROM OV"));
        }

        [Fact]
        public void IcoIsNormalised()
        {
            // The cases are: a prefixed seven-digit IČO gains a leading zero to eight digits;
            // spaces are removed; a birth-date text empties ICO and sets the birth date; other
            // text stays as it was.
            foreach (var c in new[] { new[] { "IČO: 1234567", "01234567" }, new[] { "36 123 456", "36123456" }, new[] { "nar. 05.03.1980", "" }, new[] { "neznáme", "neznáme" } })
            {
                var o = new DBOVOsoby(null) { ICO = c[0] };
                Call(o, "WorkOutICO");
                Assert.Equal(c[1], o.ICO);
                // The birth date must be 5 March 1980 exactly in the case where ICO became empty.
                Assert.Equal(c[1] == "", o.DatumNarodenia == new DateTime(1980, 3, 5));
            }
        }
    }
}
