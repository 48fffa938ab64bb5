/*
 * Downloads a list of XML file names from a web endpoint and skips the names already recorded in
 * OV_DOV_FILES. It then downloads each new file, deserializes it into dataroot and, in one
 * transaction, upserts its records into OV_DOV and stores the raw XML in OV_DOV_FILES. After the
 * list is processed, or found empty, OV_DOV rows are matched by ICO against address records on
 * case files. Each match is posted with ZapisNaNastenku and its OV_DOV row is flagged. Every
 * database helper opens, commits and closes its own connection and transaction, so no connection
 * state is shared between methods.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using FenmeTec.Log;
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.DOV;
using FenmeTec.Xml;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// Import module run through Execute; all other members are private steps called from Execute
    /// or from each other.
    /// </summary>
    internal class DocasnaOchrana92_2020 : Servis
    {
        public DocasnaOchrana92_2020(string[] iArgs, CommunicationLogger iLog) : base(iArgs, iLog)
        {
            this.Log.LogIt("Spustený modul získania nových údajov z Obchodného vestníka týkajúcich sa Potvrdenia o poskytnutí dočasnej ochrany podľa § 15 ods 1 zákona č. 92/2020",
                            string.Empty);
        }
        /// <summary>
        /// Returns the response body as one string; a network error throws and is caught by the
        /// handler in Execute.
        /// </summary>
        private string GetFileList()
        {
            string FileList = string.Empty;

            using (WebClient client = new WebClient())
            {
                FileList = client.DownloadString("http://www.software-vendor.example/_subdomeny/exekutor/downloads/_dov/getfiles.php");
            }

            return (FileList);
        }

        /// <summary>
        /// Returns false when the web check fails, when the list comes back empty, or on any
        /// exception. If LoadConfig fails, it returns true without doing any work. SpracujFileList
        /// always reports true, so per-file failures do not change the result.
        /// </summary>
        public override bool Execute()
        {
            if(!this.IsExecutableFromWeb())
            {
                return (false);
            }
            bool result = true;
            try
            {
                this.Log.VymazStareProtokoly(14);
                if (this.LoadConfig())
                {
                    string fileList = this.GetFileList();
                    if (fileList.Length > 0)
                    {
                        this.Log.LogIt("Získaný zoznam súborov s potvrdeniami o poskytnutí dočasnej ochrany.", fileList);
                        result = this.SpracujFileList(fileList);
                    }
                    else
                    {
                        this.Log.LogIt("Chyba pri získaní zoznamu súborov s potvrdeniami o poskytnutí dočasnej ochrany.", string.Empty);
                        result = false;
                    }
                    // Runs even when the list was empty, so OV_DOV rows imported on earlier runs
                    // are matched again on every run.
                    this.SpracujPrehlasenia();
                }
            }
            catch (System.Exception E)
            {
                result = false;
                // Exceptions go to a separate "Exception" log, not to this.Log.
                CommunicationLogger errorLog = new CommunicationLogger("Exception");
                errorLog.LogIt("General exception - Message",
                               E.Message);
                errorLog.LogIt("General exception - StackTrace",
                               E.StackTrace);
            }
            return (result);
        }

        /// <summary>
        /// Decides whether a listed name still needs importing. The list script itself and
        /// files.lst are rejected by substring match, so any name containing those texts is skipped
        /// as well. Otherwise it returns false as soon as OV_DOV_FILES holds a row with the same
        /// SUBOR. That row is written by UlozXML, so a file is fetched again only if its earlier
        /// import never committed.
        /// </summary>
        private bool StiahnutFile(string iFileName)
        {
            if(iFileName.Contains("getfiles.php"))
            {
                return (false);
            }
            if(iFileName.Contains("files.lst"))
            {
                return (false);
            }
            bool result = true;
            FbConnection conn = this.CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = conn;
            // true is passed here and in the other helpers that only run a SELECT; the writing
            // helpers pass false.
            FbTransaction Tran = Command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            Command.Transaction = Tran;

            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("SELECT JEDIN");
            sb.AppendLine("  FROM OV_DOV_FILES");
            sb.AppendLine("  WHERE SUBOR = @SUBOR");
            Command.CommandText = sb.ToString();
            Command.Parameters.Clear();
            Command.Parameters.Add("@SUBOR", iFileName);
            FbDataReader reader = Command.ExecuteReader();
            // One or more matching rows give the same answer, so duplicate SUBOR rows make no
            // difference.
            while (reader.Read())
            {
                result = false;
            }
            reader.Close();
            Command.Transaction.Commit();
            Command.Dispose();
            conn.Close();
            return (result);
        }

        /// <summary>
        /// Writes every item and then the file record on one connection and commits once at the
        /// end. A file is therefore marked as imported only together with its rows. An exception
        /// thrown here reaches the catch in SpracujXML. Returns true whenever it finishes.
        /// </summary>
        private bool UlozXML(string iFileName, string iXML, dataroot obj)
        { 
            this.Log.LogIt("UlozXML - " + iFileName, iXML);
            FbConnection conn = this.CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = conn;
            FbTransaction Tran = Command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            Command.Transaction = Tran;

            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("UPDATE OR INSERT INTO OV_DOV (JEDIN, IMPORTOVANE, CISLO, ICO, DATUM, DATUM_OPISU, NAZOV,");
            sb.AppendLine("                              ULICA, PSC, MESTO, SUD, PLNE_ZNENIE, STAV, ZDROJ, DATUM_EXPORT, SUBOR)");
            sb.AppendLine("                      VALUES (NEXT VALUE FOR OV_DOV_ID, CURRENT_TIMESTAMP, @CISLO, @ICO, @DATUM, @DATUM_OPISU, @NAZOV,");
            sb.AppendLine("                              @ULICA, @PSC, @MESTO, @SUD, @PLNE_ZNENIE, @STAV, @ZDROJ, @DATUM_EXPORT, @SUBOR)");
            // Re-importing the same publication number from the same source and file updates the
            // existing row instead of adding a second one.
            sb.AppendLine("  MATCHING (CISLO, ZDROJ, SUBOR)");
            Command.CommandText = sb.ToString();
            // Each qExportXMLpb element of the XML becomes one OV_DOV row. The command text is
            // reused and only the parameters are rebuilt for each item.
            foreach (datarootQExportXMLpb item in obj.Items)
            {
                Command.Parameters.Clear();
                Command.Parameters.Add("@CISLO", item.Číslopublikácie);
                Command.Parameters.Add("@ICO", item.IČO.Trim());
                // The XML date strings are converted to local DateTime values.
                Command.Parameters.Add("@DATUM", XmlConvert.ToDateTime(item.Dátum,
                                                                  XmlDateTimeSerializationMode.Local));
                Command.Parameters.Add("@DATUM_OPISU", XmlConvert.ToDateTime(item.Datumopisu,
                                                                        XmlDateTimeSerializationMode.Local));
                // Text fields pass through Common.SafeSubstring with start 0 and a length per
                // field, for example 250 for the name and 10 for PSC. CISLO, ICO (only trimmed)
                // and PLNE_ZNENIE are passed without a length limit.
                Command.Parameters.Add("@NAZOV", Common.SafeSubstring(item.Názovspoločnosti, 0, 250));
                Command.Parameters.Add("@ULICA", Common.SafeSubstring(item.Ulica, 0, 100));
                Command.Parameters.Add("@PSC", Common.SafeSubstring(item.PSČ, 0, 10));
                Command.Parameters.Add("@MESTO", Common.SafeSubstring(item.Mesto, 0, 100));
                Command.Parameters.Add("@SUD", Common.SafeSubstring(item.Súd, 0, 50));
                // Line feeds become CRLF pairs, so "a\nb" is stored as "a\r\nb".
                Command.Parameters.Add("@PLNE_ZNENIE", item.Plnéznenie.Replace("\n", "\r\n"));
                Command.Parameters.Add("@STAV", Common.SafeSubstring(item.Stav, 0, 50));
                Command.Parameters.Add("@ZDROJ", Common.SafeSubstring(item.zdroj, 0, 30));
                Command.Parameters.Add("@DATUM_EXPORT", XmlConvert.ToDateTime(item.datumexport,
                                                                         XmlDateTimeSerializationMode.Local));
                Command.Parameters.Add("@SUBOR", iFileName);
                Command.ExecuteNonQuery();
            }

            // MATCHING on SUBOR keeps one row per file name, with the latest raw XML. StiahnutFile
            // looks up this row on later runs.
            sb.Clear();
            sb.AppendLine("UPDATE OR INSERT INTO OV_DOV_FILES (JEDIN, IMPORTOVANE, SUBOR, XML)");
            sb.AppendLine("                            VALUES (NEXT VALUE FOR OV_DOV_FILES_ID, CURRENT_TIMESTAMP, @SUBOR, @XML)");
            sb.AppendLine("  MATCHING (SUBOR)");
            Command.CommandText = sb.ToString();
            Command.Parameters.Clear();
            Command.Parameters.Add("@SUBOR", iFileName);
            Command.Parameters.Add("@XML", iXML);
            Command.ExecuteNonQuery();
            Command.Transaction.Commit();
            Command.Dispose();
            conn.Close();

            return (true);
        }

        /// <summary>
        /// Decodes the body as UTF-8 and reports false for an empty body. oXML is still assigned,
        /// so the out rule holds on both paths.
        /// </summary>
        private bool DownloadFile(string iFileName, out string oXML)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                oXML = client.DownloadString("http://www.software-vendor.example/_subdomeny/exekutor/downloads/_dov/" + iFileName);
                if (oXML.Length > 0)
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Returns false when deserialization yields null, or when deserialization or saving
        /// throws. The error is logged to both the module log and the "Exception" log, and the
        /// caller moves on to the next file.
        /// </summary>
        private bool SpracujXML(string iFileName, string iXML)
        {
            try
            {
                dataroot obj = XmlCommon.Deserialize<dataroot>(iXML);
                if (obj != null)
                {
                    return (this.UlozXML(iFileName, iXML,
                                         obj));
                }

                return (false);
            }
            catch (System.Exception E)
            {
                // The raw XML is logged under the file name so that a failing input can be
                // inspected.
                this.Log.LogIt("SpracujXML = " + iFileName, iXML);
                this.Log.LogIt("General exception - Message",
                               E.Message);
                if (E.InnerException != null)
                {
                    this.Log.LogIt("General exception - InnerException.Message",
                                   E.InnerException.Message);
                }
                this.Log.LogIt("General exception - StackTrace",
                               E.StackTrace);
                CommunicationLogger errorLog = new CommunicationLogger("Exception");
                errorLog.LogIt("General exception - Message",
                               E.Message);
                if (E.InnerException != null)
                {
                    errorLog.LogIt("General exception - InnerException.Message",
                                   E.InnerException.Message);
                }
                errorLog.LogIt("General exception - StackTrace",
                               E.StackTrace);
                return (false);
            }
        }

        /// <summary>
        /// The regex "\r\n?" splits on CRLF or a lone CR; a lone LF is not a separator. For
        /// example, "a.xml\r\nb.xml\r\n" gives "a.xml", "b.xml" and an empty entry, which the Trim
        /// check skips.
        /// </summary>
        private bool SpracujFileList(string iFileList)
        {
            string[] fileLines = System.Text.RegularExpressions.Regex.Split(iFileList, "\r\n?");
            foreach (string fileLine in fileLines)
            {
                if(fileLine.Trim().Length > 0)
                {
                    // The untrimmed line is used as the file name in the lookup, the download URL
                    // and the stored SUBOR.
                    if (this.StiahnutFile(fileLine))
                    {
                        string xml;
                        if (this.DownloadFile(fileLine, out xml))
                        {
                            this.SpracujXML(fileLine, xml);
                        }
                    }
                }
            }
            // Always true; problems with single files are only logged.
            return (true);
        }

        /// <summary>
        /// The condition ZVYRAZNIT = 0 makes repeated calls for the same row no-ops, and a NULL
        /// value is left unchanged. It runs on its own connection, separate from the reader that
        /// supplies the id.
        /// </summary>
        private void ZvyrazniZaznam(long iJedin)
        {
            FbConnection conn = this.CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = conn;
            FbTransaction Tran = Command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            Command.Transaction = Tran;

            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("UPDATE OV_DOV SET ZVYRAZNIT = 1 WHERE JEDIN = @JEDIN AND ZVYRAZNIT = 0");
            Command.CommandText = sb.ToString();
            Command.Parameters.Clear();
            Command.Parameters.Add("@JEDIN", iJedin);
            Command.ExecuteNonQuery();
            Command.Transaction.Commit();
            Command.Dispose();
            conn.Close();
        }

        /// <summary>
        /// Joins case-file parties to OV_DOV by ICO and keeps a row only when all of these hold:
        /// VZTAH is 1; bit 4 of HLAVA is set (HLAVA 5 passes, 2 fails); the type-1 SPISY_POVERENIA
        /// row has DORUCENE after the fixed date; ICO is not empty. Because WHERE tests E.DORUCENE,
        /// case files without a type-1 row drop out despite the LEFT JOIN.
        /// </summary>
        private void SpracujPrehlasenia()
        {
            FbConnection conn = this.CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = conn;
            FbTransaction Tran = Command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            Command.Transaction = Tran;

            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("SELECT A.SPIS, A.ADRESAR, C.DATUM_OPISU, C.PLNE_ZNENIE, C.STAV, C.JEDIN");
            sb.AppendLine("  FROM SPISY_POV A");
            sb.AppendLine("  JOIN ADRESAR B ON B.JEDIN = A.ADRESAR");
            sb.AppendLine("  JOIN SPISY D ON D.JEDIN = A.SPIS");
            sb.AppendLine("  JOIN OV_DOV C ON C.ICO = B.ICO");
            sb.AppendLine("  LEFT JOIN SPISY_POVERENIA E ON E.SPISY = A.SPIS AND E.TYP = 1");
            sb.AppendLine("  WHERE A.VZTAH = 1 AND BIN_AND(A.HLAVA, 4) = 4 AND");
            sb.AppendLine("        E.DORUCENE > DATE '2020/3/12' AND");
            sb.AppendLine("        C.ICO <> ''");
            Command.CommandText = sb.ToString();
            Command.Parameters.Clear();
            FbDataReader reader = Command.ExecuteReader();
            // ZVYRAZNIT is not tested, so a match already flagged is read and passed to
            // ZapisNaNastenku again on later runs. Only the flag update has no effect after the
            // first time.
            while (reader.Read())
            {
                Nastenka nastenkaRec = new Nastenka();
                // The entry is dated by DATUM_OPISU from the publication, not by the time of
                // import.
                nastenkaRec.Datum = reader.GetDateTime(reader.GetOrdinal("DATUM_OPISU"));
                nastenkaRec.SpisyJedin = reader.GetInt64(reader.GetOrdinal("SPIS"));
                nastenkaRec.PovinnyJedin = reader.GetInt64(reader.GetOrdinal("ADRESAR"));
                nastenkaRec.Zaradenie = "OV_DOV";
                nastenkaRec.Predmet = reader.GetString(reader.GetOrdinal("STAV"));
                nastenkaRec.Poznamka = reader.GetString(reader.GetOrdinal("PLNE_ZNENIE"));
                this.ZapisNaNastenku(nastenkaRec);

                // Flagged through a separate connection while this reader is still open.
                this.ZvyrazniZaznam(reader.GetInt64(reader.GetOrdinal("JEDIN")));
            }
            reader.Close();
            Command.Transaction.Commit();
            Command.Dispose();
            conn.Close();
        }
    }
}
