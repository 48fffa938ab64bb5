using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using FenmeTec.JalnotraModule;
using FenmeTec.UrPlusService;
using Xunit;

namespace FenmeTec.Tests
{
    /// <summary>
    /// The module's steps in this process (Jalnotra.ini beside the runner, the endpoint in the
    /// runner's config) against the URPlus stand-in (stubs/Jalnotra.sh, stubs/UrPlus/data.json),
    /// whose notices and records are dated days before today.
    /// </summary>
    public class JalnotraTests
    {
        /// <summary>
        /// Lazy runs the probe, ini writing and GetJalnotraSettings once per test process,
        /// whichever test touches Module first. Module.Value returns only after the settings step,
        /// so every step a test invokes sees loaded settings.
        /// </summary>
        static readonly Lazy<Jalnotra> Module = new Lazy<Jalnotra>(() =>
        {
            try { new TcpClient("127.0.0.1", 9010).Close(); }
            catch (SocketException) { Process.Start("bash", Path.Combine(Db.OutBin, "..", "..", "stubs", "Jalnotra.sh")).WaitForExit(); }
            // The ini is written before the module is constructed and its settings step runs.
            Db.WriteIni("FenmeTec.Tests", "Jalnotra.ini", Db.Path);
            Jalnotra j = new Jalnotra();
            Call(j, "GetJalnotraSettings");
            return j;
        });

        /// <summary>
        /// Finds the named method among public and non-public instance methods and invokes it. An
        /// exception thrown inside the step reaches the caller wrapped in
        /// TargetInvocationException, and a name not found makes GetMethod return null.
        /// </summary>
        static object Call(Jalnotra j, string step, params object[] args) =>
            typeof(Jalnotra).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(j, args);

        static object Step(string step) => Call(Module.Value, step);

        static DateTime Day(int daysAgo) => DateTime.Today.AddDays(-daysAgo);

        /// <summary>
        /// Appending RETURNING JEDIN makes the insert yield the new row's key as a scalar.
        /// </summary>
        static long Insert(string sql, params object[] args) => Convert.ToInt64(Db.Scalar(sql + " RETURNING JEDIN", args));

        [Fact]
        public void NoticesOfADayAreStoredAndPostedToTheCaseBoard()
        {
            // The notice file name carries Day(2) as yyMMdd: if Day(2) is 16 March 2021, it is
            // "dov210316.xml".
            string file = "dov" + Day(2).ToString("yyMMdd") + ".xml";
            // Earlier rows for this file are removed so the count below reflects this run alone.
            Db.Exec("DELETE FROM OV_DOV WHERE SUBOR = @p0", file);
            // An address whose ICO matches one notice, made the debtor of a case with a delivered
            // mandate, so that notice is highlighted and posted to this case's board.
            long adresar = Insert("INSERT INTO ADRESAR (ICO) VALUES ('12345678')");
            long spis = Insert("INSERT INTO SPISY (POVINNY) VALUES (@p0)", adresar);
            Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR, VZTAH, HLAVA) VALUES (@p0, @p1, 1, 5)", spis, adresar);
            Db.Exec("INSERT INTO SPISY_POVERENIA (SPISY, TYP, DORUCENE) VALUES (@p0, 1, DATE '2021-01-15')", spis);
            // Starting the watermark a day before the notices makes the step reach Day(2).
            Db.Setting("JALNOTRA_DOCH_DATUM_OD", "DATUM", Day(3));

