/*
 * Stores a person or organization named in a publication in table OV_OSOBY and links it to the
 * publication row through OV_OSOBY_OV. Identity is by content: Hash digests the relation, name,
 * identifier, address, birth date and natural-person flag. GetJedin reuses the JEDIN of a row with
 * that hash before drawing a new OV_OSOBY_ID value. Save first normalizes ICO with WorkOutICO,
 * which can also fill DatumNarodenia, so both the hash and the stored values reflect the cleaned
 * identifier. A raw identifier can be split beforehand with ParseObligatoryId.
 */
using System;
using System.Linq;
using System.Text;


using FirebirdSql.Data.FirebirdClient;

using FenmeTec.Log;

namespace FenmeTec.OV
{
    public class DBOVOsoby
    {
        private FbTransaction Transaction;

        /// <summary>
        /// Key of the OV_OSOBY row. It stays zero until GetJedin resolves it, and Save reuses it
        /// for the link row.
        /// </summary>
        public Int64 Jedin;

        /// <summary>
        /// Key of the publication row this record is linked to in OV_OSOBY_OV.
        /// </summary>
        public Int64 OV;
        /// <summary>
        /// Part of both the hash and the link key. The same person in two roles therefore gives two
        /// distinct hashes and two OV_OSOBY rows.
        /// </summary>
        public VztahOsoby Vztah;
        /// <summary>
        /// Written to the HLAVNY column of the link row; it is not part of the hash.
        /// </summary>
        public Boolean Hlavny;

        /// <summary>
        /// Returns the Slovak display label for a relation. An enum value without a case gives
        /// "???".
        /// </summary>
        public static String VztahOsobyToString(VztahOsoby iVztah)
        {
            switch (iVztah)
            {
                case VztahOsoby.Nenastavene:
                    return "nenastavený";
                case VztahOsoby.Dlznik:
                    return "Dlžník";
                case VztahOsoby.Oznamovatel:
                    return "Oznamovateľ";
                case VztahOsoby.Navrhovatel:
                    return "Navrhovateľ";
                case VztahOsoby.AkciovaSpolocnost:
                    return "Akciová spoločnosť";
                case VztahOsoby.Akcionar:
                    return "Akcionár";
                case VztahOsoby.Subjekt:
                    return "Subjekt";
                case VztahOsoby.Poskytovatel:
                    return "Poskytovateľ";
                case VztahOsoby.Vyhlasovatel:
                    return "Vyhlasovateľ";
                case VztahOsoby.Vykonavatel:
                    return "Vykonávateľ";
                case VztahOsoby.Povinny:
                    return "Povinný";
                case VztahOsoby.Exekutor:
                    return "Exekútor";
                case VztahOsoby.ExekutorZastupca:
                    return "Zástupca exekútora";
                case VztahOsoby.Drazobnik:
                    return "Dražobník";
                case VztahOsoby.Licitator:
                    return "Licitátor";
                case VztahOsoby.Notar:
                    return "Notár";
                case VztahOsoby.Dodavatel:
                    return "Dodávateľ";
                case VztahOsoby.Odberatel:
                    return "Odberateľ";
                default:
                    return "???";
            }
        }

        public String Nazov;
        public String TitulPred;
        public String Meno;
        public String Priezvisko;
        public String TitulZa;
        public String ICO;
        public String Ulica;
        public String CisloUI;
        public String Obec;
        public String PSC;
        public String Stat;
        public String Sidlo;
        public Boolean FyzickaOsoba;
        /// <summary>
        /// Null unless set by the caller, by ParseObligatoryId or by WorkOutICO; it is written as
        /// NULL when unset.
        /// </summary>
        public DateTime? DatumNarodenia;

        /// <summary>
        /// Joins the fields in a fixed order with no separator and digests the result through
        /// Common.GetHashSHA256String. The flag contributes "True" or "False". A missing birth date
        /// contributes an empty string and a present one its yyyyMMdd form, e.g. 5 March 1970 gives
        /// "19700305". The fields go in untruncated and without AssureValidWin1250. Changing the
        /// field list or their order changes every hash, so GetJedinByHash would no longer find
        /// existing rows.
        /// </summary>
        public String Hash()
        {
            String Separator = String.Empty;

            String[] HashSource = {
                FyzickaOsoba.ToString(),

                Vztah.ToString(),

                Nazov,
                TitulPred,
                Meno,
                Priezvisko,
                TitulZa,
                ICO,

                Ulica,
                CisloUI,
                Obec,
                PSC,
                Stat,
                Sidlo,

                DatumNarodenia.HasValue ? DatumNarodenia.Value.ToString("yyyyMMdd") : String.Empty
            };

            return Common.GetHashSHA256String(String.Join(Separator, HashSource));
        }

