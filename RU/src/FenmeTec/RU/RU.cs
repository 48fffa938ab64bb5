/*
 * Imports insolvency proceedings from a SOAP web service into a Firebird database, one day of
 * filings at a time. Execute drives the run. It stops early if another instance is connected, the
 * database schema is too old, or an update marker file exists. Otherwise it refreshes the court
 * list, pages through each day since a stored start date, and upserts every summary, its detail
 * and all people involved. Finally it runs three stored procedures and records the run time. Every
 * database method opens its own pooled connection and commits its own transaction, so rows saved
 * earlier stay committed if a later step throws.
 */
using FenmeTec.IniFiles;
using FenmeTec.Log;
using FenmeTec.Xml;
using FenmeTec.LORVIRACommunication;
using RU.ServiceReference;
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Security;
using FirebirdSql.Data.FirebirdClient;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace FenmeTec.RU
{
    /// <summary>
    /// Holds the web-service client, the database connection settings and the date cursor shared by
    /// the import methods. Everything else is created per call, so no connection or transaction
    /// outlives the method that opened it.
    /// </summary>
    class RU
    {
        #region Private attributes

        /// <summary>
        /// Shared logger for run messages. CreateAndOpenConnection writes its errors to a separate
        /// logger it creates itself.
        /// </summary>
        CommunicationLogger log = new CommunicationLogger(string.Empty);
        /// <summary>
        /// Created on first use by CheckClient and then reused for every service call of this
        /// instance.
        /// </summary>
        KonanieServicePortClient Client;
        /// <summary>
        /// Filled from the ini file by the constructor. ServerName and Port are never set in this
        /// class, so the connection string uses whatever values ExekutorConnection holds by
        /// default.
        /// </summary>
        ExekutorConnection ExekutorConDetails = new ExekutorConnection();
        /// <summary>
        /// Day currently being imported by ZiskajKonaniaPodlaDatumu. It moves forward one day per
        /// loop pass and is what gets saved as the resume date.
        /// </summary>
        private DateTime LastKonaniaDatumOd;

        #endregion Private attributes

        #region Constructor, destructor

        /// <summary>
        /// Reads RU.ini next to the executable, not from the working directory, then registers the
        /// certificate check. Missing keys come back as whatever IniFile.ReadString returns for
        /// them, and that value goes straight into the connection string.
        /// </summary>
        public RU()
        {
            log.LogIt("Spustenie komunikačného modulu", "Nasleduje načítanie konfiguračných súborov.");
            IniFile myIni = new IniFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\RU.ini");

            ExekutorConDetails.DatabasePath = myIni.ReadString("Settings", "Database");
            ExekutorConDetails.UserName = myIni.ReadString("Settings", "User_Name");
            ExekutorConDetails.Password = myIni.ReadString("Settings", "Password");
            log.LogIt("Database", ExekutorConDetails.DatabasePath);
            // The handler is added to the process-wide ServicePointManager, so it governs every
            // HTTPS request made through it, not just the service client. Each new RU instance
            // adds one more handler to the chain.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
        }

        #endregion Constructor, destructor

        #region Private methods

        /// <summary>
        /// Accepts a server certificate only when the platform found no chain or name errors and
        /// the certificate's subject and issuer both contain the fixed fragments below. Any other
        /// combination returns false and the TLS handshake fails.
        /// </summary>
        private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors policyErrors)
        {
            bool result = false;
            // Any platform-reported problem rejects the certificate before the subject and issuer
            // are looked at, so the string match only narrows an already valid chain.
            if (policyErrors != SslPolicyErrors.None)
            {
                return result;
            }
            // Contains is a plain substring test on the distinguished-name strings, so extra
            // components around the fragments still match.
            if ((cert.Subject.Contains("CN=ru.justice.sk, OU=Domain Control Validated")) &&
                (cert.Issuer.Contains("CN=Go Daddy Secure Certificate Authority - G2, OU=http://certs.godaddy.com/repository/, O=")))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Lazily creates the service client the first time a request is made. It returns true in
        /// every path, so callers always proceed to use Client.
        /// </summary>
        private bool CheckClient()
        {
            if (Client == null)
            {
                log.LogIt("CheckClient", "creating WebPortalServiceClient object");
                Client = new KonanieServicePortClient();
            }
            return true;
        }

        /// <summary>
        /// Fetches the full court list from the service. AktualizujZoznamSudov stores it, and
        /// UlozKonanie later uses it to resolve court IDs.
        /// </summary>
        private Sud[] GetZoznamSudov()
        {
            if (CheckClient())
            {
                return Client.getZoznamSudov(new getZoznamSudovRequest());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Requests one page of proceedings for a single day. Stranka is the zero-based page index
        /// and iVysledkovNaStranku the page size.
        /// </summary>
        private getKonaniePreObdobieResponse GetKonaniePreObdobie(DateTime iDatum, int iStranka, int iVysledkovNaStranku)
        {
            if (CheckClient())
            {
                getKonaniePreObdobieRequest lRequest = new getKonaniePreObdobieRequest();
                lRequest.DatumOd = iDatum;
                // The window runs from the given date to the next day. With iDatum at midnight,
                // 10.05 asks for 10.05 to 11.05, so each call covers one calendar day.
                lRequest.DatumDo = iDatum.AddDays(1);
                lRequest.Stranka = iStranka;
                lRequest.VysledkovNaStranku = iVysledkovNaStranku;
                return Client.getKonaniePreObdobie(lRequest);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches the full record of one proceeding by its numeric ID. The service takes the ID as
        /// a string, hence the conversion.
        /// </summary>
        private getKonanieDetailResponse GetKonanieDetail(long iID)
        {
            if (CheckClient())
            {
                getKonanieDetailRequest lRequest = new getKonanieDetailRequest();
                lRequest.KonanieId = iID.ToString();
                return Client.getKonanieDetail(lRequest);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the Firebird connection string from the ini-file settings plus fixed options.
        /// Pooling=true with Connection lifetime=15 means the Close calls elsewhere hand
        /// connections back to the pool rather than ending them.
        /// </summary>
        private string BuildExekutorConnectionString()
        {
            return "User=" + ExekutorConDetails.UserName +
                ";Password=" + ExekutorConDetails.Password +
                ";Database=" + ExekutorConDetails.DatabasePath +
                ";DataSource=" + ExekutorConDetails.ServerName +
                ";Port=" + ExekutorConDetails.Port.ToString() +
                ";Dialect=3;Charset=UTF8;Role=;Connection lifetime=15;Pooling=true;Packet Size=8192;ServerType=0";
        }

        /// <summary>
        /// Returns an open connection, or null after logging the exception when opening fails. A
        /// freshly constructed FbConnection is closed, so Open is always attempted here.
        /// </summary>
        private FbConnection CreateAndOpenConnection()
        {
            FbConnection result = new FbConnection(BuildExekutorConnectionString());
            try
            {
                if (result.State != System.Data.ConnectionState.Open)
                {
                    result.Open();
                }
                return result;
            }
            catch (Exception exc)
            {
                // This local logger shadows the class field, so connection failures go to their
                // own "FirebirdConnection" log rather than the run log.
                CommunicationLogger log = new CommunicationLogger("FirebirdConnection");
                log.LogIt("CreateAndOpenConnection()", exc.ToString());
                return null;
            }
        }

        /// <summary>
        /// Despite its name, returns true for three stop conditions checked in order: another
        /// RU.EXE attachment in the database, a schema version below the one Exekutor.exe requires,
        /// or an !update.txt marker file. Each later check runs only if the earlier ones passed.
        /// Execute skips all work when this returns true.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            bool result = false;
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            // The true argument asks Common for a different transaction behavior than the write
            // methods use. All three checks share this one transaction, which is committed at the
            // end.
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCmd.Transaction = lTrans;
            // Counts attachments other than this connection whose remote process name contains
            // RU.EXE. Any count above zero means another copy of this module is connected to the
            // same database.
            lCmd.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'RU.EXE'";
            FbDataReader lReader = lCmd.ExecuteReader();
            // COUNT(*) always yields exactly one row, so this loop runs once and the break only
            // ends it early.
            while (lReader.Read())
            {
                result = lReader.GetInt32(0) > 0;
                log.LogIt("IsAlreadyRunning", result ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                break;
            }
            lReader.Close();

            // Check database version
            if (!result)
            {
                // The required version is the build part of the Exekutor.exe file version.
                // Path.Combine("..", "..") is resolved against the current working directory, not
                // the executable's folder.
                int lRequiredDatabaseVersion = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // Reads only the highest recorded schema version. For example, a top row of 510
                // with a required build of 512 sets result to true and stops the run.
                lCmd.CommandText = @"SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                lReader = lCmd.ExecuteReader();
                while (lReader.Read())
                {
                    // If DATABASE_UPDATES is empty, no row is read and the version check passes.
                    if (lReader.GetInt32(0) < lRequiredDatabaseVersion)
                    {
                        result = true;
                        log.LogIt("IsAlreadyRunning", "Database version " + lReader.GetString(0) + " was found, communication module needs at least version " + lRequiredDatabaseVersion.ToString() + ". Execution will stop.");
                        break;
                    }
                }
            }

            // Check for update.txt file
            if (!result)
            {
                // The marker file is looked up two levels above the working directory. Its mere
                // presence stops the run.
                if (System.IO.File.Exists(Path.Combine("..", "..", "!update.txt")))
                {
                    result = true;
                    log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
                }

            }

            // Committing here closes the read transaction before the connection goes back to the
            // pool.
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            return result;
        }

        /// <summary>
        /// Passes 14 to the logger's own cleanup of old protocol files. Execute calls this once per
        /// run.
        /// </summary>
        private void VymazStareProtokoly()
        {
            log.VymazStareProtokoly(14);
        }

        #endregion Private methods

        #region Public methods for service

        /// <summary>
        /// Main function
        /// </summary>
        public bool Execute()
        {
            // The order matters. Courts must exist before UlozKonanie resolves a court ID, and the
            // three pairing procedures run only after today's rows are committed. Execute always
            // returns true and logs the end message even when IsAlreadyRunning stopped the run.
            if (!IsAlreadyRunning())
            {
                VymazStareProtokoly();
                // Court list first, because UlozKonanie resolves each proceeding's court with a
                // subquery on RU_SUD by service ID.
                AktualizujZoznamSudov();
                ZiskajKonaniaPodlaDatumu();
                // These stored procedures run after the import, so they see every row committed by
                // ZiskajKonaniaPodlaDatumu in this run.
                ParujKonaniePodlaAdresara();
                ParujKonaniePodlaKonania();
                AdresarVyznacKonkurzy();
                // Reached only when the run was not stopped, so RU_LAST_EXECUTION marks the last
                // completed import.
                SetLastExecution();
            }
            log.LogIt("Koniec komunikácie", "");
            return true;
        }

        /// <summary>
        /// Imports every day from a stored resume date up to and including today. Each day is
        /// fetched page by page until a page comes back empty. The resume date is stored only for
        /// days that returned at least one record.
        /// </summary>
        public void ZiskajKonaniaPodlaDatumu()
        {
            LastKonaniaDatumOd = GetKonaniaDatumOd();
            // When the resume date lies in the past, the loop starts one month earlier so recent
            // days are fetched again. For example, a stored 20.05 with today at 22.05 starts at
            // 20.04 and covers 33 days. A stored 31.03 steps back to the last day of February.
            if (LastKonaniaDatumOd < DateTime.Today)
            {
                LastKonaniaDatumOd = LastKonaniaDatumOd.AddMonths(-1);
            }
            // If the stored date equals today, only today is fetched, with no rewind. A date after
            // today skips the loop entirely.
            while (LastKonaniaDatumOd <= DateTime.Today)
            {
                // Paging restarts at page 0 with 15 results per page for each new day.
                int lStranka = 0;
                int lVysledkovNaStranku = 15;
                log.LogIt("ZiskajKonaniaPodlaDatumu", "Stranka: " + lStranka.ToString() + " Datum od: " + LastKonaniaDatumOd.ToString("dd.MM.yyyy"));
                getKonaniePreObdobieResponse lResponse = GetKonaniePreObdobie(LastKonaniaDatumOd, lStranka, lVysledkovNaStranku);
                if (lResponse != null)
                {
                    UlozKonaniaInfo(lResponse.KonanieInfoList);
                    // Decided from the first page alone. A day whose first page is empty never
                    // becomes the new resume date.
                    bool lSetDate = lResponse.KonanieInfoList.Count() > 0;
                    // Stops only on an empty page, not on a short one. Thirty-two results need
                    // requests for pages 0, 1, 2 and 3, returning 15, 15, 2 and 0 records.
                    while (lResponse.KonanieInfoList.Count() > 0)
                    {
                        lStranka += 1;
                        lResponse = GetKonaniePreObdobie(LastKonaniaDatumOd, lStranka, lVysledkovNaStranku);
                        if (lResponse != null)
                        {
                            UlozKonaniaInfo(lResponse.KonanieInfoList);
                        }
                    }
                    // Stores the day just processed. The next run therefore starts from the last
                    // day that had data, minus the one-month rewind.
                    if (lSetDate) SetKonaniaDatumOd(LastKonaniaDatumOd);
                }
                // Moves to the next calendar day whether or not the current day had data.
                LastKonaniaDatumOd = LastKonaniaDatumOd.AddDays(1);
            }
        }

        /// <summary>
        /// Links each petitioner to a proceeding inside the caller's transaction. SaveOsoba,
        /// however, saves each person through its own connection, so person rows are committed even
        /// if the caller later fails.
        /// </summary>
        private void SaveNavrhovatel(int iRUKonanieJedin, Osoba[] iOsoby, FbTransaction iTrans)
        {
            FbCommand lCmd = new FbCommand();
            lCmd.Connection = iTrans.Connection;
            lCmd.Transaction = iTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            // Matching on both columns makes re-importing the same proceeding leave one row per
            // pair instead of adding duplicates.
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_NAVRHOVATEL (RU_KONANIE, RU_OSOBA) VALUES (@RU_KONANIE, @RU_OSOBA) MATCHING (RU_KONANIE, RU_OSOBA)");

            lCmd.CommandText = lSB.ToString();
            foreach (Osoba lOsoba in iOsoby)
            {
                // The command text is set once; only the parameters are rebuilt for each person.
                lCmd.Parameters.Clear();
                lCmd.Parameters.Add("@RU_KONANIE", iRUKonanieJedin);
                // SaveOsoba returns 0 for a type it does not handle, so such a petitioner is
                // linked with RU_OSOBA 0.
                lCmd.Parameters.Add("@RU_OSOBA", SaveOsoba(lOsoba));
                lCmd.ExecuteNonQuery();
            }
            lCmd.Dispose();
        }

        /// <summary>
        /// Upserts one full proceeding record, with its debtor, administrator and petitioners, into
        /// RU_KONANIE. The row key JEDIN is found by service ID or drawn from a sequence. Debtor
        /// and administrator are saved first while the parameters are built, each in its own
        /// transaction.
        /// </summary>
        private void UlozKonanie(Konanie iKonanie)
        {
            // The whole object is serialized to XML in the log before any database work, so the
            // raw input is kept even if saving throws.
            log.LogIt("UlozKonanie", XmlCommon.SerializeObject(iKonanie));
            int lJEDIN = 0;
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            // Returns the existing JEDIN for this service ID, or a new value from RU_KONANIE_ID.
            // Selecting from RDB$DATABASE guarantees exactly one result row.
            lSB.AppendLine(@"SELECT COALESCE((SELECT JEDIN");
            lSB.AppendLine(@"                   FROM RU_KONANIE");
            lSB.AppendLine(@"                   WHERE ID = @ID");
            lSB.AppendLine(@"                   ROWS 1 TO 1),");
            lSB.AppendLine(@"                 NEXT VALUE FOR RU_KONANIE_ID)");
            lSB.AppendLine(@"  FROM RDB$DATABASE");
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@ID", iKonanie.Id);
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                lJEDIN = lReader.GetInt32(0);
            }
            lReader.Close();

            lSB.Clear();
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_KONANIE(");
            lSB.AppendLine(@"    JEDIN, DATUM_ZACATIA_KONANIA, DATUM_ZACATIA_PROCESU,");
            lSB.AppendLine(@"    DLZNIK, ID, SPISOVA_ZNACKA_SPRAVCU, SPISOVA_ZNACKA_SUDU, SPRAVCA, SUD,");
            lSB.AppendLine(@"    SUDCA, TYP, TYP_PRIDELENIA_SPRAVCU, TYP_SPRAVCU, SPRACOVANE, ZMENA)");
            lSB.AppendLine(@"  VALUES(");
            lSB.AppendLine(@"    @JEDIN, @DATUM_ZACATIA_KONANIA, @DATUM_ZACATIA_PROCESU,");
            // SUD stores the local JEDIN of the court with this service ID, taken from RU_SUD. If
            // the court list lacks that ID, the subquery yields null.
            lSB.AppendLine(@"    @DLZNIK, @ID, @SPISOVA_ZNACKA_SPRAVCU, @SPISOVA_ZNACKA_SUDU, @SPRAVCA, (SELECT JEDIN FROM RU_SUD WHERE ID = @SUD ROWS 1 TO 1),");
            // SPRACOVANE is reset to 0 and ZMENA to the current time on every upsert, so an
            // updated proceeding looks unprocessed again.
            lSB.AppendLine(@"    @SUDCA, @TYP, @TYP_PRIDELENIA_SPRAVCU, @TYP_SPRAVCU, 0, CURRENT_TIMESTAMP)");
            lSB.AppendLine(@"  MATCHING(JEDIN)");

            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@JEDIN", lJEDIN);
            // new DateTime(1, 1, 1) is the default of an unset DateTime, so an unset date from the
            // service is stored as null.
            lCmd.Parameters.Add("@DATUM_ZACATIA_KONANIA", iKonanie.DatumZacatiaKonania == new DateTime(1, 1, 1) ? (DateTime?)null : iKonanie.DatumZacatiaKonania);
            lCmd.Parameters.Add("@DATUM_ZACATIA_PROCESU", iKonanie.DatumZacatiaProcesu == new DateTime(1, 1, 1) ? (DateTime?)null : iKonanie.DatumZacatiaProcesu);
            // Evaluating this argument runs SaveOsoba, which commits the debtor in a separate
            // transaction before this proceeding row is written.
            lCmd.Parameters.Add("@DLZNIK", SaveOsoba(iKonanie.Dlznik));
            lCmd.Parameters.Add("@ID", iKonanie.Id);
            lCmd.Parameters.Add("@SPISOVA_ZNACKA_SPRAVCU", iKonanie.SpisovaZnackaSpravcu ?? string.Empty);
            lCmd.Parameters.Add("@SPISOVA_ZNACKA_SUDU", iKonanie.SpisovaZnackaSudu ?? string.Empty);
            // SaveSpravca returns null for a missing administrator, and that null is stored in
            // SPRAVCA.
            lCmd.Parameters.Add("@SPRAVCA", SaveSpravca(iKonanie.Spravca));
            lCmd.Parameters.Add("@SUD", iKonanie.Sud.id);
            lCmd.Parameters.Add("@SUDCA", iKonanie.Sudca);
            // The Specified flags decide between null and the enum's integer value. Without them,
            // an absent enum would be stored as its default value.
            lCmd.Parameters.Add("@TYP", iKonanie.TypSpecified ? GetTyp(iKonanie.Typ) : (int?)null);
            lCmd.Parameters.Add("@TYP_PRIDELENIA_SPRAVCU", iKonanie.TypPrideleniaSpravcuSpecified ? GetTypPrideleniaSpravcu(iKonanie.TypPrideleniaSpravcu) : (int?)null);
            lCmd.Parameters.Add("@TYP_SPRAVCU", iKonanie.TypSpravcuSpecified ? GetTypSpravcu(iKonanie.TypSpravcu) : (int?)null);
            lCmd.ExecuteNonQuery();

            // Petitioners are optional. Their link rows use lJEDIN and share this method's
            // transaction, so they commit together with the proceeding row.
            if (iKonanie.Navrhovatel != null)
            {
                SaveNavrhovatel(lJEDIN, iKonanie.Navrhovatel, lTrans);
            }

            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Upserts one summary record from a day listing into RU_KONANIE_INFO, keyed the same way
        /// as UlozKonanie: existing JEDIN by service ID, otherwise a new RU_KONANIE_INFO_ID value.
        /// Each date goes in as null unless its Specified flag is set.
        /// </summary>
        private void UlozKonanieInfo(KonanieInfo iKonanieInfo)
        {
            log.LogIt("UlozKonanieInfo", XmlCommon.SerializeObject(iKonanieInfo));
            int lJEDIN = 0;
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            // Same lookup-or-allocate pattern as in UlozKonanie, against the summary table and its
            // own sequence.
            lSB.AppendLine(@"SELECT COALESCE((SELECT JEDIN");
            lSB.AppendLine(@"                   FROM RU_KONANIE_INFO");
            lSB.AppendLine(@"                   WHERE ID = @ID");
            lSB.AppendLine(@"                   ROWS 1 TO 1),");
            lSB.AppendLine(@"                 NEXT VALUE FOR RU_KONANIE_INFO_ID)");
            lSB.AppendLine(@"  FROM RDB$DATABASE");
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@ID", iKonanieInfo.Id);
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                lJEDIN = lReader.GetInt32(0);
            }
            lReader.Close();
            lSB.Clear();
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_KONANIE_INFO(");
            lSB.AppendLine(@"    JEDIN, DATUM_PODANIA, DATUM_POSLEDNEJ_UDALOSTI,");
            lSB.AppendLine(@"    DATUM_UKONCENIA_PROCESU, DATUM_ZACATIA_KONANIA, DATUM_ZACATIA_PROCESU,");
            lSB.AppendLine(@"    DLZNIK, DLZNIK_DATUM_NARODENIA, DLZNIK_ICO, DOVOD_UKONCENIA_PROCESU, ID,");
            lSB.AppendLine(@"    POSLEDNA_UDALOST, SPISOVA_ZNACKA_SPRAVCU, SPISOVA_ZNACKA_SUDU, SPRAVCA,");
            lSB.AppendLine(@"    STAV_KONANIA, SUD, SUD_NAZOV, TYP, TYP_PRIDELENIA_SPRAVCU, TYP_SPRAVCU)");
            lSB.AppendLine(@"  VALUES(");
            lSB.AppendLine(@"    @JEDIN, @DATUM_PODANIA, @DATUM_POSLEDNEJ_UDALOSTI,");
            lSB.AppendLine(@"    @DATUM_UKONCENIA_PROCESU, @DATUM_ZACATIA_KONANIA, @DATUM_ZACATIA_PROCESU,");
            lSB.AppendLine(@"    @DLZNIK, @DLZNIK_DATUM_NARODENIA, @DLZNIK_ICO, @DOVOD_UKONCENIA_PROCESU, @ID,");
            lSB.AppendLine(@"    @POSLEDNA_UDALOST, @SPISOVA_ZNACKA_SPRAVCU, @SPISOVA_ZNACKA_SUDU, @SPRAVCA,");
            lSB.AppendLine(@"    @STAV_KONANIA, @SUD, @SUD_NAZOV, @TYP, @TYP_PRIDELENIA_SPRAVCU, @TYP_SPRAVCU)");
            lSB.AppendLine(@"  MATCHING(JEDIN)");

            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@JEDIN", lJEDIN);
            // Each date field has a matching Specified flag. Without the flag the parameter is
            // null, so an unset date is never stored as its default.
            if (iKonanieInfo.DatumPodaniaSpecified)
            {
                lCmd.Parameters.Add("@DATUM_PODANIA", iKonanieInfo.DatumPodania);
            }
            else
            {
                lCmd.Parameters.Add("@DATUM_PODANIA", null);
            }
            if (iKonanieInfo.DatumPoslednejUdalostiSpecified)
            {
                lCmd.Parameters.Add("@DATUM_POSLEDNEJ_UDALOSTI", iKonanieInfo.DatumPoslednejUdalosti);
            }
            else
            {
                lCmd.Parameters.Add("@DATUM_POSLEDNEJ_UDALOSTI", null);
            }
            if (iKonanieInfo.DatumUkonceniaProcesuSpecified)
            {
                lCmd.Parameters.Add("@DATUM_UKONCENIA_PROCESU", iKonanieInfo.DatumUkonceniaProcesu);
            }
            else
            {
                lCmd.Parameters.Add("@DATUM_UKONCENIA_PROCESU", null);
            }
            if (iKonanieInfo.DatumZacatiaKonaniaSpecified)
            {
                lCmd.Parameters.Add("@DATUM_ZACATIA_KONANIA", iKonanieInfo.DatumZacatiaKonania);
            }
            else
            {
                lCmd.Parameters.Add("@DATUM_ZACATIA_KONANIA", null);
            }
            if (iKonanieInfo.DatumZacatiaProcesuSpecified)
            {
                lCmd.Parameters.Add("@DATUM_ZACATIA_PROCESU", iKonanieInfo.DatumZacatiaProcesu);
            }
            else
            {
                lCmd.Parameters.Add("@DATUM_ZACATIA_PROCESU", null);
            }
            // Only the debtor and court names pass through AssureValidWin1250. The other text
            // fields go in exactly as received.
            lCmd.Parameters.Add("@DLZNIK", Common.AssureValidWin1250(iKonanieInfo.Dlznik));
            if (iKonanieInfo.DlznikDatumNarodeniaSpecified)
            {
                lCmd.Parameters.Add("@DLZNIK_DATUM_NARODENIA", iKonanieInfo.DlznikDatumNarodenia);
            }
            else
            {
                lCmd.Parameters.Add("@DLZNIK_DATUM_NARODENIA", null);
            }
            lCmd.Parameters.Add("@DLZNIK_ICO", iKonanieInfo.DlznikIco);
            lCmd.Parameters.Add("@DOVOD_UKONCENIA_PROCESU", iKonanieInfo.DovodUkonceniaProcesu);
            lCmd.Parameters.Add("@ID", iKonanieInfo.Id);
            lCmd.Parameters.Add("@POSLEDNA_UDALOST", iKonanieInfo.PoslednaUdalost);
            lCmd.Parameters.Add("@SPISOVA_ZNACKA_SPRAVCU", iKonanieInfo.SpisovaZnackaSpravcu);
            lCmd.Parameters.Add("@SPISOVA_ZNACKA_SUDU", iKonanieInfo.SpisovaZnackaSudu);
            lCmd.Parameters.Add("@SPRAVCA", iKonanieInfo.Spravca);
            lCmd.Parameters.Add("@STAV_KONANIA", iKonanieInfo.StavKonania);
            lCmd.Parameters.Add("@SUD", iKonanieInfo.Sud);
            lCmd.Parameters.Add("@SUD_NAZOV", Common.AssureValidWin1250(iKonanieInfo.SudNazov));
            lCmd.Parameters.Add("@TYP", iKonanieInfo.TypSpecified ? GetTyp(iKonanieInfo.Typ) : (int?)null);
            lCmd.Parameters.Add("@TYP_PRIDELENIA_SPRAVCU", iKonanieInfo.TypPrideleniaSpravcuSpecified ? GetTypPrideleniaSpravcu(iKonanieInfo.TypPrideleniaSpravcu) : (int?)null);
            lCmd.Parameters.Add("@TYP_SPRAVCU", iKonanieInfo.TypSpravcuSpecified ? GetTypSpravcu(iKonanieInfo.TypSpravcu) : (int?)null);
            // This single statement is all the transaction holds, so each summary is committed on
            // its own, before its detail is requested.
            lCmd.ExecuteNonQuery();
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// For each summary of one page, saves the summary, then fetches and saves the full
        /// proceeding. Two service calls and several transactions are made per record.
        /// </summary>
        private void UlozKonaniaInfo(KonanieInfo[] iKonanieInfoList)
        {
            // An empty page writes nothing. ZiskajKonaniaPodlaDatumu relies on an empty page to
            // end its paging loop.
            if (iKonanieInfoList.Count() == 0) return;
            foreach (KonanieInfo lInfo in iKonanieInfoList)
            {
                UlozKonanieInfo(lInfo);
                getKonanieDetailResponse lResponse = GetKonanieDetail(lInfo.Id);
                // A detail request that returns no Konanie still leaves the summary row saved,
                // because that row was already committed.
                if ((lResponse != null) && (lResponse.Konanie != null))
                {
                    UlozKonanie(lResponse.Konanie);
                }
            }
        }

        /// <summary>
        /// Routes a person to the saver for its runtime type and returns the RU_OSOBA JEDIN. The
        /// checks run in this order and the first match wins. Null or any other type returns 0
        /// without touching the database.
        /// </summary>
        private int SaveOsoba(Osoba iOsoba)
        {
            // The `is` test is false for null, so a null person falls through to the final branch.
            if (iOsoba is FyzickaOsoba)
            {
                return SaveFO((FyzickaOsoba)iOsoba);
            }
            else if (iOsoba is FyzickaOsobaPodnikatel)
            {
                return SaveFOP((FyzickaOsobaPodnikatel)iOsoba);
            }
            else if (iOsoba is PravnickaOsoba)
            {
                return SavePO((PravnickaOsoba)iOsoba);
            }
            else
            {
                // 0 is written as the person reference by callers, so it stands for "not saved" in
                // RU_KONANIE.DLZNIK and RU_NAVRHOVATEL.
                return 0;
            }
        }

        /// <summary>
        /// Saves a natural person as an RU_OSOBA row with TYP 0 and returns its JEDIN. An existing
        /// row is reused when name, birth date and the full address all match. Otherwise a new
        /// sequence value is used.
        /// </summary>
        private int SaveFO(FyzickaOsoba iOsoba)
        {
            int lJEDIN = 0;
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            lSB.AppendLine(@"SELECT COALESCE((SELECT JEDIN");
            lSB.AppendLine(@"                   FROM RU_OSOBA");
            // Every compared column must match exactly, so any change in spelling or address makes
            // a new person row instead of updating the old one.
            lSB.AppendLine(@"                   WHERE MENO = @MENO AND PRIEZVISKO = @PRIEZVISKO AND DATUM_NARODENIA IS NOT DISTINCT FROM @DATUM_NARODENIA AND ULICA = @ULICA AND PSC = @PSC AND");
            lSB.AppendLine(@"                         ORIENTACNE_CISLO = @ORIENTACNE_CISLO AND SUPISNE_CISLO = @SUPISNE_CISLO AND OBEC = @OBEC AND KRAJINA = @KRAJINA");
            lSB.AppendLine(@"                   ROWS 1 TO 1),");
            lSB.AppendLine(@"                 NEXT VALUE FOR RU_OSOBA_ID)");
            lSB.AppendLine(@"  FROM RDB$DATABASE");
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            // The lookup maps MinValue to null like the insert below, and compares with
            // IS NOT DISTINCT FROM, so a person stored with a null birth date is found again.
            lCmd.Parameters.Add("@DATUM_NARODENIA", iOsoba.DatumNarodenia == new DateTime(1, 1, 1) ? (DateTime?)null : iOsoba.DatumNarodenia);
            // Lookup values are cut to the same lengths as the insert below. A name longer than 50
            // characters is therefore stored and looked up as the same 50-character prefix, and
            // the row is found again.
            lCmd.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Meno) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Priezvisko) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
            lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                lJEDIN = lReader.GetInt32(0);
            }
            lReader.Close();

            lSB.Clear();
            // The row is written by JEDIN, so a matched person has all columns overwritten with
            // the latest data from the service.
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_OSOBA(");
            lSB.AppendLine(@"    JEDIN, TYP, DATUM_NARODENIA, MENO, PRIEZVISKO,");
            lSB.AppendLine(@"    RODNE_CISLO, STATNE_OBCIANSTVO, TITUL_PRED_MENOM, TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    CISLO_REGISTRACIE, ICO, OBCHODNE_MENO, REGISTER, PRAVNA_FORMA, KRAJINA,");
            lSB.AppendLine(@"    OBEC, ORIENTACNE_CISLO, PSC, SUPISNE_CISLO, ULICA, OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    IBAN, SWIFT, EMAIL, TELEFON)");
            lSB.AppendLine(@"  VALUES(");
            // TYP 0 marks a natural person. SaveFOP writes 1 and SavePO writes 2.
            lSB.AppendLine(@"    @JEDIN, 0, @DATUM_NARODENIA, @MENO, @PRIEZVISKO,");
            lSB.AppendLine(@"    @RODNE_CISLO, @STATNE_OBCIANSTVO, @TITUL_PRED_MENOM, @TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    @CISLO_REGISTRACIE, @ICO, @OBCHODNE_MENO, @REGISTER, @PRAVNA_FORMA, @KRAJINA,");
            lSB.AppendLine(@"    @OBEC, @ORIENTACNE_CISLO, @PSC, @SUPISNE_CISLO, @ULICA, @OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    @IBAN, @SWIFT, @EMAIL, @TELEFON)");
            lSB.AppendLine(@"  MATCHING(JEDIN)");

            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@JEDIN", lJEDIN);
            lCmd.Parameters.Add("@DATUM_NARODENIA", iOsoba.DatumNarodenia == new DateTime(1, 1, 1) ? (DateTime?)null : iOsoba.DatumNarodenia);
            lCmd.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Meno) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Priezvisko) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@RODNE_CISLO", Common.SafeSubstring(iOsoba.RodneCislo ?? string.Empty, 0, 11));
            lCmd.Parameters.Add("@STATNE_OBCIANSTVO", Common.SafeSubstring(iOsoba.StatneObcianstvo ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@TITUL_PRED_MENOM", Common.SafeSubstring(iOsoba.TitulPredMenom ?? string.Empty, 0, 30));
            lCmd.Parameters.Add("@TITUL_ZA_MENOM", Common.SafeSubstring(iOsoba.TitulZaMenom ?? string.Empty, 0, 30));
            // Company fields do not apply to a natural person and are stored as empty strings, not
            // null.
            lCmd.Parameters.Add("@CISLO_REGISTRACIE", string.Empty);
            lCmd.Parameters.Add("@ICO", string.Empty);
            lCmd.Parameters.Add("@OBCHODNE_MENO", string.Empty);
            lCmd.Parameters.Add("@OBCHODNE_MENO_BLOB", string.Empty);
            lCmd.Parameters.Add("@REGISTER", string.Empty);
            lCmd.Parameters.Add("@PRAVNA_FORMA", string.Empty);
            lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
            lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            // Without a bank account both bank fields become empty strings. With one, each missing
            // part becomes empty separately.
            if (iOsoba.BankovyUcet != null)
            {
                lCmd.Parameters.Add("@IBAN", Common.SafeSubstring(iOsoba.BankovyUcet.Iban ?? string.Empty, 0, 35));
                lCmd.Parameters.Add("@SWIFT", Common.SafeSubstring(iOsoba.BankovyUcet.Swift ?? string.Empty, 0, 15));
            }
            else
            {
                lCmd.Parameters.Add("@IBAN", string.Empty);
                lCmd.Parameters.Add("@SWIFT", string.Empty);
            }
            lCmd.Parameters.Add("@EMAIL", Common.SafeSubstring(iOsoba.Email ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@TELEFON", Common.SafeSubstring(iOsoba.Telefon ?? string.Empty, 0, 25));
            lCmd.ExecuteNonQuery();
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            // Returns the JEDIN chosen by the lookup, which is the key the upsert just wrote.
            return lJEDIN;
        }

        /// <summary>
        /// Saves a sole trader as an RU_OSOBA row with TYP 1 and returns its JEDIN. It matches
        /// existing rows on name, ICO, trade name and full address; birth date is neither compared
        /// nor stored.
        /// </summary>
        private int SaveFOP(FyzickaOsobaPodnikatel iOsoba)
        {
            int lJEDIN = 0;
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            lSB.AppendLine(@"SELECT COALESCE((SELECT JEDIN");
            lSB.AppendLine(@"                   FROM RU_OSOBA");
            // Unlike SaveFO, this lookup includes ICO and OBCHODNE_MENO and leaves out the birth
            // date.
            lSB.AppendLine(@"                   WHERE MENO = @MENO AND PRIEZVISKO = @PRIEZVISKO AND ICO = @ICO AND ULICA = @ULICA AND PSC = @PSC AND");
            lSB.AppendLine(@"                         ORIENTACNE_CISLO = @ORIENTACNE_CISLO AND SUPISNE_CISLO = @SUPISNE_CISLO AND OBEC = @OBEC AND KRAJINA = @KRAJINA AND");
            lSB.AppendLine(@"                         OBCHODNE_MENO = @OBCHODNE_MENO");
            lSB.AppendLine(@"                   ROWS 1 TO 1),");
            lSB.AppendLine(@"                 NEXT VALUE FOR RU_OSOBA_ID)");
            lSB.AppendLine(@"  FROM RDB$DATABASE");
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            // ICO is cut to 10 characters in both the lookup and the insert, so longer values are
            // compared by their first 10 characters.
            lCmd.Parameters.Add("@ICO", Common.SafeSubstring(iOsoba.Ico ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Meno) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Priezvisko) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
            lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            // The trade name is limited to 250 characters for matching. The full text goes to
            // OBCHODNE_MENO_BLOB below.
            lCmd.Parameters.Add("@OBCHODNE_MENO", Common.SafeSubstring(iOsoba.ObchodneMeno ?? string.Empty, 0, 250));
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                lJEDIN = lReader.GetInt32(0);
            }
            lReader.Close();

            lSB.Clear();
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_OSOBA(");
            lSB.AppendLine(@"    JEDIN, TYP, DATUM_NARODENIA, MENO, PRIEZVISKO,");
            lSB.AppendLine(@"    RODNE_CISLO, STATNE_OBCIANSTVO, TITUL_PRED_MENOM, TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    CISLO_REGISTRACIE, ICO, OBCHODNE_MENO, REGISTER, PRAVNA_FORMA, KRAJINA,");
            lSB.AppendLine(@"    OBEC, ORIENTACNE_CISLO, PSC, SUPISNE_CISLO, ULICA, OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    IBAN, SWIFT, EMAIL, TELEFON)");
            lSB.AppendLine(@"  VALUES(");
            // TYP 1 marks a sole trader.
            lSB.AppendLine(@"    @JEDIN, 1, @DATUM_NARODENIA, @MENO, @PRIEZVISKO,");
            lSB.AppendLine(@"    @RODNE_CISLO, @STATNE_OBCIANSTVO, @TITUL_PRED_MENOM, @TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    @CISLO_REGISTRACIE, @ICO, @OBCHODNE_MENO, @REGISTER, @PRAVNA_FORMA, @KRAJINA,");
            lSB.AppendLine(@"    @OBEC, @ORIENTACNE_CISLO, @PSC, @SUPISNE_CISLO, @ULICA, @OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    @IBAN, @SWIFT, @EMAIL, @TELEFON)");
            lSB.AppendLine(@"  MATCHING(JEDIN)");

            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@JEDIN", lJEDIN);
            // A sole trader's birth date, birth number and citizenship are not kept. They are
            // written as null or empty.
            lCmd.Parameters.Add("@DATUM_NARODENIA", null);
            lCmd.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Meno) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Priezvisko) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@RODNE_CISLO", string.Empty);
            lCmd.Parameters.Add("@STATNE_OBCIANSTVO", string.Empty);
            lCmd.Parameters.Add("@TITUL_PRED_MENOM", Common.SafeSubstring(iOsoba.TitulPredMenom ?? string.Empty, 0, 30));
            lCmd.Parameters.Add("@TITUL_ZA_MENOM", Common.SafeSubstring(iOsoba.TitulZaMenom ?? string.Empty, 0, 30));
            lCmd.Parameters.Add("@CISLO_REGISTRACIE", Common.SafeSubstring(iOsoba.CisloRegistracie ?? string.Empty, 0, 20));
            lCmd.Parameters.Add("@ICO", Common.SafeSubstring(iOsoba.Ico ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@OBCHODNE_MENO", Common.SafeSubstring(iOsoba.ObchodneMeno ?? string.Empty, 0, 250));
            // The blob column keeps the trade name uncut, so names over 250 characters survive in
            // full there.
            lCmd.Parameters.Add("@OBCHODNE_MENO_BLOB", iOsoba.ObchodneMeno ?? string.Empty);
            lCmd.Parameters.Add("@REGISTER", Common.SafeSubstring(iOsoba.Register ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRAVNA_FORMA", string.Empty);
            lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
            lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            if (iOsoba.BankovyUcet != null)
            {
                lCmd.Parameters.Add("@IBAN", Common.SafeSubstring(iOsoba.BankovyUcet.Iban ?? string.Empty, 0, 35));
                lCmd.Parameters.Add("@SWIFT", Common.SafeSubstring(iOsoba.BankovyUcet.Swift ?? string.Empty, 0, 15));
            }
            else
            {
                lCmd.Parameters.Add("@IBAN", string.Empty);
                lCmd.Parameters.Add("@SWIFT", string.Empty);
            }
            lCmd.Parameters.Add("@EMAIL", Common.SafeSubstring(iOsoba.Email ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@TELEFON", Common.SafeSubstring(iOsoba.Telefon ?? string.Empty, 0, 25));
            lCmd.ExecuteNonQuery();
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            return lJEDIN;
        }

        /// <summary>
        /// Saves a legal entity as an RU_OSOBA row with TYP 2 and returns its JEDIN. It matches on
        /// ICO, legal form, trade name and full address; personal name fields stay empty.
        /// </summary>
        private int SavePO(PravnickaOsoba iOsoba)
        {
            int lJEDIN = 0;
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            lSB.AppendLine(@"SELECT COALESCE((SELECT JEDIN");
            lSB.AppendLine(@"                   FROM RU_OSOBA");
            // Personal names are not part of the match for a legal entity. The organization is
            // identified by ICO, form, name and address.
            lSB.AppendLine(@"                   WHERE ICO = @ICO AND ULICA = @ULICA AND PSC = @PSC AND PRAVNA_FORMA = @PRAVNA_FORMA AND");
            lSB.AppendLine(@"                         ORIENTACNE_CISLO = @ORIENTACNE_CISLO AND SUPISNE_CISLO = @SUPISNE_CISLO AND OBEC = @OBEC AND KRAJINA = @KRAJINA AND");
            lSB.AppendLine(@"                         OBCHODNE_MENO = @OBCHODNE_MENO");
            lSB.AppendLine(@"                   ROWS 1 TO 1),");
            lSB.AppendLine(@"                 NEXT VALUE FOR RU_OSOBA_ID)");
            lSB.AppendLine(@"  FROM RDB$DATABASE");
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@ICO", Common.SafeSubstring(iOsoba.Ico ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
            lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            // The trade name is passed through AssureValidWin1250 before truncation, both here and
            // in the insert, so lookup and stored values agree.
            lCmd.Parameters.Add("@OBCHODNE_MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.ObchodneMeno) ?? string.Empty, 0, 250));
            lCmd.Parameters.Add("@PRAVNA_FORMA", Common.SafeSubstring(iOsoba.PravnaForma ?? string.Empty, 0, 50));
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                lJEDIN = lReader.GetInt32(0);
            }
            lReader.Close();

            lSB.Clear();
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_OSOBA(");
            lSB.AppendLine(@"    JEDIN, TYP, DATUM_NARODENIA, MENO, PRIEZVISKO,");
            lSB.AppendLine(@"    RODNE_CISLO, STATNE_OBCIANSTVO, TITUL_PRED_MENOM, TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    CISLO_REGISTRACIE, ICO, OBCHODNE_MENO, REGISTER, PRAVNA_FORMA, KRAJINA,");
            lSB.AppendLine(@"    OBEC, ORIENTACNE_CISLO, PSC, SUPISNE_CISLO, ULICA, OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    IBAN, SWIFT, EMAIL, TELEFON)");
            lSB.AppendLine(@"  VALUES(");
            // TYP 2 marks a legal entity.
            lSB.AppendLine(@"    @JEDIN, 2, @DATUM_NARODENIA, @MENO, @PRIEZVISKO,");
            lSB.AppendLine(@"    @RODNE_CISLO, @STATNE_OBCIANSTVO, @TITUL_PRED_MENOM, @TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    @CISLO_REGISTRACIE, @ICO, @OBCHODNE_MENO, @REGISTER, @PRAVNA_FORMA, @KRAJINA,");
            lSB.AppendLine(@"    @OBEC, @ORIENTACNE_CISLO, @PSC, @SUPISNE_CISLO, @ULICA, @OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    @IBAN, @SWIFT, @EMAIL, @TELEFON)");
            lSB.AppendLine(@"  MATCHING(JEDIN)");

            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@JEDIN", lJEDIN);
            lCmd.Parameters.Add("@DATUM_NARODENIA", null);
            // All natural-person columns are stored empty, with DATUM_NARODENIA null.
            lCmd.Parameters.Add("@MENO", string.Empty);
            lCmd.Parameters.Add("@PRIEZVISKO", string.Empty);
            lCmd.Parameters.Add("@RODNE_CISLO", string.Empty);
            lCmd.Parameters.Add("@STATNE_OBCIANSTVO", string.Empty);
            lCmd.Parameters.Add("@TITUL_PRED_MENOM", string.Empty);
            lCmd.Parameters.Add("@TITUL_ZA_MENOM", string.Empty);
            lCmd.Parameters.Add("@CISLO_REGISTRACIE", Common.SafeSubstring(iOsoba.CisloRegistracie ?? string.Empty, 0, 20));
            lCmd.Parameters.Add("@ICO", Common.SafeSubstring(iOsoba.Ico ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@OBCHODNE_MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.ObchodneMeno) ?? string.Empty, 0, 250));
            // The untruncated, Win1250-checked trade name goes to the blob column.
            lCmd.Parameters.Add("@OBCHODNE_MENO_BLOB", Common.AssureValidWin1250(iOsoba.ObchodneMeno) ?? string.Empty);
            lCmd.Parameters.Add("@REGISTER", Common.SafeSubstring(iOsoba.Register ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRAVNA_FORMA", Common.SafeSubstring(iOsoba.PravnaForma ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
            lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            if (iOsoba.BankovyUcet != null)
            {
                lCmd.Parameters.Add("@IBAN", Common.SafeSubstring(iOsoba.BankovyUcet.Iban ?? string.Empty, 0, 35));
                lCmd.Parameters.Add("@SWIFT", Common.SafeSubstring(iOsoba.BankovyUcet.Swift ?? string.Empty, 0, 15));
            }
            else
            {
                lCmd.Parameters.Add("@IBAN", string.Empty);
                lCmd.Parameters.Add("@SWIFT", string.Empty);
            }
            lCmd.Parameters.Add("@EMAIL", Common.SafeSubstring(iOsoba.Email ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@TELEFON", Common.SafeSubstring(iOsoba.Telefon ?? string.Empty, 0, 25));
            lCmd.ExecuteNonQuery();
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            return lJEDIN;
        }

        /// <summary>
        /// Saves a proceeding's administrator into RU_SPRAVCA and returns its JEDIN, or null when
        /// there is no administrator. It matches on name, ICO, trade name and address; a missing
        /// address is treated as six empty strings in both lookup and insert.
        /// </summary>
        private int? SaveSpravca(Spravca iOsoba)
        {
            int? lJEDIN = null;
            // Returning null here makes UlozKonanie store SPRAVCA as null instead of creating an
            // empty row.
            if (iOsoba == null) return lJEDIN;

            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();

            lSB.Clear();
            lSB.AppendLine(@"SELECT COALESCE((SELECT JEDIN");
            lSB.AppendLine(@"                   FROM RU_SPRAVCA");
            // This is the same key set as SaveFOP, but in the administrator table with its own
            // RU_SPRAVCA_ID sequence.
            lSB.AppendLine(@"                   WHERE MENO = @MENO AND PRIEZVISKO = @PRIEZVISKO AND ICO = @ICO AND ULICA = @ULICA AND PSC = @PSC AND");
            lSB.AppendLine(@"                         ORIENTACNE_CISLO = @ORIENTACNE_CISLO AND SUPISNE_CISLO = @SUPISNE_CISLO AND OBEC = @OBEC AND KRAJINA = @KRAJINA AND");
            lSB.AppendLine(@"                         OBCHODNE_MENO = @OBCHODNE_MENO");
            lSB.AppendLine(@"                   ROWS 1 TO 1),");
            lSB.AppendLine(@"                 NEXT VALUE FOR RU_SPRAVCA_ID)");
            lSB.AppendLine(@"  FROM RDB$DATABASE");
            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@ICO", Common.SafeSubstring(iOsoba.Ico ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Meno) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Priezvisko) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@OBCHODNE_MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.ObchodneMeno) ?? string.Empty, 0, 250));
            // The same empty-string substitution is used in the insert below, so an administrator
            // without an address is found again on the next import.
            if (iOsoba.Adresa != null)
            {
                lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
                lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
                lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
                lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
                lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
                lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            }
            else
            {
                lCmd.Parameters.Add("@KRAJINA", string.Empty);
                lCmd.Parameters.Add("@OBEC", string.Empty);
                lCmd.Parameters.Add("@ORIENTACNE_CISLO", string.Empty);
                lCmd.Parameters.Add("@PSC", string.Empty);
                lCmd.Parameters.Add("@SUPISNE_CISLO", string.Empty);
                lCmd.Parameters.Add("@ULICA", string.Empty);
            }
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                // The lookup always returns one row, so lJEDIN is set and non-null for the upsert.
                lJEDIN = lReader.GetInt32(0);
            }
            lReader.Close();

            lSB.Clear();
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_SPRAVCA(");
            lSB.AppendLine(@"    JEDIN, DATUM_NARODENIA, MENO, PRIEZVISKO,");
            lSB.AppendLine(@"    TITUL_PRED_MENOM, TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    ICO, OBCHODNE_MENO, KRAJINA,");
            lSB.AppendLine(@"    OBEC, ORIENTACNE_CISLO, PSC, SUPISNE_CISLO, ULICA, OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    DATUM_ZAPISU, EMAIL, TELEFON, ZNACKA)");
            lSB.AppendLine(@"  VALUES(");
            lSB.AppendLine(@"    @JEDIN, @DATUM_NARODENIA, @MENO, @PRIEZVISKO,");
            lSB.AppendLine(@"    @TITUL_PRED_MENOM, @TITUL_ZA_MENOM,");
            lSB.AppendLine(@"    @ICO, @OBCHODNE_MENO, @KRAJINA,");
            lSB.AppendLine(@"    @OBEC, @ORIENTACNE_CISLO, @PSC, @SUPISNE_CISLO, @ULICA, @OBCHODNE_MENO_BLOB,");
            lSB.AppendLine(@"    @DATUM_ZAPISU, @EMAIL, @TELEFON, @ZNACKA)");
            lSB.AppendLine(@"  MATCHING(JEDIN)");

            lCmd.CommandText = lSB.ToString();
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@JEDIN", lJEDIN);
            // Dates use the Specified flags, not the new DateTime(1, 1, 1) check used for persons.
            lCmd.Parameters.Add("@DATUM_NARODENIA", iOsoba.DatumNarodeniaSpecified ? iOsoba.DatumNarodenia : (DateTime?)null);
            lCmd.Parameters.Add("@DATUM_ZAPISU", iOsoba.DatumZapisuSpecified ? iOsoba.DatumZapisu : (DateTime?)null);
            lCmd.Parameters.Add("@MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Meno) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@PRIEZVISKO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.Priezvisko) ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@TITUL_PRED_MENOM", Common.SafeSubstring(iOsoba.TitulPredMenom ?? string.Empty, 0, 30));
            lCmd.Parameters.Add("@TITUL_ZA_MENOM", Common.SafeSubstring(iOsoba.TitulZaMenom ?? string.Empty, 0, 30));
            lCmd.Parameters.Add("@ICO", Common.SafeSubstring(iOsoba.Ico ?? string.Empty, 0, 10));
            lCmd.Parameters.Add("@OBCHODNE_MENO", Common.SafeSubstring(Common.AssureValidWin1250(iOsoba.ObchodneMeno) ?? string.Empty, 0, 250));
            lCmd.Parameters.Add("@OBCHODNE_MENO_BLOB", Common.AssureValidWin1250(iOsoba.ObchodneMeno) ?? string.Empty);
            lCmd.Parameters.Add("@EMAIL", Common.SafeSubstring(iOsoba.Email ?? string.Empty, 0, 50));
            lCmd.Parameters.Add("@TELEFON", Common.SafeSubstring(iOsoba.Telefon ?? string.Empty, 0, 25));
            lCmd.Parameters.Add("@ZNACKA", Common.SafeSubstring(iOsoba.Znacka ?? string.Empty, 0, 50));
            if (iOsoba.Adresa != null)
            {
                lCmd.Parameters.Add("@KRAJINA", Common.SafeSubstring(iOsoba.Adresa.Krajina ?? string.Empty, 0, 75));
                lCmd.Parameters.Add("@OBEC", Common.SafeSubstring(iOsoba.Adresa.Obec ?? string.Empty, 0, 50));
                lCmd.Parameters.Add("@ORIENTACNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.OrientacneCislo ?? string.Empty, 0, 10));
                lCmd.Parameters.Add("@PSC", Common.SafeSubstring(iOsoba.Adresa.Psc ?? string.Empty, 0, 10));
                lCmd.Parameters.Add("@SUPISNE_CISLO", Common.SafeSubstring(iOsoba.Adresa.SupisneCislo ?? string.Empty, 0, 10));
                lCmd.Parameters.Add("@ULICA", Common.SafeSubstring(iOsoba.Adresa.Ulica ?? string.Empty, 0, 50));
            }
            else
            {
                lCmd.Parameters.Add("@KRAJINA", string.Empty);
                lCmd.Parameters.Add("@OBEC", string.Empty);
                lCmd.Parameters.Add("@ORIENTACNE_CISLO", string.Empty);
                lCmd.Parameters.Add("@PSC", string.Empty);
                lCmd.Parameters.Add("@SUPISNE_CISLO", string.Empty);
                lCmd.Parameters.Add("@ULICA", string.Empty);
            }
            lCmd.ExecuteNonQuery();
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            // Returns the JEDIN used for the upsert, which UlozKonanie stores as the proceeding's
            // administrator.
            return lJEDIN;
        }

        /// <summary>
        /// These three helpers store the enum's underlying integer. The values in the database
        /// therefore depend on the numbering of the generated service enums.
        /// </summary>
        private int GetTyp(KonanieTyp iTyp)
        {
            return (int)iTyp;
        }

        private int GetTypPrideleniaSpravcu(TypPrideleniaSpravcu iTyp)
        {
            return (int)iTyp;
        }

        private int GetTypSpravcu(TypSpravcuNaKonani iTyp)
        {
            return (int)iTyp;
        }

        /// <summary>
        /// Downloads the court list and upserts every court in one transaction. A null list from
        /// GetZoznamSudov leaves RU_SUD untouched.
        /// </summary>
        public void AktualizujZoznamSudov()
        {
            Sud[] lSudy = GetZoznamSudov();
            // The early return happens before any connection is opened, so nothing is left to
            // close.
            if (lSudy == null) return;

            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;
            StringBuilder lSB = new StringBuilder();
            lSB.Clear();
            lSB.AppendLine(@"UPDATE OR INSERT INTO RU_SUD(ID, NAZOV) VALUES (@ID, @NAZOV)");
            // Matching on both ID and NAZOV means a court renamed under the same ID gets a second
            // row. UlozKonanie's subquery then takes a single row for that ID.
            lSB.AppendLine(@"  MATCHING (ID, NAZOV)");
            lCmd.CommandText = lSB.ToString();

            // All courts share one command and one transaction, so the list is committed as a
            // whole after the loop.
            foreach (Sud lSud in lSudy)
            {
                lCmd.Parameters.Clear();
                lCmd.Parameters.Add("@ID", lSud.id);
                lCmd.Parameters.Add("@NAZOV", lSud.nazov);
                lCmd.ExecuteNonQuery();
            }
            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
        }

        /// <summary>
        /// Runs the stored procedure SP_RU_PAROVANIE_ADRESAR in its own transaction and logs its
        /// start and end.
        /// </summary>
        public void ParujKonaniePodlaAdresara()
        {
            log.LogIt("ParujKonaniePodlaAdresara", "Začiatok párovania");

            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;

            lCmd.CommandText = @"EXECUTE PROCEDURE SP_RU_PAROVANIE_ADRESAR";
            lCmd.ExecuteNonQuery();

            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            log.LogIt("ParujKonaniePodlaAdresara", "Koniec párovania");
        }

        /// <summary>
        /// Runs SP_RU_PAROVANIE_KONANIE the same way. Execute calls it after
        /// SP_RU_PAROVANIE_ADRESAR and before the marking procedure.
        /// </summary>
        public void ParujKonaniePodlaKonania()
        {
            log.LogIt("ParujKonaniePodlaKonania", "Začiatok párovania");

            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;

            lCmd.CommandText = @"EXECUTE PROCEDURE SP_RU_PAROVANIE_KONANIE";
            lCmd.ExecuteNonQuery();

            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            log.LogIt("ParujKonaniePodlaKonania", "Koniec párovania");
        }

        /// <summary>
        /// Runs SP_RU_PAROVANIE_VYZNACENIE, the last of the three procedures in Execute, in its own
        /// committed transaction.
        /// </summary>
        public void AdresarVyznacKonkurzy()
        {
            log.LogIt("AdresarVyznacKonkurzy", "Začiatok vyznačovania");

            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;

            lCmd.CommandText = @"EXECUTE PROCEDURE SP_RU_PAROVANIE_VYZNACENIE";
            lCmd.ExecuteNonQuery();

            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            log.LogIt("AdresarVyznacKonkurzy", "Koniec vyznačovania");
        }

        /// <summary>
        /// Records the server's current timestamp under RU_LAST_EXECUTION in NASTAVENIA, creating
        /// the setting row if it is missing. It always returns true.
        /// </summary>
        public bool SetLastExecution()
        {
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;

            // MATCHING (PREMENNA) keeps a single row for this key, overwritten by each completed
            // run.
            lCmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'RU_LAST_EXECUTION')MATCHING (PREMENNA)";
            lCmd.Parameters.Clear();
            lCmd.ExecuteNonQuery();

            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            log.LogIt("SetLastExecution", string.Empty);
            return true;
        }

        /// <summary>
        /// Reads the resume date for the daily import from NASTAVENIA, using 31.12.1992 when the
        /// row is missing or its DATUM is null.
        /// </summary>
        private DateTime GetKonaniaDatumOd()
        {
            // This default is kept when no RU_KONANIA_DATUM_OD row exists. The COALESCE below
            // covers a row whose DATUM is null.
            DateTime result = new DateTime(1992, 12, 31);
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            lCmd.Transaction = lTrans;

            // The literal lets Firebird convert the fallback to a date inside the query, so
            // GetDateTime never sees null.
            lCmd.CommandText = "SELECT COALESCE(DATUM, '1992/12/31') FROM NASTAVENIA WHERE PREMENNA='RU_KONANIA_DATUM_OD'";
            FbDataReader lReader = lCmd.ExecuteReader();
            while (lReader.Read())
            {
                // Only the first row is used if the setting appears more than once.
                result = lReader.GetDateTime(0);
                break;
            }
            lReader.Close();

            lCmd.Transaction.Commit();
            lCmd.Dispose();
            lConn.Close();
            return result;
        }

        /// <summary>
        /// Stores the resume date under RU_KONANIA_DATUM_OD in its own committed transaction.
        /// ZiskajKonaniaPodlaDatumu calls it after a day's pages are saved.
        /// </summary>
        private void SetKonaniaDatumOd(DateTime iDatumOd)
        {
            FbConnection lConn = CreateAndOpenConnection();

            FbCommand lCmd = new FbCommand();
            lCmd.Connection = lConn;
            FbTransaction lTrans = lCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
            lCmd.Transaction = lTrans;

            // Upsert on PREMENNA keeps exactly one RU_KONANIA_DATUM_OD row, which
            // GetKonaniaDatumOd reads at the start of the next run.
            lCmd.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (PREMENNA, DATUM) VALUES ('RU_KONANIA_DATUM_OD', @DATUM) MATCHING (PREMENNA)";
            lCmd.Parameters.Clear();
            lCmd.Parameters.Add("@DATUM", iDatumOd);
            lCmd.ExecuteNonQuery();

            lTrans.Commit();
            lCmd.Dispose();
            lConn.Close();
        }
        #endregion

    }
}
