using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using RU.ServiceReference;
using Xunit;

namespace FenmeTec.Tests
{
    using Module = FenmeTec.RU.RU;

    /// <summary>
    /// RU against the register's stand-in (stubs/RU.sh, data in stubs/RU/register.json: proceedings on
    /// 1, 2 and 3 December 2026, sixteen of them on the 3rd).
    /// </summary>
    public class RUTests
    {
        static Module NewModule()
        {
            Process.Start("bash", Path.Combine(Db.OutBin, "..", "..", "stubs", "RU.sh")).WaitForExit();
            // The Database entry takes the part of Db.Path after its first colon.
            File.WriteAllText(Path.Combine(Db.OutBin, "FenmeTec.Tests", "RU.ini"), "[Settings]\r\nDatabase=" + Db.Path.Substring(Db.Path.IndexOf(':') + 1) + "\r\nUser_Name=SYSDBA\r\nPassword=masterkey\r\n");
            foreach (string t in new[] { "RU_SUD", "RU_KONANIE", "RU_KONANIE_INFO", "RU_OSOBA", "RU_SPRAVCA", "RU_NAVRHOVATEL" })
                Db.Exec("DELETE FROM " + t);
            // Test addresses carry the "(RU)" suffix added by Adresar, so CONTAINING removes only
            // those.
            Db.Exec("DELETE FROM ADRESAR WHERE NAZOV_UPLNY CONTAINING '(RU)'");
            Db.Exec("DELETE FROM NASTAVENIA WHERE PREMENNA = 'RU_LAST_EXECUTION'");
            Db.Setting("RU_KONANIA_DATUM_OD", "DATUM", new DateTime(2026, 12, 3));
            // The module's log file is named by the second: one module a second.
            System.Threading.Thread.Sleep(1001 - DateTime.Now.Millisecond);
            return new Module();
        }

