/*
 * Runs the module's three batch steps (registering cases, processing search requests, fetching
 * person details) on rows each test writes, then checks the rows those steps leave behind. The
 * static constructor runs the shell script, stores two settings and the ini file, and builds the
 * single shared module. Modul empties the result tables before handing that module out, so each
 * test calls it before writing anything. Case writes the linked address, file, user, case and
 * request rows for a number n, and Exekucia and Count read the results back. One test reaches the
 * private district lookup through reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FenmeTec.ISEB;
using Xunit;

namespace FenmeTec.Tests
{
    /// <summary>
    /// RegOb's steps behind its running-permission check, on rows written here, against the IRIS
    /// stand-ins of stubs/RegOb.sh (case service :8501, RFO gateway :8502).
    /// </summary>
    public class RegObTests
    {
        /// <summary>
        /// ID the tests expect back for the default debtor that Case writes; two tests also insert
        /// it themselves as found-person rows.
        /// </summary>
        const string Jana = "1658334951";

        /// <summary>
        /// Built once and shared by every test; tests get it only through Modul, which clears the
        /// result tables first.
        /// </summary>
        static readonly ISEBModul M;

        static RegObTests()
        {
            // The path goes two directories up from the output bin folder. WaitForExit blocks
            // until the script has finished, so the settings, the ini file and the module all come
            // after it.
            Process.Start("bash", Path.Combine(Db.OutBin, "..", "..", "stubs", "RegOb.sh")).WaitForExit();
            Db.Setting("REGOB_ICE", "CISLO", 11);
            Db.Setting("REGOB_AUTOMATICKY_DETAIL_OSOBY", "CISLO", 1);
            Db.WriteIni("FenmeTec.Tests", "RegOb.ini", Db.Path);
            // One module: its log file is named to the second.
            M = new ISEBModul();
        }

        static ISEBModul Modul()
        {
            // Split() with no arguments splits on whitespace, giving these 16 tables, so no test
            // sees rows from another. ADRESAR, SPISY and UZIVATELIA are not cleared here; Case
            // upserts into them instead.
            foreach (string t in "RFO_EXEKUCIE RFO_POZIADAVKY RFO_NAJDENE_OSOBY RFO_NAJDENE_OSOBY_POB RFO_DATA_OSOBA RFO_DATA_DETI RFO_DATA_DOKLADY RFO_DATA_MENA RFO_DATA_PARTNERI RFO_DATA_POBYTY RFO_DATA_PRIEZVISKA RFO_DATA_RODICIA RFO_DATA_RODNE_PRIEZVISKA RFO_DATA_TITULY RFO_POPLATKY BLOB_CONTAINER".Split())
                Db.Exec("DELETE FROM " + t);
            // The same instance is returned each time, so anything a test changes on it carries
            // over to later tests.
            return M;
        }

        /// <summary>
        /// Case n (RFO_EXEKUCIE and RFO_POZIADAVKY n) of the court, against the debtor; meno null leaves out the debtor's ADRESAR3 row.
        /// </summary>
        static void Case(int n, string court, string rc, DateTime? dn, string meno = "Jana", string priezvisko = "Nováková", string rodne = "Horváthová",
            int? idExekucie = null, string msgCo = null, string iu = "test.user")
        {
            // Each case owns a block of ten keys: the court row at a and the debtor at a + 1. For
            // example, n = 2 gives 95020 and 95021.
            int a = 95000 + n * 10;
            // UPDATE OR INSERT ... MATCHING (JEDIN) overwrites a row left by an earlier test
            // rather than failing on a duplicate key.
            Db.Exec("UPDATE OR INSERT INTO ADRESAR (JEDIN, NAZOV_DLHY) VALUES (@p0, @p1) MATCHING (JEDIN)", a, court);
            Db.Exec("UPDATE OR INSERT INTO ADRESAR (JEDIN, RODNE_CISLO, DATUM_NARODENIA) VALUES (@p0, @p1, @p2) MATCHING (JEDIN)", a + 1, rc, dn);
            // ADRESAR3 is filled with a plain INSERT, so the old name rows are removed first. With
            // meno null the debtor then has no name row at all.
            Db.Exec("DELETE FROM ADRESAR3 WHERE ADRESAR = @p0", a + 1);
            if (meno != null)
                Db.Exec("INSERT INTO ADRESAR3 (ADRESAR, MENO, PRIEZVISKO, PRIEZVISKO_RODNE) VALUES (@p0, @p1, @p2, @p3)", a + 1, meno, priezvisko, rodne);
            // The file row shares key a with the court, and POVERENIE_ADRESAR reuses @p0 so that
            // it points at the court. For n = 3 the texts are "12Er/3/2020" and "EX 3/2020".
            Db.Exec("UPDATE OR INSERT INTO SPISY (JEDIN, POVERENIE_ER, CISLO_TEXT, POVERENIE_DATUM, POVERENIE_ADRESAR) VALUES (@p0, @p1, @p2, @p3, @p0) MATCHING (JEDIN)",
                a, "12Er/" + n + "/2020", "EX " + n + "/2020", new DateTime(2020, 5, 4));
            // User n carries the given IRIS_UI. The fault test passes an empty one.
            Db.Exec("UPDATE OR INSERT INTO UZIVATELIA (JEDIN, IRIS_UI) VALUES (@p0, @p1) MATCHING (JEDIN)", n, iu);
            // Case n points at file a and debtor a + 1, and its UZIVATEL is user n. ID_EXEKUCIE
            // and MSG_CO stay NULL unless a test presets an already-registered case.
            Db.Exec("INSERT INTO RFO_EXEKUCIE (JEDIN, SPIS, ADRESAR, UZIVATEL, ID_EXEKUCIE, MSG_CO) VALUES (@p0, @p1, @p2, @p0, @p3, @p4)", n, a, a + 1, idExekucie, msgCo);
            // These two tables are plain INSERTs with no matching, so they start empty only
            // because Modul cleared them.
            Db.Exec("INSERT INTO RFO_POZIADAVKY (JEDIN, RFO_EXEKUCIE, UZIVATEL) VALUES (@p0, @p0, @p0)", n);
        }

        /// <summary>
        /// The column name is pasted into the SQL. A NULL column comes back as DBNull, not null.
        /// </summary>
        static object Exekucia(int n, string column) => Db.Scalar("SELECT " + column + " FROM RFO_EXEKUCIE WHERE JEDIN = @p0", n);
        /// <summary>
        /// "SELECT COUNT(*) FROM " is prefixed, so callers pass a table name plus any WHERE clause.
        /// For example, Count("RFO_POPLATKY") counts every fee row.
        /// </summary>
        static int Count(string sql, params object[] args) => Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + sql, args));

        [Fact]
        public void VlozExekucieRegistersCaseInIris()
        {
            var m = Modul();
            Case(1, "Okresný súd Poprad", "", new DateTime(1971, 3, 17));
            m.VlozExekucie();
            // A registered case gets K001, a seven-digit ID_EXEKUCIE and a GUID for the debtor.
            Assert.Equal("K001", Exekucia(1, "MSG_CO"));
            Assert.InRange(Convert.ToInt32(Exekucia(1, "ID_EXEKUCIE")), 1000000, 9999999);
            Assert.True(Guid.TryParse((string)Exekucia(1, "POVINNY_GUID"), out _));
        }

        [Fact]
        public void SpracujPoziadavkyStoresFoundPersonsAndMarksOneForDetail()
        {
            var m = Modul();
            Case(1, "Okresný súd Poprad", "", new DateTime(1971, 3, 17), idExekucie: 1234567);
            Case(2, "Okresný súd Poprad", "", new DateTime(1990, 1, 1), "Eva", "Nenájdená", "", 1234568);
            m.SpracujPoziadavky();
            // Found by surname and by birth surname: two rows of one person, both marked for the detail.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM RFO_POZIADAVKY WHERE JEDIN = 1")));
            // The same ID appears in exactly two rows of request 1, and both rows carry the detail
            // flag.
            Assert.Equal(2, Count("RFO_NAJDENE_OSOBY WHERE RFO_POZIADAVKY = 1 AND ID = @p0 AND MOS = 'Jana' AND PRI = 'Nováková' AND ZISKAT_DETAIL = 1", Jana));
            Assert.Equal(2, Count("RFO_NAJDENE_OSOBY_POB WHERE NOB = 'Poprad' AND SC = 1234"));
            // The second debtor is expected not to be found, which leaves its request at STAV -1
            // rather than at 0.
            Assert.Equal(-1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM RFO_POZIADAVKY WHERE JEDIN = 2")));
            // Two container rows with this origin are expected across both requests, whether the
            // person was found or not.
            Assert.Equal(2, Count("BLOB_CONTAINER WHERE ORIGIN = 'RFO_POZIADAVKY.JEDIN'"));
        }

        [Fact]
        public void SpracujDetailyOsobSavesDetailAndOneFee()
        {
            var m = Modul();
            Case(1, "Okresný súd Poprad", "", new DateTime(1971, 3, 17), idExekucie: 1234567);
            // Puts the request at STAV 1, as if the search had already run. The loop below adds
            // two flagged rows for the same person.
            Db.Exec("UPDATE RFO_POZIADAVKY SET STAV = 1");
            for (int i = 1; i <= 2; i++)
                Db.Exec("INSERT INTO RFO_NAJDENE_OSOBY (JEDIN, ID, RFO_POZIADAVKY, ZISKAT_DETAIL) VALUES (@p0, @p1, 1, 1)", i, Jana);
            m.SpracujDetailyOsob();
            Assert.Equal("7153170123", Db.Scalar("SELECT RODNE_CISLO FROM RFO_DATA_OSOBA WHERE ID = @p0", Jana));
            Assert.Equal(1, Count("RFO_DATA_POBYTY WHERE PARENT_ID = @p0 AND OBEC = 'Poprad'", Jana));
            Assert.Equal(1, Count("RFO_DATA_RODNE_PRIEZVISKA WHERE ID = @p0 AND PRIEZVISKO = 'Horváthová'", Jana));
            // The counts are non-negative integers, so their product is 1 only when each count is
            // exactly 1.
            Assert.Equal(1, Count("RFO_DATA_DETI WHERE PARENT_ID = @p0", Jana) * Count("RFO_DATA_TITULY WHERE ID = @p0", Jana));
            Assert.Equal(1, Count("RFO_POPLATKY WHERE ID_OSOBY = @p0 AND ID_EXEKUCIE = 1234567 AND RFO_POZIADAVKY = 1 AND CENA_S_DPH = 1.80", Jana));
            // Two flagged rows for one person still give one fee row in total.
            Assert.Equal(1, Count("RFO_POPLATKY"));
            // The request moves from 1 to 2, and every detail flag is cleared.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT STAV FROM RFO_POZIADAVKY WHERE JEDIN = 1")));
            Assert.Equal(0, Count("RFO_NAJDENE_OSOBY WHERE ZISKAT_DETAIL = 1"));
        }

        [Fact]
        public void CourtDistrictComesFromTheCourtsName()
        {
            var m = Modul();
            // The method is private, so it is found by name with NonPublic | Instance and called
            // on the shared module.
            var okres = typeof(ISEBModul).GetMethod("VratCisloOkresu", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(1, okres.Invoke(m, new object[] { "Okresný súd Poprad" }));
            Assert.Equal(61, okres.Invoke(m, new object[] { "Okresný súd Banská Bystrica" }));
            Assert.Equal(80, okres.Invoke(m, new object[] { "Krajský súd v Banskej Bystrici" }));
            Assert.Equal(65, okres.Invoke(m, new object[] { "Okresný súd Bratislava III" }));
            Assert.Equal(5, okres.Invoke(m, new object[] { "Okresný súd Košice - okolie" }));
            Assert.Equal(59, okres.Invoke(m, new object[] { "Okresný súd Košice IV" }));
            Assert.Equal(88, okres.Invoke(m, new object[] { "Justičná pokladnica" }));
            // An issuer without a district is not sent.
            Case(1, "Notársky úrad Poprad", "", new DateTime(1971, 3, 17));
            m.VlozExekucie();
            // MSG_CO stays DBNull, which means the case was never sent.
            Assert.IsType<DBNull>(Exekucia(1, "MSG_CO"));
        }

        [Fact]
        public void OnlyK001RegistersNullsGoAsMissingAndK002IsSentAgain()
        {
            var m = Modul();
            Case(1, "Okresný súd Poprad", "", new DateTime(1971, 3, 17), meno: null);
            Case(2, "Okresný súd Poprad", "8001011234", null);
            Case(3, "Okresný súd Poprad", "", new DateTime(1971, 3, 17), idExekucie: 555, msgCo: "K002");
            m.VlozExekucie();
            // No name: IRIS refuses the case and it stays unregistered.
            Assert.Equal("K003", Exekucia(1, "MSG_CO"));
            // MSG_TE must name the missing field.
            Assert.Contains("MNO", (string)Exekucia(1, "MSG_TE"));
            Assert.IsType<DBNull>(Exekucia(1, "ID_EXEKUCIE"));
            // The refused case leaves POVINNY_GUID as an empty string, not NULL.
            Assert.Equal("", Exekucia(1, "POVINNY_GUID"));
            // No birth date: the birth number alone is enough.
            Assert.Equal("K001", Exekucia(2, "MSG_CO"));
            // A preset ID of 555 is kept, while K002 is replaced by K001 after the case is sent
            // again.
            Assert.Equal(555, Exekucia(3, "ID_EXEKUCIE"));
            Assert.Equal("K001", Exekucia(3, "MSG_CO"));
        }

        [Fact]
        public void ServiceFaultLeavesTheRequestForTheNextRun()
        {
            var m = Modul();
            // Case 1's user has an empty IRIS_UI. Case 2 has a birth number but no birth date.
            Case(1, "Okresný súd Poprad", "", new DateTime(1971, 3, 17), idExekucie: 1234567, iu: "");
            Case(2, "Okresný súd Poprad", "8001011234", null, "Ján", "Kováč", "", 1234568);
            m.SpracujPoziadavky();
            // Request 1 stays at STAV 0 so that a later run picks it up again.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT STAV FROM RFO_POZIADAVKY WHERE JEDIN = 1")));
            // The sum of two counts is 0 only when both are 0, so neither found persons nor a
            // container were stored.
            Assert.Equal(0, Count("RFO_NAJDENE_OSOBY WHERE RFO_POZIADAVKY = 1") + Count("BLOB_CONTAINER WHERE ID = 1"));
            // In the same run, request 2 still reaches STAV 1, so one failing request does not
            // stop the others.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT STAV FROM RFO_POZIADAVKY WHERE JEDIN = 2")));
        }

        [Fact]
        public void UnknownPersonDropsTheDetailFlagWithTheMessage()
        {
            var m = Modul();
            Case(1, "Okresný súd Poprad", "", new DateTime(1971, 3, 17), idExekucie: 1234567);
            // A flagged row whose ID the service does not know.
            Db.Exec("INSERT INTO RFO_NAJDENE_OSOBY (JEDIN, ID, RFO_POZIADAVKY, ZISKAT_DETAIL) VALUES (1, 999, 1, 1)");
            m.SpracujDetailyOsob();
            // All three counts must be zero: the flag is dropped, and no fee or person data is
            // written.
            Assert.Equal(0, Count("RFO_NAJDENE_OSOBY WHERE ZISKAT_DETAIL = 1") + Count("RFO_POPLATKY") + Count("RFO_DATA_OSOBA"));
            Assert.Equal("Osoba s ID 999 nebola nájdená.", Exekucia(1, "MSG_TE"));
        }
    }
}
