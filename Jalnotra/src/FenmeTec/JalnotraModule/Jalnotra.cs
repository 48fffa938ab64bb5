/*
 * Pulls insolvency data from a SOAP service into a Firebird database and keeps its progress in
 * NASTAVENIA rows, so each run resumes where the last one stopped. Execute first checks that no
 * other instance or pending update blocks the run, then loads the service credentials into the
 * shared WSAuth. It then runs three phases: DOCH bulletins fetched day by day, parsed from free
 * text into OV_DOV rows and matched to case files; a bankruptcy lookup by IČO for each newer
 * address row; and a day-by-day bankruptcy report. Each method that touches the database opens its
 * own pooled connection and transaction, so the phases share only settings rows and the WS,
 * WSAuth, log and ExekutorConDetails fields. The last execution time is stored only when all three
 * phases report success.
 */
using FenmeTec.Log;
using FenmeTec.Xml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Firebird = FirebirdSql.Data.FirebirdClient;

namespace FenmeTec.JalnotraModule
{
    /// <summary>
    /// Public entry points are the constructor, IsAlreadyRunning, Execute, SetLastExecution and
    /// ZapisNaNastenku; every other step is private and reached through Execute.
    /// </summary>
    class Jalnotra
    {
        /// <summary>
        /// One SOAP client serves every service call, and WSAuth is passed with it each time.
        /// </summary>
        private UrPlusService.JalnotraSKWSSoapClient WS = new UrPlusService.JalnotraSKWSSoapClient();
        /// <summary>
        /// GetJalnotraSettings fills this, and Execute calls it before any phase. Until then the
        /// credentials hold whatever the AuthData constructor left.
        /// </summary>
        private UrPlusService.AuthData WSAuth = new UrPlusService.AuthData();
        /// <summary>
        /// Default log for the instance. The exception handlers in ParseDetail,
        /// SpracujDocasnaOchrana and CreateAndOpenConnection create their own named loggers
        /// instead.
        /// </summary>
        private CommunicationLogger log = new CommunicationLogger(string.Empty);
        /// <summary>
        /// Holds the database path and credentials read by the constructor, plus run progress:
        /// Konkurzy keeps LastAdresarUID here and Vestnik keeps LastKonkurzyDatumOd.
        /// </summary>
        private ExekutorConnection ExekutorConDetails = new ExekutorConnection();