        static int Count(string sql, params object[] args) => Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + sql, args));

        /// <summary>
        /// Adds an address whose full name has " (RU)" appended, returning its key.
        /// </summary>
        static long Adresar(string nazov, string ico, string rc, DateTime? narodeny) =>
            Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (NAZOV_UPLNY, ICO, RODNE_CISLO, DATUM_NARODENIA) VALUES (@p0, @p1, @p2, @p3) RETURNING JEDIN", nazov + " (RU)", ico, rc, narodeny));

        [Fact]
        public void RunStoresThePairedRegisterAndAddsNothingTwice()
        {
            Module ru = NewModule();
            long fo = Adresar("Novák Ján", null, "7802024321", null);
            long po = Adresar("Alfa Trade", "35123456", null, null);
            ru.Execute();
            // One string of six counts: courts, proceeding infos, proceedings, persons,
            // administrators and proposers.
            string counts = "SELECT (SELECT COUNT(*) FROM RU_SUD) || ' ' || (SELECT COUNT(*) FROM RU_KONANIE_INFO) || ' ' || (SELECT COUNT(*) FROM RU_KONANIE) || ' ' || (SELECT COUNT(*) FROM RU_OSOBA) || ' ' || (SELECT COUNT(*) FROM RU_SPRAVCA) || ' ' || (SELECT COUNT(*) FROM RU_NAVRHOVATEL) FROM RDB$DATABASE";
            Assert.Equal("2 18 18 3 1 3", Db.Scalar(counts));
            // Each debtor kind is stored as its own kind; the administrator and court are linked.
            Assert.Equal("0 1 2", Db.Scalar("SELECT LIST(O.TYP, ' ') FROM (SELECT O.TYP FROM RU_KONANIE K JOIN RU_OSOBA O ON O.JEDIN = K.DLZNIK WHERE K.ID IN (5001, 5002, 5003) ORDER BY K.ID) O"));
            Assert.Equal("S1234", Db.Scalar("SELECT S.ZNACKA FROM RU_KONANIE K JOIN RU_SPRAVCA S ON S.JEDIN = K.SPRAVCA JOIN RU_SUD D ON D.JEDIN = K.SUD WHERE K.ID = 5001 AND D.ID = '703'"));
            // Counts proceedings not processed, or whose ADRESAR differs from the expected one. A
            // debtor of TYP 0 expects fo and TYP 2 expects po; any other type expects null,
            // because DECODE yields null and IS DISTINCT FROM treats two nulls as equal.
            Assert.Equal(0, Count("RU_KONANIE K JOIN RU_OSOBA O ON O.JEDIN = K.DLZNIK WHERE K.SPRACOVANE <> 1 OR K.ADRESAR IS DISTINCT FROM DECODE(O.TYP, 0, CAST(@p0 AS BIGINT), 2, CAST(@p1 AS BIGINT))", fo, po));
            // The company address points back at proceeding 5018.
            Assert.Equal(5018L, Db.Scalar("SELECT K.ID FROM ADRESAR A JOIN RU_KONANIE K ON K.JEDIN = A.RU_KONANIE WHERE A.JEDIN = @p0", po));
            Assert.NotNull(Db.Scalar("SELECT DATUM_CAS FROM NASTAVENIA WHERE PREMENNA = 'RU_LAST_EXECUTION'"));

            ru.Execute();
            // A second run over the same register leaves all six counts unchanged.
            Assert.Equal("2 18 18 3 1 3", Db.Scalar(counts));
        }

        [Fact]
        public void PersonWithoutBirthDateIsFoundAgain()
        {
            Module ru = NewModule();
            var save = typeof(Module).GetMethod("SaveFO", BindingFlags.NonPublic | BindingFlags.Instance);
            var fo = new FyzickaOsoba { Meno = "Ján", Priezvisko = "Bez dátumu", Adresa = new Adresa() };
            // Saving the same person without a birth date twice returns the same value, so the
            // second call finds the first row.
            Assert.Equal(save.Invoke(ru, new object[] { fo }), save.Invoke(ru, new object[] { fo }));
        }

        [Fact]
        public void DaysReachBackAMonthArePagedAndTheLastDayWithDataIsKept()
        {
            // Only the date fetch runs here, not the whole Execute.
            NewModule().ZiskajKonaniaPodlaDatumu();
            // 5001 and 5002 lie before the stored date; the 3rd's sixteen come on two pages of 15.
            Assert.Equal(2, Count("RU_KONANIE WHERE ID IN (5001, 5002)"));
            Assert.Equal(16, Count("RU_KONANIE_INFO WHERE DATUM_ZACATIA_KONANIA = '2026-12-03'"));
            // The watermark stays at 3 December, the last day that had proceedings.
            Assert.Equal(new DateTime(2026, 12, 3), Db.Scalar("SELECT DATUM FROM NASTAVENIA WHERE PREMENNA = 'RU_KONANIA_DATUM_OD'"));
        }

        [Fact]
        public void PairingFindsCasePersonsByIdentityOrEarlierProceeding()
        {
            Module ru = NewModule();
            long byName = Adresar("Ján Novák", null, null, new DateTime(1980, 1, 1));
            long byRc = Adresar("Eva Malá", null, "7551010001", null);
            long byIco = Adresar("Alfa", "35123456", null, null);
            long manual = Adresar("Kováč", null, null, null);
            // Debtors: 1 by name and birth date, 2 by birth number, 3 by ICO, 4 by nothing, 5 namesake born later.
            object[][] osoby = { new object[] { 1, 0, "Ján", "Novák", "", "", new DateTime(1980, 1, 1) }, new object[] { 2, 0, "Eva", "Malá", "755101/0001", "", null },
                new object[] { 3, 2, "", "", "", "35123456", null }, new object[] { 4, 1, "Peter", "Kováč", "", "77777001", null }, new object[] { 5, 0, "Ján", "Novák", "", "", new DateTime(1990, 1, 1) } };
            foreach (object[] o in osoby)
                Db.Exec("INSERT INTO RU_OSOBA (JEDIN, TYP, MENO, PRIEZVISKO, RODNE_CISLO, ICO, DATUM_NARODENIA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", o);
            // Proceedings: JEDIN, debtor, start, processed, pairing already made (10 by hand).
            object[][] konania = { new object[] { 1, 1, "2026-12-01", 0, null }, new object[] { 2, 2, "2026-12-01", 0, null }, new object[] { 3, 3, "2026-12-01", 0, null },
                new object[] { 4, 3, "2026-12-05", 0, null }, new object[] { 10, 4, "2026-11-01", 1, manual }, new object[] { 11, 4, "2026-12-01", 0, null }, new object[] { 12, 5, "2026-12-01", 0, null } };
            foreach (object[] k in konania)
                Db.Exec("INSERT INTO RU_KONANIE (JEDIN, DLZNIK, DATUM_ZACATIA_KONANIA, SPRACOVANE, ADRESAR) VALUES (@p0, @p1, @p2, @p3, @p4)", k);

            // The steps run in this order: pairing by address, then by an earlier proceeding of
            // the same debtor, then marking addresses.
            ru.ParujKonaniePodlaAdresara();
            ru.ParujKonaniePodlaKonania();
            ru.AdresarVyznacKonkurzy();

            // Rows in JEDIN order 1, 2, 3, 4, 10, 11, 12. Proceeding 2 pairs although its birth
            // number has a slash, and 11 takes manual from proceeding 10 of the same debtor.
            // Proceeding 12's debtor, born 1990, matches no address and stays "-".
            Assert.Equal(byName + " " + byRc + " " + byIco + " " + byIco + " " + manual + " " + manual + " -",
                Db.Scalar("SELECT LIST(COALESCE(CAST(ADRESAR AS VARCHAR(20)), '-'), ' ') FROM (SELECT ADRESAR FROM RU_KONANIE ORDER BY JEDIN)"));
            // The ICO address points at proceeding 4, the later of its two (5 December, not 1
            // December).
            Assert.Equal(4, Db.Scalar("SELECT RU_KONANIE FROM ADRESAR WHERE JEDIN = @p0", byIco));
            // manual points at 11, not at the earlier hand-paired 10.
            Assert.Equal(11, Db.Scalar("SELECT RU_KONANIE FROM ADRESAR WHERE JEDIN = @p0", manual));
            // Every proceeding ends processed, including 12, which stayed unpaired.
            Assert.Equal(0, Count("RU_KONANIE WHERE SPRACOVANE = 0"));
        }

        [Fact]
        public void DetailFaultEndsTheRunWithTheSummaryStored()
        {
            Module ru = NewModule();
            MethodInfo uloz = typeof(Module).GetMethod("UlozKonaniaInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            // Reflection wraps the FaultException from the detail call in
            // TargetInvocationException, and its message names 4999.
            var e = Assert.Throws<TargetInvocationException>(() => uloz.Invoke(ru, new object[] { new[] { new KonanieInfo { Id = 4999 } } }));
            Assert.Contains("4999", Assert.IsAssignableFrom<FaultException>(e.InnerException).Message);
            // The info row for 4999 is kept, but no proceeding is stored.
            Assert.Equal(1, Count("RU_KONANIE_INFO WHERE ID = 4999"));
            Assert.Equal(0, Count("RU_KONANIE"));
        }
    }
}