        /// <summary>
        /// Accepts only text containing a dot, and on success sets DatumNarodenia as a side effect.
        /// The two-digit pattern is tried first, then the one allowing single digits: "05.03.1970"
        /// matches the first and "5.3.1970" only the second, and both give 5 March 1970.
        /// Surrounding white space is allowed. Anything else, such as "12345678", returns false and
        /// leaves DatumNarodenia unchanged.
        /// </summary>
        private Boolean ParseObligatoryIdAsDate(String iStr)
        {
            if (iStr.Contains("."))
            {
                DateTime Result;
                if (DateTime.TryParseExact(iStr, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out Result))
                {
                    DatumNarodenia = Result;
                    return true;
                }
                else if (DateTime.TryParseExact(iStr, "d.M.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out Result))
                {
                    DatumNarodenia = Result;
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Splits on '/' and treats each piece that parses as a date as the birth date, and any
        /// other piece as ICO; with several non-date pieces the last one wins. Example:
        /// "12345678/01.02.1980" gives ICO "12345678" and DatumNarodenia 1 February 1980. It
        /// returns true whatever the input.
        /// </summary>
        public bool ParseObligatoryId(string iStr)
        {
            foreach (String STmp in iStr.Split('/'))
            {
                if (!ParseObligatoryIdAsDate(STmp))
                {
                    ICO = STmp;
                }
            }

            return true;
        }

        /// <summary>
        /// Text fields start empty rather than null. Jedin, OV, Hlavny and FyzickaOsoba keep their
        /// zero defaults, and DatumNarodenia stays null.
        /// </summary>
        public DBOVOsoby(FbTransaction iTransaction)
        {
            Transaction = iTransaction;

            Nazov = String.Empty;
            TitulPred = String.Empty;
            Meno = String.Empty;
            Priezvisko = String.Empty;
            TitulZa = String.Empty;
            ICO = String.Empty;

            Ulica = String.Empty;
            CisloUI = String.Empty;
            Obec = String.Empty;
            PSC = String.Empty;
            Stat = String.Empty;
            Sidlo = String.Empty;
        }

        private Int64 GetJedinByHash()
        {
            // Looks up a stored row with the same hash. If none exists, Jedin keeps its current
            // value; if several do, the last one read is kept.
            FbCommand SQLCommand = new FbCommand { Connection = Transaction.Connection, Transaction = Transaction };
            StringBuilder SB = new StringBuilder();

            SB.AppendLine("SELECT JEDIN");
            SB.AppendLine("  FROM OV_OSOBY");
            SB.AppendLine("  WHERE HASH = @HASH");

            SQLCommand.CommandText = SB.ToString();

            SQLCommand.Parameters.Clear();
            SQLCommand.Parameters.Add("@HASH", Hash());

            var DataReader = SQLCommand.ExecuteReader();

            while (DataReader.Read())
            {
                Jedin = DataReader.GetInt64(0);
            }

            DataReader.Close();

            return Jedin;
        }

        private Int64 GetJedin()
        {
            // Resolves the key once: a row with the same hash is reused, otherwise a new
            // OV_OSOBY_ID value is drawn. Save binds this before computing @HASH, and both run
            // after WorkOutICO, so the lookup and the stored hash use the same normalized fields.
            if (Jedin == 0)
            {
                GetJedinByHash();

                if (Jedin == 0)
                {
                    FbCommand SQLCommand = new FbCommand { Connection = Transaction.Connection, Transaction = Transaction };
                    StringBuilder SB = new StringBuilder();

                    SB.AppendLine("SELECT NEXT VALUE FOR OV_OSOBY_ID");
                    SB.AppendLine("  FROM RDB$DATABASE");

                    SQLCommand.CommandText = SB.ToString();

                    var DataReader = SQLCommand.ExecuteReader();

                    while (DataReader.Read())
                    {
                        Jedin = DataReader.GetInt64(0);
                    }

                    DataReader.Close();
                }
            }

            return Jedin;
        }

        /// <summary>
        /// Reduces the free-text ICO field to one identifier. Spaces are removed, the text is split
        /// on commas and semicolons, and each token is classified. An "IČO:" prefix or a bare
        /// number is taken as the identifier and zero-padded to eight digits. A token with a
        /// "dát.nar." or "nar." prefix, or a bare date while no birth date is set yet, becomes
        /// DatumNarodenia.
        /// </summary>
        private void WorkOutICO()
        {
            try
            {
                // A blank ICO is left exactly as it is, and skips even the final conversion and
                // truncation below.
                if (ICO.Trim() != String.Empty)
                {
                    String STmp;

                    Boolean JeICO = false;
                    Boolean JeDatumNar = false;

                    String Data = String.Empty;
                    // Example: "IČO: 123456, nar. 5.3.1970" becomes the tokens "IČO:123456" and
                    // "nar.5.3.1970".
                    String[] ICOs = ICO.Replace(" ", String.Empty).Split(',', ';');

                    if (ICOs.Length > 0)
                    {
                        foreach (String strTmp in ICOs)
                        {
                            if (strTmp.StartsWith("IČO:"))
                            {
                                Data = strTmp.Replace("IČO:", String.Empty);

                                UInt64 Test;
                                if (UInt64.TryParse(Data, out Test))
                                {
                                    // Pads to at least eight digits: 123456 becomes "00123456",
                                    // and longer numbers keep all their digits. A non-numeric
                                    // remainder still goes into Data but does not set JeICO.
                                    Data = Test.ToString("00000000");
                                    JeICO = true;
                                }

                                // An "IČO:" token never falls through to the checks below.
                                continue;
                            }
                            else if (strTmp.StartsWith("dát.nar."))
                            {
                                // Both the colon form and the plain form of the prefix are
                                // stripped. If the rest is not a date, the token falls through to
                                // the number check below.
                                STmp = strTmp.Replace("dát.nar.:", String.Empty);
                                STmp = STmp.Replace("dát.nar.", String.Empty);

                                if (ParseObligatoryIdAsDate(STmp))
                                {
                                    JeDatumNar = true;
                                    continue;
                                }
                            }
                            else if (strTmp.StartsWith("nar."))
                            {
                                STmp = strTmp.Replace("nar.:", String.Empty);
                                STmp = STmp.Replace("nar.", String.Empty);

                                if (ParseObligatoryIdAsDate(STmp))
                                {
                                    JeDatumNar = true;
                                    continue;
                                }
                            }
                            else if (!DatumNarodenia.HasValue)
                            {
                                // A bare token is tried as a date only while no birth date is
                                // known. Once one is set, a later bare date is tested only as a
                                // number.
                                if (ParseObligatoryIdAsDate(strTmp))
                                {
                                    JeDatumNar = true;
                                    continue;
                                }
                            }

                            UInt64 Test2;
                            // Every token not consumed above ends here. A plain number replaces
                            // any identifier found earlier, so the last number wins; non-numeric
                            // leftovers are ignored.
                            if (UInt64.TryParse(strTmp, out Test2))
                            {
                                Data = Test2.ToString("00000000");
                                JeICO = true;
                                continue;
                            }
                        }
                    }

                    // If an identifier was found, it replaces ICO. If only a birth date was found,
                    // ICO is cleared. If neither was found, the original text stays, spaces
                    // included. Example: "IČO:12345678,12.03.1975" gives ICO "12345678" and
                    // DatumNarodenia 12 March 1975.
                    if (JeICO)
                    {
                        ICO = Data;
                    }
                    else if (JeDatumNar)
                    {
                        ICO = String.Empty;
                    }

                    // Converted by Common.AssureValidWin1250 and cut to 20 characters; Save binds
                    // ICO with no further processing.
                    ICO = Common.SafeSubstring(Common.AssureValidWin1250(ICO), 0, 20);
                }
            }
            catch (Exception exc)
            {
                // Errors are logged with the ICO value at that moment to a separate "WorkOutICO"
                // log and then swallowed. Save goes on with whatever ICO holds at that point.
                CommunicationLogger FileLog = new CommunicationLogger("WorkOutICO");
                FileLog.LogIt("ICO = '" + ICO + "'", String.Empty);

                FileLog.LogIt("General exception - Message", exc.Message);
                if (exc.InnerException != null)
                {
                    FileLog.LogIt("General exception - InnerException.Message", exc.InnerException.Message);
                }
                FileLog.LogIt("General exception - StackTrace", exc.StackTrace);
            }
        }

        public Boolean Save()
        {
            // Returns false on any exception, without logging, instead of throwing. The person row
            // is written first and the link second. If the link fails, the person row stays
            // written in the caller's transaction, which decides whether to roll it back.
            try
            {
                WorkOutICO();

                FbCommand SQLCommand = new FbCommand { Connection = Transaction.Connection, Transaction = Transaction };
                StringBuilder SB = new StringBuilder();

                SB.Clear();
                SB.AppendLine("UPDATE OR INSERT INTO OV_OSOBY (JEDIN, NAZOV, ICO, ULICA, CISLO_UI, OBEC, PSC, STAT, HASH, FYZICKA_OSOBA, TITUL_PRED, MENO, PRIEZVISKO, TITUL_ZA, SIDLO, DATUM_NARODENIA)");
                SB.AppendLine("  VALUES (@JEDIN, @NAZOV, @ICO, @ULICA, @CISLO_UI, @OBEC, @PSC, @STAT, @HASH, @FYZICKA_OSOBA, @TITUL_PRED, @MENO, @PRIEZVISKO, @TITUL_ZA, @SIDLO, @DATUM_NARODENIA)");
                SB.AppendLine("  MATCHING (JEDIN)");

                SQLCommand.CommandText = SB.ToString();

                SQLCommand.Parameters.Clear();
                // GetJedin must run here, before the link statement, because the link binds the
                // Jedin field directly.
                SQLCommand.Parameters.Add("@JEDIN", GetJedin());
                // Each text value goes through Common.AssureValidWin1250 and is cut to its
                // column's length, e.g. 255 characters for NAZOV and 5 for PSC.
                SQLCommand.Parameters.Add("@NAZOV", Common.SafeSubstring(Common.AssureValidWin1250(Nazov), 0, 255));
                SQLCommand.Parameters.Add("@ICO", ICO);
                SQLCommand.Parameters.Add("@ULICA", Common.SafeSubstring(Common.AssureValidWin1250(Ulica), 0, 100));
                SQLCommand.Parameters.Add("@CISLO_UI", Common.SafeSubstring(Common.AssureValidWin1250(CisloUI), 0, 50));
                SQLCommand.Parameters.Add("@OBEC", Common.SafeSubstring(Common.AssureValidWin1250(Obec), 0, 100));
                SQLCommand.Parameters.Add("@PSC", Common.SafeSubstring(Common.AssureValidWin1250(PSC), 0, 5));
                SQLCommand.Parameters.Add("@STAT", Common.SafeSubstring(Common.AssureValidWin1250(Stat), 0, 100));
                SQLCommand.Parameters.Add("@HASH", Hash());
                // Stored as 1 or 0.
                SQLCommand.Parameters.Add("@FYZICKA_OSOBA", FyzickaOsoba ? 1 : 0);
                SQLCommand.Parameters.Add("@TITUL_PRED", Common.SafeSubstring(Common.AssureValidWin1250(TitulPred), 0, 20));
                SQLCommand.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(Meno), 0, 50));
                SQLCommand.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(Priezvisko), 0, 50));
                SQLCommand.Parameters.Add("@TITUL_ZA", Common.SafeSubstring(Common.AssureValidWin1250(TitulZa), 0, 20));
                SQLCommand.Parameters.Add("@SIDLO", Common.SafeSubstring(Common.AssureValidWin1250(Sidlo), 0, 255));
                SQLCommand.Parameters.Add("@DATUM_NARODENIA", DatumNarodenia);
                
                SQLCommand.ExecuteNonQuery();

                SB.Clear();
                SB.AppendLine("UPDATE OR INSERT INTO OV_OSOBY_OV (OV, OV_OSOBY, VZTAH, HLAVNY)");
                SB.AppendLine("  VALUES (@OV, @OV_OSOBY, @VZTAH, @HLAVNY)");
                // Matching on publication, person and relation means saving the same pair in the
                // same role again updates HLAVNY rather than adding a duplicate link.
                SB.AppendLine("  MATCHING (OV, OV_OSOBY, VZTAH)");

                SQLCommand.CommandText = SB.ToString();

                // The same command object is reused; clearing drops the person-row bindings before
                // the link's bindings are added.
                SQLCommand.Parameters.Clear();
                SQLCommand.Parameters.Add("@OV", OV);
                SQLCommand.Parameters.Add("@OV_OSOBY", Jedin);
                SQLCommand.Parameters.Add("@VZTAH", Vztah);
                SQLCommand.Parameters.Add("@HLAVNY", Hlavny);

                SQLCommand.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
