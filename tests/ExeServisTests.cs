/*
 * Each test writes the rows one ExeServis module works on, runs the module and counts rows in the
 * database. The constructor empties the tables before every test, as xUnit makes a new instance
 * for each. A module runs either whole through Execute, or as Steps<T> builds it: created with
 * empty arguments and the shared Log, LoadConfig called, then named methods invoked by reflection
 * in the given order. Spis, Param and Platba create cases, their SPISY_PARAMS rows and POKLADNA
 * payments; Notices counts NASTENKA rows.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using FenmeTec.ExeServis;
using FenmeTec.Log;
using Xunit;

namespace FenmeTec.Tests
{
    /// <summary>
    /// The nine ExeServis modules, run behind the running-permission check: LoadConfig and the
    /// module's own steps on rows written here; the result is read from the database.
    /// </summary>
    public class ExeServisTests
    {
        static readonly CommunicationLogger Log = new CommunicationLogger("ExeServisTests");
        /// <summary>
        /// Taken once, when the class is first used, and shared by all tests; relative dates are
        /// offsets from it, so in later tests it can be minutes older than the real time.
        /// </summary>
        static readonly DateTime Now = DateTime.Now;

        public ExeServisTests()
        {
            // Writes ExeServis.ini with Db.Path into OutBin/FenmeTec.Tests before each test.
            Db.WriteIni("FenmeTec.Tests", "ExeServis.ini", Db.Path);
            // Every table the tests write to or count is emptied so counts start at zero; a table
            // a new test uses must be added here.
            foreach (string t in ("NASTENKA SPISY ADRESAR SPISY_POV SPISY_POVERENIA SPISY_PARAMS SPISY_KATEGORIE DOKUMENTY NA_VEDOMIE OBALKY OBALKY2 " +
                                  "ARDACO_OUTBOX ARDACO_MESSAGES_SPISY POKLADNA LORVIREX LORVIRA_UCTY ADRESAR_KONTAKTY LOG_ACTION UKONY_PREHLAD OV_DOV OV_DOV_FILES").Split(' '))
                Db.Exec("DELETE FROM " + t);
        }

        static T Steps<T>(params string[] steps) where T : Servis
        {
            // T needs a constructor taking a string array and the logger; it gets an empty array.
            T m = (T)Activator.CreateInstance(typeof(T), new object[] { new string[0], Log });
            m.LoadConfig();
            foreach (string s in steps)
                Call(m, s);
            return m;
        }

        static object Call(object m, string step, params object[] args)
        {
            // Finds public or non-public instance methods by name; an unknown name makes GetMethod
            // return null and the Invoke call throw NullReferenceException, and an overloaded name
            // throws AmbiguousMatchException, so renaming a module method breaks the tests only at
            // run time.
            return m.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(m, args);
        }

        static long Id(string sql, params object[] args)
        {
            // RETURNING JEDIN makes the INSERT yield the new key through ExecuteScalar, e.g.
            // Id("INSERT INTO ADRESAR (NAZOV_UPLNY) VALUES ('Veritel')") returns that row's JEDIN.
            return Convert.ToInt64(Db.Scalar(sql + " RETURNING JEDIN", args));
        }

        static int Count(string sql, params object[] args)
        {
            return Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + sql, args));
        }

        static int Notices(string zaradenie, long spis)
        {
            return Count("NASTENKA WHERE ZARADENIE = @p0 AND SPISY = @p1", zaradenie, spis);
        }

        /// <summary>An open case: the obligor (VZTAH 1, HLAVA bit 4) and the mandate delivered on poverenie by the court sud.</summary>
        static (long S, long P) Spis(string povinny, string ico = null, string poverenie = "2015-01-01", long? sud = null)
        {
            // Inserts the ADRESAR row, the SPISY row pointing at it through POVINNY, their
            // SPISY_POV link and one SPISY_POVERENIA row, and returns (S, P) as the SPISY and
            // ADRESAR keys; ico stays NULL unless given, and sud null leaves
            // SPISY_POVERENIA.ADRESAR NULL.
            long p = Id("INSERT INTO ADRESAR (NAZOV_UPLNY, ICO) VALUES (@p0, @p1)", povinny, ico);
            long s = Id("INSERT INTO SPISY (CISLO_TEXT, POVINNY) VALUES (@p0, @p1)", "EX " + povinny, p);
            Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR, VZTAH, HLAVA) VALUES (@p0, @p1, 1, 4)", s, p);
            Db.Exec("INSERT INTO SPISY_POVERENIA (SPISY, TYP, DORUCENE, ADRESAR) VALUES (@p0, 1, @p1, @p2)", s, DateTime.Parse(poverenie), sud);
            return (s, p);
        }

        static void Param(long spis, string name, int? cislo, DateTime? datum = null)
        {
            Db.Exec("INSERT INTO SPISY_PARAMS (SPISY, PREMENNA, CISLO, DATUM_CAS) VALUES (@p0, @p1, @p2, @p3)", spis, name, cislo, datum);
        }

        static void Platba(long spis, DateTime datum, decimal suma, int kategoria = 5, long? operacia = null)
        {
            Db.Exec("INSERT INTO POKLADNA (SPIS, DATUM, KATEGORIA, OPERACIA, PRIJEM) VALUES (@p0, @p1, @p2, @p3, @p4)", spis, datum, kategoria, operacia, suma);
        }

        [Fact]
        public void UpvsOverdueDeliveryIsPosted()
        {
            var late = Spis("Neskory");
            var recent = Spis("Cerstvy");
            // The pairs give each outbox message a SENT date 11 and 5 days before Now; only the
            // 11-day one is expected to be posted.
            foreach (var (c, days) in new[] { (late, -11), (recent, -5) })
                Db.Exec("INSERT INTO ARDACO_OUTBOX (SPISY, ADRESAR, MESSAGE_SUBJECT, STAV, SENT) VALUES (@p0, @p1, 'Upovedomenie', 3, @p2)", c.S, c.P, Now.AddDays(days));
            Db.Setting("SERVIS_UPVS_DELIVERY_WARNING_DAYS_LAST_CHECKED", "DATUM_CAS", null);
            Assert.True(new UPVSKontrolaDatumuDorucenia(new string[0], Log).Execute());
            Assert.Equal(1, Notices("EXE_SERVIS_UPVS_KONTROLA_DATUMU_DORUCENIA", late.S));
            Assert.Equal(0, Notices("EXE_SERVIS_UPVS_KONTROLA_DATUMU_DORUCENIA", recent.S));
        }

        [Fact]
        public void DovNoticesAreImportedAndPostedOnce()
        {
            // Starts stubs/ExeServis.sh only when nothing accepts connections on port 8300.
            if (!Listening(8300))
                System.Diagnostics.Process.Start("bash", Path.Combine(Db.OutBin, "..", "..", "stubs", "ExeServis.sh")).WaitForExit();
            // Process-wide, so it stays set for later tests; the second argument lets local
            // addresses bypass the proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8300", true);
            // Both obligors have an ICO and a mandate date, 2020-05-01 and 2019-05-01; the asserts
            // expect a notice only for the first.
            var chraneny = Spis("Stavby Dolina", "36123456", "2020-05-01");
            var stary = Spis("Pekaren Luka", "45987654", "2019-05-01");
            var m = Steps<DocasnaOchrana92_2020>();
            // GetFileList's result is handed to SpracujFileList unchanged, as Call returns it as
            // object and Invoke passes it on as the argument.
            Call(m, "SpracujFileList", Call(m, "GetFileList"));
            Call(m, "SpracujPrehlasenia");
            Assert.Equal(2, Count("OV_DOV WHERE SUBOR = 'dov-2020-05-06.xml'"));
            Assert.Equal(1, Count("OV_DOV_FILES WHERE SUBOR = 'dov-2020-05-07.xml'"));
            Assert.Equal(1, Count("OV_DOV WHERE ICO = '36123456' AND ZVYRAZNIT = 1"));
            Assert.Equal(1, Notices("OV_DOV", chraneny.S));
            // The mandate was delivered before the 92/2020 protection began.
            Assert.Equal(0, Notices("OV_DOV", stary.S));
            // A file already in OV_DOV_FILES is not fetched again.
            Db.Exec("DELETE FROM OV_DOV");
            // OV_DOV is empty now but OV_DOV_FILES still lists the file, so this second pass is
            // expected to insert nothing.
            Call(m, "SpracujFileList", Call(m, "GetFileList"));
            Assert.Equal(0, Count("OV_DOV"));
        }

        static bool Listening(int port)
        {
            // The TcpClient constructor connects at once; only a SocketException counts as not
            // listening, other errors propagate.
            try { using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return true; }
            catch (System.Net.Sockets.SocketException) { return false; }
        }

        [Fact]
        public void OldCaseWithoutYieldGetsReason142CategoryAndNotice()
        {
            // Four cases: stary has no payment, plati a payment 2 months ago, predlzeny an enabled
            // ZSE_PAR4_ODS1 dated 6 months ago, and zastaveny is already VYBAVENY with ZSE_DOVOD
            // 143.
            var stary = Spis("Stary");
            var plati = Spis("Plati");
            Platba(plati.S, Now.AddMonths(-2), 20);
            var predlzeny = Spis("Predlzeny");
            Param(predlzeny.S, "ZSE_PAR4_ENABLED", 1);
            Param(predlzeny.S, "ZSE_PAR4_ODS1_ENABLED", 1);
            Param(predlzeny.S, "ZSE_PAR4_ODS1", null, Now.AddMonths(-6));
            var zastaveny = Spis("Zastaveny");
            Db.Exec("UPDATE SPISY SET VYBAVENY = 1, ZSE_DOVOD = 143 WHERE JEDIN = @p0", zastaveny.S);
            var m = Steps<SpisyNaZastavenie_233_2019>("NacitajZoznamSpisovPismenoA", "NacitatPredlzenieRozhodnejDobyPar4");
            // The first and third arguments show up in the asserts as ZSE_DOVOD 142 and ZSE_OPIS
            // 0.
            Call(m, "NastavitDovodAOpisSkutocnosti", 142, true, 0, false);
            Call(m, "PriraditKategorieSpisom");
            Call(m, "OdoslatNaNastenkuZoznamSpisovPismenoA");
            Call(m, "VymazanieSpisovZCRE");
            // zastaveny, closed beforehand with ZSE_DOVOD 143, is the row expected to be marked
            // CRE_VYMAZAT.
            Assert.Equal(zastaveny.S, Convert.ToInt64(Db.Scalar("SELECT JEDIN FROM SPISY WHERE CRE_VYMAZAT = 1")));
            Assert.Equal(1, Count("SPISY WHERE JEDIN = @p0 AND ZSE_DOVOD = 142 AND ZSE_TROVY = 1 AND ZSE_OPIS = 0", stary.S));
            Assert.Equal(1, Count("SPISY_KATEGORIE WHERE SPISY = @p0 AND KATEGORIE = 1", stary.S));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_ZAST_A", stary.S));
            // A case still in its extended period is filtered out before any reason is written.
            Assert.Equal(0, Count("SPISY WHERE JEDIN IN (@p0, @p1) AND ZSE_DOVOD IS NOT NULL", plati.S, predlzeny.S));
            Assert.Equal(0, Count("SPISY_KATEGORIE WHERE SPISY = @p0", predlzeny.S));
            Assert.Equal(0, Notices("EXE_SERVIS_ZSE_ZAST_A", predlzeny.S) + Notices("EXE_SERVIS_ZSE_ZAST_A", plati.S));
        }

        [Fact]
        public void ExtensionBySection4TakesTheLatestEnabledDateAndDropsUndatedOnes()
        {
            // All three get ZSE_PAR4 and ODS2 enabled, ODS1 disabled and ODS2A enabled dated 3
            // years ago; they differ only in one more date: ODS2B enabled 6 months ago, ODS2C
            // enabled without a date, ODS2D disabled 1 month ago.
            var neskorsi = Spis("Neskorsi");
            var bezDatumu = Spis("BezDatumu");
            var vypnuty = Spis("Vypnuty");
            foreach (long s in new[] { neskorsi.S, bezDatumu.S, vypnuty.S })
            {
                Param(s, "ZSE_PAR4_ENABLED", 1);
                Param(s, "ZSE_PAR4_ODS1_ENABLED", 0);
                Param(s, "ZSE_PAR4_ODS2_ENABLED", 1);
                Param(s, "ZSE_PAR4_ODS2A_ENABLED", 1);
                Param(s, "ZSE_PAR4_ODS2A", null, Now.AddYears(-3));
            }
            Param(neskorsi.S, "ZSE_PAR4_ODS2B_ENABLED", 1);
            Param(neskorsi.S, "ZSE_PAR4_ODS2B", null, Now.AddMonths(-6));
            Param(bezDatumu.S, "ZSE_PAR4_ODS2C_ENABLED", 1);
            Param(vypnuty.S, "ZSE_PAR4_ODS2D_ENABLED", 0);
            Param(vypnuty.S, "ZSE_PAR4_ODS2D", null, Now.AddMonths(-1));
            Steps<SpisyNaZastavenie_233_2019>("NacitajZoznamSpisovPismenoA", "NacitatPredlzenieRozhodnejDobyPar4", "OdoslatNaNastenkuZoznamSpisovPismenoA");
            // vypnuty, whose only newer date is disabled, is the one case expected to get a
            // notice; neskorsi and bezDatumu get none.
            Assert.Equal(0, Notices("EXE_SERVIS_ZSE_ZAST_A", neskorsi.S));
            Assert.Equal(0, Notices("EXE_SERVIS_ZSE_ZAST_A", bezDatumu.S));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_ZAST_A", vypnuty.S));
        }

        [Fact]
        public void LetterBCasesGetReason143WithTheirDescription()
        {
            var povinny = Spis("Zaniknuty");
            Db.Exec("UPDATE ADRESAR SET ZANIK_BEZ_PN = 1 WHERE JEDIN = @p0", povinny.P);
            var opravneny = Spis("Dlznik");
            // For the second case the flag is on a separate ADRESAR linked with VZTAH 2, not on
            // the obligor.
            long o = Id("INSERT INTO ADRESAR (NAZOV_UPLNY, ZANIK_BEZ_PN) VALUES ('Veritel', 1)");
            Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR, VZTAH) VALUES (@p0, @p1, 2)", opravneny.S, o);
            var m = Steps<SpisyNaZastavenie_233_2019>("NacitajZoznamSpisovPismenoBPovinnyBezPN", "NacitatPredlzenieRozhodnejDobyPar4");
            // Each reason call follows the list load it belongs to: ZSE_OPIS 4 after the first
            // list, 3 after the second, as the asserts at the end expect.
            Call(m, "NastavitDovodAOpisSkutocnosti", 143, true, 4, false);
            Call(m, "OdoslatNaNastenkuZoznamSpisovPismenoBPovinnyBezPN");
            Call(m, "NacitajZoznamSpisovPismenoBOpravnenyBezPN");
            Call(m, "NastavitDovodAOpisSkutocnosti", 143, true, 3, false);
            Call(m, "OdoslatNaNastenkuZoznamSpisovPismenoBOpravnenyBezPN");
            Assert.Equal(1, Count("SPISY WHERE JEDIN = @p0 AND ZSE_DOVOD = 143 AND ZSE_OPIS = 4", povinny.S));
            Assert.Equal(1, Count("SPISY WHERE JEDIN = @p0 AND ZSE_DOVOD = 143 AND ZSE_OPIS = 3", opravneny.S));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_ZAST_B_POV_BEZ_PN", povinny.S));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_ZAST_B_OPR_BEZ_PN", opravneny.S));
            Assert.Equal(0, Notices("EXE_SERVIS_ZSE_ZAST_B_POV_BEZ_PN", opravneny.S));
        }

        [Fact]
        public void NoticesOfStoppingAreFollowedUntilTheCaseIsUnblocked()
        {
            long sud = Id("INSERT INTO ADRESAR (NAZOV_UPLNY) VALUES ('Okresny sud')");
            long veritel = Id("INSERT INTO ADRESAR (NAZOV_UPLNY) VALUES ('Veritel')");
            // uozse builds a case whose mandate came from sud, links veritel with VZTAH 2 and adds
            // a DOKUMENTY row dated 100 days ago with the given ZSE_TYP; it returns the case and
            // document keys (S, D).
            Func<string, long, (long S, long D)> uozse = (meno, typ) =>
            {
                var c = Spis(meno, null, "2015-01-01", sud);
                Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR, VZTAH) VALUES (@p0, @p1, 2)", c.S, veritel);
                return (c.S, Id("INSERT INTO DOKUMENTY (SPIS, DATUM, PREDMET, ZSE_TYP) VALUES (@p0, @p1, 'UoZSE', @p2)", c.S, Now.AddDays(-100), typ));
            };
            // adresat adds a NA_VEDOMIE row for document d and address a, delivered dni days from
            // Now or not at all when dni is null, and returns its key.
            Func<long, long, int?, long> adresat = (d, a, dni) =>
                Id("INSERT INTO NA_VEDOMIE (DOKUMENT, ADRESAR, DATUM_DORUCENIA) VALUES (@p0, @p1, @p2)", d, a, dni == null ? (DateTime?)null : Now.AddDays(dni.Value));
            // Sent by post 35 days ago and not delivered (30 days are allowed).
            var nedorucene = uozse("Nedorucene", 1);
            // The envelope sent 35 days ago is tied to the undelivered NA_VEDOMIE row through
            // OBALKY2.
            long obalka = Id("INSERT INTO OBALKY (DATUM_ODOSLANIA) VALUES (@p0)", Now.AddDays(-35));
            Db.Exec("INSERT INTO OBALKY2 (OBALKY, NA_VEDOMIE) VALUES (@p0, @p1)", obalka, adresat(nedorucene.D, veritel, null));
            // Delivered to everyone 20 days ago (15 allowed for objections): the court is added.
            var bezSudu = uozse("BezSudu", 1);
            adresat(bezSudu.D, veritel, -20);
            // Delivered to the court 70 days ago, no notice of ending, no costs paid.
            var doruceneSudu = uozse("DoruceneSudu", 1);
            adresat(doruceneSudu.D, sud, -70);
            // Notice of ending delivered to the creditor 40 days ago.
            var oznamenie = uozse("Oznamenie", 2);
            adresat(oznamenie.D, veritel, -40);
            Steps<SpisyNaZastavenie_233_2019>("NacitajZoznamNedorucenychUpovedomeni", "NacitajDatumOdoslaniaADoruceniaUpovedomeni", "OdoslatNaNastenkuNedoruceneUpovedomenia",
                "PridajSudNaVedomie", "UpozornitNaVydanieOznameniaOUkonceniStarejExekucie", "UpozornitNaOdblokovanieSpisov", "UpozornitNaUhraduTrov");
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_NED_UOZSE", nedorucene.S));
            // Only bezSudu, delivered to everyone 20 days ago, is expected to get the court added
            // with SLEDOVAT_DORUCENIE = 1; nedorucene, never delivered, gets no court row.
            Assert.Equal(1, Count("NA_VEDOMIE WHERE DOKUMENT = @p0 AND ADRESAR = @p1 AND SLEDOVAT_DORUCENIE = 1", bezSudu.D, sud));
            Assert.Equal(0, Count("NA_VEDOMIE WHERE DOKUMENT = @p0 AND ADRESAR = @p1", nedorucene.D, sud));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_VYDAT_OZN", doruceneSudu.S));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_UHRADA_TROV", doruceneSudu.S));
            // KATEGORIE 2 goes to the case delivered to the court, 3 to the one with ZSE_TYP 2.
            Assert.Equal(1, Count("SPISY_KATEGORIE WHERE SPISY = @p0 AND KATEGORIE = 2", doruceneSudu.S));
            Assert.Equal(1, Notices("EXE_SERVIS_ZSE_ODBLOKOVAT", oznamenie.S));
            Assert.Equal(1, Count("SPISY_KATEGORIE WHERE SPISY = @p0 AND KATEGORIE = 3", oznamenie.S));
            // STARTING is Firebird's prefix match: across bezSudu and nedorucene exactly one
            // EXE_SERVIS_ZSE_ notice is expected, the undelivered one asserted above.
            Assert.Equal(1, Count("NASTENKA WHERE ZARADENIE STARTING 'EXE_SERVIS_ZSE_' AND SPISY IN (@p0, @p1)", bezSudu.S, nedorucene.S));
        }

        [Fact]
        public void HousekeepingTrimsRepairsAndWarns()
        {
            foreach (int days in new[] { -400, -399, -10 })
                Db.Exec("INSERT INTO LOG_ACTION (DATUM_CAS) VALUES (@p0)", Now.AddDays(days));
            var c = Spis("Dieta");
            // The pair (1, c.S) is inserted twice and (2, c.S) once; one duplicate is expected to
            // go, leaving 2 rows.
            foreach (int message in new[] { 1, 1, 2 })
                Db.Exec("INSERT INTO ARDACO_MESSAGES_SPISY (ARDACO_MESSAGES, SPISY) VALUES (@p0, @p1)", message, c.S);
            // A ZSE_TYP 1 document with a NA_VEDOMIE row whose SLEDOVAT_DORUCENIE is unset; the
            // test expects it set to 1.
            long d = Id("INSERT INTO DOKUMENTY (SPIS, DATUM, ZSE_TYP) VALUES (@p0, CURRENT_DATE, 1)", c.S);
            Db.Exec("INSERT INTO NA_VEDOMIE (DOKUMENT, ADRESAR) VALUES (@p0, @p1)", d, c.P);
            // Born 18 years and 3 days before Now, marked DS_DORUCITELNA and made the ZASTUPCA of
            // its own SPISY_POV row.
            Db.Exec("UPDATE ADRESAR SET DATUM_NARODENIA = @p0, DS_DORUCITELNA = 1 WHERE JEDIN = @p1", Now.AddYears(-18).AddDays(-3), c.P);
            Db.Exec("UPDATE SPISY_POV SET ZASTUPCA = @p0 WHERE SPIS = @p1", c.P, c.S);
            // Two contacts, one with DS_DORUCITELNA 0 and one with NULL; both are expected to end
            // with 1.
            Db.Exec("INSERT INTO ADRESAR_KONTAKTY (ADRESAR, DS_DORUCITELNA) VALUES (@p0, 0)", c.P);
            Db.Exec("INSERT INTO ADRESAR_KONTAKTY (ADRESAR) VALUES (@p0)", c.P);
            // Resets the module's NASTAVENIA markers, a counter to 0 and two dates to NULL, before
            // the steps run; the counter is expected to read -1 afterwards.
            Db.Setting("MANTIS_3169_JEDIN", "CISLO", 0);
            Db.Setting("MANTIS_3177", "DATUM", null);
            Db.Setting("SERVIS_SET_STATISTICS_ALL", "DATUM_CAS", null);
            Steps<DatabaseService>("SetStatisticsAll", "DeleteLogAction", "Mantis2997", "Mantis3169", "Mantis3177", "Mantis3170");
            Assert.NotEqual(DBNull.Value, Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'SERVIS_SET_STATISTICS_ALL'"));
            // One day per run: the oldest.
            Assert.Equal(2, Count("LOG_ACTION"));
            Assert.Equal(2, Count("ARDACO_MESSAGES_SPISY"));
            Assert.Equal(1, Count("NA_VEDOMIE WHERE SLEDOVAT_DORUCENIE = 1"));
            Assert.Equal(-1, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'MANTIS_3169_JEDIN'")));
            Assert.Equal(1, Notices("MANTIS_3177", c.S));
            Assert.Equal(2, Count("ADRESAR_KONTAKTY WHERE DS_DORUCITELNA = 1"));
        }

        [Fact]
        public void PromisedPaymentShortfallIsPostedAndControlDateMoves()
        {
            var malo = Spis("Malo");
            var dost = Spis("Dost");
            foreach (var (s, suma) in new[] { (malo.S, 100), (dost.S, 30) })
            {
                // Both cases get PLATBY_POVINNY_SUMA (100 and 30), DEN_KONTROLY 31 and DATUM
                // 2024-03-10, plus the same two payments: 40 on 2024-02-15 and 100 on 2024-03-01.
                Param(s, "PLATBY_POVINNY_ENABLED", 1);
                Param(s, "PLATBY_POVINNY_SUMA", suma);
                Param(s, "PLATBY_POVINNY_DEN_KONTROLY", 31);
                Param(s, "PLATBY_POVINNY_DATUM", null, new DateTime(2024, 3, 10));
                Platba(s, new DateTime(2024, 2, 15), 40);
                Platba(s, new DateTime(2024, 3, 1), 100);
            }
            // A case without its amount is skipped, and the others are still checked.
            Param(Spis("Bez").S, "PLATBY_POVINNY_ENABLED", 1);
            // Worked date: DATUM 2024-03-10 with control day 31 becomes 2024-04-30, as April has
            // 30 days; two rows match, malo's and dost's, since the case without SUMA has no DATUM
            // row.
            var m = Steps<KontrolaPlatbaPovinny>("KontrolaPlatbaPovinnySpisy", "KontrolaPlatbaPovinnyUhrady", "KontrolaPlatbaPovinnyZapisNaNastenku", "KontrolaPlatbaPovinnyAktualizujDatumKontroly");
            Assert.Equal(1, Notices("EXE_SERVIS_KONTROLA_PLATBA_POV", malo.S));
            Assert.Equal(0, Notices("EXE_SERVIS_KONTROLA_PLATBA_POV", dost.S));
            // The next control day is clamped to the month's length.
            Assert.Equal(2, Count("SPISY_PARAMS WHERE PREMENNA = 'PLATBY_POVINNY_DATUM' AND DATUM_CAS = '2024-04-30'"));
        }

        [Fact]
        public void Section61nWarnsWhenNothingWasPaidForTheWholePeriod()
        {
            // nic and platil share a mandate from 2018-01-01; platil paid 5 fifty months before
            // Now, nic nothing.
            var nic = Spis("Nic", null, "2018-01-01");
            var platil = Spis("Platil", null, "2018-01-01");
            Platba(platil.S, Now.AddMonths(-50), 5);
            // 40 months: past the period of a legal person (30), not of a natural one (60).
            var firma = Spis("Firma", "12345678", Now.AddMonths(-40).ToString("yyyy-MM-dd"));
            var osoba = Spis("Osoba", null, Now.AddMonths(-40).ToString("yyyy-MM-dd"));
            var stara = Spis("Stara", null, "2016-01-01");
            Steps<SpisyNaZastavenie_233_1995_61n_1cd>("NacitajZoznamSpisovNaZastavenie_233_1995_par61n_1cd", "OdoslatZastavenieNaNastenku_233_1995_par61n_1cd");
            Assert.Equal(1, Notices("EXE_SERVIS_EP_61N_1CD", nic.S));
            Assert.Equal(1, Notices("EXE_SERVIS_EP_61N_1CD", firma.S));
            Assert.Equal(0, Count("NASTENKA WHERE SPISY IN (@p0, @p1, @p2)", platil.S, osoba.S, stara.S));
        }

        [Fact]
        public void NewHealthInsuranceAnswersArePosted()
        {
            var c = Spis("Poisteny");
            // The last check 25 hours back is older than the one-day frequency, so the first
            // Execute runs its check.
            Db.Setting("SERVIS_LORVIREX_FREKVENCIA_OPAKOVANIA", "CISLO", 1);
            Db.Setting("SERVIS_LORVIREX_LAST_CHECKED", "DATUM_CAS", Now.AddDays(-1).AddHours(-1));
            // One answer 5 minutes old with ODPOVED and one 2 days old without; one notice is
            // expected, so the answer from before the last check is not posted.
            Db.Exec("INSERT INTO LORVIREX (ADRESAR, DATUM, ODPOVED_SHORT, ODPOVED) VALUES (@p0, @p1, 'Platitel: Firma', 'Zamestnavatel Firma')", c.P, Now.AddMinutes(-5));
            Db.Exec("INSERT INTO LORVIREX (ADRESAR, DATUM, ODPOVED_SHORT) VALUES (@p0, @p1, 'Stara odpoved')", c.P, Now.AddDays(-2));
            Assert.True(new LORVIREX(new string[0], Log).Execute());
            Assert.Equal(1, Notices("EXE_SERVIS_LORVIREX", c.S));
            Assert.True((DateTime)Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'SERVIS_LORVIREX_LAST_CHECKED'") > Now.AddMinutes(-1));
            // Within its frequency of one day a second run checks nothing.
            Db.Exec("INSERT INTO LORVIREX (ADRESAR, DATUM, ODPOVED_SHORT, ODPOVED) VALUES (@p0, @p1, 'Platitel: Druha', 'Zamestnavatel Druha')", c.P, DateTime.Now.AddSeconds(1));
            Assert.True(new LORVIREX(new string[0], Log).Execute());
            Assert.Equal(1, Notices("EXE_SERVIS_LORVIREX", c.S));
        }

        [Fact]
        public void KnownBankWithoutOrderIsPosted()
        {
            var bezPrikazu = Spis("BezPrikazu");
            var sPrikazom = Spis("SPrikazom");
            // Both addresses have a LORVIRA_UCTY row for BANKY 7 from 10 days ago; only sPrikazom
            // gets a DOKUMENTY row with BANKY 7.
            foreach (var c in new[] { bezPrikazu, sPrikazom })
                Db.Exec("INSERT INTO LORVIRA_UCTY (ADRESAR, BANKY, BANKA, DATUM) VALUES (@p0, 7, 'Banka A', @p1)", c.P, Now.AddDays(-10));
            Db.Exec("INSERT INTO DOKUMENTY (SPIS, DATUM, BANKY) VALUES (@p0, CURRENT_DATE, 7)", sPrikazom.S);
            Steps<KontrolaPnZBanky>("NacitajZoznamSpisovPnZBankyChyba", "OdoslatPnZBankyChybaNaNastenku");
            Assert.Equal(1, Notices("EXE_SERVIS_PNZ_BANKY_CHYBA", bezPrikazu.S));
            Assert.Equal(0, Notices("EXE_SERVIS_PNZ_BANKY_CHYBA", sPrikazom.S));
        }

        [Fact]
        public void ActionsOfClosedCasesAreArchivedThenTheModuleSwitchesOff()
        {
            var zatvoreny = Spis("Zatvoreny");
            var otvoreny = Spis("Otvoreny");
            Db.Exec("UPDATE SPISY SET VYBAVENY = 1 WHERE JEDIN = @p0", zatvoreny.S);
            foreach (long s in new[] { zatvoreny.S, zatvoreny.S, otvoreny.S })
                Db.Exec("INSERT INTO UKONY_PREHLAD (SPISY) VALUES (@p0)", s);
            // Turns the module on; the first run is expected to archive the closed case's two rows
            // and leave the setting at 1, the second to set it to 0.
            Db.Setting("SERVIS_UKONY_PREHLAD_ARCHIV", "CISLO", 1);
            Steps<UkonyPrehladArchiv>("IntenalUkonyPrehladArchiv");
            Assert.Equal(2, Count("UKONY_PREHLAD WHERE ARCHIV = 1 AND SPISY = @p0", zatvoreny.S));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'SERVIS_UKONY_PREHLAD_ARCHIV'")));
            Steps<UkonyPrehladArchiv>("IntenalUkonyPrehladArchiv");
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'SERVIS_UKONY_PREHLAD_ARCHIV'")));
        }
    }
}