        /// <summary>
        /// Requests one day's bulletins in Slovak with the fixed "DOCH" argument. A thrown call is
        /// logged and yields null; DocasnaOchrana then throws on its Status, and its catch turns
        /// that into a failed phase.
        /// </summary>
        private UrPlusService.WsResponseOfBusinessBulletinList GetBusinessBulletinList(DateTime iDatum)
        {
            try
            {
                UrPlusService.WsResponseOfBusinessBulletinList lResult = WS.GetBusinessBulletinList(WSAuth, UrPlusService.Language.SK, string.Empty, "DOCH", null, iDatum, null);
                log.LogIt("GetBusinessBulletinList", "Date='" + iDatum.ToString() + "' Status=" + lResult.Status.Code.ToString());
                return lResult;
            }
            catch (Exception e)
            {
                log.LogIt("GetBusinessBulletinList", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Fetches the detail of all given bulletin IDs in one call. As in GetBusinessBulletinList,
        /// a thrown call is logged and returns null; ParseDetails then throws on it, and
        /// SpracujDocasnaOchrana reports false.
        /// </summary>
        private UrPlusService.WsResponseOfBusinessBulletinDetail GetBusinessBulletinReport(Guid[] bulletinIds)
        {
            try
            {
                UrPlusService.WsResponseOfBusinessBulletinDetail lResult = WS.GetBusinessBulletinReport(WSAuth, UrPlusService.Language.SK, bulletinIds, string.Empty, null);
                log.LogIt("GetBusinessBulletinReport", "bulletinIds='" + bulletinIds.ToString() + "' Status=" + lResult.Status.Code.ToString());
                return lResult;
            }
            catch (Exception e)
            {
                log.LogIt("GetBusinessBulletinReport", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Reads the last bulletin day that was saved. Two fallbacks give the same fixed start: the
        /// C# default when the settings row is missing, and the COALESCE literal when the row
        /// exists with a null DATUM.
        /// </summary>
        private DateTime GetDocasnaOchranaDatumOd()
        {
            DateTime lResult = new DateTime(2020, 5, 13);
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCommand.Transaction = lTransaction;
            lCommand.CommandText = "SELECT COALESCE(DATUM, '2020/05/13') FROM NASTAVENIA WHERE PREMENNA='JALNOTRA_DOCH_DATUM_OD'";
            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            // Only the first row is read. The setter keys the row by PREMENNA, so one row is
            // expected.
            while (lFBReader.Read())
            {
                lResult = lFBReader.GetDateTime(0);
                break;
            }

            lFBReader.Close();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();

            return lResult;
        }

        /// <summary>
        /// Upserts the row keyed by PREMENNA, so the first saved day creates it if it is absent.
        /// </summary>
        private void SetDocasnaOchranaDatumOd(DateTime iDatumOd)
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            lCommand.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM, PREMENNA) VALUES (@DATUM, 'JALNOTRA_DOCH_DATUM_OD') MATCHING (PREMENNA)";
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@DATUM", iDatumOd);
            lCommand.ExecuteNonQuery();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Walks forward one day at a time from the stored day, saving each day whose list call
        /// returns status 101 and storing that day as the new start. The stored day moves only when
        /// a day is saved. A later saved day therefore also moves past earlier days that returned
        /// other codes.
        /// </summary>
        private bool DocasnaOchrana()
        {
            bool lResult = true;

            DateTime lIterDatum = GetDocasnaOchranaDatumOd();

            // The date is tested before it is stepped, so the last day requested lies one past the
            // last one before now. With day 10 stored and a run at noon on day 12, days 11, 12 and
            // 13 are requested, because midnight of day 12 is still earlier than DateTime.Now.
            while (lIterDatum < DateTime.Now & lResult)
            {
                try
                {
                    lIterDatum = lIterDatum.AddDays(1);

                    UrPlusService.WsResponseOfBusinessBulletinList lWSResponse = GetBusinessBulletinList(lIterDatum);

                    // Only status 101 leads to parsing and saving. The bulletin IDs from the list
                    // are collected in order into one array for a single report request.
                    if (lWSResponse.Status.Code == 101)
                    {
                        Guid[] lBulletinIDs = new Guid[lWSResponse.Data.Count()];
                        for (int i = 0; i < lWSResponse.Data.Count(); i++)
                        {
                            // Guid.Parse throws on an ID that is not a GUID, and the catch below
                            // then ends the phase with false.
                            lBulletinIDs[i] = Guid.Parse(lWSResponse.Data[i].Id);
                        }

                        UrPlusService.WsResponseOfBusinessBulletinDetail lBusinessBulletinDetail = GetBusinessBulletinReport(lBulletinIDs);

                        // A failed save returns at once, which skips SpracujPrehlasenia. The
                        // stored day stays at the last saved one, so the next run requests this
                        // day again.
                        if (SpracujDocasnaOchrana(lBusinessBulletinDetail, lIterDatum))
                        {
                            SetDocasnaOchranaDatumOd(lIterDatum);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Code 202 ends the loop after this day but still lets SpracujPrehlasenia run,
                    // and the phase returns false. A day answered with 202 is not saved.
                    if (lWSResponse.Status.Code == 202)
                    {
                        lResult = false;
                    }
                }
                catch
                {
                    // Any exception, including the null-response case, returns false without
                    // running SpracujPrehlasenia.
                    return false;
                }
            }

            // Runs once after the loop, even when no day was saved, and matches all OV_DOV rows
            // against case files.
            SpracujPrehlasenia();

            return lResult;
        }

        /// <summary>
        /// Turns one bulletin text into a DOV record, choosing a layout by marker phrase. One
        /// layout covers text containing "POSKYTOL DOČASNÚ OCHRANU.", and three others all set the
        /// same cancellation Stav; the last two match the word spaced and unspaced. Text that
        /// matches no marker, and any exception, gives null, and UlozXML skips null items. The body
        /// is split on ';' into segments, which are trimmed and joined with CRLF into Plnéznenie.
        /// </summary>
        private DOV.datarootQExportXMLpb ParseDetail(UrPlusService.BbDetailItem iItem)
        {
            try
            {
                // The raw body is logged before matching, so the log keeps texts that later fail
                // to parse.
                log.LogIt("ParseDetail ArticleBody", iItem.ArticleBody);

                // This first test is case-sensitive. The three tests below compare against the
                // upper-cased body.
                if (iItem.ArticleBody.Contains("POSKYTOL DOČASNÚ OCHRANU."))
                {
                    DOV.datarootQExportXMLpb lResult = new DOV.datarootQExportXMLpb();

                    if (iItem.IssueDateSpecified)
                    {
                        // Both dates use the yyyy-MM-ddTHH:mm:ss pattern that UlozXML reads back
                        // with XmlConvert. Without IssueDateSpecified both fields stay unset.
                        lResult.Datumopisu = iItem.IssueDate.GetValueOrDefault().ToString("yyyy-MM-ddTHH:mm:ss");
                        lResult.datumexport = lResult.Datumopisu;
                    }

                    // Left-pads Issue with zeros to three characters, so Issue "7" gives
                    // "Vestnik007/" followed by the issue year. An Issue longer than three
                    // characters gives a negative count, the string constructor throws, and the
                    // item comes back null. A null IssueDate throws at .Value the same way.
                    lResult.zdroj = "Vestnik" + new string('0', 3 - iItem.Issue.Length) + iItem.Issue + "/" + iItem.IssueDate.Value.Year.ToString();

                    string[] lAB = iItem.ArticleBody.Split(';');
                    // The lookups below search the whole body as one string, with the separators
                    // turned into spaces, so a label and its value are found even when a ';' falls
                    // between them.
                    string lAB_merged = string.Join(" ", lAB);

                    // Takes the text between the file-mark label and the confirmation heading,
                    // then removes "oznam" and "OZNAM" and trims the result.
                    lResult.Číslopublikácie = Common.ParseStringBetweenStrings(lAB_merged, "Spisová značka: ", "   POTVRDENIE O POSKYTNUTÍ DOČASNEJ OCHRANY").Replace("oznam", string.Empty).Replace("OZNAM", string.Empty).Trim();
                    // IČO digits may be spaced in the text, and every space is removed, so "12 345
                    // 678" becomes "12345678".
                    lResult.IČO = Common.ParseStringBetweenStrings(lAB_merged, "IČO (Identifikačné číslo organizácie):", "podľa §").Trim().Replace(" ", string.Empty);

                    // When the body has the "Názov alebo obchodné meno:" label, the name runs up
                    // to "Sídlo:". Otherwise it is read between "Meno a priezvisko:" and
                    // "Označenie miesta podnikania:".
                    if (lAB_merged.Contains("Názov alebo obchodné meno:"))
                    {
                        lResult.Názovspoločnosti = Common.ParseStringBetweenStrings(lAB_merged, "Názov alebo obchodné meno:", "Sídlo:").Trim();
                    }
                    else
                    {
                        lResult.Názovspoločnosti = Common.ParseStringBetweenStrings(lAB_merged, "Meno a priezvisko:", "Označenie miesta podnikania:").Trim();
                    }
                    lResult.Ulica = Common.ParseStringBetweenStrings(lAB_merged, "a) Ulica (označenie ulice/verejného priestranstva, súpisné/orientačné číslo):", "b) Názov obce:").Trim();
                    lResult.Mesto = Common.ParseStringBetweenStrings(lAB_merged, "b) Názov obce:", "c) PSČ:").Trim();
                    // PSČ is read between its labels with spaces removed, so "811 01" is stored as
                    // "81101".
                    lResult.PSČ = Common.ParseStringBetweenStrings(lAB_merged, "c) PSČ:", "d) Štát:").Trim().Replace(" ", string.Empty);

                    // The loop also writes each trimmed segment back into lAB, and Plnéznenie is
                    // built from those trimmed segments below.
                    for (int i = 0; i < lAB.Count(); i++)
                    {
                        lAB[i] = lAB[i].Trim();
                        string lValue = lAB[i];

                        // In this layout, a court segment containing "DŇA" supplies only Dátum.
                        // The text after the first "DŇA" is parsed with the sk-SK culture and
                        // rewritten as yyyy-MM-ddTHH:mm:ss, and a parse failure makes the whole
                        // item null. When several court segments appear, the last of each kind
                        // wins.
                        if (lValue.ToUpper().StartsWith("OKRESNÝ SÚD") & lValue.ToUpper().Contains("DŇA"))
                        {
                            lResult.Dátum = DateTime.Parse(lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[1].Trim(), System.Globalization.CultureInfo.CreateSpecificCulture("sk-SK")).ToString("yyyy-MM-ddTHH:mm:ss");
                        }
                        else if (lValue.ToUpper().StartsWith("OKRESNÝ SÚD"))
                        {
                            // Súd keeps the upper-cased text, because it is cut from the
                            // upper-cased segment.
                            lResult.Súd = lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[0].Trim();
                        }
                    }

                    lResult.Plnéznenie = string.Join("\r\n", lAB);
                    lResult.Stav = "Dočasná ochrana pred veriteľmi";
                    return lResult;
                }
                else if (iItem.ArticleBody.ToUpper().Contains("DOČASNÁ OCHRANA Z A N I K L A"))
                {
                    // In this layout, fields are read segment by segment rather than from the
                    // joined body.
                    string[] lAB = iItem.ArticleBody.Split(';');
                    DOV.datarootQExportXMLpb lResult = new DOV.datarootQExportXMLpb();

                    if (iItem.IssueDateSpecified)
                    {
                        lResult.Datumopisu = iItem.IssueDate.GetValueOrDefault().ToString("yyyy-MM-ddTHH:mm:ss");
                        lResult.datumexport = lResult.Datumopisu;
                    }

                    lResult.zdroj = "Vestnik" + new string('0', 3 - iItem.Issue.Length) + iItem.Issue + "/" + iItem.IssueDate.Value.Year.ToString();

                    for (int i = 0; i < lAB.Count(); i++)
                    {
                        lAB[i] = lAB[i].Trim();
                        string lValue = lAB[i];

                        if (lValue.ToUpper().StartsWith("SPISOVÁ ZNAČKA:"))
                        {
                            // Keeps the text between the first and second colon, so a file mark
                            // that itself contains a colon keeps only its first piece.
                            lResult.Číslopublikácie = lValue.Split(':')[1].Trim();
                        }
                        else if (lValue.ToUpper().StartsWith("OKRESNÝ SÚD") & lValue.ToUpper().Contains("DŇA"))
                        {
                            lResult.Dátum = DateTime.Parse(lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[1].Trim(), System.Globalization.CultureInfo.CreateSpecificCulture("sk-SK")).ToString("yyyy-MM-ddTHH:mm:ss");
                        }
                        else if (lValue.ToUpper().StartsWith("ŽE V PRÁVNEJ VECI DOČASNEJ OCHRANY POSKYTNUTEJ PODNIKATEĽOVI"))
                        {
                            // The company block lies between the fixed opening phrase and ",
                            // KTORÉMU BOLA DŇA ". lFrom is the phrase length, which works because
                            // the StartsWith test above places the phrase at index 0.
                            int lTo = lValue.ToUpper().IndexOf(", KTORÉMU BOLA DŇA ");
                            int lFrom = "ŽE V PRÁVNEJ VECI DOČASNEJ OCHRANY POSKYTNUTEJ PODNIKATEĽOVI ".Length;
                            // The block is split on commas and read from the end: an optional IČO
                            // part, then the "PSČ town" part, then the street, and every part
                            // before that is joined back as the name.
                            string[] lCompanyInfo = Common.SafeSubstring(lValue, lFrom, lTo - lFrom).Split(',');
                            int lCounter = lCompanyInfo.Count() - 1;
                            // IČO may appear as "IČO: 12 345" or as "IČO 12345". With a colon, the
                            // text after it is used; otherwise the second space-separated word is
                            // used. Spaces are removed in both cases.
                            if (lCompanyInfo[lCounter].Trim().StartsWith("IČO"))
                            {
                                if (lCompanyInfo[lCounter].Contains(":"))
                                {
                                    lResult.IČO = lCompanyInfo[lCounter].Trim().Split(':')[1].Replace(" ", string.Empty);
                                }
                                else
                                {
                                    lResult.IČO = lCompanyInfo[lCounter].Trim().Split(' ')[1].Replace(" ", string.Empty);
                                }
                                lCounter--;
                            }
                            // Remove(0, 6) drops a six-character postcode prefix, either "811 01"
                            // or "81101 " followed by a space, so both spellings leave the town
                            // name.
                            lResult.PSČ = ParsePSC(lCompanyInfo[lCounter]);
                            lResult.Mesto = lCompanyInfo[lCounter].Trim().Remove(0, 6);
                            lCounter--;
                            // Removes the "so sídlom" lead-in from the street part.
                            lResult.Ulica = lCompanyInfo[lCounter].Replace("so sídlom", string.Empty).Trim();
                            lCounter--;
                            // Every part before the street is joined back with ", ", so a name
                            // that contains commas is rebuilt rather than cut off.
                            lResult.Názovspoločnosti = string.Join(", ", lCompanyInfo, 0, lCounter + 1);
                        }
                        else if (lValue.ToUpper().StartsWith("OKRESNÝ SÚD"))
                        {
                            // As in the first layout, a court segment without "DŇA" gives Súd in
                            // upper case.
                            lResult.Súd = lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[0].Trim();
                        }
                    }

                    lResult.Plnéznenie = string.Join("\r\n", lAB);
                    lResult.Stav = "Zrušenie dočasnej ochrany pred veriteľmi";
                    return lResult;
                }
                else if (iItem.ArticleBody.ToUpper().Contains("Z R U Š U J E DOČASNÚ OCHRANU PODNIKATEĽA"))
                {
                    // Layout for the spaced "Z R U Š U J E" wording. Here the court segment that
                    // contains "DŇA" supplies both Súd and Dátum.
                    string[] lAB = iItem.ArticleBody.Split(';');
                    DOV.datarootQExportXMLpb lResult = new DOV.datarootQExportXMLpb();

                    if (iItem.IssueDateSpecified)
                    {
                        lResult.Datumopisu = iItem.IssueDate.GetValueOrDefault().ToString("yyyy-MM-ddTHH:mm:ss");
                        lResult.datumexport = lResult.Datumopisu;
                    }

                    lResult.zdroj = "Vestnik" + new string('0', 3 - iItem.Issue.Length) + iItem.Issue + "/" + iItem.IssueDate.Value.Year.ToString();

                    for (int i = 0; i < lAB.Count(); i++)
                    {
                        lAB[i] = lAB[i].Trim();
                        string lValue = lAB[i];

                        if (lValue.ToUpper().StartsWith("SPISOVÁ ZNAČKA:"))
                        {
                            lResult.Číslopublikácie = lValue.Split(':')[1].Trim();
                        }
                        else if (lValue.ToUpper().StartsWith("OKRESNÝ SÚD") & lValue.ToUpper().Contains("DŇA"))
                        {
                            lResult.Súd = lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[0].Trim();
                            lResult.Dátum = DateTime.Parse(lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[1].Trim(), System.Globalization.CultureInfo.CreateSpecificCulture("sk-SK")).ToString("yyyy-MM-ddTHH:mm:ss");
                        }
                        else if (lValue.ToUpper().Contains("V PRÁVNEJ VECI PODNIKATEĽA POD DOČASNOU OCHRANOU: "))
                        {
                            // The company block runs from just after "V PRÁVNEJ VECI PODNIKATEĽA
                            // POD DOČASNOU OCHRANOU: " to ", NA ZÁKLADE KVALIFIKOVANÉHO PODNETU
                            // OZNAMOVATEĽA:". The phrase may sit anywhere in the segment, because
                            // the test above uses Contains, so lFrom is found by IndexOf and then
                            // moved past the phrase.
                            int lTo = lValue.ToUpper().IndexOf(", NA ZÁKLADE KVALIFIKOVANÉHO PODNETU OZNAMOVATEĽA:");
                            int lFrom = lValue.ToUpper().IndexOf("V PRÁVNEJ VECI PODNIKATEĽA POD DOČASNOU OCHRANOU: ");
                            lFrom += "V PRÁVNEJ VECI PODNIKATEĽA POD DOČASNOU OCHRANOU: ".Length;

                            // Worked example: "Name a.s., Street 1, 811 01 Town, IČO: 12 345 678"
                            // gives IČO "12345678", PSČ "81101", Mesto "Town", Ulica "Street 1"
                            // and the name "Name a.s.".
                            string[] lCompanyInfo = Common.SafeSubstring(lValue, lFrom, lTo - lFrom).Split(',');

                            int lCounter = lCompanyInfo.Count() - 1;

                            if (lCompanyInfo[lCounter].Trim().StartsWith("IČO"))
                            {
                                if (lCompanyInfo[lCounter].Contains(":"))
                                {
                                    lResult.IČO = lCompanyInfo[lCounter].Trim().Split(':')[1].Replace(" ", string.Empty);
                                }
                                else
                                {
                                    lResult.IČO = lCompanyInfo[lCounter].Trim().Split(' ')[1].Replace(" ", string.Empty);
                                }
                                lCounter--;
                            }
                            lResult.PSČ = ParsePSC(lCompanyInfo[lCounter]);
                            lResult.Mesto = lCompanyInfo[lCounter].Trim().Remove(0, 6).Trim();
                            lCounter--;
                            lResult.Ulica = lCompanyInfo[lCounter].Replace("so sídlom", string.Empty).Trim();
                            lCounter--;
                            lResult.Názovspoločnosti = string.Join(", ", lCompanyInfo, 0, lCounter + 1);
                        }
                    }

                    lResult.Plnéznenie = string.Join("\r\n", lAB);
                    lResult.Stav = "Zrušenie dočasnej ochrany pred veriteľmi";
                    return lResult;
                }
                else if (iItem.ArticleBody.ToUpper().Contains("ZRUŠUJE DOČASNÚ OCHRANU PODNIKATEĽA"))
                {
                    // Layout for the unspaced "ZRUŠUJE" wording. The end marker is tried first
                    // with a leading comma and then without it, and a ", PRÁVNE ZAST.:" tail is
                    // cut off before the block is split on commas.
                    string[] lAB = iItem.ArticleBody.Split(';');
                    DOV.datarootQExportXMLpb lResult = new DOV.datarootQExportXMLpb();

                    if (iItem.IssueDateSpecified)
                    {
                        lResult.Datumopisu = iItem.IssueDate.GetValueOrDefault().ToString("yyyy-MM-ddTHH:mm:ss");
                        lResult.datumexport = lResult.Datumopisu;
                    }

                    lResult.zdroj = "Vestnik" + new string('0', 3 - iItem.Issue.Length) + iItem.Issue + "/" + iItem.IssueDate.Value.Year.ToString();

                    for (int i = 0; i < lAB.Count(); i++)
                    {
                        lAB[i] = lAB[i].Trim();
                        string lValue = lAB[i];

                        if (lValue.ToUpper().StartsWith("SPISOVÁ ZNAČKA:"))
                        {
                            lResult.Číslopublikácie = lValue.Split(':')[1].Trim();
                        }
                        else if (lValue.ToUpper().StartsWith("OKRESNÝ SÚD") & lValue.ToUpper().Contains("DŇA"))
                        {
                            lResult.Súd = lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[0].Trim();
                            lResult.Dátum = DateTime.Parse(lValue.ToUpper().Split(new string[] { "DŇA" }, StringSplitOptions.None)[1].Trim(), System.Globalization.CultureInfo.CreateSpecificCulture("sk-SK")).ToString("yyyy-MM-ddTHH:mm:ss");
                        }
                        else if (lValue.ToUpper().Contains("V PRÁVNEJ VECI PODNIKATEĽA POD DOČASNOU OCHRANOU: "))
                        {
                            int lTo = lValue.ToUpper().IndexOf(", O ZRUŠENÍ DOČASNEJ OCHRANY NA ZÁKLADE KVALIFIKOVANÉHO PODNETU OZNAMOVATEĽA: ");
                            // Second try, for text that has only a space before "O ZRUŠENÍ".
                            if (lTo == -1)
                            {
                                lTo = lValue.ToUpper().IndexOf(" O ZRUŠENÍ DOČASNEJ OCHRANY NA ZÁKLADE KVALIFIKOVANÉHO PODNETU OZNAMOVATEĽA: ");
                            }
                            int lFrom = lValue.ToUpper().IndexOf("V PRÁVNEJ VECI PODNIKATEĽA POD DOČASNOU OCHRANOU: ");
                            lFrom += "V PRÁVNEJ VECI PODNIKATEĽA POD DOČASNOU OCHRANOU: ".Length;

                            string lCompanySE = Common.SafeSubstring(lValue, lFrom, lTo - lFrom);
                            lTo = lCompanySE.ToUpper().IndexOf(", PRÁVNE ZAST.:");
                            // The tail is cut only when it is found after the first character of
                            // the block. Otherwise the whole block is kept.
                            if (lTo > 0)
                            {
                                lCompanySE = Common.SafeSubstring(lCompanySE, 0, lTo);
                            }
                            string[] lCompanyInfo = lCompanySE.Split(',');

                            int lCounter = lCompanyInfo.Count() - 1;

                            if (lCompanyInfo[lCounter].Trim().StartsWith("IČO"))
                            {
                                if (lCompanyInfo[lCounter].Contains(":"))
                                {
                                    lResult.IČO = lCompanyInfo[lCounter].Trim().Split(':')[1].Replace(" ", string.Empty);
                                }
                                else
                                {
                                    lResult.IČO = lCompanyInfo[lCounter].Trim().Split(' ')[1].Replace(" ", string.Empty);
                                }
                                lCounter--;
                            }
                            lResult.PSČ = ParsePSC(lCompanyInfo[lCounter]);
                            lResult.Mesto = lCompanyInfo[lCounter].Trim().Remove(0, 6).Trim();
                            lCounter--;
                            lResult.Ulica = lCompanyInfo[lCounter].Replace("so sídlom", string.Empty).Trim();
                            lCounter--;
                            lResult.Názovspoločnosti = string.Join(", ", lCompanyInfo, 0, lCounter + 1);
                        }
                    }

                    lResult.Plnéznenie = string.Join("\r\n", lAB);
                    lResult.Stav = "Zrušenie dočasnej ochrany pred veriteľmi";
                    return lResult;
                }

                // No marker matched, so the item is returned as null and UlozXML leaves it out.
                return null;
            }
            catch (Exception e)
            {
                // Exceptions go to a separate "Exception" logger with the message, the stack trace
                // and any inner message. The item becomes null, so one text that cannot be parsed
                // does not fail the whole day.
                CommunicationLogger log = new CommunicationLogger("Exception");
                log.LogIt("General exception - Message", e.Message);
                log.LogIt("General exception - StackTrace", e.StackTrace);
                if (e.InnerException != null)
                {
                    log.LogIt("General exception - Inner exception", e.InnerException.Message);
                }

                return null;
            }
        }

        /// <summary>
        /// Reads the postcode of a "PSČ city" part. A spaced postcode such as "811 01 Bratislava"
        /// splits into more than two words, and the first two are joined to "81101".
        /// </summary>
        private static string ParsePSC(string iPscMesto)
        {
            // A part with one or two words returns its first word, so "81101 Town" gives "81101",
            // and an empty part gives an empty string.
            string[] lPSCMesto = iPscMesto.Trim().Split(' ');
            return lPSCMesto.Length > 2 ? lPSCMesto[0] + lPSCMesto[1] : lPSCMesto[0];
        }

        /// <summary>
        /// Builds the XML root with one slot for each detail item, in the same order. An item that
        /// cannot be parsed stays as a null slot. A null iDetail or Data throws here, and
        /// SpracujDocasnaOchrana catches it.
        /// </summary>
        private DOV.dataroot ParseDetails(UrPlusService.WsResponseOfBusinessBulletinDetail iDetail)
        {
            DOV.dataroot lResult = new DOV.dataroot();
            lResult.Items = new DOV.datarootQExportXMLpb[iDetail.Data.Count()];
            for (int i = 0; i < iDetail.Data.Count(); i++)
            {
                lResult.Items[i] = ParseDetail(iDetail.Data[i]);
            }
            return lResult;
        }

        /// <summary>
        /// Parses, serializes and stores one day's details under "dov" plus the day as yyMMdd plus
        /// ".xml". The same day always maps to the same name, so a day processed again updates its
        /// rows through the MATCHING keys in UlozXML. Any exception is logged and reported as
        /// false, which stops DocasnaOchrana.
        /// </summary>
        private bool SpracujDocasnaOchrana(UrPlusService.WsResponseOfBusinessBulletinDetail iDetail, DateTime iDatum)
        {
            try
            {
                DOV.dataroot parsedDetails = ParseDetails(iDetail);
                string fileName = "dov" + iDatum.ToString("yyMMdd") + ".xml";
                // The whole root is serialized, null slots included, and OV_DOV_FILES keeps this
                // text.
                string lData = XmlCommon.SerializeObject(parsedDetails);
                UlozXML(fileName, lData, parsedDetails);
                return true;
            }
            catch (Exception e)
            {
                CommunicationLogger log = new CommunicationLogger("Exception");
                log.LogIt("General exception - Message", e.Message);
                log.LogIt("General exception - StackTrace", e.StackTrace);
                if (e.InnerException != null)
                {
                    log.LogIt("General exception - Inner exception", e.InnerException.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Writes all records and the day's XML in one transaction that is committed at the end. A
        /// throw on any item, for example in a date conversion, therefore reaches the commit for no
        /// part of that day. Returns true on every path that does not throw.
        /// </summary>
        private bool UlozXML(string iFileName, string iXML, DOV.dataroot obj)
        {
            log.LogIt("UlozXML - " + iFileName, iXML);

            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;

            // DOV
            System.Text.StringBuilder lSQL = new System.Text.StringBuilder();
            lSQL.Clear();
            // Upsert keyed by CISLO, ZDROJ and SUBOR. A matching row has its listed columns
            // rewritten, IMPORTOVANE included.
            lSQL.AppendLine("UPDATE OR INSERT INTO OV_DOV (JEDIN, IMPORTOVANE, CISLO, ICO, DATUM, DATUM_OPISU, NAZOV,");
            lSQL.AppendLine("                              ULICA, PSC, MESTO, SUD, PLNE_ZNENIE, STAV, ZDROJ, DATUM_EXPORT, SUBOR)");
            lSQL.AppendLine("                      VALUES (NEXT VALUE FOR OV_DOV_ID, CURRENT_TIMESTAMP, @CISLO, @ICO, @DATUM, @DATUM_OPISU, @NAZOV,");
            lSQL.AppendLine("                              @ULICA, @PSC, @MESTO, @SUD, @PLNE_ZNENIE, @STAV, @ZDROJ, @DATUM_EXPORT, @SUBOR)");
            lSQL.AppendLine("  MATCHING (CISLO, ZDROJ, SUBOR)");

            lCommand.CommandText = lSQL.ToString();

            // A null item left by a failed parse is skipped. Text values are cut to the
            // SafeSubstring lengths given here.
            foreach (DOV.datarootQExportXMLpb lItem in obj.Items)
            {
                if (lItem == null) continue;
                lCommand.Parameters.Clear();
                lCommand.Parameters.Add("@CISLO", lItem.Číslopublikácie);
                // A null IČO is stored as an empty string, and the C.ICO <> '' test in
                // SpracujPrehlasenia keeps such rows out of matching.
                lCommand.Parameters.Add("@ICO", (lItem.IČO ?? string.Empty).Trim());
                // An empty Datumopisu string makes XmlConvert throw, which fails the day. A
                // missing Dátum is stored as null.
                lCommand.Parameters.Add("@DATUM", string.IsNullOrEmpty(lItem.Dátum) ? (object)DBNull.Value : System.Xml.XmlConvert.ToDateTime(lItem.Dátum, System.Xml.XmlDateTimeSerializationMode.Local));
                lCommand.Parameters.Add("@DATUM_OPISU", System.Xml.XmlConvert.ToDateTime(lItem.Datumopisu, System.Xml.XmlDateTimeSerializationMode.Local));
                lCommand.Parameters.Add("@NAZOV", Common.SafeSubstring(lItem.Názovspoločnosti, 0, 250));
                lCommand.Parameters.Add("@ULICA", Common.SafeSubstring(lItem.Ulica, 0, 100));
                lCommand.Parameters.Add("@PSC", Common.SafeSubstring(lItem.PSČ, 0, 10));
                lCommand.Parameters.Add("@MESTO", Common.SafeSubstring(lItem.Mesto, 0, 100));
                lCommand.Parameters.Add("@SUD", Common.SafeSubstring(lItem.Súd, 0, 50));
                // Plnéznenie is joined with CRLF, and line feeds inside segments are turned into
                // CRLF as well.
                lCommand.Parameters.Add("@PLNE_ZNENIE", lItem.Plnéznenie.Replace("\n", "\r\n"));
                lCommand.Parameters.Add("@STAV", Common.SafeSubstring(lItem.Stav, 0, 50));
                lCommand.Parameters.Add("@ZDROJ", Common.SafeSubstring(lItem.zdroj, 0, 30));
                lCommand.Parameters.Add("@DATUM_EXPORT", System.Xml.XmlConvert.ToDateTime(lItem.datumexport, System.Xml.XmlDateTimeSerializationMode.Local));
                // SUBOR ties each record to the day file named by SpracujDocasnaOchrana.
                lCommand.Parameters.Add("@SUBOR", iFileName);

                lCommand.ExecuteNonQuery();
            }

            // DOV_FILES
            lSQL.Clear();
            // The XML is stored once per file name, and a day processed again replaces it.
            lSQL.AppendLine("UPDATE OR INSERT INTO OV_DOV_FILES (JEDIN, IMPORTOVANE, SUBOR, XML)");
            lSQL.AppendLine("                            VALUES (NEXT VALUE FOR OV_DOV_FILES_ID, CURRENT_TIMESTAMP, @SUBOR, @XML)");
            lSQL.AppendLine("  MATCHING (SUBOR)");


            lCommand.CommandText = lSQL.ToString();
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@SUBOR", iFileName);
            lCommand.Parameters.Add("@XML", iXML);

            lCommand.ExecuteNonQuery();

            // One commit covers both tables.
            lCommand.Transaction.Commit();
            lCommand.Dispose();
            lConn.Close();
            return true;
        }

        /// <summary>
        /// Sets ZVYRAZNIT on one OV_DOV row in its own transaction. The ZVYRAZNIT = 0 condition
        /// makes a repeat call change nothing.
        /// </summary>
        private void ZvyrazniZaznam(Int64 iJedin)
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            System.Text.StringBuilder lSQL = new System.Text.StringBuilder();
            lSQL.Clear();
            lSQL.AppendLine("UPDATE OV_DOV SET ZVYRAZNIT = 1 WHERE JEDIN = @JEDIN AND ZVYRAZNIT = 0");
            lCommand.CommandText = lSQL.ToString();
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@JEDIN", iJedin);
            lCommand.ExecuteNonQuery();
            lCommand.Transaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Matches stored OV_DOV records to case files through the IČO of the address and posts
        /// each match to the board through ZapisNaNastenku, then flags the OV_DOV row. The reader
        /// stays open on its own transaction while each post and flag opens and commits a separate
        /// connection. A failure part-way through therefore leaves earlier posts and flags in
        /// place.
        /// </summary>
        private void SpracujPrehlasenia()
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCommand.Transaction = lTransaction;

            System.Text.StringBuilder lSQL = new System.Text.StringBuilder();
            lSQL.Clear();
            lSQL.AppendLine("SELECT A.SPIS, A.ADRESAR, C.DATUM_OPISU, C.PLNE_ZNENIE, C.STAV, C.JEDIN");
            lSQL.AppendLine("  FROM SPISY_POV A");
            lSQL.AppendLine("  JOIN ADRESAR B ON B.JEDIN = A.ADRESAR");
            lSQL.AppendLine("  JOIN SPISY D ON D.JEDIN = A.SPIS");
            lSQL.AppendLine("  JOIN OV_DOV C ON C.ICO = B.ICO");
            // Although this is a LEFT JOIN, the E.DORUCENE test in WHERE drops rows that have no
            // type-1 SPISY_POVERENIA record, so only files with such a record after the cut-off
            // date qualify.
            lSQL.AppendLine("  LEFT JOIN SPISY_POVERENIA E ON E.SPISY = A.SPIS AND E.TYP = 1");
            // A.VZTAH must be 1 and bit value 4 of A.HLAVA must be set. The query has no ZVYRAZNIT
            // condition, so rows flagged in earlier runs are read again.
            lSQL.AppendLine("  WHERE A.VZTAH = 1 AND BIN_AND(A.HLAVA, 4) = 4 AND");
            lSQL.AppendLine("        E.DORUCENE > DATE '2020/3/12' AND");
            // Excluding empty IČO values keeps them from pairing with address rows whose IČO is
            // also empty.
            lSQL.AppendLine("        C.ICO <> ''");

            lCommand.CommandText = lSQL.ToString();
            lCommand.Parameters.Clear();
            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            while (lFBReader.Read())
            {
                Nastenka lNastenka = new Nastenka();
                lNastenka.Datum = lFBReader.GetDateTime(lFBReader.GetOrdinal("DATUM_OPISU"));
                lNastenka.SpisyJedin = lFBReader.GetInt64(lFBReader.GetOrdinal("SPIS"));
                lNastenka.PovinnyJedin = lFBReader.GetInt64(lFBReader.GetOrdinal("ADRESAR"));
                // "OV_DOV" tags the post with its source table, and MaxAgeInDays is not set here.
                lNastenka.Zaradenie = "OV_DOV";
                lNastenka.Predmet = lFBReader.GetString(lFBReader.GetOrdinal("STAV"));
                lNastenka.Poznamka = lFBReader.GetString(lFBReader.GetOrdinal("PLNE_ZNENIE")); ;
                ZapisNaNastenku(lNastenka);

                // The flag is set right after its post, one row at a time.
                ZvyrazniZaznam(lFBReader.GetInt64(lFBReader.GetOrdinal("JEDIN")));
            }
            lFBReader.Close();

            lCommand.Transaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Loads the service credentials from settings rows prefixed JALNOTRA_. Other rows with that
        /// prefix are ignored. When a row is absent, the matching credential is left as it was.
        /// </summary>
        private bool GetJalnotraSettings()
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCommand.Transaction = lTransaction;
            // COALESCE turns a null TEXT into an empty string, so a row that exists but is empty
            // sets an empty credential.
            lCommand.CommandText = "SELECT COALESCE(TEXT, ''), PREMENNA FROM NASTAVENIA WHERE PREMENNA STARTING 'JALNOTRA_'";
            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            while (lFBReader.Read())
            {
                if (lFBReader.GetString(1) == "JALNOTRA_USERNAME")
                {
                    WSAuth.UserName = lFBReader.GetString(0);
                }

                if (lFBReader.GetString(1) == "JALNOTRA_PASSWORD")
                {
                    WSAuth.Password = lFBReader.GetString(0);
                }
            }

            lFBReader.Close();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();

            return true;
        }

        /// <summary>
        /// Returns the UID of the last address row Konkurzy handled. When the setting is missing or
        /// null it returns 0, and Konkurzy then starts from the first UID above 0.
        /// </summary>
        private int GetKonkurzyAdresarUID()
        {
            int lResult = 0;
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            lCommand.CommandText = "SELECT COALESCE(CISLO, 0) FROM NASTAVENIA WHERE PREMENNA='JALNOTRA_KONKURZY_ADRESAR_UID'";
            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            while (lFBReader.Read())
            {
                lResult = lFBReader.GetInt32(0);
                break;
            }

            lFBReader.Close();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();

            return lResult;
        }

        /// <summary>
        /// Upserts the resume point after each address row in its own transaction, so a run stopped
        /// part-way continues after the last stored UID.
        /// </summary>
        private void SetKonkurzyAdresarUID(int iAdresarUID)
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            lCommand.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA) VALUES (@CISLO,@PREMENNA) MATCHING (PREMENNA)";
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@CISLO", iAdresarUID);
            lCommand.Parameters.Add("@PREMENNA", "JALNOTRA_KONKURZY_ADRESAR_UID");
            lCommand.ExecuteNonQuery();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Marks one address row by JEDIN. The KONKURZ=0 condition makes the call change nothing on
        /// a row already marked.
        /// </summary>
        private void SetAdresarKonkurz(int iJedin)
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;

            lCommand.CommandText = "UPDATE ADRESAR SET KONKURZ=1 WHERE JEDIN=@JEDIN AND KONKURZ=0";

            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@JEDIN", iJedin);
            lCommand.ExecuteNonQuery();

            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Requests the bankruptcy report for one IČO with an empty search string. On an exception
        /// it logs and returns null, and Konkurzy then stores no UID for that row.
        /// </summary>
        private UrPlusService.WsResponseOfBankruptcyReport GetKonkurzy(string iICO, string iSearchString)
        {
            try
            {
                UrPlusService.WsResponseOfBankruptcyReport lResult = WS.GetBankruptcyReport(WSAuth, UrPlusService.Language.SK, iICO, iSearchString, null, null, null);
                log.LogIt("GetKonkurzy.GetBankruptcyReport", "IČO='" + iICO + "' SearchString='" + iSearchString + "' Status=" + lResult.Status.Code.ToString());
                return lResult;
            }
            catch (Exception e)
            {
                log.LogIt("GetKonkurzy.GetBankruptcyReport", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Requests the bankruptcy report for one day with an empty IČO and empty search text. A
        /// thrown call yields null, which makes Vestnik throw on Status and return false.
        /// </summary>
        private UrPlusService.WsResponseOfBankruptcyReport GetVestnik(DateTime iDatum)
        {
            try
            {
                UrPlusService.WsResponseOfBankruptcyReport lResult = WS.GetBankruptcyReport(WSAuth, UrPlusService.Language.SK, string.Empty, string.Empty, iDatum, null, null);
                log.LogIt("GetVestnik.GetBankruptcyReport", "Date='" + iDatum.ToString() + "' Status=" + lResult.Status.Code.ToString());
                return lResult;
            }
            catch (Exception e)
            {
                log.LogIt("GetVestnik.GetBankruptcyReport", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Stores each returned bankruptcy item, marks the matching address rows and records the
        /// newest publication date, all on one connection. Any status other than 101 returns false
        /// before the connection opens. Both callers here ignore the return value.
        /// </summary>
        private bool SaveKonkurzy(UrPlusService.WsResponseOfBankruptcyReport iWS)
        {
            if (iWS.Status.Code != 101)
            {
                return false;
            }

            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;

            // INSERT
            System.Text.StringBuilder lSQL = new System.Text.StringBuilder();
            lSQL.AppendLine("UPDATE OR INSERT INTO JALNOTRA_KONKURZY(");
            lSQL.AppendLine("DOCUMENT_TYPE, DATE_PUBLISHED, ICO, BIRTH_DATE,");
            lSQL.AppendLine("NAME, STREET, CITY, ZIP,");
            lSQL.AppendLine("CONTROLLER, CONTROLLER_ADDRESS, COURT, FILE_ID,");
            lSQL.AppendLine("LEGAL_FORM, DATE_ANNOUNCEMENT, FULL_DOCUMENT, SOURCE,");
            lSQL.AppendLine("HASH)");
            lSQL.AppendLine("VALUES(");
            lSQL.AppendLine("@DOCUMENT_TYPE, @DATE_PUBLISHED, @ICO, @BIRTH_DATE,");
            lSQL.AppendLine("@NAME, @STREET, @CITY, @ZIP,");
            lSQL.AppendLine("@CONTROLLER, @CONTROLLER_ADDRESS, @COURT, @FILE_ID,");
            lSQL.AppendLine("@LEGAL_FORM, @DATE_ANNOUNCEMENT, @FULL_DOCUMENT, @SOURCE,");
            lSQL.AppendLine("@HASH)");
            // Rows are keyed by a SHA-1 of the item's fields, so an identical item returned for
            // several addresses or days is stored only once.
            lSQL.AppendLine("MATCHING (HASH)");

            lCommand.CommandText = lSQL.ToString();

            foreach (UrPlusService.BankruptcyReportBankruptcyItem lItem in iWS.Data)
            {
                lCommand.Parameters.Clear();
                lCommand.Parameters.Add("@DOCUMENT_TYPE", lItem.DocumentType);
                lCommand.Parameters.Add("@DATE_PUBLISHED", lItem.DatePublished);
                lCommand.Parameters.Add("@ICO", lItem.Ico);
                lCommand.Parameters.Add("@BIRTH_DATE", lItem.BirthDate);

                lCommand.Parameters.Add("@NAME", lItem.Name);
                lCommand.Parameters.Add("@STREET", lItem.Street);
                lCommand.Parameters.Add("@CITY", lItem.City);
                lCommand.Parameters.Add("@ZIP", lItem.Zip);

                lCommand.Parameters.Add("@CONTROLLER", lItem.Controller);
                lCommand.Parameters.Add("@CONTROLLER_ADDRESS", lItem.ControllerAddress);
                lCommand.Parameters.Add("@COURT", lItem.Court);
                lCommand.Parameters.Add("@FILE_ID", lItem.FileId);

                lCommand.Parameters.Add("@LEGAL_FORM", lItem.LegalForm);
                lCommand.Parameters.Add("@DATE_ANNOUNCEMENT", lItem.Date);
                lCommand.Parameters.Add("@FULL_DOCUMENT", lItem.FullDocument);
                lCommand.Parameters.Add("@SOURCE", lItem.Source);

                lCommand.Parameters.Add("@HASH", GetKonkurzyHash(lItem));

                lCommand.ExecuteNonQuery();
            }

            // CommitRetaining makes the inserts durable while keeping the same transaction open
            // for the updates below. The final Commit covers only what follows.
            lTransaction.CommitRetaining();

            // UPDATE
            if (iWS.Data != null)
            {
                foreach (UrPlusService.BankruptcyReportBankruptcyItem lItem in iWS.Data)
                {
                    try
                    {
                        // An item without an IČO marks no address.
                        if (lItem != null & lItem.Ico != null && lItem.Ico.Length > 0)
                        {
                            lSQL.Clear();
                            // CONTAINING is a case-insensitive substring test, so every
                            // ADRESAR.ICO that includes the item's IČO is marked, not only an
                            // equal one.
                            lSQL.AppendLine("UPDATE ADRESAR SET KONKURZ=1 WHERE ICO CONTAINING @ICO AND KONKURZ=0");

                            lCommand.CommandText = lSQL.ToString();

                            lCommand.Parameters.Clear();
                            lCommand.Parameters.Add("@ICO", lItem.Ico);
                            lCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one item goes to the console, and the loop moves on to the
                        // next item.
                        Console.WriteLine(ex.StackTrace);
                    }
                }
            }

            // set last published

            lCommand.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES((SELECT MAX(DATE_PUBLISHED) FROM JALNOTRA_KONKURZY), 'JALNOTRA_LAST_PUBLISHED')MATCHING (PREMENNA)";

            // JALNOTRA_LAST_PUBLISHED gets the maximum over the whole table, not only over this
            // response.
            lCommand.Parameters.Clear();
            lCommand.ExecuteNonQuery();

            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();

            return true;
        }

        /// <summary>
        /// Builds the row key from each present field in a fixed order, one per line, hashes the
        /// ASCII bytes with SHA-1 and returns 40 upper-case hex digits. A null field is left out
        /// instead of being written as an empty line, and DocumentType is also left out when it is
        /// empty. Encoding.ASCII writes '?' for each non-ASCII character, so values that differ
        /// only in Slovak diacritics give the same key.
        /// </summary>
        private string GetKonkurzyHash(UrPlusService.BankruptcyReportBankruptcyItem iItem)
        {
            System.Text.StringBuilder lSE = new System.Text.StringBuilder();

            if (iItem.DocumentType != null && iItem.DocumentType.Length > 0)
            {
                lSE.AppendLine(iItem.DocumentType);
            }

            if (iItem.DatePublishedSpecified)
            {
                // Dates enter as dd.MM.yyyy, so the time of day does not change the key.
                lSE.AppendLine(iItem.DatePublished.Value.ToString("dd.MM.yyyy"));
            }

            if (iItem.Ico != null)
            {
                lSE.AppendLine(iItem.Ico);
            }

            if (iItem.BirthDate != null)
            {
                lSE.AppendLine(iItem.BirthDate);
            }

            if (iItem.Name != null)
            {
                lSE.AppendLine(iItem.Name);
            }

            if (iItem.Street != null)
            {
                lSE.AppendLine(iItem.Street);
            }

            if (iItem.City != null)
            {
                lSE.AppendLine(iItem.City);
            }

            if (iItem.Zip != null)
            {
                lSE.AppendLine(iItem.Zip);
            }

            if (iItem.Controller != null)
            {
                lSE.AppendLine(iItem.Controller);
            }

            if (iItem.ControllerAddress != null)
            {
                lSE.AppendLine(iItem.ControllerAddress);
            }

            if (iItem.Court != null)
            {
                lSE.AppendLine(iItem.Court);
            }

            if (iItem.FileId != null)
            {
                lSE.AppendLine(iItem.FileId);
            }

            if (iItem.LegalForm != null)
            {
                lSE.AppendLine(iItem.LegalForm);
            }

            if (iItem.DateSpecified)
            {
                lSE.AppendLine(iItem.Date.Value.ToString("dd.MM.yyyy"));
            }

            if (iItem.FullDocument != null)
            {
                lSE.AppendLine(iItem.FullDocument);
            }

            if (iItem.Source != null)
            {
                lSE.AppendLine(iItem.Source);
            }

            var lSHA1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            var lSE2Bytes = System.Text.Encoding.ASCII.GetBytes(lSE.ToString());
            // BitConverter joins byte pairs with dashes, and removing the dashes leaves a plain
            // hex string.
            string lHash = BitConverter.ToString(lSHA1.ComputeHash(lSE2Bytes)).Replace("-", string.Empty);

            return lHash;
        }

        /// <summary>
        /// Checks each valid address row above the stored UID against the bankruptcy service by
        /// IČO, in UID order. The stored UID advances after every row whose call returned a
        /// response and after every row without an IČO. A row whose call threw is passed over once
        /// a later row stores its UID. Status 202 stops the loop after the current row and makes
        /// the phase return false.
        /// </summary>
        private bool Konkurzy()
        {
            bool lResult = true;

            ExekutorConDetails.LastAdresarUID = GetKonkurzyAdresarUID();

            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCommand.Transaction = lTransaction;

            System.Text.StringBuilder lSQL = new System.Text.StringBuilder();
            lSQL.AppendLine("SELECT A.ICO, A.DATUM_NARODENIA, A.NAZOV_DLHY,");
            lSQL.AppendLine("B.MENO, B.PRIEZVISKO, A.PRAVNA_FORMA, A.NOVY_FORMAT_MENA, A.UID, A.JEDIN");
            lSQL.AppendLine("FROM ADRESAR A");
            lSQL.AppendLine("LEFT JOIN ADRESAR3 B ON B.ADRESAR=A.JEDIN");
            // PLATNY=1 limits the scan to rows with that flag, and ORDER BY UID makes each stored
            // resume point larger than the one before.
            lSQL.AppendLine("WHERE A.UID>@UID AND A.PLATNY=1");
            lSQL.AppendLine("ORDER BY UID");

            lCommand.CommandText = lSQL.ToString();
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("UID", ExekutorConDetails.LastAdresarUID);

            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            // The outer read transaction stays open through every service call and write, and each
            // of those uses its own connection.
            while (lFBReader.Read() & lResult)
            {
                AdresarEntity lAE = new AdresarEntity();

                lAE.ICO = lFBReader.GetString(0);

                if (!lFBReader.IsDBNull(1))
                {
                    lAE.DatumNarodenia = lFBReader.GetDateTime(1);
                }

                lAE.NazovDlhy = lFBReader.GetString(2);
                lAE.Meno = lFBReader.GetString(3);
                lAE.Priezvisko = lFBReader.GetString(4);

                if (!lFBReader.IsDBNull(5))
                {
                    lAE.PravnaForma = lFBReader.GetInt32(5);
                }

                lAE.NovyFormatMena = lFBReader.GetInt32(6) == 1;
                lAE.UID = lFBReader.GetInt32(7);
                lAE.Jedin = lFBReader.GetInt32(8);

                // A row with an empty IČO skips the service but still advances the stored UID.
                if (lAE.ICO.Length > 0)
                {
                    UrPlusService.WsResponseOfBankruptcyReport lWSResponse = GetKonkurzy(lAE.ICO, String.Empty);

                    if (lWSResponse != null)
                    {
                        SaveKonkurzy(lWSResponse);
                        SetKonkurzyAdresarUID(lAE.UID);

                        // Status 101 alone marks this address by JEDIN, whatever the number of
                        // items returned. This is in addition to the IČO-based marking inside
                        // SaveKonkurzy.
                        if (lWSResponse.Status.Code == 101)
                        {
                            SetAdresarKonkurz(lAE.Jedin);
                        }

                        if (lWSResponse.Status.Code == 202)
                        {
                            lResult = false;
                        }
                    }
                }
                else
                {
                    SetKonkurzyAdresarUID(lAE.UID);
                }
            }
            lFBReader.Close();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();

            return lResult;
        }

        /// <summary>
        /// Returns the last day Vestnik saved. As in GetDocasnaOchranaDatumOd, a missing row and a
        /// null DATUM give the same fixed start.
        /// </summary>
        private DateTime GetKonkurzyDatumOd()
        {
            DateTime lResult = new DateTime(2002, 12, 31);
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCommand.Transaction = lTransaction;
            lCommand.CommandText = "SELECT COALESCE(DATUM, '2002/12/31') FROM NASTAVENIA WHERE PREMENNA='JALNOTRA_KONKURZY_DATUM_OD'";
            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            while (lFBReader.Read())
            {
                lResult = lFBReader.GetDateTime(0);
                break;
            }

            lFBReader.Close();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();

            return lResult;
        }

        /// <summary>
        /// This is a plain UPDATE, not an upsert. When no JALNOTRA_KONKURZY_DATUM_OD row exists,
        /// nothing is written and GetKonkurzyDatumOd keeps returning its fallback.
        /// </summary>
        private void SetKonkurzyDatumOd(DateTime iDatumOd)
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            lCommand.CommandText = "UPDATE NASTAVENIA SET DATUM=@DATUM WHERE PREMENNA='JALNOTRA_KONKURZY_DATUM_OD'";
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@DATUM", iDatumOd);
            lCommand.ExecuteNonQuery();
            lTransaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Requests the bankruptcy report day by day from the stored day and keeps the current day
        /// in ExekutorConDetails.LastKonkurzyDatumOd. Only days with status 101 are saved and
        /// stored as the new start. Code 202 stops the loop after the current day, and any
        /// exception, including a null response, returns false at once.
        /// </summary>
        private bool Vestnik()
        {
            bool lResult = true;

            ExekutorConDetails.LastKonkurzyDatumOd = GetKonkurzyDatumOd();

            while (ExekutorConDetails.LastKonkurzyDatumOd < DateTime.Now & lResult)
            {
                try
                {
                    ExekutorConDetails.LastKonkurzyDatumOd = ExekutorConDetails.LastKonkurzyDatumOd.AddDays(1);
                    UrPlusService.WsResponseOfBankruptcyReport lWSResponse = GetVestnik(ExekutorConDetails.LastKonkurzyDatumOd);
                    if (lWSResponse.Status.Code == 101)
                    {
                        SaveKonkurzy(lWSResponse);
                        SetKonkurzyDatumOd(ExekutorConDetails.LastKonkurzyDatumOd);
                    }

                    if (lWSResponse.Status.Code == 202)
                    {
                        lResult = false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Joins the ini values as they are with fixed Firebird options: dialect 3, the Win1250
        /// charset and pooling. With pooling on, the many short-lived connections opened by the
        /// other methods are reused from the pool after Close.
        /// </summary>
        private string BuildExekutorConnectionString()
        {
            return "User=" + ExekutorConDetails.UserName +
                   ";Password=" + ExekutorConDetails.Password +
                   ";Database=" + ExekutorConDetails.DatabasePath +
                   ";DataSource=" + ExekutorConDetails.ServerName +
                   ";Port=" + ExekutorConDetails.Port.ToString() +
                   ";Dialect=3;Charset=Win1250;Role=;Connection lifetime=15;Pooling=true;Packet Size=8192;ServerType=0";
        }

        /// <summary>
        /// Builds a new connection for each caller, and the caller owns it and closes it. A failed
        /// open is logged to a "FirebirdConnection" logger and returns null, and each caller goes
        /// straight on to BeginTransaction, where null throws.
        /// </summary>
        private Firebird.FbConnection CreateAndOpenConnection()
        {
            Firebird.FbConnection lConnection = new Firebird.FbConnection(BuildExekutorConnectionString());

            try
            {
                if (lConnection.State != System.Data.ConnectionState.Open)
                {
                    lConnection.Open();
                }

                return lConnection;
            }
            catch (Exception e)
            {
                CommunicationLogger log = new CommunicationLogger("FirebirdConnection");
                log.LogIt("CreateAndOpenConnection()", e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns true, meaning "do not run", in three cases: another attachment belongs to a
        /// process named JALNOTRA.EXE, the newest database update is below the build number of
        /// Exekutor.exe two folders up, or an "!update.txt" marker exists there.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            bool lRunning = false;
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCommand.Transaction = lTransaction;
            // The current attachment is excluded by CURRENT_CONNECTION, and the remote process
            // name is compared in upper case.
            lCommand.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'JALNOTRA.EXE'";
            Firebird.FbDataReader lFBReader = lCommand.ExecuteReader();
            while (lFBReader.Read())
            {
                lRunning = lFBReader.GetInt32(0) > 0;
                log.LogIt("IsAlreadyRunning", (lRunning) ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                break;
            }
            lFBReader.Close();
            if (!lRunning)
            {
                // Both ".." paths resolve against the current working directory, which need not be
                // the executable's folder.
                int version = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // ROWS 1 TO 1 returns only the highest VERSION, so the comparison runs at most
                // once. An empty DATABASE_UPDATES table leaves lRunning false.
                lCommand.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                lFBReader = lCommand.ExecuteReader();
                while (lFBReader.Read())
                {
                    if (lFBReader.GetInt32(0) < version)
                    {
                        lRunning = true;
                        log.LogIt("IsAlreadyRunning", "Database version " + lFBReader.GetString(0) + " was found, communication module needs at least version " + version + ". Execution will stop.");
                        break;
                    }
                }
            }
            if (!lRunning && File.Exists(Path.Combine("..", "..", "!update.txt")))
            {
                lRunning = true;
                log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
            }
            // The transaction is committed on every path that reaches here, including when an
            // earlier check already blocked the run.
            lCommand.Transaction.Commit();
            lCommand.Dispose();
            lConn.Close();
            return lRunning;
        }

        private void VymazStareProtokoly()
        {
            // Execute calls this only after IsAlreadyRunning lets the run go ahead.
            log.VymazStareProtokoly(14);
        }

        /// <summary>
        /// Reads only the database path and the credentials from Jalnotra.ini beside the executable.
        /// The server and port come from the defaults of ExekutorConnection.
        /// </summary>
        public Jalnotra()
        {
            log.LogIt("Spustenie komunikačného modulu", "Nasleduje načítanie konfiguračných súborov.");
            // The ini path comes from the Windows Forms executable path, unlike the relative paths
            // in IsAlreadyRunning.
            IniFiles.IniFile lIniFile = new IniFiles.IniFile(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Jalnotra.ini");
            // Exekutor settings
            ExekutorConDetails.DatabasePath = lIniFile.ReadString("Settings", "Database");
            ExekutorConDetails.UserName = lIniFile.ReadString("Settings", "User_Name");
            ExekutorConDetails.Password = lIniFile.ReadString("Settings", "Password");

            log.LogIt("Database", ExekutorConDetails.DatabasePath);
            log.LogIt("Načítanie konfiguračných súborov", "Úspešne načítané.");
        }

        /// <summary>
        /// Runs one whole cycle. The single &amp; operators evaluate all three phases in turn, even
        /// when an earlier one returned false. The last execution time is written only when all
        /// three return true. Execute itself returns true on every path, so a failure shows only in
        /// the log and in JALNOTRA_LAST_EXECUTION staying unchanged.
        /// </summary>
        public bool Execute()
        {
            bool lResult = true;

            if (!IsAlreadyRunning())
            {
                VymazStareProtokoly();

                // The credentials must be loaded before any phase calls the service.
                GetJalnotraSettings();

                if (lResult & DocasnaOchrana() & Konkurzy() & Vestnik())
                {
                    SetLastExecution();
                }
            }

            log.LogIt("Koniec komunikácie", "");
            return true;
        }

        public bool SetLastExecution()
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            // Upserts JALNOTRA_LAST_EXECUTION with the server's CURRENT_TIMESTAMP rather than the
            // client clock.
            lCommand.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'JALNOTRA_LAST_EXECUTION')MATCHING (PREMENNA)";
            lCommand.Parameters.Clear();
            lCommand.ExecuteNonQuery();
            lCommand.Transaction.Commit();
            lCommand.Dispose();
            lConn.Close();
            log.LogIt("SetLastExecution", string.Empty);
            return true;
        }

        /// <summary>
        /// Passes one post to SP_NASTENKA_ZAPIS in its own transaction. Predmet is cut to 100
        /// characters, and Poznamka is passed whole.
        /// </summary>
        internal void InternalZapisNaNastenku(Nastenka iNastenka)
        {
            Firebird.FbConnection lConn = CreateAndOpenConnection();
            Firebird.FbCommand lCommand = new Firebird.FbCommand();
            lCommand.Connection = lConn;
            Firebird.FbTransaction lTransaction = lCommand.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            lCommand.Transaction = lTransaction;
            System.Text.StringBuilder lSQL = new System.Text.StringBuilder();
            lSQL.Clear();
            lSQL.AppendLine("EXECUTE PROCEDURE SP_NASTENKA_ZAPIS(@ZARADENIE, @DATUM, @SPISY, @POVINNY, @PREDMET, @POZNAMKA, @MAX_AGE_IN_DAYS);");

            lCommand.CommandText = lSQL.ToString();
            lCommand.Parameters.Clear();
            lCommand.Parameters.Add("@ZARADENIE", iNastenka.Zaradenie);
            lCommand.Parameters.Add("@DATUM", iNastenka.Datum);
            lCommand.Parameters.Add("@SPISY", iNastenka.SpisyJedin);
            lCommand.Parameters.Add("@POVINNY", iNastenka.PovinnyJedin);
            lCommand.Parameters.Add("@PREDMET", Common.SafeSubstring(iNastenka.Predmet, 0, 100));
            lCommand.Parameters.Add("@POZNAMKA", iNastenka.Poznamka);
            lCommand.Parameters.Add("@MAX_AGE_IN_DAYS", iNastenka.MaxAgeInDays);

            lCommand.ExecuteNonQuery();

            lCommand.Transaction.Commit();
            lCommand.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Writes the post first and logs its fields afterwards, so a post whose write throws is
        /// not logged here.
        /// </summary>
        public void ZapisNaNastenku(Nastenka iNastenka)
        {
            System.Text.StringBuilder lSE = new System.Text.StringBuilder();
            lSE.AppendLine("ZARADENIE = " + iNastenka.Zaradenie);
            lSE.AppendLine("SPISY.JEDIN = " + iNastenka.SpisyJedin);
            lSE.AppendLine("POVINNY-ADRESAR_JEDIN = " + iNastenka.PovinnyJedin);
            lSE.AppendLine("PREDMET = '" + iNastenka.Predmet + "'");
            lSE.AppendLine("POZNAMKA = '" + iNastenka.Poznamka + "'");
            InternalZapisNaNastenku(iNastenka);
            log.LogIt("ZapisNaNastenku", lSE.ToString());
        }
    }
}