            Assert.True((bool)Step("DocasnaOchrana"));

            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OV_DOV WHERE SUBOR = @p0", file)));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OV_DOV_FILES WHERE SUBOR = @p0", file)));
            // Joining name, town and postcode with '|' checks all three parsed fields of one
            // notice in a single assert.
            Assert.Equal("Gama s.r.o.|Košice|04001", Db.Scalar("SELECT NAZOV || '|' || MESTO || '|' || PSC FROM OV_DOV WHERE SUBOR = @p0 AND ICO = '11223344'", file));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT ZVYRAZNIT FROM OV_DOV WHERE SUBOR = @p0 AND ICO = '12345678'", file)));
            Assert.Equal("Dočasná ochrana pred veriteľmi", Db.Scalar("SELECT PREDMET FROM NASTENKA WHERE ZARADENIE = 'OV_DOV' AND SPISY = @p0 AND POVINNY = @p1", spis, adresar));
            // The last day with notices, not the later days the loop asked for.
            Assert.Equal(Day(2), Db.Scalar("SELECT DATUM FROM NASTAVENIA WHERE PREMENNA = 'JALNOTRA_DOCH_DATUM_OD'"));
        }

        [Fact]
        public void UnreadableNoticeIsSkippedAndLaterDaysFollow()
        {
            // Dropping the file row for 16 March 2021 and setting the watermark to the 15th makes
            // the step fetch that unreadable day again.
            Db.Exec("DELETE FROM OV_DOV_FILES WHERE SUBOR = 'dov210316.xml'");
            Db.Setting("JALNOTRA_DOCH_DATUM_OD", "DATUM", new DateTime(2021, 3, 15));

            Assert.True((bool)Step("DocasnaOchrana"));

            // No notice rows but one file row: the day is recorded as handled even though nothing
            // was stored, and the watermark still reaches Day(2).
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OV_DOV WHERE SUBOR = 'dov210316.xml'")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM OV_DOV_FILES WHERE SUBOR = 'dov210316.xml'")));
            Assert.Equal(Day(2), Db.Scalar("SELECT DATUM FROM NASTAVENIA WHERE PREMENNA = 'JALNOTRA_DOCH_DATUM_OD'"));
            // Sets the watermark back so other tests start from three days ago.
            Db.Setting("JALNOTRA_DOCH_DATUM_OD", "DATUM", Day(3));
        }

        [Fact]
        public void AddressWithBankruptcyIsFlagged()
        {
            // Three addresses above UID 1000: one whose ICO is in bankruptcy, one with an empty
            // ICO, and one not in bankruptcy. The UID watermark is set just below them.
            Db.Exec("DELETE FROM ADRESAR WHERE UID > 1000");
            Db.Exec("DELETE FROM JALNOTRA_KONKURZY");
            Db.Exec("INSERT INTO ADRESAR (UID, ICO) VALUES (1001, '87654321')");
            Db.Exec("INSERT INTO ADRESAR (UID, ICO) VALUES (1002, '')");
            Db.Exec("INSERT INTO ADRESAR (UID, ICO) VALUES (1003, '99999999')");
            Db.Setting("JALNOTRA_KONKURZY_ADRESAR_UID", "CISLO", 1000);

            Assert.True((bool)Step("Konkurzy"));

            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT KONKURZ FROM ADRESAR WHERE UID = 1001")));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT KONKURZ FROM ADRESAR WHERE UID = 1003")));
            Assert.Equal("Beta a.s.", Db.Scalar("SELECT NAME FROM JALNOTRA_KONKURZY WHERE ICO = '87654321'"));
            // The watermark ends at 1003, the highest UID inserted, including addresses not
            // flagged.
            Assert.Equal(1003, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'JALNOTRA_KONKURZY_ADRESAR_UID'")));
        }

        [Fact]
        public void DaysBulletinIsStoredOnceAndTheWatermarkMoves()
        {
            Db.Exec("DELETE FROM JALNOTRA_KONKURZY");
            // The watermark is reset before each of the two runs, so the second run fetches the
            // same days again.
            for (int run = 0; run < 2; run++)
            {
                Db.Setting("JALNOTRA_KONKURZY_DATUM_OD", "DATUM", Day(3));
                Assert.True((bool)Step("Vestnik"));
            }

            // The second run delivers the same records: their content hash matches the stored rows.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM JALNOTRA_KONKURZY")));
            // BIRTH_DATE is stored as text in dd.MM.yyyy form.
            Assert.Equal("12.05.1970", Db.Scalar("SELECT BIRTH_DATE FROM JALNOTRA_KONKURZY WHERE DATE_PUBLISHED = @p0", Day(1)));
            // Both the date watermark and the last-published setting end at Day(1), the newest
            // record's day.
            Assert.Equal(Day(1), Db.Scalar("SELECT DATUM FROM NASTAVENIA WHERE PREMENNA = 'JALNOTRA_KONKURZY_DATUM_OD'"));
            Assert.Equal(Day(1), Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'JALNOTRA_LAST_PUBLISHED'"));
        }

        [Fact]
        public void WatermarksDefaultWhenUnset()
        {
            // With both settings null, the getters fall back to 13 May 2020 and 31 December 2002.
            // They are set back afterwards.
            Db.Setting("JALNOTRA_DOCH_DATUM_OD", "DATUM", null);
            Db.Setting("JALNOTRA_KONKURZY_DATUM_OD", "DATUM", null);
            Assert.Equal(new DateTime(2020, 5, 13), Step("GetDocasnaOchranaDatumOd"));
            Assert.Equal(new DateTime(2002, 12, 31), Step("GetKonkurzyDatumOd"));
            Db.Setting("JALNOTRA_DOCH_DATUM_OD", "DATUM", Day(3));
            Db.Setting("JALNOTRA_KONKURZY_DATUM_OD", "DATUM", Day(3));
        }

        /// <summary>
        /// The ICO may be written with spaces, as in "12 345 678", and comes back as "12345678".
        /// The last body has none of the marker phrases and yields no notice.
        /// </summary>
        [Theory]
        [InlineData("Okresný súd Nitra dňa 15.03.2021;IČO (Identifikačné číslo organizácie): 12 345 678;podľa § 4 POSKYTOL DOČASNÚ OCHRANU.", "12345678", "Dočasná ochrana pred veriteľmi")]
        [InlineData("DOČASNÁ OCHRANA Z A N I K L A;že v právnej veci dočasnej ochrany poskytnutej podnikateľovi Delta s.r.o., so sídlom Nová 1, 811 01 Bratislava, IČO: 44 556 677, ktorému bola dňa 1.2.2021", "44556677", "Zrušenie dočasnej ochrany pred veriteľmi")]
        [InlineData("v právnej veci podnikateľa pod dočasnou ochranou: Omega s.r.o., Nová 1, 811 01 Bratislava, IČO 55667788, na základe kvalifikovaného podnetu oznamovateľa: Banka;Z R U Š U J E DOČASNÚ OCHRANU PODNIKATEĽA", "55667788", "Zrušenie dočasnej ochrany pred veriteľmi")]
        [InlineData("v právnej veci podnikateľa pod dočasnou ochranou: Gama s.r.o., Hlavná 5, 040 01 Košice, IČO: 11 223 344, o zrušení dočasnej ochrany na základe kvalifikovaného podnetu oznamovateľa: Banka;ZRUŠUJE DOČASNÚ OCHRANU PODNIKATEĽA", "11223344", "Zrušenie dočasnej ochrany pred veriteľmi")]
        [InlineData("Oznam o zmene údajov v registri dočasnej ochrany", null, null)]
        public void NoticeIsReadByItsMarkerPhrase(string body, string ico, string stav)
        {
            // Issue "7" of 2021 becomes zdroj "Vestnik007/2021": the issue padded to three digits,
            // then the issue year.
            var item = new BbDetailItem { Issue = "7", IssueDate = new DateTime(2021, 3, 15), IssueDateSpecified = true, ArticleBody = body };
            var notice = (DOV.datarootQExportXMLpb)Call(Module.Value, "ParseDetail", item);
            // The null-conditional lets the no-notice row expect null for both fields.
            Assert.Equal(ico, notice?.IČO);
            Assert.Equal(stav, notice?.Stav);
            if (notice != null)
                Assert.Equal("Vestnik007/2021", notice.zdroj);
        }

        [Fact]
        public void BankruptcyKeyIsSha1OfTheFieldsWithDiacriticsFolded()
        {
            // Builds an item whose fields are fixed except the name, and returns the hash step's
            // result.
            string Key(string name) => (string)Call(Module.Value, "GetKonkurzyHash", new BankruptcyReportBankruptcyItem { DocumentType = "K", DatePublished = new DateTime(2021, 3, 15), DatePublishedSpecified = true, Name = name, Date = new DateTime(2021, 3, 10) });
            string nl = Environment.NewLine;
            // The expected key joins the fields with newlines and takes SHA-1 of their ASCII
            // bytes. ASCII turns "ý" into '?', so "Malý" hashes as "Mal?". BitConverter gives
            // dash-separated hex, and the dashes are removed.
            string expected = BitConverter.ToString(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("K" + nl + "15.03.2021" + nl + "Mal?" + nl))).Replace("-", "");
            // Date is left out: DateSpecified is not set.
            Assert.Equal(expected, Key("Malý"));
            // "Malý" and "Malá" both become "Mal?" and share a key; "Maly" keeps its 'y' and
            // differs.
            Assert.Equal(Key("Malý"), Key("Malá"));
            Assert.NotEqual(Key("Malý"), Key("Maly"));
        }
    }
}
