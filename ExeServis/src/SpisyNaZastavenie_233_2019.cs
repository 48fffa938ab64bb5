/*
 * Selects enforcement cases that meet the 233/2019 stopping criteria, records a stop reason and
 * categories for them, and posts notes to the board through ZapisNaNastenku. It also follows the
 * notices that come after: sending and delivery deadlines, court copies, the closing notice,
 * unblocking and cost payment. Execute runs every step in a fixed order. Loader methods fill one
 * of two shared lists, zoznamSpisov or zoznamDokumentov, and the filter, write and posting steps
 * that follow act on whatever that list holds. Each method that uses the database opens its own
 * connection and one transaction, and commits after its last row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// CreateAndOpenConnection, settings, Log, ZapisNaNastenku, LoadConfig, SetNastaveniaDatum and
    /// SetLastExecution are used unqualified and no using static is present, so they come from
    /// Servis or its bases.
    /// </summary>
    public class SpisyNaZastavenie_233_2019 : Servis
    {
        private class Spis
        {
            public long SpisyJedin;
            public string SpisyCislo;
            public long PovinnyJedin;
            public string PovinnyNazovUplny;
            /// <summary>
            /// Filled only by UpozornitNaVydanieOznameniaOUkonceniStarejExekucie, from a REPODAJ
            /// value equal to 1.
            /// </summary>
            public bool Repodaj;
            /// <summary>
            /// Set by NacitatPredlzenieRozhodnejDobyPar4 from the ZSE_PAR4_ENABLED row. Only cases
            /// with this flag true are checked by that method's removal rule.
            /// </summary>
            public bool PredlzenieRozhodnejDoby;
            /// <summary>
            /// The latest qualifying extension date. It stays at default DateTime when none
            /// applies, and a default value on a case whose PredlzenieRozhodnejDoby is true removes
            /// the case from the list.
            /// </summary>
            public DateTime PredlzenieRozhodnejDobyDatum;
        }

        /// <summary>
        /// A document row joined with its case. Each loader fills a different subset of fields and
        /// leaves the rest at their defaults, so a field is meaningful only after the loader that
        /// reads it.
        /// </summary>
        private class Dokument
        {
            /// <summary>
            /// Created together with each Dokument, so loaders can write dokument.Spis fields
            /// directly without allocating one first.
            /// </summary>
            public Spis Spis = new Spis();
            public long DokumentyJedin;
            public string DokumentyPredmet;
            public DateTime DokumentyDatum;
            public long NaVedomieJedin;
            public long AdresarJedin;
            public string AdresarNazovUplny;
            public long PoverenieAdresarJedin;
            /// <summary>
            /// Both dates stay at default DateTime when no row or a NULL column is found. The
            /// posting step reads default as not sent or not delivered.
            /// </summary>
            public DateTime DatumOdoslania;
            public DateTime DatumDorucenia;
            public int PocetAdresatov;
            public int PocetNedorucenych;
            /// <summary>
            /// True when the VYDANE_SUDU count is above zero. When true, it suppresses the warnings
            /// in the branch where AdresarJedin differs from PoverenieAdresarJedin.
            /// </summary>
            public bool VydaneSudu;
            public bool DoruceneSudu;
        }

        /// <summary>
        /// Shared by a loader and the steps that follow it: NacitatPredlzenieRozhodnejDobyPar4, the
        /// reason and category writers, and the board posting. Each case loader clears it first, so
        /// its content holds only until the next loader runs.
        /// </summary>
        List<Spis> zoznamSpisov = new List<Spis>();
        /// <summary>
        /// Shared the same way by the notice-tracking steps. Each of their loaders clears it before
        /// reading rows.
        /// </summary>
        List<Dokument> zoznamDokumentov = new List<Dokument>();

        /// <summary>
        /// Hands the arguments and logger to Servis and only logs the module start. No data is
        /// loaded until Execute runs.
        /// </summary>
        public SpisyNaZastavenie_233_2019(string[] iArgs, CommunicationLogger iLog) : base(iArgs, iLog)
        {
            Log.LogIt("Spustený modul kontroly zastavenia starých exekúcií podľa 233/2019", String.Empty);
        }

        /// <summary>
        /// Loads letter-A cases: the query gets the current date with month offsets of -60 for the
        /// mandate and -18 for payments, passed as negative numbers. The reason is written later,
        /// by NastavitDovodAOpisSkutocnosti, once the list is filtered.
        /// </summary>
        private bool NacitajZoznamSpisovPismenoA()
        {
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2a", String.Empty);

            // Clearing first makes the list hold only this query's rows. The cases of the previous
            // group are discarded here.
            zoznamSpisov.Clear();

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            // Loader methods pass true to GetDefaultTransactionBehavior, and methods that execute
            // writes pass false.
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamSpisovPismenoA;
            cmd.Parameters.Clear();
            // The query derives its cut-off dates from this current time together with the month
            // offsets. A run at another moment can therefore return a different set.
            cmd.Parameters.Add("@DATUM", DateTime.Now);
            cmd.Parameters.Add("@POVERENIE_MESIACE", -60);
            cmd.Parameters.Add("@UHRADA_MESIACE", -18);

            {
                // Columns are looked up by name with GetOrdinal, so the resource query must return
                // SPISY_JEDIN, SPISY_CISLO, POVINNY_JEDIN and POVINNY_NAZOV_UPLNY.
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Spis spis = new Spis();
                    spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));
                    zoznamSpisov.Add(spis);
                }
                dr.Close();
            }

            // The method has no try block. A database error propagates to Execute's catch before
            // this commit, and otherwise the method returns true.
            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2a", "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private void OdoslatNaNastenkuZoznamSpisovPismenoA()
        {
            // Posts one note per case left after filtering, and an empty list posts nothing. The
            // fixed 18 months in the text matches the -18 the loader passes as @UHRADA_MESIACE.
            foreach (Spis spis in zoznamSpisov)
            {
                Nastenka nastenka = new Nastenka();
                // Each group uses its own Zaradenie value, so notes from the letter A, obligor,
                // creditor and forecast groups can be told apart.
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_ZAST_A";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = spis.SpisyJedin;
                nastenka.PovinnyJedin = spis.PovinnyJedin;
                nastenka.Predmet = "233/2019-§ 2 ods. 1a) a 2f) Zastavenie starej exekúcie";
                nastenka.Poznamka = "Spisu " + spis.SpisyCislo + " vedeného voči povinnému " + spis.PovinnyNazovUplny + " uplynula rozhodná doba a " +
                    " v období posledných 18 mesiacov nebol dosiahnutý výťažok spolu aspoň vo výške 15 eur.";
                ZapisNaNastenku(nastenka);
            }
        }

        private bool NacitajZoznamSpisovPismenoAPredpoklad()
        {
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2a u ktorých sa blíži termín uplynutia rozhodnej doby", String.Empty);

            // This replaces whatever the last group left in zoznamSpisov, which is why Execute
            // calls this loader only after every other case group has finished.
            zoznamSpisov.Clear();

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamSpisovPismenoAPredpoklad;
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@DATUM", DateTime.Now);
            // The settings hold month counts as positive numbers and are negated here to match the
            // negative offsets of the letter A query. For example, a setting of 58 is passed as
            // -58.
            cmd.Parameters.Add("@POVERENIE_MESIACE", -1 * settings.NastaveniaZSEPismenoAPredpokladPoverenie);
            cmd.Parameters.Add("@UHRADA_MESIACE", -1 * settings.NastaveniaZSEPismenoAPredpokladUhrada);

            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Spis spis = new Spis();
                    spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));
                    zoznamSpisov.Add(spis);
                }
                dr.Close();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2a u ktorých sa blíži termín uplynutia rozhodnej doby",
                "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private bool PriraditKategoriuPismenoAPredpoklad()
        {
            Log.LogIt("Priradenie kategórie ako príznak predpokladu na zastavenie na uplynutie rozhodnej doby", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            StringBuilder sql = new StringBuilder();
            sql.Clear();
            // UPDATE OR INSERT with MATCHING (SPISY, KATEGORIE) updates an existing pair instead
            // of adding a second one. Repeated runs therefore keep one row per case and category.
            sql.AppendLine("UPDATE OR INSERT INTO SPISY_KATEGORIE");
            sql.AppendLine("    (SPISY, KATEGORIE)");
            sql.AppendLine("  VALUES");
            sql.AppendLine("    (@SPISY, @KATEGORIA)");
            sql.AppendLine("  MATCHING(SPISY, KATEGORIE);");
            cmd.CommandText = sql.ToString();

            // Works on zoznamSpisov as NacitajZoznamSpisovPismenoAPredpoklad left it and does not
            // clear it, so calling it after another loader would tag that loader's cases. All rows
            // get the same category from settings, in one transaction committed after the last
            // case.
            foreach (Spis spis in zoznamSpisov)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@SPISY", spis.SpisyJedin);
                cmd.Parameters.Add("@KATEGORIA", settings.NastaveniaZSEPismenoAPredpokladKategoria);
                cmd.ExecuteNonQuery();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Priradenie kategórie ako príznak predpokladu na zastavenie na uplynutie rozhodnej doby", "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private void OdoslatNaNastenkuZoznamSpisovPismenoAPredpoklad()
        {
            foreach (Spis spis in zoznamSpisov)
            {
                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_ZAST_A_PREDPOKLAD";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = spis.SpisyJedin;
                nastenka.PovinnyJedin = spis.PovinnyJedin;
                nastenka.Predmet = "233/2019-§ 2 ods. 1a) a 2f) - Blížiaci sa termín uplynutia rozhodnej doby";
                // The month count in the text comes from the same setting that was negated for
                // @UHRADA_MESIACE, so the note follows any change to that setting.
                nastenka.Poznamka = "Spisu " + spis.SpisyCislo + " vedeného voči povinnému " + spis.PovinnyNazovUplny + " zanedlho uplynie rozhodná doba a " +
                    $" v období posledných {settings.NastaveniaZSEPismenoAPredpokladUhrada.ToString()} mesiacov nebol dosiahnutý výťažok spolu aspoň vo výške 15 eur.";
                ZapisNaNastenku(nastenka);
            }
        }

        private bool NacitajZoznamSpisovPismenoBPovinnyBezPN()
        {
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2b - povinný zanikol bez PN", String.Empty);

            zoznamSpisov.Clear();

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamSpisovPovinnyZanikolBezPN;
            // No parameters are bound. The selection depends only on what the database holds, not
            // on the current time.
            cmd.Parameters.Clear();

            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Spis spis = new Spis();
                    spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));
                    zoznamSpisov.Add(spis);
                }
                dr.Close();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2b - povinný zanikol bez PN",
                "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private void OdoslatNaNastenkuZoznamSpisovPismenoBPovinnyBezPN()
        {
            foreach (Spis spis in zoznamSpisov)
            {
                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_ZAST_B_POV_BEZ_PN";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = spis.SpisyJedin;
                nastenka.PovinnyJedin = spis.PovinnyJedin;
                nastenka.Predmet = "233/2019-§2 ods. 1b) - zánik povinného bez PN";
                // Unlike the letter A notes, this text names no deadline or payment threshold. It
                // states only the case number and the source of the information.
                nastenka.Poznamka = "Povinný v spise " + spis.SpisyCislo + " zanikol bez právneho nástupcu. Informácia bola zistená na základe súčinnosti s ORSR.";
                ZapisNaNastenku(nastenka);
            }
        }

        private bool NacitajZoznamSpisovPismenoBOpravnenyBezPN()
        {
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2b - oprávnený zanikol bez PN", String.Empty);

            zoznamSpisov.Clear();

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamSpisovOpravnenyZanikolBezPN;
            // As in the obligor variant, nothing is bound and the same four columns are read. Only
            // the resource query and the note texts differ.
            cmd.Parameters.Clear();

            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Spis spis = new Spis();
                    spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));
                    zoznamSpisov.Add(spis);
                }
                dr.Close();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Získavanie zoznamu spisov na zastavenie podľa 233/2019 § 2b - oprávnený zanikol bez PN",
                "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private void OdoslatNaNastenkuZoznamSpisovPismenoBOpravnenyBezPN()
        {
            foreach (Spis spis in zoznamSpisov)
            {
                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_ZAST_B_OPR_BEZ_PN";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = spis.SpisyJedin;
                nastenka.PovinnyJedin = spis.PovinnyJedin;
                nastenka.Predmet = "233/2019-§2 ods. 1b) - zánik oprávneného bez PN";
                nastenka.Poznamka = "Oprávnený v spise " + spis.SpisyCislo + " zanikol bez právneho nástupcu. Informácia bola zistená na základe súčinnosti s ORSR.";
                ZapisNaNastenku(nastenka);
            }
        }

        /// <summary>
        /// Filters zoznamSpisov by the per-case extension settings in SPISY_PARAMS. Each case gets
        /// PredlzenieRozhodnejDoby and an extension date, and cases with the extension on are then
        /// dropped unless 12 months have passed since that date. It must follow a loader directly,
        /// because it takes the maximum starting from the default date in each freshly created
        /// Spis.
        /// </summary>
        private void NacitatPredlzenieRozhodnejDobyPar4()
        {
            Log.LogIt("NacitatPredlzenieRozhodnejDobyPar4", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            StringBuilder sql = new StringBuilder();
            sql.Clear();
            // STARTING 'ZSE_PAR4_' fetches every parameter row of the case that has this prefix.
            // CISLO carries switches, where 1 means on, and DATUM_CAS carries the dates.
            sql.AppendLine("SELECT PREMENNA, CISLO, DATUM_CAS FROM SPISY_PARAMS WHERE SPISY = @SPISY AND PREMENNA STARTING 'ZSE_PAR4_'");

            cmd.CommandText = sql.ToString();

            // These are declared outside the loop but reset at the top of each iteration.
            bool ods1_enabled = false;
            bool ods1_checked = false;
            DateTime ods1 = new DateTime();

            bool ods2_g_enabled = false;
            bool ods2_enabled = false;
            bool ods2_a_enabled = false;
            DateTime ods2_a = new DateTime();
            bool ods2_b_enabled = false;
            DateTime ods2_b = new DateTime();
            bool ods2_c_enabled = false;
            DateTime ods2_c = new DateTime();
            bool ods2_d_enabled = false;
            DateTime ods2_d = new DateTime();
            bool ods2_e_enabled = false;
            DateTime ods2_e = new DateTime();
            bool ods2_f_enabled = false;
            DateTime ods2_f = new DateTime();
            DateTime ods2_g = new DateTime();

            foreach (Spis spis in zoznamSpisov)
            {
                // Resetting here keeps a case that lacks some parameter rows from inheriting the
                // switches or dates of the case before it.
                ods1_enabled = false;
                ods1_checked = false;
                ods1 = new DateTime();

                ods2_enabled = false;
                ods2_a_enabled = false;
                ods2_a = new DateTime();
                ods2_b_enabled = false;
                ods2_b = new DateTime();
                ods2_c_enabled = false;
                ods2_c = new DateTime();
                ods2_d_enabled = false;
                ods2_d = new DateTime();
                ods2_e_enabled = false;
                ods2_e = new DateTime();
                ods2_f_enabled = false;
                ods2_f = new DateTime();
                ods2_g_enabled = false;
                ods2_g = new DateTime();

                cmd.Parameters.Clear();
                cmd.Parameters.Add("@SPISY", spis.SpisyJedin);

                {
                    // The same command text is run once per case with only @SPISY changed. The
                    // reader is closed before the next execution.
                    FbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // Rows are matched by exact name, and other names with the prefix are
                        // ignored. A date row with NULL DATUM_CAS leaves its date at the default.
                        if (dr.GetString(0) == "ZSE_PAR4_ENABLED")
                        {
                            ods1_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS1_ENABLED")
                        {
                            ods1_checked = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS1" && !dr.IsDBNull(2))
                        {
                            ods1 = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2_ENABLED")
                        {
                            ods2_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2A_ENABLED")
                        {
                            ods2_a_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2A" && !dr.IsDBNull(2))
                        {
                            ods2_a = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2B_ENABLED")
                        {
                            ods2_b_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2B" && !dr.IsDBNull(2))
                        {
                            ods2_b = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2C_ENABLED")
                        {
                            ods2_c_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2C" && !dr.IsDBNull(2))
                        {
                            ods2_c = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2D_ENABLED")
                        {
                            ods2_d_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2D" && !dr.IsDBNull(2))
                        {
                            ods2_d = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2E_ENABLED")
                        {
                            ods2_e_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2E" && !dr.IsDBNull(2))
                        {
                            ods2_e = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2F_ENABLED")
                        {
                            ods2_f_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2F" && !dr.IsDBNull(2))
                        {
                            ods2_f = dr.GetDateTime(2);
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2G_ENABLED")
                        {
                            ods2_g_enabled = dr.GetInt32(1) == 1;
                        }
                        else if (dr.GetString(0) == "ZSE_PAR4_ODS2G" && !dr.IsDBNull(2))
                        {
                            ods2_g = dr.GetDateTime(2);
                        }
                    }
                    dr.Close();
                }

                // Set when any enabled item under ods2 has no date. It decides at the end whether
                // the computed date is kept.
                bool ods2_nevypustat = false;
                // PredlzenieRozhodnejDoby follows ZSE_PAR4_ENABLED alone. ZSE_PAR4_ODS1_ENABLED
                // and ZSE_PAR4_ODS2_ENABLED only choose how the date is computed.
                spis.PredlzenieRozhodnejDoby = ods1_enabled;
                // ods1 takes precedence over ods2. When checked, its date is used as it is, even
                // when it is still the default because no date row was found.
                if (ods1_checked)
                {
                    spis.PredlzenieRozhodnejDobyDatum = ods1;
                }
                else if (ods2_enabled)
                {
                    // Each enabled item from a to g raises the date to its own value if that is
                    // later, so the result is the latest enabled date. Example: with a enabled at
                    // 30 months ago and c enabled at 14 months ago, the date ends as c's, whatever
                    // the order.
                    if (ods2_a_enabled)
                    {
                        // A default date on an enabled item does not stop the scan of the
                        // remaining items. It only sets the flag that clears the result
                        // afterwards.
                        if (ods2_a == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_a) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_a;
                        }
                    }
                    if (ods2_b_enabled)
                    {
                        if (ods2_b == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_b) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_b;
                        }
                    }
                    if (ods2_c_enabled)
                    {
                        if (ods2_c == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_c) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_c;
                        }
                    }
                    if (ods2_d_enabled)
                    {
                        if (ods2_d == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_d) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_d;
                        }
                    }
                    if (ods2_e_enabled)
                    {
                        if (ods2_e == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_e) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_e;
                        }
                    }
                    if (ods2_f_enabled)
                    {
                        if (ods2_f == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_f) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_f;
                        }
                    }
                    if (ods2_g_enabled)
                    {
                        if (ods2_g == new DateTime())
                        {
                            ods2_nevypustat = true;
                        }
                        else if (spis.PredlzenieRozhodnejDobyDatum.CompareTo(ods2_g) < 0)
                        {
                            spis.PredlzenieRozhodnejDobyDatum = ods2_g;
                        }
                    }

                    // One enabled item without a date voids the whole computed date. The case is
                    // then removed below if its extension is on.
                    if (ods2_nevypustat)
                    {
                        spis.PredlzenieRozhodnejDobyDatum = new DateTime();
                    }
                }
            }

            // Runs backwards so that removing an element does not shift elements not yet visited.
            // Cases whose PredlzenieRozhodnejDoby is false are kept whatever their dates.
            for (int i = zoznamSpisov.Count - 1; i >= 0; i--)
            {
                Spis spisi = zoznamSpisov[i];
                if (spisi.PredlzenieRozhodnejDoby)
                {
                    if (spisi.PredlzenieRozhodnejDobyDatum == new DateTime())
                    {
                        // Spis does not override Equals, so Remove matches by reference and
                        // removes exactly this object.
                        zoznamSpisov.Remove(spisi);
                    }
                    else
                    {
                        // A case with an extension stays only when its date plus 12 months is
                        // already past. With a date 14 months ago the sum is two months ago and
                        // the case stays, while a date six months ago gives six months ahead and
                        // the case is removed.
                        DateTime datum = spisi.PredlzenieRozhodnejDobyDatum.AddMonths(12);
                        if (datum.CompareTo(DateTime.Now) > 0)
                        {
                            zoznamSpisov.Remove(spisi);
                        }
                    }
                }
            }

            cmd.Transaction.Commit();
            cmd.Dispose();
            conn.Close();

            // The count logged here is after filtering, so it can be lower than the loader's
            // count.
            Log.LogIt("NacitatPredlzenieRozhodnejDobyPar4", "Počet spisov: " + zoznamSpisov.Count.ToString());
        }

        private bool NastavitDovodAOpisSkutocnosti(int Dovod, bool Trovy, int Opis, bool ForceUpdate)
        {
            Log.LogIt("Nastavenie dôvodu zastavenia, opisu skutočnosti a požiadavky na trovy pri zastavení", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            // The procedure receives the case key, the reason and description codes exactly as
            // Execute passes them, and the two booleans converted to 1 or 0.
            cmd.CommandText = "EXECUTE PROCEDURE SPIS_NASTAV_ZSE(@SPISY, @DOVOD, @TROVY, @OPIS, @FORCE_UPDATE)";

            // One call per case in the filtered list, all in one transaction. An exception on any
            // case means the commit below is never reached.
            foreach (Spis spis in zoznamSpisov)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@SPISY", spis.SpisyJedin);
                cmd.Parameters.Add("@DOVOD", Dovod);
                cmd.Parameters.Add("@TROVY", Trovy ? 1 : 0);
                cmd.Parameters.Add("@OPIS", Opis);
                cmd.Parameters.Add("@FORCE_UPDATE", ForceUpdate ? 1 : 0);
                cmd.ExecuteNonQuery();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Nastavenie dôvodu zastavenia, opisu skutočnosti a požiadavky na trovy pri zastavení", "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private bool PriraditKategorieSpisom()
        {
            Log.LogIt("Priradenie kategórií ako príznak na zastavenie", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            StringBuilder sql = new StringBuilder();
            sql.Clear();
            // Unlike PriraditKategoriuPismenoAPredpoklad, this method passes no category. Which
            // categories are assigned is decided inside the procedure from the case key alone.
            sql.AppendLine("EXECUTE PROCEDURE SPIS_STARE_EXEKUCIE_KAT_PRIRAD(@SPISY)");
            cmd.CommandText = sql.ToString();

            foreach (Spis spis in zoznamSpisov)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@SPISY", spis.SpisyJedin);
                cmd.ExecuteNonQuery();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Priradenie kategórií ako príznak na zastavenie", "Počet spisov: " + zoznamSpisov.Count.ToString());
            return true;
        }

        private bool NacitajZoznamNedorucenychUpovedomeni()
        {
            Log.LogIt("Načítavanie zoznamu nedoručených upovedomení o zastavení podľa 233/2019", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamNedorucenychUpovedomeni;
            cmd.Parameters.Clear();

            // The list is cleared after the command is prepared and before reading. Each row
            // becomes a Dokument with its own Spis copy of the case columns.
            zoznamDokumentov.Clear();
            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Dokument dokument = new Dokument();
                    dokument.Spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    dokument.Spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    dokument.Spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    dokument.Spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));
                    dokument.DokumentyJedin = dr.GetInt64(dr.GetOrdinal("DOKUMENTY_JEDIN"));
                    dokument.DokumentyPredmet = dr.GetString(dr.GetOrdinal("PREDMET"));
                    dokument.DokumentyDatum = dr.GetDateTime(dr.GetOrdinal("DATUM"));
                    dokument.NaVedomieJedin = dr.GetInt64(dr.GetOrdinal("NA_VEDOMIE_JEDIN"));
                    dokument.AdresarJedin = dr.GetInt64(dr.GetOrdinal("ADRESAR"));
                    dokument.AdresarNazovUplny = dr.GetString(dr.GetOrdinal("ADRESAR_NAZOV_UPLNY"));
                    dokument.PoverenieAdresarJedin = dr.GetInt64(dr.GetOrdinal("POV_ADRESAR"));
                    dokument.PocetAdresatov = dr.GetInt32(dr.GetOrdinal("POCET_ADRESATOV"));
                    dokument.PocetNedorucenych = dr.GetInt32(dr.GetOrdinal("POCET_NEDORUCENYCH"));
                    // VYDANE_SUDU and DORUCENE_SUDU are numeric columns turned into flags, where
                    // any value above zero counts as true.
                    dokument.VydaneSudu = dr.GetInt32(dr.GetOrdinal("VYDANE_SUDU")) > 0;
                    dokument.DoruceneSudu = dr.GetInt32(dr.GetOrdinal("DORUCENE_SUDU")) > 0;
                    zoznamDokumentov.Add(dokument);
                }
                dr.Close();
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Načítavanie zoznamu nedoručených upovedomení o zastavení podľa 233/2019",
                "Počet dokumentov: " + zoznamDokumentov.Count.ToString());
            return true;
        }

        private bool NacitajDatumOdoslaniaADoruceniaUpovedomeni()
        {
            Log.LogIt("Načítavanie dátumov odoslania a doručenia upovedomení o zastavení podľa 233/2019", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            StringBuilder sql = new StringBuilder();
            sql.Clear();
            // The first SELECT takes the dates from envelope rows linked through OBALKY2. The
            // second takes them from ARDACO_OUTBOX rows with STAV = 3 and SENT set, cast to D_DATE
            // for the union.
            sql.AppendLine("SELECT B.DATUM_ODOSLANIA, B.DATUM_DORUCENIA");
            sql.AppendLine("  FROM OBALKY2 A");
            sql.AppendLine("  JOIN OBALKY B ON B.JEDIN = A.OBALKY");
            sql.AppendLine("  WHERE NA_VEDOMIE = @NA_VEDOMIE");
            sql.AppendLine("UNION ALL");
            sql.AppendLine("SELECT CAST(C.SENT AS D_DATE) AS DATUM_ODOSLANIA, CAST(C.DELIVERY_DATE AS D_DATE) AS DATUM_DORUCENIA");
            sql.AppendLine("  FROM NA_VEDOMIE A");
            sql.AppendLine("  JOIN ARDACO_OUTBOX_FILES B ON B.DOKUMENTY = A.DOKUMENT");
            sql.AppendLine("  JOIN ARDACO_OUTBOX C ON C.JEDIN = B.ARDACO_OUTBOX AND C.STAV = 3 AND C.SENT IS NOT NULL");
            sql.AppendLine("  WHERE A.JEDIN = @NA_VEDOMIE");
            // ORDER BY 1 DESC, 2 together with ROWS 1 TO 1 keeps a single row: the latest send
            // date, with ties going to the lower delivery date.
            sql.AppendLine("ORDER BY 1 DESC, 2");
            sql.AppendLine("ROWS 1 TO 1");

            cmd.CommandText = sql.ToString();

            // Depends on zoznamDokumentov as filled by NacitajZoznamNedorucenychUpovedomeni. It
            // only sets date fields on those objects and adds or removes none.
            foreach (Dokument dokument in zoznamDokumentov)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@NA_VEDOMIE", dokument.NaVedomieJedin);

                {
                    FbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // A NULL column, or no row at all, leaves the default DateTime. The
                        // posting step reads that as not sent or not delivered.
                        if (!dr.IsDBNull(0))
                        {
                            dokument.DatumOdoslania = dr.GetDateTime(0);
                        }
                        if (!dr.IsDBNull(1))
                        {
                            dokument.DatumDorucenia = dr.GetDateTime(1);
                        }
                    }
                    dr.Close();
                }
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Načítavanie dátumov odoslania a doručenia upovedomení o zastavení podľa 233/2019",
                "Počet dokumentov: " + zoznamDokumentov.Count.ToString());
            return true;
        }

        private bool OdoslatNaNastenkuNedoruceneUpovedomenia()
        {
            // Each document falls into one of three cases: not sent, sent but not delivered, or
            // delivered, and delivered documents produce no note. A Nastenka is built for every
            // document but written only when a branch decides to warn.
            foreach (Dokument dokument in zoznamDokumentov)
            {
                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_NED_UOZSE";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = dokument.Spis.SpisyJedin;
                nastenka.PovinnyJedin = dokument.Spis.PovinnyJedin;
                if (dokument.DatumOdoslania == new DateTime())
                {
                    // Example: for a decision dated day D at midnight and a send setting of 10
                    // days, lehota is D+10. The check passes from the start of D+11, so the
                    // warning appears the day after the date printed in the note.
                    DateTime lehota = dokument.DokumentyDatum.AddDays(settings.NastaveniaZSELehotaOdoslaniaUpovedomenia);
                    if (DateTime.Now.CompareTo(lehota.AddDays(1)) > 0 && // kontrolovat ak uplynula lehota
                        (dokument.AdresarJedin != dokument.PoverenieAdresarJedin &&             // a je to oprávnený, a
                         !dokument.VydaneSudu))                                                    // súd neexistuje
                    {
                        nastenka.Predmet = "Uplynula lehota na odoslanie UoZSE oprávnenému dňa " + lehota.ToString("dd.MM.yyyy");
                        nastenka.Poznamka = "Spis: " + dokument.Spis.SpisyCislo + "\r\n" +
                                            "Povinný: " + dokument.Spis.PovinnyNazovUplny + "\r\n\r\n" +
                                            "Rozhodnutie zo dňa: " + dokument.DokumentyDatum.ToString("dd.MM.yyyy") + "\r\n" +
                                            "Adresát: " + dokument.AdresarNazovUplny + "\r\n\r\n" +
                                            $"V nastaveniach programu máte nastavené sledovanie odoslania na {settings.NastaveniaZSELehotaOdoslaniaUpovedomenia.ToString()} dní. " +
                                            $"Skontrolujte odoslanú poštu.";
                        ZapisNaNastenku(nastenka);
                    }
                }
                else if (dokument.DatumDorucenia == new DateTime())
                {
                    // For a sent but undelivered notice, the delivery deadline counts from the
                    // send date and uses the same one-day margin as the sending check.
                    DateTime lehota = dokument.DatumOdoslania.AddDays(settings.NastaveniaZSELehotaDoruceniaUpovedomenia);
                    if (DateTime.Now.CompareTo(lehota.AddDays(1)) > 0)                          // kontrolovat ak uplynula lehota
                    {
                        if (dokument.AdresarJedin != dokument.PoverenieAdresarJedin)            // a je to oprávnený, a
                        {
                            if (!dokument.VydaneSudu)                                           // súd neexistuje
                            {
                                nastenka.Predmet = "Uplynula lehota na doručenie UoZSE oprávnenému dňa " + lehota.ToString("dd.MM.yyyy");
                                nastenka.Poznamka = "Spis: " + dokument.Spis.SpisyCislo + "\r\n" +
                                                    "Povinný: " + dokument.Spis.PovinnyNazovUplny + "\r\n\r\n" +
                                                    "Rozhodnutie zo dňa: " + dokument.DokumentyDatum.ToString("dd.MM.yyyy") + "\r\n" +
                                                    "Odoslané dňa: " + dokument.DatumOdoslania.ToString("dd.MM.yyyy") + "\r\n" +
                                                    "Adresát: " + dokument.AdresarNazovUplny + "\r\n\r\n" +
                                                    $"V nastaveniach programu máte nastavené sledovanie doručenia na {settings.NastaveniaZSELehotaDoruceniaUpovedomenia.ToString()} dní. " +
                                                    $"Skontrolujte došlú poštu.";
                                ZapisNaNastenku(nastenka);
                            }
                        }
                        else                                                                    // ak je to súd
                        {
                            // When the addressee equals PoverenieAdresarJedin, this variant is
                            // posted without looking at VydaneSudu.
                            nastenka.Predmet = "Uplynula lehota na doručenie UoZSE súdu dňa " + lehota.ToString("dd.MM.yyyy");
                            nastenka.Poznamka = "Spis: " + dokument.Spis.SpisyCislo + "\r\n" +
                                                "Povinný: " + dokument.Spis.PovinnyNazovUplny + "\r\n\r\n" +
                                                "Rozhodnutie zo dňa: " + dokument.DokumentyDatum.ToString("dd.MM.yyyy") + "\r\n" +
                                                "Odoslané dňa: " + dokument.DatumOdoslania.ToString("dd.MM.yyyy") + "\r\n" +
                                                "Adresát: " + dokument.AdresarNazovUplny + "\r\n\r\n" +
                                                $"V nastaveniach programu máte nastavené sledovanie doručenia na {settings.NastaveniaZSELehotaDoruceniaUpovedomenia.ToString()} dní. " +
                                                $"Skontrolujte došlú poštu.";
                            ZapisNaNastenku(nastenka);
                        }
                    }
                }
            }
            return true;
        }

        private bool PridajSudNaVedomie()
        {
            Log.LogIt("Pridanie súdu do upovedomení o zastavení starej exekúcie, kde uplynula lehota na námietky.", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamSudovNaVedomie;
            cmd.Parameters.Clear();
            // The @LEHOTA setting is the only input to the selection query. Its rows fill a fresh
            // zoznamDokumentov with only DokumentyJedin and PoverenieAdresarJedin.
            cmd.Parameters.Add("@LEHOTA", settings.NastaveniaZSELehotaSuduNaVedomie);

            zoznamDokumentov.Clear();
            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Dokument dokument = new Dokument();
                    dokument.DokumentyJedin = dr.GetInt64(dr.GetOrdinal("DOKUMENTY_JEDIN"));
                    dokument.PoverenieAdresarJedin = dr.GetInt64(dr.GetOrdinal("POV_ADRESAR"));
                    zoznamDokumentov.Add(dokument);
                }
                dr.Close();
            }

            // The reader is closed before this loop reuses cmd within the same transaction for the
            // writes.
            foreach (Dokument dokument in zoznamDokumentov)
            {
                // The statement text is reloaded from resources on every pass, and its two
                // placeholders are replaced as text with the numeric keys. Replace swaps every
                // occurrence, and Parameters.Clear drops @LEHOTA so no parameter stays bound.
                string sql = Properties.Resources._233_2019_PridatSudNaVedomie;
                sql = sql.Replace("@DOKUMENTY_JEDIN", dokument.DokumentyJedin.ToString());
                sql = sql.Replace("@ADRESAR_JEDIN", dokument.PoverenieAdresarJedin.ToString());

                cmd.CommandText = sql;
                cmd.Parameters.Clear();
                cmd.ExecuteNonQuery();
            }

            // The selection and every write share this transaction, which is committed only after
            // the last document.
            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Pridanie súdu do upovedomení o zastavení starej exekúcie, kde uplynula lehota na námietky.",
                "Počet dokumentov: " + zoznamDokumentov.Count.ToString());
            return true;
        }

        public bool UpozornitNaVydanieOznameniaOUkonceniStarejExekucie()
        {
            Log.LogIt("Priradenie kategórie na vydanie oznámenia o ukončení exekúcie oprávnenému a kategórie na odblokovanie spisu po ukončení exekúcie.", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_ZoznamSpisovBezOznameniaOUkonceniStarejExekucie;
            cmd.Parameters.Clear();

            // Each row carries the case columns plus the notice key and dates. The query must
            // return a DATUM_DORUCENIA for every row, because it is read without a NULL check.
            zoznamDokumentov.Clear();
            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Dokument dokument = new Dokument();
                    dokument.Spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    dokument.Spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    dokument.Spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    dokument.Spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));
                    dokument.Spis.Repodaj = dr.GetInt32(dr.GetOrdinal("REPODAJ")) == 1;

                    dokument.DokumentyJedin = dr.GetInt64(dr.GetOrdinal("DOKUMENTY_JEDIN"));
                    dokument.DokumentyDatum = dr.GetDateTime(dr.GetOrdinal("DATUM"));
                    dokument.DatumDorucenia = dr.GetDateTime(dr.GetOrdinal("DATUM_DORUCENIA"));
                    zoznamDokumentov.Add(dokument);
                }
                dr.Close();
            }

            // The command text is switched only after the reader is closed. MATCHING keeps one
            // SPISY_KATEGORIE row per case and category across repeated runs.
            cmd.CommandText = "UPDATE OR INSERT INTO SPISY_KATEGORIE (SPISY, KATEGORIE) VALUES (@SPISY, @KATEGORIE) MATCHING (SPISY, KATEGORIE)";

            // The category write and the note for each document happen in the same iteration. The
            // category rows are committed together after the loop.
            foreach (Dokument dokument in zoznamDokumentov)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@SPISY", dokument.Spis.SpisyJedin);
                cmd.Parameters.Add("@KATEGORIE", settings.NastaveniaZSEKategoriaVydatOznamenie);
                cmd.ExecuteNonQuery();

                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_VYDAT_OZN";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = dokument.Spis.SpisyJedin;
                nastenka.PovinnyJedin = dokument.Spis.PovinnyJedin;
                nastenka.Predmet = "UoZSE doručené súdu, vydať oznámenie";
                nastenka.Poznamka = "Spis: " + dokument.Spis.SpisyCislo + "\r\n" +
                                    "Povinný: " + dokument.Spis.PovinnyNazovUplny + "\r\n\r\n" +
                                    "Upovedomenie zo dňa: " + dokument.DokumentyDatum.ToString("dd.MM.yyyy") + "\r\n" +
                                    "Doručené súdu: " + dokument.DatumDorucenia.ToString("dd.MM.yyyy") + "\r\n\r\n" +
                                    "Je potrebné vydať oznámenie o ukončení starej exekúcie na základe zákona 233/2019 Z. z. § 8 ods. 3 - " +
                                    "Ukončenie exekučného konania oznámi exekútor oprávnenému.";
                ZapisNaNastenku(nastenka);
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Priradenie kategórie na vydanie oznámenia o ukončení exekúcie oprávnenému a kategórie na odblokovanie spisu po ukončení exekúcie.",
                "Počet dokumentov: " + zoznamDokumentov.Count.ToString());
            return true;
        }

        public bool UpozornitNaOdblokovanieSpisov()
        {
            Log.LogIt("Upozornenie na odblokovanie spisov po 30 dňoch od doručenia oznámenia o ZSE oprávnenému.", String.Empty);

            zoznamDokumentov.Clear();

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_UpozornitNaOdblokovanie;
            cmd.Parameters.Clear();

            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Dokument dokument = new Dokument();
                    dokument.Spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    dokument.Spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    dokument.Spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    dokument.Spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));

                    dokument.DokumentyJedin = dr.GetInt64(dr.GetOrdinal("DOKUMENTY_JEDIN"));
                    dokument.DokumentyDatum = dr.GetDateTime(dr.GetOrdinal("DATUM"));
                    dokument.DatumDorucenia = dr.GetDateTime(dr.GetOrdinal("DATUM_DORUCENIA"));
                    zoznamDokumentov.Add(dokument);
                }
                dr.Close();
            }

            foreach (Dokument dokument in zoznamDokumentov)
            {
                // CommandText must be set again because cmd still holds the selection query from
                // resources. It is reassigned on every iteration with the same text.
                cmd.CommandText = "UPDATE OR INSERT INTO SPISY_KATEGORIE (SPISY, KATEGORIE) VALUES (@SPISY, @KATEGORIE) MATCHING (SPISY, KATEGORIE)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@SPISY", dokument.Spis.SpisyJedin);
                cmd.Parameters.Add("@KATEGORIE", settings.NastaveniaZSEKategoriaOdblokovat);
                cmd.ExecuteNonQuery();

                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_ODBLOKOVAT";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = dokument.Spis.SpisyJedin;
                nastenka.PovinnyJedin = dokument.Spis.PovinnyJedin;
                nastenka.Predmet = "Uplynula 30 dňová lehota od doručenia Oznámenia o ZSE, skontrolovať odblokovanie";
                nastenka.Poznamka = "Spis: " + dokument.Spis.SpisyCislo + "\r\n" +
                                    "Povinný: " + dokument.Spis.PovinnyNazovUplny + "\r\n\r\n" +
                                    "Oznámenie zo dňa: " + dokument.DokumentyDatum.ToString("dd.MM.yyyy") + "\r\n" +
                                    "Doručené: " + dokument.DatumDorucenia.ToString("dd.MM.yyyy") + "\r\n\r\n" +
                                    "Je potrebné skontrolovať, že či došlo k odblokovaniu v spise na základe zákona 233/2019 Z. z. § 8 ods. 4. a spis " +
                                    "označiť ako ukončený.";
                ZapisNaNastenku(nastenka);
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Upozornenie na odblokovanie spisov po 30 dňoch od doručenia oznámenia o ZSE oprávnenému.", "Počet dokumentov: " + zoznamDokumentov.Count.ToString());
            return true;
        }

        public bool UpozornitNaUhraduTrov()
        {
            Log.LogIt("Upozornenie na chýbajúcu úhradu trov v požadovanej výške 60 dní po doručení UoZSE súdu.",
                      String.Format("Operacie.Jedin = {0}", settings.NastaveniaZSETrovyExekutoraOperacia));

            zoznamDokumentov.Clear();

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            cmd.Transaction = trans;

            cmd.CommandText = Properties.Resources._233_2019_UpozornitNaUhraduTrov;
            cmd.Parameters.Clear();
            // The operation key from settings is bound as @OPERACIA and also written into the
            // start log entry.
            cmd.Parameters.Add("@OPERACIA", settings.NastaveniaZSETrovyExekutoraOperacia);

            {
                FbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Dokument dokument = new Dokument();
                    dokument.Spis.SpisyJedin = dr.GetInt64(dr.GetOrdinal("SPISY_JEDIN"));
                    dokument.Spis.SpisyCislo = dr.GetString(dr.GetOrdinal("SPISY_CISLO"));
                    dokument.Spis.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("POVINNY_JEDIN"));
                    dokument.Spis.PovinnyNazovUplny = dr.GetString(dr.GetOrdinal("POVINNY_NAZOV_UPLNY"));

                    dokument.DokumentyJedin = dr.GetInt64(dr.GetOrdinal("DOKUMENTY_JEDIN"));
                    dokument.DokumentyDatum = dr.GetDateTime(dr.GetOrdinal("DATUM"));
                    dokument.DatumDorucenia = dr.GetDateTime(dr.GetOrdinal("DATUM_DORUCENIA"));
                    zoznamDokumentov.Add(dokument);
                }
                dr.Close();
            }

            // Only notes are posted, and nothing is written through cmd, which matches the true
            // flag passed for the transaction.
            foreach (Dokument dokument in zoznamDokumentov)
            {
                Nastenka nastenka = new Nastenka();
                nastenka.Zaradenie = "EXE_SERVIS_ZSE_UHRADA_TROV";
                nastenka.Datum = DateTime.Now;
                nastenka.SpisyJedin = dokument.Spis.SpisyJedin;
                nastenka.PovinnyJedin = dokument.Spis.PovinnyJedin;
                nastenka.Predmet = "Uplynula 60 dňová lehota od doručenia UoZSE súdu, skontrolovať úhradu trov";
                nastenka.Poznamka = "Spis: " + dokument.Spis.SpisyCislo + "\r\n" +
                                    "Povinný: " + dokument.Spis.PovinnyNazovUplny + "\r\n\r\n" +
                                    "Upovedomenie zo dňa: " + dokument.DokumentyDatum.ToString("dd.MM.yyyy") + "\r\n" +
                                    "Doručené súdu: " + dokument.DatumDorucenia.ToString("dd.MM.yyyy") + "\r\n\r\n" +
                                    "Je potrebné skontrolovať, že či došlo k úhrade trov exekúcie pri zastavení starej exekúcie za základe zákona 233/2019 Z. z. § 6 ods. 1." +
                                        " v zákonnej výške.";
                ZapisNaNastenku(nastenka);
            }

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();
            Log.LogIt("Upozornenie na chýbajúcu úhradu trov v požadovanej výške 60 dní po doručení UoZSE súdu.", "Počet dokumentov: " + zoznamDokumentov.Count.ToString());
            return true;
        }

        private bool VymazanieSpisovZCRE()
        {
            Log.LogIt("Vymazanie spisov z Centrálneho registra exekúcií.", String.Empty);

            FbConnection conn = CreateAndOpenConnection();

            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;
            FbTransaction trans = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            cmd.Transaction = trans;

            // A single statement from resources with no parameters and no case list. It does not
            // read zoznamSpisov or zoznamDokumentov.
            cmd.CommandText = Properties.Resources._233_2019_CREVymazanieSpisov;
            cmd.ExecuteNonQuery();

            cmd.Transaction.Commit();

            cmd.Dispose();
            conn.Close();

            Log.LogIt("Vymazanie spisov z Centrálneho registra exekúcií.", "...dokončené.");

            return true;
        }

        public override bool Execute()
        {
            // Returns false at once when IsExecutableFromWeb fails, without logging or calling
            // SetLastExecution.
            if (!IsExecutableFromWeb())
            {
                return false;
            }

            bool vysledok = true;
            try
            {
                Log.VymazStareProtokoly(14);

                // When LoadConfig returns false the whole pass is skipped, but SetLastExecution
                // still runs.
                if (LoadConfig())
                {
                    // Runs only when the stored next-run date is already past. Otherwise only the
                    // log entry below is written.
                    if (settings.ZastavenieStarychExekuciiDatum.CompareTo(DateTime.Now) < 0)
                    {
                        // Each case group must finish load, extension filter, reason, categories
                        // and notes before the next loader clears zoznamSpisov. The reason and
                        // description numbers go unchanged to SPIS_NASTAV_ZSE, and every group
                        // passes true for costs and false for forced update.
                        NacitajZoznamSpisovPismenoA();
                        NacitatPredlzenieRozhodnejDobyPar4();
                        NastavitDovodAOpisSkutocnosti(142, true, 0, false);
                        PriraditKategorieSpisom();
                        OdoslatNaNastenkuZoznamSpisovPismenoA();

                        NacitajZoznamSpisovPismenoBPovinnyBezPN();
                        NacitatPredlzenieRozhodnejDobyPar4();
                        NastavitDovodAOpisSkutocnosti(143, true, 4, false);
                        PriraditKategorieSpisom();
                        OdoslatNaNastenkuZoznamSpisovPismenoBPovinnyBezPN();

                        NacitajZoznamSpisovPismenoBOpravnenyBezPN();
                        NacitatPredlzenieRozhodnejDobyPar4();
                        NastavitDovodAOpisSkutocnosti(143, true, 3, false);
                        PriraditKategorieSpisom();
                        OdoslatNaNastenkuZoznamSpisovPismenoBOpravnenyBezPN();

                        // These three steps share zoznamDokumentov. Dates are looked up for the
                        // list loaded just before, and the posting step reads both.
                        NacitajZoznamNedorucenychUpovedomeni();
                        NacitajDatumOdoslaniaADoruceniaUpovedomeni();
                        OdoslatNaNastenkuNedoruceneUpovedomenia();

                        // Each of the following steps loads its own document list. Their order
                        // matters only through what each step has already written to the database
                        // when the next query runs.
                        PridajSudNaVedomie();

                        UpozornitNaVydanieOznameniaOUkonceniStarejExekucie();

                        UpozornitNaOdblokovanieSpisov();

                        UpozornitNaUhraduTrov();

                        VymazanieSpisovZCRE();

                        // The forecast group runs last. It replaces zoznamSpisov with cases
                        // nearing the deadline and only tags them and posts notes, with no
                        // extension filter and no reason set.
                        NacitajZoznamSpisovPismenoAPredpoklad();
                        PriraditKategoriuPismenoAPredpoklad();
                        OdoslatNaNastenkuZoznamSpisovPismenoAPredpoklad();

                        // The next run is stored under SERVIS_STARE_EXEKUCIE_EXECUTION as now plus
                        // the frequency in days. For example, a frequency of 7 gives a moment
                        // exactly seven days after this call.
                        SetNastaveniaDatum("SERVIS_STARE_EXEKUCIE_EXECUTION",
                                           DateTime.Now.AddDays(settings.ZastavenieStarychExekuciiFrekvencia));
                    }
                    else
                    {
                        Log.LogIt("Modul kontroly zastavenia starých exekúcií podľa 233/2019",
                                  "Nebolo vykonané, lebo ďalšie spustenie je nastavené na " + 
                                  settings.ZastavenieStarychExekuciiDatum.ToString() + " s frekvenciou opakovania " +
                                  settings.ZastavenieStarychExekuciiFrekvencia.ToString() + " dní.");
                    }
                }

                // Reached after either branch, but skipped when an exception escapes, because
                // control jumps to the catch.
                SetLastExecution();
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining steps, while steps that already committed keep
                // their changes. The message and stack trace go to a separate logger named
                // Exception, not to Log.
                vysledok = false;
                CommunicationLogger logError = new CommunicationLogger("Exception");
                logError.LogIt("General exception - Message", ex.Message);
                logError.LogIt("General exception - StackTrace", ex.StackTrace);
            }

            return vysledok;
        }
    }
}
