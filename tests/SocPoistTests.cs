/*
 * Tests the SocPoist module against a local service on port 8900, which is started by script when
 * the port is closed. The shared module M is built after writing its ini. Case inserts a fresh
 * court, debtor, case, party link, mandate and request row and returns the request key; Info
 * builds the matching SpisInfo. Call reaches private and public methods by name. SOC_POIST rows
 * are never deleted, so an Execute in one test also processes requests left by other tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using FenmeTec.SocPoistModule;
using Xunit;
using Ziadost = FenmeTec.SocPoistModule.ZiadostSudexWS;

namespace FenmeTec.Tests
{
    /// <summary>
    /// SocPoist against the SUDEX stand-in (stubs/SocPoist.sh, 127.0.0.1:8900). One module instance
    /// for all tests: its log file is named by the second it was made in.
    /// </summary>
    public class SocPoistTests
    {
        static readonly SocPoist M = Create();

        static SocPoist Create()
        {
            // A connect attempt is used as the probe; a SocketException means no server is
            // listening, so the script runs and is waited for.
            try { new TcpClient("127.0.0.1", 8900).Close(); }
            catch (SocketException) { Process.Start("bash", Path.Combine(Db.OutBin, "../../stubs/SocPoist.sh")).WaitForExit(); }
            Db.WriteIni("FenmeTec.Tests", "SocPoist.ini", Db.Path);
            return new SocPoist();
        }

        static object Call(string name, params object[] args)
        {
            // Unlike the OV helper, this also finds public methods. GetMethod throws
            // AmbiguousMatchException if a name is overloaded.
            return typeof(SocPoist).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(M, args);
        }

        static long Id(string sql, params object[] args)
        {
            // Convert.ToInt64 turns a null scalar into 0 rather than throwing.
            return Convert.ToInt64(Db.Scalar(sql, args));
        }

        /// <summary>
        /// A new request (STAV 0, filed long ago) for a case with a mandate of Okresný súd Nitra.
        /// </summary>
        static long Case(bool fo, string ulica = "Dlhá", string orient = "5", string supis = "", string psc = "94901", string ico = null)
        {
            // Every call inserts its own court and debtor, so cases never share rows. The court's
            // name is one that CourtCodeFollowsIssuerName maps to code 124.
            long court = Id("INSERT INTO ADRESAR (NAZOV_DLHY) VALUES ('Okresný súd Nitra') RETURNING JEDIN");
            long debtor = Id("INSERT INTO ADRESAR (RODNE_CISLO, DATUM_NARODENIA, ULICA, ORIENTACNE_CISLO, SUPISNE_CISLO, PSC, MESTO, ICO, NAZOV_DLHY) " +
                "VALUES ('780101/1240', '1978-01-01', @p0, @p1, @p2, @p3, 'Nitra', @p4, 'Stavby Nitra s.r.o.') RETURNING JEDIN", ulica, orient, supis, psc, ico);
            // MENO_SOC_POIST differs from MENO, and the address test expects it as the request's
            // meno.
            Db.Exec("INSERT INTO ADRESAR3 (ADRESAR, MENO, PRIEZVISKO, MENO_SOC_POIST) VALUES (@p0, 'Peter', 'Kováč', 'Peter Pavol')", debtor);
            long spis = Id("INSERT INTO SPISY (CISLO_TEXT) VALUES ('EX 7/24') RETURNING JEDIN");
            Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR, VZTAH, HLAVA) VALUES (@p0, @p1, 1, 4)", spis, debtor);
            Db.Exec("INSERT INTO SPISY_POVERENIA (SPISY, TYP, ER, ADRESAR) VALUES (@p0, 1, '12Er/345/15', @p1)", spis, court);
            // The boolean is stored as 1 or 0; the request date is long past.
            return Id("INSERT INTO SOC_POIST (SPIS, ADRESAR, FYZICKA_OSOBA, DATUM_ZIADOSTI) VALUES (@p0, @p1, @p2, '2024-01-02') RETURNING JEDIN", spis, debtor, fo ? 1 : 0);
        }

        static SpisInfo Info(long jedin, StavZiadosti stav = StavZiadosti.Evidovana)
        {
            // FyzickaOsoba is always true here, and every test that uses Info creates its case
            // with Case(true).
            return new SpisInfo { SocPoistJedin = jedin, FyzickaOsoba = true, SpisCislo = "EX 7/24", PoverenieEr = "12Er/345/15", PoverenieVydal = "Okresný súd Nitra", StavZiadosti = stav };
        }

        [Fact]
        public void RunSendsRequestAndStoresAnswerCourtsPaymentsAndLastExecution()
        {
            // Clears payments, courts and the courts hash setting, so the court and payment rows
            // asserted below can only come from this run.
            Db.Exec("DELETE FROM SOC_POIST_PLATBY_POLOZKY");
            Db.Exec("DELETE FROM SOC_POIST_PLATBY");
            Db.Exec("DELETE FROM SOC_POIST_SUDY");
            Db.Setting("SOC_POIST_SUDY_HASH", "TEXT", "");
            long jedin = Case(true);
            // Going back one second allows for a timestamp stored within the same second or
            // truncated.
            DateTime start = DateTime.Now.AddSeconds(-1);

            Assert.True(M.Execute());

            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT STAV FROM SOC_POIST WHERE JEDIN = @p0", jedin)));
            Assert.StartsWith("SUDEX-", (string)Db.Scalar("SELECT CISLO_ZIADOSTI FROM SOC_POIST WHERE JEDIN = @p0", jedin));
            // The mandate number is sent in normalised form: "12Er/345/15" becomes
            // "12ER/345/2015".
            Assert.Contains("12ER/345/2015", (string)Db.Scalar("SELECT ZIADOST_TEXT FROM SOC_POIST WHERE JEDIN = @p0", jedin));
            Assert.Equal("0900", Db.Scalar("SELECT KOD_BANKY FROM SOC_POIST WHERE JEDIN = @p0 AND DOCHODOK = 1 AND NEMOCENSKE = 1 AND POCET_DETI = 0", jedin));
            Assert.Equal("Nemocenské", Db.Scalar("SELECT NAZOV FROM SOC_POIST_DAVKY WHERE SOC_POIST = @p0 AND TYP = 2 AND PORADIE = 1", jedin));
            Assert.Equal("35697270", Db.Scalar("SELECT ICO FROM SOC_POIST_ODVADZATELIA WHERE SOC_POIST = @p0", jedin));
            Assert.Equal("Okresný súd Nitra", Db.Scalar("SELECT NAZOV FROM SOC_POIST_SUDY WHERE KOD = 124"));
            Assert.Equal("EX 100/15", Db.Scalar("SELECT CISLO_EX FROM SOC_POIST_PLATBY_POLOZKY"));
            Assert.Equal(new DateTime(2018, 1, 1), Db.Scalar("SELECT DATUM_OD FROM SOC_POIST_PLATBY"));
            Assert.True((DateTime)Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'SOCPOIST_LAST_EXECUTION'") >= start);
        }

        [Fact]
        public void LegalPersonNotFoundIsNegativeWithoutEmployeeCountsIsShownAndBadIcoIsNotHandled()
        {
            // Three legal persons whose IČOs the local service answers differently.
            long notFound = Case(false, ico: "35697521");
            long badIco = Case(false, ico: "35697271");
            long noCounts = Case(false, ico: "31697526");

            M.Execute();

            // Even without employee counts, the result text still shows the bank code.
            Assert.Contains("3. Kód banky, z ktorej platí poistné:\t0200", (string)Db.Scalar("SELECT RESULT_TEXT FROM SOC_POIST WHERE JEDIN = @p0", noCounts));
            // An unknown person gets STAV 5 with an explanation, while the bad IČO gets STAV 1 and
            // a reason.
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("SELECT STAV FROM SOC_POIST WHERE JEDIN = @p0", notFound)));
            Assert.Contains("nie je evidovaná", (string)Db.Scalar("SELECT RESULT_TEXT FROM SOC_POIST WHERE JEDIN = @p0", notFound));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM SOC_POIST WHERE JEDIN = @p0", badIco)));
            Assert.Contains("IČO povinnej PO", (string)Db.Scalar("SELECT DOVOD_NEVYBAVENIA FROM SOC_POIST WHERE JEDIN = @p0", badIco));
        }

        [Fact]
        public void WrongGridValueEndsInLoggedLoginFailureAndExitOne()
        {
            string ini = Path.Combine(Db.OutBin, "SocPoist", "SocPoist.ini");
            string shipped = File.ReadAllText(ini);
            // Prefixing "x" spoils every grid setting. The finally block strips the first
            // character again and restores the ini, even when an assertion fails.
            Db.Exec("UPDATE NASTAVENIA SET TEXT = 'x' || TEXT WHERE PREMENNA STARTING WITH 'SOC_POIST_GRID_'");
            try
            {
                Db.WriteIni("SocPoist", "SocPoist.ini", Db.Path);
                // Runs the module as a separate process: a failed login must show in its output
                // and give exit code 1.
                Assert.Equal(1, Db.Run("SocPoist", "", out string output));
                Assert.Contains("LoginWs2 - failed", output);
                Assert.Contains("Volanie Ws6Service vrátilo NULL", output);
            }
            finally
            {
                File.WriteAllText(ini, shipped);
                Db.Exec("UPDATE NASTAVENIA SET TEXT = SUBSTRING(TEXT FROM 2) WHERE PREMENNA STARTING WITH 'SOC_POIST_GRID_'");
            }
        }

        [Fact]
        public void RetrySetsOldFailedAndUnnumberedRequestsBack()
        {
            // Expected result: a failure two days old returns to 0, a fresh failure stays 1, STAV
            // 3 with no request number returns to 0, and STAV 3 with a number stays 3.
            long[] rows = { Case(true), Case(true), Case(true), Case(true) };
            Db.Exec("UPDATE SOC_POIST SET STAV = 1, DATUM_ZMENY_STAVU = DATEADD(-2 DAY TO CURRENT_TIMESTAMP) WHERE JEDIN = @p0", rows[0]);
            Db.Exec("UPDATE SOC_POIST SET STAV = 1, DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP WHERE JEDIN = @p0", rows[1]);
            Db.Exec("UPDATE SOC_POIST SET STAV = 3 WHERE JEDIN = @p0", rows[2]);
            Db.Exec("UPDATE SOC_POIST SET STAV = 3, CISLO_ZIADOSTI = 'SUDEX-1' WHERE JEDIN = @p0", rows[3]);

            Call("OpakovanieSucinnosti");

            Assert.Equal(new[] { 0, 1, 0, 3 }, rows.Select(r => Convert.ToInt32(Db.Scalar("SELECT STAV FROM SOC_POIST WHERE JEDIN = @p0", r))));
        }

        [Fact]
        public void Mantis3012RebuildsBenefitsFromStoredAnswerOnce()
        {
            long jedin = Case(true);
            // An outdated benefits row is placed beside a stored answer, and the repair must
            // rebuild the rows from that answer.
            Db.Exec("UPDATE SOC_POIST SET STAV = 2, PARSOVANE = 1, NEMOCENSKE = 1 WHERE JEDIN = @p0", jedin);
            Db.Exec("INSERT INTO SOC_POIST_DAVKY (SOC_POIST, TYP, PORADIE, NAZOV) VALUES (@p0, 2, 2, 'stará')", jedin);
            Db.Exec("INSERT INTO SOC_POIST_DETAILY (SOC_POIST, VYSLEDOK_XML) VALUES (@p0, @p1)", jedin, Encoding.UTF8.GetBytes(
                "<odpovedSudEx xmlns=\"http://socpoist.sk/sudexws/odpovedSudex14\"><povFO><odpFO><davkyUR poberatel=\"false\"/>" +
                "<davkyNP poberatel=\"true\"><davkaSet><davka><nazov>Nemocensk?</nazov><vyska>12.50</vyska><sposobVyplaty>po?ta</sposobVyplaty></davka></davkaSet></davkyNP>" +
                "<davkyPvN poberatel=\"false\"/></odpFO></povFO></odpovedSudEx>"));
            // A stored answer that can't be read again: the repair is not marked done, and runs at the next start.
            long unreadable = Case(true);
            Db.Exec("UPDATE SOC_POIST SET STAV = 2, PARSOVANE = 1, NEMOCENSKE = 1 WHERE JEDIN = @p0", unreadable);
            Db.Exec("INSERT INTO SOC_POIST_DETAILY (SOC_POIST, VYSLEDOK_XML) VALUES (@p0, @p1)", unreadable, Encoding.UTF8.GetBytes("<odpovedSudEx/>"));
            // With the state at 0, the repair runs on FixErrors.
            Db.Setting("SOC_POIST_MANTIS_3012_STATE", "CISLO", 0);

            M.FixErrors();

            // The old row is replaced by the one built from the answer.
            Assert.Equal("Nemocenská pošta 12.50", Db.Scalar("SELECT NAZOV || ' ' || SPOSOB || ' ' || VYSKA FROM SOC_POIST_DAVKY WHERE SOC_POIST = @p0", jedin));
            // The unreadable answer keeps the state at 0.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'SOC_POIST_MANTIS_3012_STATE'")));
            // With PARSOVANE 0 the unreadable row is no longer picked up, so the second run
            // completes and sets the state to 1.
            Db.Exec("UPDATE SOC_POIST SET PARSOVANE = 0 WHERE JEDIN = @p0", unreadable);
            M.FixErrors();
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'SOC_POIST_MANTIS_3012_STATE'")));
        }

        [Theory]
        [InlineData("Dlhá", "5a", "", "ulica:Dlhá oCislo:5")]
        [InlineData("Dlhá", "", "12", "ulica:Dlhá sCislo:12 oCislo:99999")]
        [InlineData("", "7", "", "supCislo:7")]
        [InlineData("", "", "", "supCislo:99999")]
        public void DebtorGetsAgencyNameAndValidStreetOrHouseNumberItems(string ulica, string orient, string supis, string expected)
        {
            // In the cases, orientation number "5a" is sent as 5. A street with only a house
            // number sends sCislo plus oCislo 99999. Without a street, supCislo carries the
            // number, or 99999 when there is none.
            var ziadost = new Ziadost.ziadostSudEx();
            SpisInfo info = Info(Case(true, ulica: ulica, orient: orient, supis: supis));
            // PridanieUdajovSpisu must run first because it fills sudPov. The empty attachment
            // list is used in place of running PridaniePriloh.
            Call("PridanieUdajovSpisu", info, ziadost);
            ziadost.sudPov.povFileList = new Ziadost.FileType[0];
            Call("PridanieFyzickejOsoby", info, ziadost);

            Assert.Equal("Peter Pavol", ((Ziadost.PovinnaFOType)ziadost.Item).meno);
            Ziadost.AdresaType adresa = ((Ziadost.PovinnaFOType)ziadost.Item).adresa;
            Assert.Equal(expected, string.Join(" ", adresa.Items.Select((v, i) => adresa.ItemsElementName[i] + ":" + v)));
            // The serialization check must pass; on failure its errors become the message.
            Assert.True(M.SerializeToXml(ziadost, out _, out var errors, out _), string.Join(",", errors));
        }

        [Fact]
        public void RequestBreakingSchemaRulesIsNotSent()
        {
            // A three-digit postal code and an unparsable mandate number, which normalises to
            // "//", both break schema rules.
            long jedin = Case(true, psc: "949");
            SpisInfo info = Info(jedin, 0);
            info.PoverenieEr = "bez čísla";

            // PripravZiadost returns false, sets STAV 1 and stores both element names in ERRORS.
            Assert.False((bool)Call("PripravZiadost", info, new Ziadost.ziadostSudEx()));

            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM SOC_POIST WHERE JEDIN = @p0", jedin)));
            string errors = (string)Db.Scalar("SELECT ERRORS FROM SOC_POIST_DETAILY WHERE SOC_POIST = @p0", jedin);
            Assert.Contains("spisZnacka", errors);
            Assert.Contains("psc", errors);
        }

        [Theory]
        [InlineData("Okresný súd Nitra", 124)]
        [InlineData("Okresný súd Bratislava I", 102)]
        [InlineData("Okresný súd Bratislava IV", 105)]
        [InlineData("Okresný súd Považská Bystrica", 121)]
        [InlineData("Krajský súd v Banskej Bystrici", 138)]
        [InlineData("Okresný súd Košice - okolie", 150)]
        [InlineData("Najvyšší súd SR", 0)]
        [InlineData("Notársky úrad Nitra", 0)]
        public void CourtCodeFollowsIssuerName(string vydal, int kod)
        {
            // Courts map to codes by name, including Roman-numeral districts and "- okolie".
            // Issuers that aren't recognised, such as a supreme court or a notary, give 0.
            Assert.Equal(kod, Call("VratVydavatelaPoverenia", vydal));
        }

        [Theory]
        [InlineData("12Er/345/15", "12ER/345/2015")]
        [InlineData("Ek 77-98", "0EK/77/1998")]
        [InlineData("3 ER 123456 / 2019", "3ER/12345/2019")]
        [InlineData("bez čísla", "//")]
        public void ErEkNumberIsNormalised(string er, string expected)
        {
            // Letters are uppercased, a missing leading number becomes 0, the number keeps five
            // digits (123456 to 12345) and a two-digit year is widened (15 to 2015, 98 to 1998).
            // Text without digits gives "//".
            Assert.Equal(expected, Call("VratSpravnePoverenieEr", er));
        }

        [Fact]
        public void PackedAttachmentIsInflated()
        {
            long jedin = Case(true);
            long spis = Id("SELECT SPIS FROM SOC_POIST WHERE JEDIN = @p0", jedin);
            long priloha = Id("INSERT INTO PRILOHY (PRILOHY_TYPY) VALUES (7) RETURNING JEDIN");
            Db.Exec("INSERT INTO PRILOHY_SPISY (PRILOHA, SPIS) VALUES (@p0, @p1)", priloha, spis);
            // PRILOHA_PACKED 1 marks the stored bytes as compressed, and PridaniePriloh must
            // inflate them to the plain content asserted below.
            Db.Exec("INSERT INTO PRILOHY_BIN (PRILOHY, PRILOHA, PRILOHA_PACKED, UMIESTNENIE) VALUES (@p0, @p1, 1, @p2)", priloha,
                Convert.FromBase64String("eJxTDXBx0zXUM1EoyC9LLUrNy0wFAC48Ba0="), Encoding.UTF8.GetBytes("poverenie.pdf"));
            // sudPov is created by hand because PridanieUdajovSpisu isn't called.
            var ziadost = new Ziadost.ziadostSudEx { sudPov = new Ziadost.PoverenieSudExType() };

            Call("PridaniePriloh", Info(jedin), ziadost);

            Ziadost.FileType file = Assert.Single(ziadost.sudPov.povFileList);
            Assert.Equal(Ziadost.FileTypeFileType.pdf, file.fileType);
            Assert.Equal("%PDF-1.4 poverenie", Encoding.ASCII.GetString(file.fileData));
        }

        [Theory]
        [InlineData("Žiadosť nebola vybavená", 1, null)]
        [InlineData("Dôvod nevybavenia: Neúplné údaje", 3, "Neúplné údaje")]
        [InlineData("Žiadosť je v stave \"čaká na overenie\"", 3, null)]
        [InlineData("Žiadosť je v stave \"overená\"", 4, null)]
        [InlineData("Chyba: Neplatné poverenie", 1, "Chyba: Neplatné poverenie")]
        [InlineData("Proces spracovania už raz evidovanej žiadosti pre uvedeného povinného nie je ukončený.", 1, "Proces spracovania už raz evidovanej žiadosti pre uvedeného povinného nie je ukončený.")]
        [InlineData("1: Varovanie: Rodné číslo povinnej FO: Kontrolná číslica nevyhovuje kontrole modulo 11", 1, "1: Varovanie: Rodné číslo povinnej FO: Kontrolná číslica nevyhovuje kontrole modulo 11")]
        [InlineData("1: Varovanie: IČO povinnej PO: Kontrolný znak je nesprávny", 1, "1: Varovanie: IČO povinnej PO: Kontrolný znak je nesprávny")]
        [InlineData("Neznáma chyba", 0, null)]
        public void AnswerErrorTextSetsStateAndReason(string error, int stav, string dovod)
        {
            long jedin = Case(true);
            Db.Exec("UPDATE SOC_POIST SET STAV = 3 WHERE JEDIN = @p0", jedin);

            // A text that is recognised returns true and sets the state. "Dôvod nevybavenia:"
            // gives 3 with the text after the prefix, the two state texts give 3 and 4, and errors
            // and warnings give 1 with the full text. An unknown text returns false and leaves
            // STAV 3.
            Assert.Equal(stav != 0, Call("SpracujChybu", Info(jedin), new[] { error }));

            Assert.Equal(stav == 0 ? 3 : stav, Convert.ToInt32(Db.Scalar("SELECT STAV FROM SOC_POIST WHERE JEDIN = @p0", jedin)));
            // A null expected reason must match the DBNull the column then returns.
            Assert.Equal(dovod ?? (object)DBNull.Value, Db.Scalar("SELECT DOVOD_NEVYBAVENIA FROM SOC_POIST WHERE JEDIN = @p0", jedin));
        }
    }
}
