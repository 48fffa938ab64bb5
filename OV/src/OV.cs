/*
 * Imports gazette issues into a Firebird database and then uses them to post case-board entries
 * and to match persons. Execute drives one pass in a fixed order: a guard check, then
 * ProcessFiles, then SpracujPrehlasenia, then batched matching, then a last-run stamp.
 * ProcessFiles walks the downloaded listing, records each issue's stage in OV_FILES and opens each
 * zip, offering every XML entry to dispatchers that pick a handler by notice code and version.
 * Each handler deserializes the entry, builds its plain text and saves the notice, that text and
 * its parties in one transaction. The constructor must run first, since it loads the connection
 * settings every step uses.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using FenmeTec.IniFiles;
using FenmeTec.Log;
using FenmeTec.Xml;

namespace FenmeTec.OV
{
    /// <summary>
    /// Downloads gazette issues, stores their notices and parties, and drives case-board posting
    /// and person matching. Each public step opens and closes its own database connection.
    /// </summary>
    class OV
    {
        /// <summary>
        /// The one communication log for the run. It is also handed to the downloader and to each
        /// FileNameParser, so their entries land in the same log. The catch blocks in
        /// ParseRocnikCisloFromFileName and ProcessFile write to a local logger of their own name
        /// instead, and the other catch blocks write to this log and to a second named log.
        /// </summary>
        private CommunicationLogger Log = new CommunicationLogger(string.Empty);
        /// <summary>
        /// Filled once by LoadIniFile during construction. Every database method opens a fresh
        /// connection from these settings, so no public step shares a connection or a transaction
        /// with another. Calling any database method before the constructor has loaded the ini file
        /// would leave the path, user and password unset.
        /// </summary>
        private DatabaseConnection DBConnectionDetails = new DatabaseConnection();
        /// <summary>
        /// Built last in the constructor, with the shared log. Execute calls its DownloadFileList,
        /// and ProcessFiles walks its FTPFileList and calls DownloadFileFromWeb for each archive.
        /// After a download, the zip is looked for under OVDownloader.DownloadDir().
        /// </summary>
        private OVFTP FTP;
        /// <summary>
        /// Default ini name, combined with the executable's folder in LoadIniFile.
        /// ParsujCommandLine may replace it, and the constructor runs ParsujCommandLine before
        /// LoadIniFile, so any replacement is the name that actually gets read.
        /// </summary>
        private string IniFileName = @"OV.ini";

        /// <summary>
        /// Reads the stored processing status of one issue, keyed by year, number and publication
        /// day. When no row exists the result is Stiahnut, meaning the issue still has to be
        /// downloaded.
        /// </summary>
        public OVFilesStav GetOVFilesStav(Int16 iRok, Int16 iCislo, DateTime iDenVydania)
        {
            OVFilesStav Stav = OVFilesStav.Stiahnut;
            // Each call opens and closes its own connection, so a status read never takes part in
            // the transaction of a notice that is being saved at the same time.
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbCommand data_command = new FbCommand();
            data_command.Connection = data_conn;
            // GetDefaultTransactionBehavior(true) is used for reads here and in IsAlreadyRunning
            // and SpracujPrehlasenia. The false variant is used for every write.
            FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            data_command.Transaction = data_trans;
            // All three key columns must match. An issue with the same year and number but another
            // publication day is therefore tracked as a separate row with its own status.
            data_command.CommandText = "SELECT STAV FROM OV_FILES WHERE ROK = @ROK AND CISLO = @CISLO AND DEN_VYDANIA = @DEN_VYDANIA ROWS 1";
            data_command.Parameters.Clear();
            data_command.Parameters.Add("@ROK", iRok);
            data_command.Parameters.Add("@CISLO", iCislo);
            data_command.Parameters.Add("@DEN_VYDANIA", iDenVydania);
            FbDataReader data_reader = data_command.ExecuteReader();
            // ROWS 1 limits the result to one row, so the loop assigns at most once.
            while (data_reader.Read())
            {
                // The stored SMALLINT is cast straight to the enum. A number with no named member
                // still casts without error and then matches none of the three branches in
                // ProcessFiles, so such an issue is neither downloaded nor parsed again.
                Stav = (OVFilesStav)data_reader.GetInt16(0);
            }
            data_reader.Close();
            // The commit only ends the transaction, because this method changes nothing in the
            // database.
            data_command.Transaction.Commit();
            data_command.Dispose();
            data_conn.Close();

            return Stav;
        }

        /// <summary>
        /// Upsert keyed on (ROK, CISLO, DEN_VYDANIA), so repeated calls for one issue overwrite a
        /// single row. ZMENA records the server time of the last change. The method always returns
        /// true; database errors surface as exceptions.
        /// </summary>
        public bool SetOVFilesStav(Int16 iRok, Int16 iCislo, DateTime iDenVydania, OVFilesStav iStav)
        {
            // A separate write transaction per call. The stored status is committed before this
            // method returns, independent of any notice transaction that may fail later in the
            // same run.
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbCommand data_command = new FbCommand();
            data_command.Connection = data_conn;
            FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            data_command.Transaction = data_trans;

            StringBuilder sb = new StringBuilder();
            // Firebird's UPDATE OR INSERT updates the row whose MATCHING columns equal the given
            // values, or inserts a new row when none does. The first call for an issue therefore
            // creates its row, and later calls move its status forward or back.
            sb.AppendLine("UPDATE OR INSERT INTO OV_FILES (ROK, CISLO, DEN_VYDANIA, STAV, ZMENA)");
            sb.AppendLine("  VALUES (@ROK, @CISLO, @DEN_VYDANIA, @STAV, CURRENT_TIMESTAMP)");
            sb.AppendLine("  MATCHING (ROK, CISLO, DEN_VYDANIA)");
            data_command.CommandText = sb.ToString();
            data_command.Parameters.Clear();
            data_command.Parameters.Add("@ROK", iRok);
            data_command.Parameters.Add("@CISLO", iCislo);
            data_command.Parameters.Add("@DEN_VYDANIA", iDenVydania);
            // GetOVFilesStav reads this column back with GetInt16 and casts it to OVFilesStav.
            // Renumbering the enum members would therefore change the meaning of rows that earlier
            // runs have already stored.
            data_command.Parameters.Add("@STAV", iStav);
            data_command.ExecuteNonQuery();
            data_command.Transaction.Commit();
            data_command.Dispose();
            data_conn.Close();

            // ProcessFiles ignores this result; only an exception would stop it.
            return true;
        }

        /// <summary>
        /// Moves each listed issue through the stages Stiahnut, Stiahnute and Spracovany, and
        /// writes every transition to OV_FILES as soon as it happens. Because each stage is stored
        /// before the next one starts, an interrupted run resumes from the last stored stage of
        /// each issue on the next run.
        /// </summary>
        private bool ProcessFiles()
        {
            bool Rc = true;

            // Execute calls FTP.DownloadFileList before this method and skips it entirely when
            // that call returns an empty string.
            foreach (string Filename in FTP.FTPFileList)
            {
                // The out arguments below overwrite these three values. When the name does not
                // parse, they are not read at all.
                Int16 Rocnik = 0;
                Int16 Cislo = 0;
                DateTime Den_vydania = new DateTime();
                // Rc is reset for every listed file, so the value returned by ProcessFiles
                // reflects only the last file that reached a decision, not the whole listing.
                Rc = true;

                // Entries named "getfiles.php" (any case) and blank lines in the listing are not
                // issue archives, so they are skipped without touching OV_FILES or Rc.
                if ((!Filename.Equals("getfiles.php", StringComparison.OrdinalIgnoreCase)) & (Filename.Trim() != string.Empty))
                {
                    // An unparsable name is logged and sets Rc to false, but the loop continues
                    // with the next name. No OV_FILES row is ever written for it, so the same name
                    // fails again on every run for as long as it stays in the listing.
                    if (ParseRocnikCisloFromFileName(Filename, out Rocnik, out Cislo, out Den_vydania))
                    {
                        // The status is read again for each file on its own connection, so rows
                        // written earlier in this loop are seen. A name listed twice therefore
                        // finds the stage its first occurrence stored.
                        OVFilesStav Stav = GetOVFilesStav(Rocnik, Cislo, Den_vydania);

                        // The status drives a retry cycle. Stiahnut is also what GetOVFilesStav
                        // returns when no row exists, so a brand-new issue is downloaded. Both
                        // error states are downloaded again on every run. Stiahnute and Spracovany
                        // skip this step.
                        if ((Stav == OVFilesStav.Stiahnut) | (Stav == OVFilesStav.ChybaParsovania) | (Stav == OVFilesStav.ChybaStahovania))
                        {
                            // On failure ChybaStahovania is stored, and Rc false skips both checks
                            // below for this file. The retry is left to the next run, where the
                            // error state sends the issue through this block again.
                            Rc = FTP.DownloadFileFromWeb(Filename);
                            // The status is written right after the download, so a crash during
                            // parsing leaves the issue as Stiahnute. The next run then parses the
                            // zip without downloading it again.
                            Stav = Rc ? OVFilesStav.Stiahnute : OVFilesStav.ChybaStahovania;
                            SetOVFilesStav(Rocnik, Cislo, Den_vydania, Stav);
                        }

                        // The status can say Stiahnute while the zip is gone from the download
                        // folder. In that case the archive is fetched again instead of failing in
                        // ProcessFile.
                        if (Rc & Stav == OVFilesStav.Stiahnute & (!File.Exists(Path.Combine(OVDownloader.DownloadDir(), Filename))))
                        {
                            // Right after a successful download in the block above, the zip
                            // exists, so this block mainly runs for issues stored as Stiahnute by
                            // an earlier run whose file has since disappeared from the download
                            // folder.
                            Rc = FTP.DownloadFileFromWeb(Filename);
                            Stav = Rc ? OVFilesStav.Stiahnute : OVFilesStav.ChybaStahovania;
                            SetOVFilesStav(Rocnik, Cislo, Den_vydania, Stav);
                        }

                        // Only a downloaded zip that is present on disk is parsed. A parse failure
                        // stores ChybaParsovania, which makes the next run download and parse the
                        // issue again. Notices already committed by earlier entries of that zip
                        // stay in the database.
                        if (Rc & (Stav == OVFilesStav.Stiahnute) & File.Exists(Path.Combine(OVDownloader.DownloadDir(), Filename)))
                        {
                            // ProcessFile commits each notice on its own, so the status written
                            // next describes the archive as a whole. It does not undo or guard the
                            // notice rows that were already stored.
                            Rc = ProcessFile(Filename, Rocnik, Cislo, Den_vydania);
                            Stav = Rc ? OVFilesStav.Spracovany : OVFilesStav.ChybaParsovania;
                            // Spracovany is final for this loop: on later runs none of the three
                            // blocks matches it, so the issue is neither downloaded nor parsed
                            // again.
                            SetOVFilesStav(Rocnik, Cislo, Den_vydania, Stav);
                        }
                    }
                    else
                    {
                        Log.LogIt("ProcessFiles - ERROR", "Chyba pri parsovaní názvu súboru '" + Filename + "'.");
                        Rc = false;
                    }
                }
            }

            return Rc;
        }

        /// <summary>
        /// Expects "&lt;rocnik&gt;-&lt;cislo&gt;-&lt;yyyyMMdd&gt;.zip". For example,
        /// "2020-45-20200305.zip" splits on '-' and '.' into 2020, 45, 5 March 2020 and "zip". Year
        /// and number must both be above zero and fit Int16 (at most 32767).
        /// </summary>
        private bool ParseRocnikCisloFromFileName(string iFileName, out Int16 oRocnik, out Int16 oCislo, out DateTime oDenVydania)
        {
            try
            {
                // For example, "2020-45.zip" splits into three parts: "zip" fails the date parse
                // and the method returns false. "2020-45" splits into only two, so reading
                // Splitted[2] throws and the catch returns false. A minus sign can never reach the
                // number parses, because '-' is a separator.
                string[] Splitted = iFileName.Split(new Char[] { '-','.' });

                // The non-short-circuit & runs all three parses even when one fails.
                // Splitted[0..2] are therefore indexed before any check, and a name with fewer
                // parts throws into the catch below.
                if (Int16.TryParse(Splitted[0], out oRocnik) &
                    Int16.TryParse(Splitted[1], out oCislo) &
                    DateTime.TryParseExact(Splitted[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out oDenVydania))
                {
                    // The extension is checked only after the numbers and date parse. Any parts
                    // after the fourth are ignored, so "2020-45-20200305.zip.x" is also accepted.
                    return (
                        Splitted[3].Equals("zip", StringComparison.InvariantCultureIgnoreCase) &
                        oRocnik > 0 &
                        oCislo > 0);
                }

                // Reached when any of the three parses failed. Each failed TryParse leaves its out
                // value at zero or at the default DateTime, while the parts that did parse keep
                // their values.
                return false;
            }
            catch (Exception e)
            {
                // This local logger shadows the Log field, so exception details go to a separate
                // log and not to the communication log.
                CommunicationLogger Log = new CommunicationLogger("ProcessFile Exception");
                // Message, inner message and stack trace are written as separate entries under
                // fixed captions. Every catch block in this class uses the same layout.
                Log.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                Log.LogIt("General exception - StackTrace", e.StackTrace);

                // The out parameters must be assigned on every path. Zero values here also fail
                // the "> 0" rule, so callers see the same state as for any unparsable name.
                oRocnik = 0;
                oCislo = 0;
                oDenVydania = new DateTime();

                return false;
            }
        }

        /// <summary>
        /// Parses one issue archive. Every entry is offered to every notice dispatcher, and Rc is
        /// true only if none of them reported a failure. Any exception aborts the remaining entries
        /// and returns false, which the caller stores as ChybaParsovania.
        /// </summary>
        private bool ProcessFile(string iFilename, Int16 iRocnik, Int16 iCislo, DateTime iDenVydania)
        {
            // The archive name is logged before the file is opened, so a failure to open it still
            // leaves the name in the communication log.
            Log.LogIt("ProcessFile", iFilename);

            try
            {
                // Starts true, so an archive with no recognised entries, or with none at all,
                // still counts as processed and is stored as Spracovany.
                bool Rc = true;

                // A missing or locked file throws here. The catch turns that into false, which
                // ProcessFiles stores as ChybaParsovania.
                using (FileStream zipToOpen = File.OpenRead(Path.Combine(OVDownloader.DownloadDir(), iFilename)))
                {
                    // leaveOpen is true, so the outer using block is what closes the file stream.
                    // UTF8 is used to decode entry names inside the archive.
                    using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Read, true, Encoding.UTF8))
                    {
                        // Entries are read in the order the archive lists them. Each stored notice
                        // commits on its own, so the order only decides which notices are already
                        // saved when a later entry throws.
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            entry.Open();

                            using (Stream xmlFile = entry.Open())
                            {
                                // The entry name, not the XML content, decides KodPodania, Verzia
                                // and Type. Entries the parser rejects are skipped and do not
                                // affect Rc.
                                FileNameParser Parsed = new FileNameParser(Log, entry.Name, iRocnik, iCislo, iDenVydania);
                                // Logged for every entry, including the ones FileNameParser
                                // rejects, so the log shows the full contents of the archive
                                // alongside what was handled.
                                Log.LogIt("ProcessFile", iFilename + "\r\n" + entry.Name);

                                if (Parsed.Parsed)
                                {
                                    // StreamReader without an explicit encoding decodes as UTF-8,
                                    // falling back on a byte-order mark when one is present. The
                                    // whole entry is held in memory as one string.
                                    string Text = new StreamReader(xmlFile).ReadToEnd();

                                    // Each dispatcher returns true when the notice code or version
                                    // is not its own, so only the matching handler can turn Rc
                                    // false. The non-short-circuit &= keeps calling the rest even
                                    // after a false result.
                                    Rc &= ProcessOVDocasnaOchrana(Parsed, Text);
                                    Rc &= ProcessOVDrazba(Parsed, Text);
                                    Rc &= ProcessOVExekucieUpovedomeniaExekutorov(Parsed, Text);
                                    Rc &= ProcessOVIne(Parsed, Text);
                                    Rc &= ProcessOVKonkurz(Parsed, Text);
                                    Rc &= ProcessOVOznamenie(Parsed, Text);
                                    Rc &= ProcessOVRozsudkySudov(Parsed, Text);
                                    Rc &= ProcessOVUdajeZRegistraRegUradov(Parsed, Text);
                                    Rc &= ProcessOVZmluva(Parsed, Text);
                                    Rc &= ProcessOVUctovnaZavierka(Parsed, Text);
                                    // The codes the dispatchers compare are all different from one
                                    // another. For a given entry at most one dispatcher stores
                                    // anything, and the others return true.
                                    Rc &= ProcessOVORPodanie(Parsed, Text);
                                }
                            }
                        }
                    }
                }

                return Rc;
            }
            catch (Exception e)
            {
                // Only this local logger receives the exception here. ParujPodlaAdresara,
                // ParujPodlaVestnika and SpracujPrehlasenia write theirs to the shared log as
                // well.
                CommunicationLogger Log = new CommunicationLogger("ProcessFile Exception");
                Log.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                Log.LogIt("General exception - StackTrace", e.StackTrace);

                // false makes ProcessFiles store ChybaParsovania. The next run downloads the whole
                // archive again and offers every entry once more, including those whose notices
                // were already committed before the failure.
                return false;
            }
        }

        /// <summary>
        /// Recognises "/INI=&lt;name&gt;" case-insensitively. Up to 100 characters after the
        /// five-character prefix become the ini file name, and the last matching argument wins.
        /// </summary>
        private void ParsujCommandLine(string[] iArgs)
        {
            // GetCommandLineArgs puts the program path first, and that element is checked the same
            // way as every other argument.
            foreach (string param in iArgs)
            {
                if (param.ToUpper().StartsWith("/INI="))
                {
                    // Index 5 skips the prefix and keeps the rest in its original case. For
                    // example, "/ini=Test.ini" matches through ToUpper and yields "Test.ini".
                    IniFileName = Common.SafeSubstring(param, 5, 100);
                }
            }
        }

        /// <summary>
        /// The ini path is resolved next to the executable, not against the working directory. For
        /// example, with the default name it reads "&lt;exe dir&gt;\OV.ini".
        /// </summary>
        private void LoadIniFile()
        {
            string AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The name is appended as given, so even an absolute path passed through /INI= reaches
            // IniFile with the executable's folder in front of it.
            IniFile iniFile = new IniFile(AppPath + Path.DirectorySeparatorChar + IniFileName);

            // The database path, user name and password all come from the Settings section.
            // Nothing else in the ini file is read here.
            DBConnectionDetails.DatabasePath = iniFile.ReadString("Settings", "Database");
            DBConnectionDetails.Username = iniFile.ReadString("Settings", "User_Name");
            DBConnectionDetails.Password = iniFile.ReadString("Settings", "Password");

            // The password itself is never written to the log, only a mask.
            Log.LogIt("LoadIniFile", "Database=" + DBConnectionDetails.DatabasePath + "\r\nUser_Name=" +
              DBConnectionDetails.Username + "\r\nPassWord=********");
        }

        /// <summary>
        /// iPocet is both input and output. It goes in as the batch size for
        /// SP_OV_PAROVANIE_ADRESAR and comes out as the count the procedure reports. If the
        /// procedure returns no row, the input value is left unchanged.
        /// </summary>
        public bool ParujPodlaAdresara(ref int iPocet)
        {
            // Declared outside the try, so the catch can close a connection that had opened before
            // the failure. It stays null when opening the connection itself failed, and the catch
            // then has nothing to close.
            FbConnection data_conn = null;
            try
            {
                // The opening line logs the requested batch size and the closing line logs the
                // count the procedure reported, because iPocet is overwritten in between.
                Log.LogIt("ParujPodlaAdresara", "Začiatok párovania "  + iPocet.ToString() + " záznamov adresára.");
                data_conn = DBConnectionDetails.CreateAndOpenConnection();
                FbCommand data_command = new FbCommand();
                data_command.Connection = data_conn;
                // The false variant, the one every write in this class uses, is chosen because the
                // work done by the procedure is committed below.
                FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
                data_command.Transaction = data_trans;

                // --------------------------------------
                // Nacitanie data (adresar)
                // --------------------------------------
                data_command.CommandText = "SELECT O_POCET_ZAZNAMOV FROM SP_OV_PAROVANIE_ADRESAR(@POCET)";
                data_command.Parameters.Clear();
                // The batch size is the procedure's only argument. The procedure decides how many
                // records it actually handles and reports that number back.
                data_command.Parameters.Add("@POCET", iPocet);
                FbDataReader data_reader = data_command.ExecuteReader();
                // If several rows come back, the last O_POCET_ZAZNAMOV read is the one kept.
                while (data_reader.Read())
                {
                    int i_callback = data_reader.GetOrdinal("O_POCET_ZAZNAMOV");
                    iPocet = data_reader.GetInt32(i_callback);
                }
                data_reader.Close();
                // The commit is what keeps the procedure's work. An exception before it leaves the
                // transaction uncommitted, and the catch only closes the connection.
                data_command.Transaction.Commit();
                data_command.Dispose();
                data_conn.Close();

                Log.LogIt("ParujPodlaAdresara", "Koniec párovania. Vypárovaných " + iPocet.ToString() + " záznamov adresára.");
                // true means the procedure ran and its transaction was committed. A reported count
                // of zero is still success, and ParovanieOsob uses that zero to decide when to
                // stop.
                return true;
            }
            catch (Exception e)
            {
                if (data_conn != null)
                {
                    data_conn.Close();
                }

                Log.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                Log.LogIt("General exception - StackTrace", e.StackTrace);

                // The exception is written twice, to the communication log and to a separate
                // exception log.
                CommunicationLogger ExceptionLog = new CommunicationLogger("FileNameParser Exception");
                ExceptionLog.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    ExceptionLog.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                ExceptionLog.LogIt("General exception - StackTrace", e.StackTrace);

                // iPocet is a ref parameter assigned inside the read loop. A failure after reading
                // therefore still leaves the reported count in the caller's variable, not the
                // batch size that was passed in.
                return false;
            }
        }

        /// <summary>
        /// Same contract as ParujPodlaAdresara, but for SP_OV_PAROVANIE_OV, the gazette-side
        /// matching: batch size in, reported count out.
        /// </summary>
        public bool ParujPodlaVestnika(ref int iPocet)
        {
            FbConnection data_conn = null;
            try
            {
                // Same sequence as ParujPodlaAdresara: open a connection, run the procedure once,
                // keep the last reported count, commit and close. Only the procedure name and the
                // log wording differ.
                Log.LogIt("ParujPodlaVestnika", "Začiatok párovania " + iPocet.ToString()+ " záznamov vestníka.");
                data_conn = DBConnectionDetails.CreateAndOpenConnection();
                FbCommand data_command = new FbCommand();
                data_command.Connection = data_conn;
                FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
                data_command.Transaction = data_trans;

                // --------------------------------------
                // Nacitanie data (vestnik)
                // --------------------------------------
                data_command.CommandText = "SELECT O_POCET_ZAZNAMOV FROM SP_OV_PAROVANIE_OV(@POCET)";
                data_command.Parameters.Clear();
                data_command.Parameters.Add("@POCET", iPocet);
                FbDataReader data_reader = data_command.ExecuteReader();
                while (data_reader.Read())
                {
                    int i_callback = data_reader.GetOrdinal("O_POCET_ZAZNAMOV");
                    iPocet = data_reader.GetInt32(i_callback);
                }
                data_reader.Close();
                data_command.Transaction.Commit();
                data_command.Dispose();
                data_conn.Close();

                Log.LogIt("ParujPodlaVestnika", "Koniec párovania. Vypárovaných " + iPocet.ToString() + " záznamov vestníka.");
                return true;
            }
            catch (Exception e)
            {
                if (data_conn != null)
                {
                    data_conn.Close();
                }

                Log.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                Log.LogIt("General exception - StackTrace", e.StackTrace);

                // The exception goes to the communication log above and again to this named log,
                // as in ParujPodlaAdresara.
                CommunicationLogger ExceptionLog = new CommunicationLogger("FileNameParser Exception");
                ExceptionLog.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    ExceptionLog.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                ExceptionLog.LogIt("General exception - StackTrace", e.StackTrace);

                return false;
            }
        }

        /// <summary>
        /// The ini file is loaded before the downloader is created, so database settings are in
        /// place before any other step. A "/INI=<name>" argument is applied before the ini file
        /// is read.
        /// </summary>
        public OV()
        {
            ParsujCommandLine(Environment.GetCommandLineArgs());
            LoadIniFile();
            LoadConfig();
            // The downloader gets the shared log, so its entries appear in the same communication
            // log as those written by this class.
            FTP = new OVFTP(Log, new WSCredentials());
        }

        public bool LoadConfig()
        {
            return true;
        }

        /// <summary>
        /// Runs one full cycle: download and store new issues, post notices to case boards, match
        /// persons, then stamp the last run. When IsAlreadyRunning reports true, none of this
        /// happens and the method returns true.
        /// </summary>
        public bool Execute()
        {
            // The runtime version is logged at the start of every run, before the guard, so even a
            // run that stops right away records it.
            Log.LogIt(".NET version", Environment.Version.ToString());
            bool Res = true;

            if (!IsAlreadyRunning())
            {
                // The listing is fetched before any issue is handled. ProcessFiles then walks
                // FTP.FTPFileList.
                string ListDir = FTP.DownloadFileList();

                // An empty result from DownloadFileList skips file processing and case-board
                // posting, but person matching below still runs.
                if (ListDir != string.Empty)
                {
                    // ProcessFiles runs first, so notices from this pass are already in OV_DOV
                    // when SpracujPrehlasenia joins them to cases. The &= operator always
                    // evaluates its right side, so posting still runs after a file has failed.
                    Res &= ProcessFiles();
                    Res &= SpracujPrehlasenia();
                }

                // For the same &= reason, matching also runs after earlier failures. Its result
                // then decides, together with the other two, whether the stamp below is written.
                Res &= ParovanieOsob(50, 100, 100);

                // The last-execution stamp is written only when every step succeeded. A partial
                // failure leaves the previous stamp in place.
                if (Res)
                {
                    // SetLastExecution has no catch of its own, so a database error while stamping
                    // propagates out of Execute instead of turning into false.
                    Res &= SetLastExecution();
                }
            }

            // Written on every path, including the one where the guard stopped the run.
            Log.LogIt("Koniec komunikacie", string.Empty);

            // A run stopped by IsAlreadyRunning also returns true, so the result alone does not
            // show whether any work was done.
            return Res;
        }

        /// <summary>
        /// Alternates address-book and gazette matching batches until iPocetMinut minutes have
        /// elapsed or a round matches nothing on both sides. The deadline is checked only between
        /// rounds, so the last round can run past it. For example, Execute passes 50 minutes with
        /// batches of 100 and 100.
        /// </summary>
        public bool ParovanieOsob(int iPocetMinut, int iPocetAdresar, int iPocetVestnik)
        {
            // Starts true and can only turn false, through the &= applied to each batch result.
            bool Res = true;

            // The deadline is fixed once, before the first round. For example, a call at 10:00
            // with 50 minutes starts no new round at or after 10:50. With zero or fewer minutes
            // the condition fails at once, no round runs and the result is true.
            DateTime parovanieEnds = DateTime.Now.AddMinutes(iPocetMinut);
            // The iterator is refreshed from the clock after each round instead of being
            // incremented. The loop therefore counts wall time, not iterations.
            for (DateTime iterator = DateTime.Now; parovanieEnds.CompareTo(iterator) > 0; iterator = DateTime.Now)
            {
                // adresar
                int pocetAdresara = iPocetAdresar;
                // Each batch opens, commits and closes its own connection, so matches from earlier
                // rounds are kept even when a later round fails.
                Res &= ParujPodlaAdresara(ref pocetAdresara);

                // vestnik
                int pocetVestnika = iPocetVestnik;
                // Gazette matching runs in every round, even when address-book matching failed in
                // that same round.
                Res &= ParujPodlaVestnika(ref pocetVestnika);

                // A round that reports 0 + 0 matched records means both backlogs are empty, so
                // further rounds would do nothing.
                if ((pocetAdresara + pocetVestnika) == 0)
                {
                    break;
                }
            }

            // false if any single batch failed, even when later rounds succeeded.
            return Res;
        }

        /// <summary>
        /// Upsert keyed on PREMENNA, so NASTAVENIA keeps one 'OV_LAST_EXECUTION' row holding the
        /// latest server time.
        /// </summary>
        public bool SetLastExecution()
        {
            // Uses its own connection and write transaction. Execute calls this only after every
            // earlier step reported success.
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbCommand data_command = new FbCommand();
            data_command.Connection = data_conn;
            FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            data_command.Transaction = data_trans;
            // The timestamp and the key are both literals in the SQL text, so no parameters are
            // needed. PREMENNA is the only matching column, so this one row is updated on every
            // later run.
            data_command.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'OV_LAST_EXECUTION')MATCHING (PREMENNA)";
            data_command.Parameters.Clear();
            data_command.ExecuteNonQuery();
            data_command.Transaction.Commit();
            data_command.Dispose();
            data_conn.Close();

            Log.LogIt("SetLastExecution", string.Empty);

            return true;
        }

        /// <summary>
        /// Despite its name, this returns true for three separate stop conditions. The first is
        /// another database attachment from OV.EXE. The second is a stored database version below
        /// the build part of Exekutor.exe. The third is the presence of "!update.txt". Later checks
        /// run only when the earlier ones did not already stop execution.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            // true means stop. Each later check sits inside if (!Res), so at most one stop reason
            // is logged per call.
            bool Res = false;
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbCommand data_command = new FbCommand();
            data_command.Connection = data_conn;
            // One read transaction serves both queries and is committed only after all three
            // checks have run.
            FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
            data_command.Transaction = data_trans;
            // MON$REMOTE_PROCESS holds the client process path, so any attachment whose path
            // contains "OV.EXE" counts, excluding this one via CURRENT_CONNECTION. Firebird shows
            // non-privileged users only their own attachments in MON$ATTACHMENTS.
            data_command.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'OV.EXE'";
            // COUNT(*) always yields exactly one row, so the loop body runs once and the break
            // only makes that explicit.
            FbDataReader dataReader = data_command.ExecuteReader();
            {
                while (dataReader.Read())
                {
                    Res = (dataReader.GetInt32(0) > 0);
                    // Both outcomes are logged, so every run records whether another instance was
                    // seen.
                    Log.LogIt("IsAlreadyRunning", Res ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                    break;
                }
                dataReader.Close();
            }

            if (!Res)
            {
                // Check current database version
                int ProgramVersion = Common.GetFileVersionBuildPart(Path.Combine(@"..", @"..", "Exekutor.exe"));

                // Only the highest VERSION row is read. The program stops when that version is
                // lower than the program build, so a newer database still allows it to run.
                data_command.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                // With no DATABASE_UPDATES rows the loop never runs, and this check lets the run
                // continue.
                dataReader = data_command.ExecuteReader();
                {
                    while (dataReader.Read())
                    {
                        // For example, a stored version of 120 with a program build of 121 stops
                        // the run, while a stored 121 or 122 lets it continue.
                        if (dataReader.GetInt32(0) < ProgramVersion)
                        {
                            Res = true;
                            Log.LogIt("IsAlreadyRunning", "Database version " + dataReader.GetString(0) + " was found, communication module needs at least version " + ProgramVersion.ToString() + ". Execution will stop.");
                            break;
                        }
                    }
                }
            }

            // File.Exists resolves this relative path against the current working directory. The
            // marker is therefore looked for two folders above that directory, not above the
            // executable.
            if (!Res)
            {
                // Check if file for updating exists
                if (File.Exists(Path.Combine(@"..", @"..", @"!update.txt")))
                {
                    Res = true;
                    Log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
                }
            }

            data_command.Transaction.Commit();
            data_command.Dispose();
            data_conn.Close();

            return Res;
        }


        /// <summary>
        /// Writes one case-board entry through SP_NASTENKA_ZAPIS in its own transaction. It is
        /// committed immediately and does not depend on the caller's transaction.
        /// </summary>
        internal void InternalZapisNaNastenku(Nastenka iNastenka)
        {
            // Opened per call, so SpracujPrehlasenia opens one more connection for every entry it
            // posts.
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbCommand data_command = new FbCommand();
            data_command.Connection = data_conn;
            FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            data_command.Transaction = data_trans;
            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("EXECUTE PROCEDURE SP_NASTENKA_ZAPIS(@ZARADENIE, @DATUM, @SPISY, @POVINNY, @PREDMET, @POZNAMKA, @MAX_AGE_IN_DAYS);");
            data_command.CommandText = sb.ToString();
            data_command.Parameters.Clear();
            // SpracujPrehlasenia sets Zaradenie to "OV_DOV" and leaves MaxAgeInDays at whatever a
            // new Nastenka holds.
            data_command.Parameters.Add("@ZARADENIE", iNastenka.Zaradenie);
            data_command.Parameters.Add("@DATUM", iNastenka.Datum);
            data_command.Parameters.Add("@SPISY", iNastenka.SpisyJedin);
            data_command.Parameters.Add("@POVINNY", iNastenka.PovinnyJedin);
            // PREDMET is cut to its first 100 characters before it is passed on.
            data_command.Parameters.Add("@PREDMET", Common.SafeSubstring(iNastenka.Predmet, 0, 100));
            data_command.Parameters.Add("@POZNAMKA", iNastenka.Poznamka);
            data_command.Parameters.Add("@MAX_AGE_IN_DAYS", iNastenka.MaxAgeInDays);

            data_command.ExecuteNonQuery();

            data_command.Transaction.Commit();
            data_command.Dispose();
            data_conn.Close();
        }

        /// <summary>
        /// The entry is logged only after InternalZapisNaNastenku returns. A failed write
        /// propagates its exception and leaves no log line from here.
        /// </summary>
        protected void ZapisNaNastenku(Nastenka iNastenka)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ZARADENIE = " + iNastenka.Zaradenie);
            sb.AppendLine("SPISY.JEDIN = " + iNastenka.SpisyJedin.ToString());
            sb.AppendLine("POVINNY-ADRESAR_JEDIN = " + iNastenka.PovinnyJedin.ToString());
            // The log shows case, party, subject and note. PREDMET appears here in full, although
            // only its first 100 characters are passed to the procedure.
            sb.AppendLine("PREDMET = '" + iNastenka.Predmet + "'");
            sb.AppendLine("POZNAMKA = '" + iNastenka.Poznamka + "'");
            InternalZapisNaNastenku(iNastenka);
            Log.LogIt("ZapisNaNastenku", sb.ToString());
        }

        private bool ProcessOVRozsudkySudovObchodnyZakonnikV1(FileNameParser iParsedFilename, string iXML)
        {
            // Nothing in this handler or its save step catches exceptions. Anything thrown while
            // deserializing or saving reaches ProcessFile and fails the whole archive. The same
            // holds for every handler below.
            FenmeTec.OV.RozsudkySudov.V1.RozsudkySudovObchodnyZakonnik dokument = XmlCommon.Deserialize<FenmeTec.OV.RozsudkySudov.V1.RozsudkySudovObchodnyZakonnik>(iXML);
            // Round-trips the object through the serializer so that the plain text comes from the
            // typed fields, not from the raw input.
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVRozsudkySudovObchodnyZakonnikV1(iParsedFilename, iXML, plainText, dokument);
        }

        /// <summary>
        /// This version stores nothing: a matching notice is reported as successful without any
        /// database write.
        /// </summary>
        private bool SaveOVRozsudkySudovObchodnyZakonnikV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.RozsudkySudov.V1.RozsudkySudovObchodnyZakonnik iDokument)
        {
            return true;
        }

        /// <summary>
        /// Returns true for any entry that is not this code in XML form. Only a matching version-1
        /// entry reaches a handler.
        /// </summary>
        private bool ProcessOVRozsudkySudov(FileNameParser iParsedFilename, string iXML)
        {
            if ((iParsedFilename.KodPodania.Equals("OV_ROZSUDKY_SUDOV_OBCHODNY_ZAKONNIK", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                // Versions are compared as exact strings. A notice with any other version is not
                // stored, but still returns true, so the issue can end up marked Spracovany.
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVRozsudkySudovObchodnyZakonnikV1(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVZmluvaV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Zmluva.V1.OVZmluva dokument = XmlCommon.Deserialize<FenmeTec.OV.Zmluva.V1.OVZmluva>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            // Both the raw XML and the plain text are handed to the save step, which writes only
            // the plain text.
            return SaveOVZmluvaV1(iParsedFilename, iXML, plainText, dokument);
        }

        /// <summary>
        /// Every save handler follows the same order: the notice row first, to obtain OVJedin, then
        /// its plain text, then its parties. All of it runs in one transaction committed at the
        /// end, so an exception leaves none of it committed.
        /// </summary>
        private bool SaveOVZmluvaV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Zmluva.V1.OVZmluva iDokument)
        {
            // A connection is opened for each notice. Every row below is written through
            // data_trans, so all of them share one transaction.
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            // DBOV.Save gets only the transaction and the parsed entry name. The key it returns
            // links every later row to this notice through the OV field.
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            // One plain-text row per notice, typed TypBin.PlainText. It holds the text built from
            // the re-serialized document.
            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            // If iDokument.Dodavatel is null, the property access below throws before anything is
            // committed, and ProcessFile marks the archive as failed.
            DBOVOsoby Dodavatel = new DBOVOsoby(data_trans);
            Dodavatel.OV = OVJedin;
            Dodavatel.Vztah = VztahOsoby.Dodavatel;
            Dodavatel.Hlavny = true;
            Dodavatel.Nazov = iDokument.Dodavatel.ObchodneMenoNazov;
            Dodavatel.ICO = iDokument.Dodavatel.ICO;
            Dodavatel.Ulica = iDokument.Dodavatel.AdresaUlica;
            Dodavatel.Obec = iDokument.Dodavatel.AdresaMesto;
            Dodavatel.Stat = iDokument.Dodavatel.AdresaStat;
            Dodavatel.Save();

            // Odberatel is stored with the same fields and is also marked Hlavny, so a contract
            // has two main parties.
            DBOVOsoby Odberatel = new DBOVOsoby(data_trans);
            Odberatel.OV = OVJedin;
            Odberatel.Vztah = VztahOsoby.Odberatel;
            Odberatel.Hlavny = true;
            Odberatel.Nazov = iDokument.Odberatel.ObchodneMenoNazov;
            Odberatel.ICO = iDokument.Odberatel.ICO;
            Odberatel.Ulica = iDokument.Odberatel.AdresaUlica;
            Odberatel.Obec = iDokument.Odberatel.AdresaMesto;
            Odberatel.Stat = iDokument.Odberatel.AdresaStat;
            Odberatel.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVZmluvaDodatokV1(FileNameParser iParsedFilename, string iXML)
        {
            // Apart from their names, ProcessOVZmluvaDodatokV1 and SaveOVZmluvaDodatokV1 match the
            // contract pair line for line. They use OVZmluva and store the same supplier and
            // customer rows.
            FenmeTec.OV.Zmluva.V1.OVZmluva dokument = XmlCommon.Deserialize<FenmeTec.OV.Zmluva.V1.OVZmluva>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVZmluvaDodatokV1(iParsedFilename, iXML, plainText, dokument);
        }

        private bool SaveOVZmluvaDodatokV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Zmluva.V1.OVZmluva iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Dodavatel = new DBOVOsoby(data_trans);
            Dodavatel.OV = OVJedin;
            Dodavatel.Vztah = VztahOsoby.Dodavatel;
            Dodavatel.Hlavny = true;
            Dodavatel.Nazov = iDokument.Dodavatel.ObchodneMenoNazov;
            Dodavatel.ICO = iDokument.Dodavatel.ICO;
            Dodavatel.Ulica = iDokument.Dodavatel.AdresaUlica;
            Dodavatel.Obec = iDokument.Dodavatel.AdresaMesto;
            Dodavatel.Stat = iDokument.Dodavatel.AdresaStat;
            Dodavatel.Save();

            DBOVOsoby Odberatel = new DBOVOsoby(data_trans);
            Odberatel.OV = OVJedin;
            Odberatel.Vztah = VztahOsoby.Odberatel;
            Odberatel.Hlavny = true;
            Odberatel.Nazov = iDokument.Odberatel.ObchodneMenoNazov;
            Odberatel.ICO = iDokument.Odberatel.ICO;
            Odberatel.Ulica = iDokument.Odberatel.AdresaUlica;
            Odberatel.Obec = iDokument.Odberatel.AdresaMesto;
            Odberatel.Stat = iDokument.Odberatel.AdresaStat;
            Odberatel.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVZmluvaUzavretieInfoV1(FileNameParser iParsedFilename, string iXML)
        {
            // This version-1 form uses the ZmluvaInformaciaUzavretie class, whose parties carry a
            // Sidlo block instead of flat address fields.
            FenmeTec.OV.Zmluva.V1.ZmluvaInformaciaUzavretie dokument = XmlCommon.Deserialize<FenmeTec.OV.Zmluva.V1.ZmluvaInformaciaUzavretie>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVZmluvaUzavretieInfoV1(iParsedFilename, iXML, plainText, dokument);
        }

        /// <summary>
        /// Street number and postal code come from Sidlo here, and no ICO is set for either party.
        /// </summary>
        private bool SaveOVZmluvaUzavretieInfoV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Zmluva.V1.ZmluvaInformaciaUzavretie iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Dodavatel = new DBOVOsoby(data_trans);
            Dodavatel.OV = OVJedin;
            Dodavatel.Vztah = VztahOsoby.Dodavatel;
            Dodavatel.Hlavny = true;
            Dodavatel.Nazov = iDokument.Dodavatel.ObchodneMenoNazov;
            Dodavatel.Ulica = iDokument.Dodavatel.Sidlo.Ulica;
            Dodavatel.CisloUI = iDokument.Dodavatel.Sidlo.Cislo;
            Dodavatel.PSC = iDokument.Dodavatel.Sidlo.Psc;
            Dodavatel.Obec = iDokument.Dodavatel.Sidlo.Obec;
            Dodavatel.Stat = iDokument.Dodavatel.Sidlo.Stat;
            Dodavatel.Save();

            DBOVOsoby Odberatel = new DBOVOsoby(data_trans);
            Odberatel.OV = OVJedin;
            Odberatel.Vztah = VztahOsoby.Odberatel;
            Odberatel.Hlavny = true;
            Odberatel.Nazov = iDokument.Odberatel.ObchodneMenoNazov;
            Odberatel.Ulica = iDokument.Odberatel.Sidlo.Ulica;
            Odberatel.CisloUI = iDokument.Odberatel.Sidlo.Cislo;
            Odberatel.PSC = iDokument.Odberatel.Sidlo.Psc;
            Odberatel.Obec = iDokument.Odberatel.Sidlo.Obec;
            Odberatel.Stat = iDokument.Odberatel.Sidlo.Stat;
            Odberatel.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVZmluvaUzavretieInfoV2(FileNameParser iParsedFilename, string iXML)
        {
            // The version-2 document is still deserialized and its text built, so an exception
            // there fails the archive even though nothing would be stored.
            FenmeTec.OV.Zmluva.V2.ZmluvaInformaciaUzavretie dokument = XmlCommon.Deserialize<FenmeTec.OV.Zmluva.V2.ZmluvaInformaciaUzavretie>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            // Version 2 is only deserialized. Nothing is saved, yet it still counts as successful.
            return true;
        }

        private bool ProcessOVZmluva(FileNameParser iParsedFilename, string iXML)
        {
            if ((iParsedFilename.KodPodania.Equals("OV_ZMLUVA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVZmluvaV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_ZMLUVA_DODATOK", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVZmluvaDodatokV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_ZMLUVA_UZAVRETIE_INFO", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVZmluvaUzavretieInfoV1(iParsedFilename, iXML);
                }
                else if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVZmluvaUzavretieInfoV2(iParsedFilename, iXML);
                }
            }

            return true;
        }

        /// <summary>
        /// The NESPOPLATNENA versions and version 1 of OV_UCTOVNA_ZAVIERKA only deserialize and
        /// build the text. None of them opens a connection.
        /// </summary>
        private bool ProcessOVUctovnaZavierkaNespoplatnenaV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.UctovnaZavierka.V1.UctovnaZavierkaPodnikatelia Dokument = XmlCommon.Deserialize<FenmeTec.OV.UctovnaZavierka.V1.UctovnaZavierkaPodnikatelia>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(Dokument));
            return true;
        }

        private bool ProcessOVUctovnaZavierkaNespoplatnenaV2(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.UctovnaZavierka.V2.UctovnaZavierkaPodnikatelia Dokument = XmlCommon.Deserialize<FenmeTec.OV.UctovnaZavierka.V2.UctovnaZavierkaPodnikatelia>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(Dokument));
            return true;
        }

        private bool ProcessOVUctovnaZavierkaV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.UctovnaZavierka.V1.UctovnaZavierkaPodnikatelia Dokument = XmlCommon.Deserialize<FenmeTec.OV.UctovnaZavierka.V1.UctovnaZavierkaPodnikatelia>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(Dokument));
            return true;
        }

        private bool ProcessOVUctovnaZavierkaV2(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.UctovnaZavierka.V2.UctovnaZavierkaPodnikatelia Dokument = XmlCommon.Deserialize<FenmeTec.OV.UctovnaZavierka.V2.UctovnaZavierkaPodnikatelia>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(Dokument));

            return SaveOVUctovnaZavierkaV2(iParsedFilename, iXML, PlainText, Dokument);
        }

        /// <summary>
        /// Only the company named in Hlavicka is stored, as a single Subjekt row with its ICO and
        /// seat.
        /// </summary>
        private bool SaveOVUctovnaZavierkaV2(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.UctovnaZavierka.V2.UctovnaZavierkaPodnikatelia iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Subjekt;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Hlavicka.ObchodneMeno;
            Osoba.ICO = iDokument.Hlavicka.ICO;
            Osoba.Ulica = iDokument.Hlavicka.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Hlavicka.Sidlo.Cislo;
            Osoba.PSC = iDokument.Hlavicka.Sidlo.Psc;
            Osoba.Obec = iDokument.Hlavicka.Sidlo.Obec;
            Osoba.Stat = iDokument.Hlavicka.Sidlo.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        /// <summary>
        /// Versions 1 and 2 are accepted for both codes, but only version 2 of OV_UCTOVNA_ZAVIERKA
        /// leads to a save.
        /// </summary>
        private bool ProcessOVUctovnaZavierka(FileNameParser iParsedFilename, string iXML)
        {
            if ((iParsedFilename.KodPodania.Equals("OV_UCTOVNA_ZAVIERKA_NESPOPLATNENA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVUctovnaZavierkaNespoplatnenaV1(iParsedFilename, iXML);
                }
                else if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVUctovnaZavierkaNespoplatnenaV2(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_UCTOVNA_ZAVIERKA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVUctovnaZavierkaV1(iParsedFilename, iXML);
                }
                else if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVUctovnaZavierkaV2(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVStatnaPomocAIneProgramyPodporyV2(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Ine.V2.StatnaPomocIneProgramyPodpory dokument = XmlCommon.Deserialize<FenmeTec.OV.Ine.V2.StatnaPomocIneProgramyPodpory>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVStatnaPomocAIneProgramyPodporyV2(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVStatnaPomocAIneProgramyPodporyV2(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Ine.V2.StatnaPomocIneProgramyPodpory iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            // Providers, announcers and executors are stored as one row per list entry. The three
            // lists are iterated without a null check, so a document missing any of them throws
            // and nothing is committed.
            foreach (FenmeTec.OV.Ine.V2.ObchodneMenoSidlo Poskytovatel in iDokument.Poskytovatel)
            {
                DBOVOsoby Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Poskytovatel;
                Osoba.Nazov = Poskytovatel.ObchodneMenoNazov;
                Osoba.Ulica = Poskytovatel.Sidlo.Ulica;
                Osoba.CisloUI = Poskytovatel.Sidlo.Cislo;
                Osoba.PSC = Poskytovatel.Sidlo.Psc;
                Osoba.Obec = Poskytovatel.Sidlo.Obec;
                Osoba.Stat = Poskytovatel.Sidlo.Stat;
                Osoba.Hlavny = true;
                Osoba.Save();
            }

            // Announcers are saved without setting Hlavny, unlike providers and executors.
            foreach (FenmeTec.OV.Ine.V2.ObchodneMenoSidlo Vyhlasovatel in iDokument.Vyhlasovatel)
            {
                DBOVOsoby Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Vyhlasovatel;
                Osoba.Nazov = Vyhlasovatel.ObchodneMenoNazov;
                Osoba.Ulica = Vyhlasovatel.Sidlo.Ulica;
                Osoba.CisloUI = Vyhlasovatel.Sidlo.Cislo;
                Osoba.PSC = Vyhlasovatel.Sidlo.Psc;
                Osoba.Obec = Vyhlasovatel.Sidlo.Obec;
                Osoba.Stat = Vyhlasovatel.Sidlo.Stat;
                Osoba.Save();
            }

            // Executors are stored like providers and marked Hlavny.
            foreach (FenmeTec.OV.Ine.V2.ObchodneMenoSidlo Vykonavatel in iDokument.Vykonavatel)
            {
                DBOVOsoby Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Vykonavatel;
                Osoba.Hlavny = true;
                Osoba.Nazov = Vykonavatel.ObchodneMenoNazov;
                Osoba.Ulica = Vykonavatel.Sidlo.Ulica;
                Osoba.CisloUI = Vykonavatel.Sidlo.Cislo;
                Osoba.PSC = Vykonavatel.Sidlo.Psc;
                Osoba.Obec = Vykonavatel.Sidlo.Obec;
                Osoba.Stat = Vykonavatel.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVVyrocneSpravyV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Ine.V1.VyrocnaSprava dokument = XmlCommon.Deserialize<FenmeTec.OV.Ine.V1.VyrocnaSprava>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVVyrocneSpravyV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVVyrocneSpravyV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Ine.V1.VyrocnaSprava iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Oznamovatel;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.MenoSidlo.ObchodneMenoNazov;
            // The ICO comes from the document's own Ico, while the name and seat come from
            // MenoSidlo.
            Osoba.ICO = iDokument.Ico;
            Osoba.Ulica = iDokument.MenoSidlo.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.MenoSidlo.Sidlo.Cislo;
            Osoba.PSC = iDokument.MenoSidlo.Sidlo.Psc;
            Osoba.Obec = iDokument.MenoSidlo.Sidlo.Obec;
            Osoba.Stat = iDokument.MenoSidlo.Sidlo.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVIne(FileNameParser iParsedFilename, string iXML)
        {
            if ((iParsedFilename.KodPodania.Equals("OV_STATNA_POMOC_A_INE_PROGRAMY_PODPORY", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVStatnaPomocAIneProgramyPodporyV2(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_HOSP_SPRAVA_VYROCNA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVVyrocneSpravyV1(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessZverejnenieNavrhuZmluvyOZluceniSplynutiProjektuRozdeleniaZmluvyOCezhranicnomZluceniSplynutiV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Oznamenie.Zlucenie.V1.ZlucenieSplynutieProjektuZbierkyListin dokument =
              XmlCommon.Deserialize<FenmeTec.OV.Oznamenie.Zlucenie.V1.ZlucenieSplynutieProjektuZbierkyListin>(iXML);

            // Decoded before the plain text is built, for the same reason as in the auction
            // handlers.
            dokument.ZverejnujeText = System.Web.HttpUtility.HtmlDecode(dokument.ZverejnujeText);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveZverejnenieNavrhuZmluvyOZluceniSplynutiProjektuRozdeleniaZmluvyOCezhranicnomZluceniSplynutiV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveZverejnenieNavrhuZmluvyOZluceniSplynutiProjektuRozdeleniaZmluvyOCezhranicnomZluceniSplynutiV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Oznamenie.Zlucenie.V1.ZlucenieSplynutieProjektuZbierkyListin iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            // Only the publishing company is stored, as Oznamovatel with its ICO and seat.
            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Oznamovatel;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Spolocnost.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Spolocnost.Ico;
            Osoba.Ulica = iDokument.Spolocnost.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Spolocnost.Sidlo.Cislo;
            Osoba.PSC = iDokument.Spolocnost.Sidlo.Psc;
            Osoba.Obec = iDokument.Spolocnost.Sidlo.Obec;
            Osoba.Stat = iDokument.Spolocnost.Sidlo.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupuV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Oznamenie.V1.OznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupu dokument =
              XmlCommon.Deserialize<FenmeTec.OV.Oznamenie.V1.OznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupu>(iXML);

            // Unlike the merger notice, nothing here is HTML-decoded before the text is built.
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupuV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupuV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Oznamenie.V1.OznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupu iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            // The joint-stock company is always stored, as AkciovaSpolocnost. Shareholder rows
            // follow only for the blocks that are present.
            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.AkciovaSpolocnost;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.AkciovaSpolocnost.ObchodneMenoNazov;
            Osoba.ICO = iDokument.AkciovaSpolocnost.Ico;
            Osoba.Ulica = iDokument.AkciovaSpolocnost.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.AkciovaSpolocnost.Sidlo.Cislo;
            Osoba.PSC = iDokument.AkciovaSpolocnost.Sidlo.Psc;
            Osoba.Obec = iDokument.AkciovaSpolocnost.Sidlo.Obec;
            Osoba.Stat = iDokument.AkciovaSpolocnost.Sidlo.Stat;
            Osoba.Save();

            // These optional shareholder blocks each store one more party row.
            if (iDokument.VacsinovyAkcionarFO != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Akcionar;
                // FyzickaOsoba true marks a natural person, so titles, name parts and birth date
                // are filled instead of Nazov and ICO.
                Osoba.FyzickaOsoba = true;
                Osoba.TitulPred = iDokument.VacsinovyAkcionarFO.Meno.TitulPred;
                Osoba.Meno = iDokument.VacsinovyAkcionarFO.Meno.Meno;
                Osoba.Priezvisko = iDokument.VacsinovyAkcionarFO.Meno.Priezvisko;
                Osoba.TitulZa = iDokument.VacsinovyAkcionarFO.Meno.TitulZa;
                Osoba.Ulica = iDokument.VacsinovyAkcionarFO.Bydlisko.Ulica;
                Osoba.CisloUI = iDokument.VacsinovyAkcionarFO.Bydlisko.Cislo;
                Osoba.PSC = iDokument.VacsinovyAkcionarFO.Bydlisko.Psc;
                Osoba.Obec = iDokument.VacsinovyAkcionarFO.Bydlisko.Obec;
                Osoba.Stat = iDokument.VacsinovyAkcionarFO.Bydlisko.Stat;
                Osoba.DatumNarodenia = iDokument.VacsinovyAkcionarFO.DatumNarodenia;
                Osoba.Hlavny = true;
                Osoba.Save();
            }

            if (iDokument.VacsinovyAkcionarPO != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Akcionar;
                // A legal-entity shareholder has FyzickaOsoba false and carries Nazov and ICO like
                // the company. When both blocks are present, two Akcionar rows are stored.
                Osoba.FyzickaOsoba = false;
                Osoba.Nazov = iDokument.VacsinovyAkcionarPO.ObchodneMenoNazov;
                Osoba.ICO = iDokument.VacsinovyAkcionarPO.Ico;
                Osoba.Ulica = iDokument.VacsinovyAkcionarPO.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.VacsinovyAkcionarPO.Sidlo.Cislo;
                Osoba.PSC = iDokument.VacsinovyAkcionarPO.Sidlo.Psc;
                Osoba.Obec = iDokument.VacsinovyAkcionarPO.Sidlo.Obec;
                Osoba.Stat = iDokument.VacsinovyAkcionarPO.Sidlo.Stat;
                Osoba.Hlavny = true;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVOznamenie(FileNameParser iParsedFilename, string iXML)
        {
            if ((iParsedFilename.KodPodania.Equals("OV_ZVER_NAVR_ZML_ZLU_SPLY_PROJ_CEZ_ZLU_SPLY", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessZverejnenieNavrhuZmluvyOZluceniSplynutiProjektuRozdeleniaZmluvyOCezhranicnomZluceniSplynutiV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_OZNAM_VYPLATE_PROTIPLNENIA_AKCIE", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOznamenieOVyplateProtiplneniaZaAkcieNaZakladeUplatneniaPravaVykupuV1(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVDrazbaSudnyExekutorV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Drazba.V1.SudnyExekutor dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V1.SudnyExekutor>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaSudnyExekutorV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaSudnyExekutorV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V1.SudnyExekutor iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            // The executor row sets no Hlavny. In this handler only substitute executors are
            // marked as main.
            Osoba.Vztah = VztahOsoby.Exekutor;
            // Title, first name and surname are joined with single spaces into one name field. A
            // missing title leaves a leading space.
            Osoba.Nazov = string.Join(" ", new string[] {
                iDokument.hlavicka.exekutor.titul,
                iDokument.hlavicka.exekutor.meno,
                iDokument.hlavicka.exekutor.priezvisko
            });
            Osoba.Ulica = iDokument.hlavicka.exekutor.ulica;
            Osoba.PSC = iDokument.hlavicka.exekutor.psc;
            Osoba.Obec = iDokument.hlavicka.exekutor.obec;
            // The executor row carries only the joined name, street, postal code and town.
            Osoba.Save();

            // The optional lists are checked for null before iterating, so a notice without them
            // stores only the executor.
            if (iDokument.hlavicka.zastupujuci_exekutor != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.SudnyExekutorHlavickaZastupujuci_exekutor VlastnikOsoba in iDokument.hlavicka.zastupujuci_exekutor)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.ExekutorZastupca;
                    Osoba.Hlavny = true;
                    Osoba.Nazov = string.Join(" ", new string[] {
                        VlastnikOsoba.titul,
                        VlastnikOsoba.meno,
                        VlastnikOsoba.priezvisko
                    });
                    Osoba.Ulica = VlastnikOsoba.ulica;
                    Osoba.PSC = VlastnikOsoba.psc;
                    Osoba.Obec = VlastnikOsoba.obec;
                    Osoba.Save();
                }
            }

            if (iDokument.hlavicka.vlastnik != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.SudnyExekutorHlavickaVlastnik VlastnikOsoba in iDokument.hlavicka.vlastnik)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Povinny;
                    // Owners bring only a name and one sidlo value. The address therefore goes
                    // whole into Sidlo instead of into street, postal code and town.
                    Osoba.Nazov = VlastnikOsoba.meno;
                    Osoba.Sidlo = VlastnikOsoba.sidlo;
                    Osoba.Save();
                }
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaV2(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Drazba.V2.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V2.Drazba>(iXML);
            // Text fields are HTML-decoded before serializing, so the stored plain text holds the
            // decoded characters. For example, "&amp;" becomes "&".
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaV2(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaV2(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V2.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            // The auctioneer is stored first and marked Hlavny. Proposers, bidders and the notary
            // follow without it.
            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            // Proposers and bidders are read from CeleMeno, which holds a company name, an ICO and
            // a Sidlo block.
            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V2.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V2.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            // The notary is stored as a person: leading title, first name, surname and trailing
            // title instead of Nazov, and no ICO.
            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaDodatokV1(FileNameParser iParsedFilename, string iXML)
        {
            // The addendum is read with the version-1 Drazba class, while the main and repeated
            // auction notices use version 2.
            FenmeTec.OV.Drazba.V1.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V1.Drazba>(iXML);
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaDodatokV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaDodatokV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V1.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaUpustenieV1(FileNameParser iParsedFilename, string iXML)
        {
            // Cancellation notices are deserialized and decoded exactly like the addendum. The
            // difference lies in the save step.
            FenmeTec.OV.Drazba.V1.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V1.Drazba>(iXML);
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaUpustenieV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaUpustenieV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V1.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            // Here the auctioneer is stored with Hlavny false; the other auction handlers store it
            // as true.
            Osoba.Hlavny = false;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaZmarenieV1(FileNameParser iParsedFilename, string iXML)
        {
            // Read and decoded the same way as the addendum and cancellation notices, with the
            // version-1 class.
            FenmeTec.OV.Drazba.V1.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V1.Drazba>(iXML);
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaZmarenieV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaZmarenieV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V1.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaOpakovanaV2(FileNameParser iParsedFilename, string iXML)
        {
            // The repeated auction uses the version-2 class, as the main voluntary auction notice
            // does, and is saved the same way.
            FenmeTec.OV.Drazba.V2.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V2.Drazba>(iXML);
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaOpakovanaV2(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaOpakovanaV2(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V2.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V2.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V2.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaOpakovanaVysledokV1(FileNameParser iParsedFilename, string iXML)
        {
            // The result of a repeated auction is read with the version-1 class and saved like the
            // addendum.
            FenmeTec.OV.Drazba.V1.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V1.Drazba>(iXML);
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaOpakovanaVysledokV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaOpakovanaVysledokV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V1.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaOznamenieDobrovolnaVysledokV1(FileNameParser iParsedFilename, string iXML)
        {
            // The plain result notice follows the same version-1 path as the result of a repeated
            // auction.
            FenmeTec.OV.Drazba.V1.Drazba dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.V1.Drazba>(iXML);
            dokument.Predmet = System.Web.HttpUtility.HtmlDecode(dokument.Predmet);
            dokument.PredmetOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetOpis);
            dokument.PredmetStavOpis = System.Web.HttpUtility.HtmlDecode(dokument.PredmetStavOpis);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaOznamenieDobrovolnaVysledokV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaOznamenieDobrovolnaVysledokV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.V1.Drazba iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));

            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Drazobnik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Drazobnik.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Drazobnik.Ico;
            Osoba.Ulica = iDokument.Drazobnik.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Drazobnik.Sidlo.Cislo;
            Osoba.PSC = iDokument.Drazobnik.Sidlo.Psc;
            Osoba.Obec = iDokument.Drazobnik.Sidlo.Obec;
            Osoba.Stat = iDokument.Drazobnik.Sidlo.Stat;
            Osoba.Save();

            if (iDokument.Navrhovatelia != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaNavrhovatel DrazbaNavrhovatel in iDokument.Navrhovatelia)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Nazov = DrazbaNavrhovatel.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaNavrhovatel.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaNavrhovatel.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaNavrhovatel.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaNavrhovatel.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaNavrhovatel.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaNavrhovatel.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Licitatori != null)
            {
                foreach (FenmeTec.OV.Drazba.V1.DrazbaLicitator DrazbaLicitator in iDokument.Licitatori)
                {
                    Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Licitator;
                    Osoba.Nazov = DrazbaLicitator.CeleMeno.ObchodneMenoNazov;
                    Osoba.ICO = DrazbaLicitator.CeleMeno.Ico;
                    Osoba.Ulica = DrazbaLicitator.CeleMeno.Sidlo.Ulica;
                    Osoba.CisloUI = DrazbaLicitator.CeleMeno.Sidlo.Cislo;
                    Osoba.PSC = DrazbaLicitator.CeleMeno.Sidlo.Psc;
                    Osoba.Obec = DrazbaLicitator.CeleMeno.Sidlo.Obec;
                    Osoba.Stat = DrazbaLicitator.CeleMeno.Sidlo.Stat;
                    Osoba.Save();
                }
            }

            if (iDokument.Notar != null)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Notar;
                Osoba.TitulPred = iDokument.Notar.CeleMeno.TitulPred;
                Osoba.Meno = iDokument.Notar.CeleMeno.Meno;
                Osoba.Priezvisko = iDokument.Notar.CeleMeno.Priezvisko;
                Osoba.TitulZa = iDokument.Notar.CeleMeno.TitulZa;
                Osoba.Ulica = iDokument.Notar.Sidlo.Ulica;
                Osoba.CisloUI = iDokument.Notar.Sidlo.Cislo;
                Osoba.PSC = iDokument.Notar.Sidlo.Psc;
                Osoba.Obec = iDokument.Notar.Sidlo.Obec;
                Osoba.Stat = iDokument.Notar.Sidlo.Stat;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazbaSpravcaDane2V2(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Drazba.SpravcaDane.V2.DrazbaSpravcaDane dokument = XmlCommon.Deserialize<FenmeTec.OV.Drazba.SpravcaDane.V2.DrazbaSpravcaDane>(iXML);
            // Only ZverejnujeText is HTML-decoded for this notice; the other fields go into the
            // text as deserialized.
            dokument.ZverejnujeText = System.Web.HttpUtility.HtmlDecode(dokument.ZverejnujeText);

            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));

            return SaveOVDrazbaSpravcaDane2V2(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVDrazbaSpravcaDane2V2(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Drazba.SpravcaDane.V2.DrazbaSpravcaDane iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            // The publishing authority becomes one Oznamovatel row, and no ICO is set.
            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Oznamovatel;
            Osoba.Hlavny = true;
            // The object[] overload calls ToString on each part, so Typ does not have to be a
            // string.
            Osoba.Nazov = string.Join(" ", new object[] {
                iDokument.Typ,
                iDokument.Nazov
            });
            Osoba.Ulica = iDokument.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Sidlo.Cislo;
            Osoba.PSC = iDokument.Sidlo.Psc;
            Osoba.Obec = iDokument.Sidlo.Obec;
            Osoba.Stat = iDokument.Sidlo.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVDrazba(FileNameParser iParsedFilename, string iXML)
        {
            // Each notice code is compared case-insensitively, and only XML entries are handled.
            // Codes listed here with one version accept only that version.
            if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_SUDNY_EXEKUTOR", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDrazbaSudnyExekutorV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaV2(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA_DODATOK", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaDodatokV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA_UPUSTENIE", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaUpustenieV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA_ZMARENIE", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaZmarenieV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA_OPAKOVANA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaOpakovanaV2(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA_OPAKOVANA_VYSLEDOK", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaOpakovanaVysledokV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_OZNAMENIE_DOBROVOLNA_VYSLEDOK", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDrazbaOznamenieDobrovolnaVysledokV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_DRAZBA_SPRAVCA_DANE_2", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("2"))
                {
                    return ProcessOVDrazbaSpravcaDane2V2(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVUdajeZRegistraRegUradovV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.UdajZRegistraRegistrovychUradov.V1.UdajZRegistraRegistrovychUradov dokument = XmlCommon.Deserialize<FenmeTec.OV.UdajZRegistraRegistrovychUradov.V1.UdajZRegistraRegistrovychUradov>(iXML);
            string PlainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVUdajeZRegistraRegUradovV1(iParsedFilename, iXML, PlainText, dokument);
        }

        private bool SaveOVUdajeZRegistraRegUradovV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.UdajZRegistraRegistrovychUradov.V1.UdajZRegistraRegistrovychUradov iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Subjekt;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.NAZOV;
            Osoba.ICO = iDokument.ICO;
            // The register notice gives its seat as one SIDLO value, assigned whole instead of
            // being split into address parts.
            Osoba.Sidlo = iDokument.SIDLO;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVUdajeZRegistraRegUradov(FileNameParser iParsedFilename, string iXML)
        {
            // The code, type and version must all match here in a single condition. Any other
            // version falls through to true.
            if (
                (iParsedFilename.KodPodania.Equals("OV_UDAJE_Z_REGISTRA_REGISTROVYCH_URADOV", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml)
                && iParsedFilename.Verzia.Equals("1")
                )
            {
                return ProcessOVUdajeZRegistraRegUradovV1(iParsedFilename, iXML);
            }

            return true;
        }

        private bool ProcessOVKonkurzARestruktV1(FileNameParser iParsedFilename, string iXML)
        {
            // This handler and the proceedings handler below share the KonkurzARestrukt class and
            // save the debtor with identical code.
            FenmeTec.OV.Konkurz.V1.KonkurzARestrukt dokument = XmlCommon.Deserialize<FenmeTec.OV.Konkurz.V1.KonkurzARestrukt>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVKonkurzARestruktV1(iParsedFilename, iXML, plainText, dokument);
        }

        private bool SaveOVKonkurzARestruktV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Konkurz.V1.KonkurzARestrukt iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Dlznik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Dlznik.Nazov;
            Osoba.ICO = iDokument.Dlznik.ICO;
            Osoba.Ulica = iDokument.Dlznik.Ulica;
            // Dlznik keeps the house number in CisloUl, which is mapped to CisloUI.
            Osoba.CisloUI = iDokument.Dlznik.CisloUl;
            Osoba.PSC = iDokument.Dlznik.Psc;
            Osoba.Obec = iDokument.Dlznik.Obec;
            Osoba.Stat = iDokument.Dlznik.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVKonkurzyOznamenieZacatieKonianiaOZruseniBezLikvidacieV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Konkurz.V1.KonkurzARestrukt dokument = XmlCommon.Deserialize<FenmeTec.OV.Konkurz.V1.KonkurzARestrukt>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVKonkurzyOznamenieZacatieKonianiaOZruseniBezLikvidacieV1(iParsedFilename, iXML, plainText, dokument);
        }

        private bool SaveOVKonkurzyOznamenieZacatieKonianiaOZruseniBezLikvidacieV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Konkurz.V1.KonkurzARestrukt iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Dlznik;
            Osoba.Hlavny = true;
            Osoba.Nazov = iDokument.Dlznik.Nazov;
            Osoba.ICO = iDokument.Dlznik.ICO;
            Osoba.Ulica = iDokument.Dlznik.Ulica;
            Osoba.CisloUI = iDokument.Dlznik.CisloUl;
            Osoba.PSC = iDokument.Dlznik.Psc;
            Osoba.Obec = iDokument.Dlznik.Obec;
            Osoba.Stat = iDokument.Dlznik.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVKonkurzyAVyrovnaniaV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.Konkurz.V1.KonkurzyAVyrovnania dokument = XmlCommon.Deserialize<FenmeTec.OV.Konkurz.V1.KonkurzyAVyrovnania>(iXML);
            // Only SudZverejnuje is HTML-decoded before the text is built.
            dokument.SudZverejnuje = System.Web.HttpUtility.HtmlDecode(dokument.SudZverejnuje);

            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVKonkurzyAVyrovnaniaV1(iParsedFilename, iXML, plainText, dokument);
        }

        private bool SaveOVKonkurzyAVyrovnaniaV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Konkurz.V1.KonkurzyAVyrovnania iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Dlznik;
            Osoba.Hlavny = true;
            // Name, ICO and seat sit at the document root here rather than in a Dlznik block, but
            // the row is still stored as Dlznik.
            Osoba.Nazov = iDokument.ObchodneMenoNazov;
            Osoba.ICO = iDokument.Ico;
            Osoba.Ulica = iDokument.Sidlo.Ulica;
            Osoba.CisloUI = iDokument.Sidlo.Cislo;
            Osoba.PSC = iDokument.Sidlo.Psc;
            Osoba.Obec = iDokument.Sidlo.Obec;
            Osoba.Stat = iDokument.Sidlo.Stat;
            Osoba.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVKonkurz(FileNameParser iParsedFilename, string iXML)
        {
            // Three codes map to three handlers, each only in version 1. The third code compared
            // begins with OB_B_ rather than OV_ and is matched as written, ignoring case.
            if ((iParsedFilename.KodPodania.Equals("OV_KONKURZY_A_RESTRUKT", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVKonkurzARestruktV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_OZNAMENIE_ZACATIE_KONANIA_O_ZRUS_BEZ_LIKV", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVKonkurzyOznamenieZacatieKonianiaOZruseniBezLikvidacieV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OB_B_KONKURZY_A_VYROVNANIA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVKonkurzyAVyrovnaniaV1(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVExekutoriUpovedomeniaExekutorovV1(FileNameParser iParsedFilename, string iXML)
        {
            // The published namespace ends in "1.x". It is rewritten to "1.2" before
            // deserializing, so the document maps onto the 1.2 classes. The stored XML keeps the
            // rewritten namespace too.
            iXML = iXML.Replace("http://schemas.gov.sk/form/00166073.MSSR_OV_Upovedomenie_o_exekucii/1.x", "http://schemas.gov.sk/form/00166073.MSSR_OV_Upovedomenie_o_exekucii/1.2");
            FenmeTec.OV.Exekucie.UpovedomeniaExekutorov.V1.MSSR_OV_Upovedomenie_o_exekucii dokument = XmlCommon.Deserialize<FenmeTec.OV.Exekucie.UpovedomeniaExekutorov.V1.MSSR_OV_Upovedomenie_o_exekucii>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVExekutoriUpovedomeniaExekutorovV1(iParsedFilename, iXML, plainText, dokument);
        }

        private bool SaveOVExekutoriUpovedomeniaExekutorovV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.Exekucie.UpovedomeniaExekutorov.V1.MSSR_OV_Upovedomenie_o_exekucii iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            DBOVOsoby Osoba = new DBOVOsoby(data_trans);
            Osoba.OV = OVJedin;
            Osoba.Vztah = VztahOsoby.Exekutor;
            // string.Join turns null parts into empty strings but keeps their separators. For
            // example, with no prefix or affix the name becomes " Ján Novák ".
            Osoba.Nazov = string.Join(" ", new string[] {
                iDokument.Executor.Prefix,
                iDokument.Executor.GivenName,
                iDokument.Executor.FamilyName,
                iDokument.Executor.Affix
            });
            // The executor's address carries no state, so Stat is not set. The obligors below
            // leave it unset too.
            Osoba.Ulica = iDokument.Executor.PhysicalAddress.StreetName;
            Osoba.CisloUI = iDokument.Executor.PhysicalAddress.BuildingNumber;
            Osoba.PSC = iDokument.Executor.PhysicalAddress.PostalCode;
            Osoba.Obec = iDokument.Executor.PhysicalAddress.Municipality;
            Osoba.Save();

            // Obligors are iterated without a null check, unlike the optional lists in the auction
            // handlers.
            foreach (FenmeTec.OV.Exekucie.UpovedomeniaExekutorov.V1.MSSR_OV_Upovedomenie_o_exekuciiObligatory Dlznik in iDokument.Obligatory)
            {
                Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Povinny;
                Osoba.Hlavny = true;
                // Each obligor is stored as a main Povinny row with its name.
                Osoba.Nazov = Dlznik.ObligatoryName;
                // The obligor's identifier goes through ParseObligatoryId rather than being
                // assigned to a single field.
                Osoba.ParseObligatoryId(Dlznik.ObligatoryId);
                Osoba.Ulica = Dlznik.ObligatoryPhysicalAddress.ObligatoryStreetName;
                Osoba.CisloUI = Dlznik.ObligatoryPhysicalAddress.ObligatoryBuildingNumber;
                Osoba.PSC = Dlznik.ObligatoryPhysicalAddress.ObligatoryPostalCode;
                Osoba.Obec = Dlznik.ObligatoryPhysicalAddress.ObligatoryMunicipality;
                Osoba.Save();
            }

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVExekucieUpovedomeniaExekutorov(FileNameParser iParsedFilename, string iXML)
        {
            // This code is compared case-insensitively like the others, even though its form
            // differs from the OV_ codes.
            if ((iParsedFilename.KodPodania.Equals("UPVS_00166073.MSSR_OV_Upovedomenie_o_exekucii", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVExekutoriUpovedomeniaExekutorovV1(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVORPodanieV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.OR.V1.ORPodanie dokument = XmlCommon.Deserialize<FenmeTec.OV.OR.V1.ORPodanie>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVORPodanieV1(iParsedFilename, iXML, plainText, dokument);
        }

        /// <summary>
        /// OR filings store the notice and its plain text only. No party rows are written.
        /// </summary>
        private bool SaveOVORPodanieV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.OR.V1.ORPodanie iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVORPodaniaV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.OR.V1.ORPodania dokument = XmlCommon.Deserialize<FenmeTec.OV.OR.V1.ORPodania>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVORPodaniaV1(iParsedFilename, iXML, plainText, dokument);
        }

        /// <summary>
        /// The list variant, ORPodania, is saved the same way, with no party rows.
        /// </summary>
        private bool SaveOVORPodaniaV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.OR.V1.ORPodania iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            BIN.Save();

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        private bool ProcessOVORPodanie(FileNameParser iParsedFilename, string iXML)
        {
            if ((iParsedFilename.KodPodania.Equals("OV_OR_PODANIE", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVORPodanieV1(iParsedFilename, iXML);
                }
            }
            else if ((iParsedFilename.KodPodania.Equals("OV_OR_PODANIE_ZBL_ZOZNAM", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVORPodaniaV1(iParsedFilename, iXML);
                }
            }

            return true;
        }

        private bool ProcessOVDocasnaOchranaV1(FileNameParser iParsedFilename, string iXML)
        {
            FenmeTec.OV.SudnyManazment.V1.Dokument dokument = XmlCommon.Deserialize<FenmeTec.OV.SudnyManazment.V1.Dokument>(iXML);
            string plainText = XmlCommon.ParseAllStringsFromXML(XmlCommon.Serialize(dokument));
            return SaveOVDocasnaOchranaV1(iParsedFilename, iXML, plainText, dokument);
        }

        /// <summary>
        /// Stores a temporary-protection notice. When the debtor has a non-blank name, only the
        /// debtor is stored as a party. Otherwise every applicant is stored instead, so a notice
        /// never gets both.
        /// </summary>
        private bool SaveOVDocasnaOchranaV1(FileNameParser iParsedFilename, string iXML, string iPlainText, FenmeTec.OV.SudnyManazment.V1.Dokument iDokument)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbTransaction data_trans = data_conn.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            long OVJedin = DBOV.Save(data_trans, iParsedFilename);

            DBOVBin BIN = new DBOVBin(data_trans);
            BIN.OV = OVJedin;
            BIN.Typ = TypBin.PlainText;
            BIN.Obsah = iPlainText;
            // The plain text is stored here as in the other handlers. The full text built by
            // GetPlneZnenie goes only into OV_DOV.
            BIN.Save();

            // The name is trimmed only for this test, and the stored Nazov keeps its spaces. A
            // null Nazov throws here.
            if (iDokument.Dlznik.Nazov.Trim() != string.Empty)
            {
                DBOVOsoby Osoba = new DBOVOsoby(data_trans);
                Osoba.OV = OVJedin;
                Osoba.Vztah = VztahOsoby.Oznamovatel;
                Osoba.Hlavny = true;
                Osoba.Nazov = iDokument.Dlznik.Nazov;
                Osoba.ICO = iDokument.Dlznik.ICO;
                Osoba.Ulica = iDokument.Dlznik.Ulica;
                Osoba.CisloUI = iDokument.Dlznik.CisloUl;
                Osoba.PSC = iDokument.Dlznik.Psc;
                Osoba.Obec = iDokument.Dlznik.Obec;
                Osoba.Stat = iDokument.Dlznik.Stat;
                Osoba.Save();
            }
            // This condition is the exact negation of the one above, so exactly one of the two
            // blocks runs.
            if (iDokument.Dlznik.Nazov.Trim() == string.Empty)
            {
                // The applicant list is iterated without a null check, so a document with a blank
                // debtor and no applicants throws.
                foreach (FenmeTec.OV.SudnyManazment.V1.DokumentNavrhovatel Navrhovatel in iDokument.Navrhovatelia)
                {
                    DBOVOsoby Osoba = new DBOVOsoby(data_trans);
                    Osoba.OV = OVJedin;
                    Osoba.Vztah = VztahOsoby.Navrhovatel;
                    Osoba.Hlavny = true;
                    Osoba.Nazov = Navrhovatel.Nazov;
                    Osoba.ICO = Navrhovatel.ICO;
                    Osoba.Ulica = Navrhovatel.Ulica;
                    Osoba.CisloUI = Navrhovatel.CisloUl;
                    Osoba.PSC = Navrhovatel.Psc;
                    Osoba.Obec = Navrhovatel.Obec;
                    Osoba.Stat = Navrhovatel.Stat;
                    Osoba.Save();
                }
            }

            // UlozXML runs before the commit, so the generic notice, plain text, parties and the
            // OV_DOV rows become visible together.
            UlozXML(data_trans, iParsedFilename, iXML, iDokument);

            data_trans.Commit();
            data_conn.Close();

            return true;
        }

        /// <summary>
        /// Maps known phrases in the full text to a status label. The checks are case-insensitive
        /// and the first match wins. With no match the result is an empty string.
        /// </summary>
        private string GetStav(string iText)
        {
            // For example, a full text containing this sentence in lower case still matches. The
            // first label is returned even when a later phrase is present too.
            if (iText.IndexOf("POSKYTOL DOČASNÚ OCHRANU.", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return "Dočasná ochrana pred veriteľmi";
            }
            // The phrase is matched literally, including the spaced-out letters and the double
            // spaces. A single-spaced text will not match.
            if (iText.IndexOf("dočasná  ochrana  z a n i k l a", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return "Zrušenie dočasnej ochrany pred veriteľmi";
            }
            if (iText.IndexOf("Zrušuje dočasnú ochranu podnikateľa:", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return "Zrušenie dočasnej ochrany pred veriteľmi súdom";
            }
            return string.Empty;
        }

        /// <summary>
        /// Assembles the readable full text in a fixed order: publication number, file number,
        /// header, "rozhodol" plus decision, instruction, notice, court and date, then issuer.
        /// Empty sections are skipped, but the file-number, court and issuer lines are always
        /// written.
        /// </summary>
        private string GetPlneZnenie(FileNameParser iParsedFilename, FenmeTec.OV.SudnyManazment.V1.Dokument obj)
        {
            StringBuilder sb = new StringBuilder();
            // CisloZverejnenia from the parsed entry name opens the text.
            sb.AppendLine(iParsedFilename.CisloZverejnenia);
            // The file-number line is written even when SpisovaZnacka is empty, and then holds
            // just the caption.
            sb.AppendLine("Spisová značka: " + obj.Autor.SpisovaZnacka);
            if (string.IsNullOrEmpty(obj.Text.Hlavicka) == false)
            {
                sb.AppendLine(obj.Text.Hlavicka);
            }
            if (string.IsNullOrEmpty(obj.Text.Rozhodnutie) == false)
            {
                // "rozhodol" is written on its own line before the decision, and only when a
                // decision is present.
                sb.AppendLine("rozhodol");
                sb.AppendLine(obj.Text.Rozhodnutie);
            }
            if (string.IsNullOrEmpty(obj.Text.Poucenie) == false)
            {
                sb.AppendLine(obj.Text.Poucenie);
            }
            if (string.IsNullOrEmpty(obj.Text.Oznam) == false)
            {
                sb.AppendLine(obj.Text.Oznam);
            }
            // Court and date share one line. DatumVydania is concatenated as it is, so its text
            // form depends on its own type.
            sb.AppendLine(obj.Autor.Sud + " dňa " + obj.DatumVydania);
            // Issuer and VydalFN are joined with a comma. When both are empty, the line holds only
            // the comma and the space.
            sb.AppendLine(obj.Autor.Vydal + ", " + obj.Autor.VydalFN);

            return sb.ToString();
        }

        /// <summary>
        /// Builds the day file name from the publication date. For example, 5 March 2020 gives
        /// "dov200305.xml".
        /// </summary>
        private string GetSubor(FileNameParser iParsedFilename)
        {
            // The two-digit year, month and day form the middle part, so every notice from one
            // publication day maps to the same name.
            return string.Join(string.Empty, new string[] {
                "dov",
                iParsedFilename.DenVydania.ToString("yyMMdd"),
                ".xml"
            });
        }

        /// <summary>
        /// Stores a temporary-protection notice in OV_DOV and its source XML in OV_DOV_FILES, using
        /// the caller's transaction, so both are committed or lost together with the person rows.
        /// The full XML is also written to the log first.
        /// </summary>
        private bool UlozXML(FbTransaction iTrans, FileNameParser iParsedFilename, string iXML, FenmeTec.OV.SudnyManazment.V1.Dokument obj)
        {
            // The full XML is logged under a caption that includes the entry's file name.
            Log.LogIt("UlozXML - " + iParsedFilename.Filename, iXML);
            FbCommand data_command = new FbCommand();
            // The command uses the caller's connection and transaction and is neither committed
            // nor disposed here. The caller's commit and close end both.
            data_command.Connection = iTrans.Connection;
            data_command.Transaction = iTrans;

            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("UPDATE OR INSERT INTO OV_DOV (JEDIN, IMPORTOVANE, CISLO, ICO, DATUM, DATUM_OPISU, NAZOV,");
            sb.AppendLine("                              ULICA, PSC, MESTO, SUD, PLNE_ZNENIE, STAV, ZDROJ, DATUM_EXPORT, SUBOR)");
            // UPDATE OR INSERT assigns every listed column on update too. A matching row therefore
            // gets a new JEDIN from OV_DOV_ID and a fresh IMPORTOVANE each time the notice is
            // saved again.
            sb.AppendLine("                      VALUES (NEXT VALUE FOR OV_DOV_ID, CURRENT_TIMESTAMP, @CISLO, @ICO, @DATUM, @DATUM_OPISU, @NAZOV,");
            sb.AppendLine("                              @ULICA, @PSC, @MESTO, @SUD, @PLNE_ZNENIE, @STAV, @ZDROJ, @DATUM_EXPORT, @SUBOR)");
            // A notice is matched on (CISLO, ZDROJ, SUBOR). The same file number in the same issue
            // and day updates the existing row instead of adding another.
            sb.AppendLine("  MATCHING (CISLO, ZDROJ, SUBOR)");
            data_command.CommandText = sb.ToString();
            data_command.Parameters.Clear();
            data_command.Parameters.Add("@CISLO", obj.Autor.SpisovaZnacka);
            // Trimming turns an ICO made only of spaces into an empty string, which the C.ICO <>
            // '' filter in SpracujPrehlasenia then excludes. A null ICO throws here.
            data_command.Parameters.Add("@ICO", obj.Dlznik.ICO.Trim());
            data_command.Parameters.Add("@DATUM", obj.DatumVydania);
            // DATUM_OPISU is the issue's publication day. SpracujPrehlasenia later uses it as the
            // date of the case-board entry.
            data_command.Parameters.Add("@DATUM_OPISU", iParsedFilename.DenVydania);
            // Each text column is cut to its own width: 250 for the name, 100 for street and town,
            // 10 for the postal code and 50 for the court.
            data_command.Parameters.Add("@NAZOV", Common.SafeSubstring(obj.Dlznik.Nazov, 0, 250));
            // Street and house number are joined with a space and cut to 100 characters. For
            // example, "Hlavná" and "12" give "Hlavná 12".
            data_command.Parameters.Add("@ULICA", Common.SafeSubstring(string.Join(" ", new string[] {
                obj.Dlznik.Ulica,
                obj.Dlznik.CisloUl
            }), 0, 100));
            data_command.Parameters.Add("@PSC", Common.SafeSubstring(obj.Dlznik.Psc, 0, 10));
            data_command.Parameters.Add("@MESTO", Common.SafeSubstring(obj.Dlznik.Obec, 0, 100));
            data_command.Parameters.Add("@SUD", Common.SafeSubstring(obj.Autor.Sud, 0, 50));
            string PlneZnenie = GetPlneZnenie(iParsedFilename, obj);
            // The full text is stored uncut and also feeds GetStav below.
            data_command.Parameters.Add("@PLNE_ZNENIE", PlneZnenie);
            // The status is derived from the assembled full text, not from the raw XML, so only
            // wording that reaches GetPlneZnenie can set it.
            data_command.Parameters.Add("@STAV", Common.SafeSubstring(GetStav(PlneZnenie), 0, 50));
            // For example, issue 45 of 2020 gives "Vestnik45/2020". The value is cut to 30
            // characters.
            data_command.Parameters.Add("@ZDROJ", Common.SafeSubstring("Vestnik" + iParsedFilename.Cislo.ToString() + "/" + iParsedFilename.Rocnik.ToString(), 0, 30));
            // DATUM_EXPORT and DATUM_OPISU both hold the publication day.
            data_command.Parameters.Add("@DATUM_EXPORT", iParsedFilename.DenVydania);
            data_command.Parameters.Add("@SUBOR", GetSubor(iParsedFilename));
            data_command.ExecuteNonQuery();

            sb.Clear();
            // OV_DOV_FILES is written with the same command and transaction, right after the
            // notice row.
            sb.AppendLine("UPDATE OR INSERT INTO OV_DOV_FILES (JEDIN, IMPORTOVANE, SUBOR, XML)");
            sb.AppendLine("                            VALUES (NEXT VALUE FOR OV_DOV_FILES_ID, CURRENT_TIMESTAMP, @SUBOR, @XML)");
            // SUBOR depends only on the publication day, so all notices of one day share one
            // OV_DOV_FILES row. Each save replaces its XML with that of the notice just processed.
            sb.AppendLine("  MATCHING (SUBOR)");
            data_command.CommandText = sb.ToString();
            data_command.Parameters.Clear();
            // This is the same SUBOR value passed for OV_DOV above, so the notice row and the
            // day's file row share that value.
            data_command.Parameters.Add("@SUBOR", GetSubor(iParsedFilename));
            data_command.Parameters.Add("@XML", iXML);
            data_command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Sets ZVYRAZNIT to 1 for one OV_DOV row. The "ZVYRAZNIT = 0" condition makes repeated
        /// calls for the same row change nothing.
        /// </summary>
        private void ZvyrazniZaznam(long iJedin)
        {
            FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
            FbCommand data_command = new FbCommand();
            data_command.Connection = data_conn;
            FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
            data_command.Transaction = data_trans;

            StringBuilder sb = new StringBuilder();
            sb.Clear();
            // A notice matched to several cases is flagged by its first posting. The later calls
            // find ZVYRAZNIT already at 1 and change nothing.
            sb.AppendLine("UPDATE OV_DOV SET ZVYRAZNIT = 1 WHERE JEDIN = @JEDIN AND ZVYRAZNIT = 0");
            data_command.CommandText = sb.ToString();
            data_command.Parameters.Clear();
            data_command.Parameters.Add("@JEDIN", iJedin);
            data_command.ExecuteNonQuery();

            data_command.Transaction.Commit();
            data_command.Dispose();
            data_conn.Close();
        }

        /// <summary>
        /// Posts an OV_DOV notice to the case board for every case whose party's ICO matches a
        /// stored notice, subject to the relationship, flag and delivery-date filters in the query.
        /// Each matched row is also flagged in OV_DOV.
        /// </summary>
        private bool SpracujPrehlasenia()
        {
            try
            {
                // This read connection stays open for the whole loop, while each posting and each
                // flag opens and closes one more. Two connections are therefore open at a time.
                FbConnection data_conn = DBConnectionDetails.CreateAndOpenConnection();
                FbCommand data_command = new FbCommand();
                data_command.Connection = data_conn;
                FbTransaction data_trans = data_command.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(true));
                data_command.Transaction = data_trans;

                StringBuilder sb = new StringBuilder();
                sb.Clear();
                // Each row pairs one case party with one notice. A notice that matches parties in
                // several cases therefore yields several rows and several postings.
                sb.AppendLine("SELECT A.SPIS, A.ADRESAR, C.DATUM_OPISU, C.PLNE_ZNENIE, C.STAV, C.JEDIN");
                sb.AppendLine("  FROM SPISY_POV A");
                sb.AppendLine("  JOIN ADRESAR B ON B.JEDIN = A.ADRESAR");
                sb.AppendLine("  JOIN SPISY D ON D.JEDIN = A.SPIS");
                sb.AppendLine("  JOIN OV_DOV C ON C.ICO = B.ICO");
                // This is a LEFT JOIN, but the WHERE condition on E.DORUCENE rejects rows where E
                // is missing. In effect, only cases that have a matching SPISY_POVERENIA row are
                // posted.
                sb.AppendLine("  LEFT JOIN SPISY_POVERENIA E ON E.SPISY = A.SPIS AND E.TYP = 1");
                // BIN_AND(A.HLAVA, 4) = 4 tests a single bit. For example, HLAVA 5 or 12 passes,
                // while 3 or 8 does not.
                sb.AppendLine("  WHERE A.VZTAH = 1 AND BIN_AND(A.HLAVA, 4) = 4 AND");
                // Only cases whose SPISY_POVERENIA delivery date is after the fixed cut-off
                // written in the query are posted.
                sb.AppendLine("        E.DORUCENE > DATE '2020/3/12' AND");
                // Rows with an empty ICO are excluded, since the join on ICO would otherwise pair
                // every party without an ICO with every such notice.
                sb.AppendLine("        C.ICO <> ''");
                data_command.CommandText = sb.ToString();
                data_command.Parameters.Clear();
                FbDataReader data_reader = data_command.ExecuteReader();
                // The query does not exclude rows already posted or flagged, so each run submits
                // every matching pair again. What SP_NASTENKA_ZAPIS does with repeats is decided
                // inside the procedure.
                while (data_reader.Read())
                {
                    Nastenka N = new Nastenka();
                    // The entry date is the issue's publication day, the subject is the stored
                    // status label and the note is the full text.
                    N.Datum = data_reader.GetDateTime(data_reader.GetOrdinal("DATUM_OPISU"));
                    N.SpisyJedin = data_reader.GetInt64(data_reader.GetOrdinal("SPIS"));
                    N.PovinnyJedin = data_reader.GetInt64(data_reader.GetOrdinal("ADRESAR"));
                    N.Zaradenie = "OV_DOV";
                    // GetStav stores an empty string when no phrase matched, so the subject can be
                    // empty.
                    N.Predmet = data_reader.GetString(data_reader.GetOrdinal("STAV"));
                    N.Poznamka = data_reader.GetString(data_reader.GetOrdinal("PLNE_ZNENIE"));

                    // Each posting and flag is committed on its own connection while this read
                    // transaction stays open. An exception partway through leaves the earlier
                    // postings committed.
                    ZapisNaNastenku(N);

                    // The row is flagged only after the posting returns. If the posting throws,
                    // the row stays unflagged and the loop ends in the catch.
                    ZvyrazniZaznam(data_reader.GetInt64(data_reader.GetOrdinal("JEDIN")));
                };
                data_reader.Close();
                // Committing the read transaction only ends the query. The postings and flags were
                // already committed on their own.
                data_command.Transaction.Commit();
                data_command.Dispose();
                data_conn.Close();

                return true;
            }
            catch (Exception e)
            {
                // false keeps Execute from writing the last-execution stamp for this run.
                Log.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                Log.LogIt("General exception - StackTrace", e.StackTrace);

                CommunicationLogger ExceptionLog = new CommunicationLogger("FileNameParser Exception");
                ExceptionLog.LogIt("General exception - Message", e.Message);

                if (e.InnerException != null)
                {
                    ExceptionLog.LogIt("General exception - InnerException.Message", e.InnerException.Message);
                }

                ExceptionLog.LogIt("General exception - StackTrace", e.StackTrace);

                return false;
            }
        }

        private bool ProcessOVDocasnaOchrana(FileNameParser iParsedFilename, string iXML)
        {
            // This is the only dispatcher whose handler also writes OV_DOV, the table
            // SpracujPrehlasenia reads.
            if ((iParsedFilename.KodPodania.Equals("OV_DOCASNA_OCHRANA", StringComparison.OrdinalIgnoreCase)) & (iParsedFilename.Type == FileType.Xml))
            {
                if (iParsedFilename.Verzia.Equals("1"))
                {
                    return ProcessOVDocasnaOchranaV1(iParsedFilename, iXML);
                }
            }

            return true;
        }
    }
}
