/*
 * Copies rows from a set of WEB_EXPORT_* sources in a Firebird database into matching MySQL
 * tables, upserting each row so that reruns overwrite rows instead of duplicating them. The
 * constructor loads both sets of connection details from WebExport.ini. Execute then checks
 * IsAlreadyRunning, clears old logs, runs the seven Export methods in a fixed order and stamps a
 * last-update time in MySQL. Each Export method opens fresh connections into the shared MySqlCon
 * and ExekutorCon fields, streams the Firebird rows through one reused parameterised MySQL
 * command, and closes both connections in its finally block. Failures are logged and turned into a
 * false return, which Execute does not inspect.
 */
using System;
using System.Text;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using System.Data;
using System.Security.Cryptography;
using FenmeTec.IniFiles;
using System.Windows.Forms;
using FenmeTec.Log;

namespace FenmeTec.WebExport
{
    /// <summary>
    /// Holds the two live connections and their settings as instance state, so the Export methods
    /// must run one at a time. Each one replaces MySqlCon and ExekutorCon and closes them when it
    /// is done.
    /// </summary>
    class WebExportModule
    {

        /// <summary>
        /// Firebird connection, rebuilt by every CreateAndOpenExekutor call and closed by
        /// CloseAndDisconnectExekutor. The Export methods use it directly for their commands and
        /// transactions.
        /// </summary>
        FbConnection ExekutorCon;
        /// <summary>
        /// MySQL connection, rebuilt by every CreateAndOpenMySQL call and closed by
        /// CloseAndDisconnectMySQL. ZapisLastUpdate and every Export method write through it.
        /// </summary>
        MySqlConnection MySqlCon;

        /// <summary>
        /// Firebird settings. The constructor fills DatabasePath, UserName and Password from the
        /// ini file, while ServerName and Port keep whatever values a new ExekutorConnection starts
        /// with.
        /// </summary>
        ExekutorConnection ExekutorConDetails = new ExekutorConnection();
        /// <summary>
        /// MySQL settings. The constructor fills all four parts from the MySQL section of the ini
        /// file.
        /// </summary>
        MySQLServerConnection MySqlConDetails = new MySQLServerConnection();

        /// <summary>
        /// Shared logger for progress and export errors. The connection methods create their own
        /// named loggers for connection failures instead of using this one.
        /// </summary>
        CommunicationLogger log = new CommunicationLogger("");

        private string BuildExekutorConnectionString()
        {
            // Joins the Firebird settings with fixed options: SQL dialect 3, UTF8 charset, and
            // pooling with a 15 second connection lifetime. Both CreateAndOpenExekutor and
            // IsAlreadyRunning build their connections from this string.
            string ConnectionString = "User=" + ExekutorConDetails.UserName +
                                ";Password=" + ExekutorConDetails.Password +
                                ";Database=" + ExekutorConDetails.DatabasePath +
                                ";DataSource=" + ExekutorConDetails.ServerName +
                                ";Port=" + ExekutorConDetails.Port +
                                ";Dialect=3;Charset=UTF8;Role=;Connection lifetime=15;Pooling=true;Packet Size=8192;ServerType=0";

            return ConnectionString;
        }

        private bool CreateAndOpenExekutor()
        {
            // A new FbConnection is created on every call, so the State check below sees a
            // connection that has not been opened yet, and Open always runs. Any earlier object
            // held in the field is simply replaced.
            ExekutorCon = new FbConnection(BuildExekutorConnectionString());
            try
            {
                if (!(ExekutorCon.State == ConnectionState.Open))
                {
                    ExekutorCon.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The local logger shadows the shared field, so an open failure is written to a
                // separate FirebirdConnection log. The false return makes the calling Export
                // method skip its work.
                CommunicationLogger log = new CommunicationLogger("FirebirdConnection");
                log.LogIt("CreateAndOpenExekutor()", ex.ToString());
                return false;
            }
        }

        private bool CloseAndDisconnectExekutor()
        {
            // This call is not wrapped in a try, so an error while closing propagates to the
            // caller, unlike in CloseAndDisconnectMySQL.
            ExekutorCon.Close();
            return true;
        }

        private string BuildMySQLConnectionString()
        {
            // Builds the MySQL connection string from the four ini values, with no extra options
            // and a trailing semicolon.
            string ConnectionString = "SERVER=" + MySqlConDetails.ServerName +
                                ";DATABASE=" + MySqlConDetails.DatabaseName +
                                ";UID=" + MySqlConDetails.UserName +
                                ";PASSWORD=" + MySqlConDetails.Password + ";";

            return ConnectionString;
        }

        /// <summary>
        /// Concatenates user name, salt and password in that order, encodes the result as UTF-8 and
        /// hashes it with MD5. The 16-byte digest comes back as 32 uppercase hex characters.
        /// ExportWebPristupy uses this to store HESLO in hashed form.
        /// </summary>
        private string GetMD5(string iUserName, string iSalt, string iPassword)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(iUserName + iSalt + iPassword));

            //Create a new Stringbuilder to collect the bytes  
            //and create a string.  
            StringBuilder sBuilder = new StringBuilder();

            //Loop through each byte of the hashed data   
            //and format each one as a hexadecimal string.  
            for (int i = 0; i < data.Length; i++)
            {
                // The x2 format gives two lowercase hex digits per byte, padded with a leading
                // zero: 10 becomes 0a and 171 becomes ab. The uppercase step on return then turns
                // ab into AB.
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString().ToUpper();
        }

        private bool CreateAndOpenMySQL()
        {
            // Same pattern as CreateAndOpenExekutor: a fresh connection replaces the field on each
            // call. Progress lines go to the shared log before and after Open.
            MySqlCon = new MySqlConnection(BuildMySQLConnectionString());
            try
            {
                if (!(MySqlCon.State == ConnectionState.Open))
                {
                    log.LogIt("Pripojenie k databáze MySQL", "");
                    MySqlCon.Open();
                    log.LogIt("Pripojenie k databáze MySQL", "Úspešne pripojené.");
                }
                return true;
            }
            catch (Exception ex)
            {
                // The local logger shadows the shared field, so this failure goes to a separate
                // MySQLConnection log, and the caller receives false.
                CommunicationLogger log = new CommunicationLogger("MySQLConnection");
                log.LogIt("CreateAndOpenMySQL()", ex.ToString());
                return false;
            }
        }

        private bool CloseAndDisconnectMySQL()
        {
            try
            {
                // Only MySqlException is caught below. Any other exception from Close reaches the
                // caller.
                MySqlCon.Close();
                return true;
            }
            catch (MySqlException ex)
            {
                CommunicationLogger log = new CommunicationLogger("MySQLConnection");
                log.LogIt("CloseAndDisconnectMySQL()", ex.ToString());
                return false;
            }
        }

        private bool ExportAdresar()
        {
            // The non-short-circuit & runs both openers even when the first one fails, so both
            // connection attempts are made and logged. If either returns false, the whole block is
            // skipped and the method still returns true.
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // Upsert: MySQL inserts the row, or, when the row would clash with an existing
                // primary or unique key, updates the listed columns instead. JEDIN is not in the
                // update list, so a matched row keeps its JEDIN, and running the export twice
                // leaves one row per key.
                Query.AppendLine("INSERT INTO ADRESAR (JEDIN, NAZOV_UPLNY, NAZOV_DLHY, MENO, PRIEZVISKO,");
                Query.AppendLine("RODNE_CISLO, DATUM_NARODENIA, ICO)");
                Query.AppendLine("VALUES (@JEDIN, @NAZOV_UPLNY, @NAZOV_DLHY, @MENO, @PRIEZVISKO,");
                Query.AppendLine("@RODNE_CISLO, @DATUM_NARODENIA, @ICO)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE NAZOV_UPLNY=@NAZOV_UPLNY, NAZOV_DLHY=@NAZOV_DLHY,");
                Query.AppendLine("MENO=@MENO, PRIEZVISKO=@PRIEZVISKO, RODNE_CISLO=@RODNE_CISLO,");
                Query.AppendLine("DATUM_NARODENIA=@DATUM_NARODENIA, ICO=@ICO");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_ADRESAR");

                // The MySQL command is built once and re-executed for every source row with fresh
                // parameter values.
                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                // The argument passed here becomes the command text, but the SELECT below replaces
                // it before the command runs. Only Connection, Transaction and the later
                // CommandText affect the query.
                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                // The Firebird read runs inside a transaction begun on the connection that was
                // just opened.
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                // ExecuteReader runs before the try. An error here is therefore not logged by this
                // method, and the finally block that closes the reader and connections does not
                // run for it.
                var DataReader = CommandE.ExecuteReader();

                try
                {
                // Rows are streamed one at a time, and each Firebird row is written to MySQL
                // before the next one is read. A failure midway leaves the earlier rows already
                // upserted.
                while (DataReader.Read())
                {
                    // Echoes the row's values to the console for tracing. This has no effect on
                    // what is written.
                    Console.WriteLine(DataReader["JEDIN"]);
                    Console.WriteLine(DataReader["NAZOV_UPLNY"]);
                    Console.WriteLine(DataReader["NAZOV_DLHY"]);
                    Console.WriteLine(DataReader["MENO"]);
                    Console.WriteLine(DataReader["PRIEZVISKO"]);
                    Console.WriteLine(DataReader["RODNE_CISLO"]);
                    Console.WriteLine(DataReader["DATUM_NARODENIA"]);
                    Console.WriteLine(DataReader["ICO"]);

                    // Clearing is needed because the command is reused. Without it, the previous
                    // row's parameters would stay and a second set with the same names would be
                    // added.
                    CommandM.Parameters.Clear();
                    // Each value goes across as the object the Firebird reader returns, with no
                    // conversion here, so a DBNull field is sent to MySQL as NULL.
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@NAZOV_UPLNY", DataReader["NAZOV_UPLNY"]);
                    CommandM.Parameters.AddWithValue("@NAZOV_DLHY", DataReader["NAZOV_DLHY"]);
                    CommandM.Parameters.AddWithValue("@MENO", DataReader["MENO"]);
                    CommandM.Parameters.AddWithValue("@PRIEZVISKO", DataReader["PRIEZVISKO"]);
                    CommandM.Parameters.AddWithValue("@RODNE_CISLO", DataReader["RODNE_CISLO"]);
                    CommandM.Parameters.AddWithValue("@DATUM_NARODENIA", DataReader["DATUM_NARODENIA"]);
                    CommandM.Parameters.AddWithValue("@ICO", DataReader["ICO"]);

                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    // Any failure in the row loop is logged to the shared log and reported as
                    // false. The finally block still runs before the value is returned.
                    log.LogIt("ExportAdresar()", ex.ToString());
                    return false;
                }
                finally
                {
                    // Runs on both success and failure, closing the reader first, then MySQL, then
                    // Firebird.
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            // This line is reached both after a successful copy and when a connection failed to
            // open, so a true result alone does not prove that rows were copied.
            return true;
        }

        private bool ExportSpisy()
        {
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // Same upsert form as ExportAdresar over the case-file columns: on a key clash,
                // every column except JEDIN is refreshed.
                Query.AppendLine("INSERT INTO SPISY (JEDIN,ROK,CISLO,CISLO_TEXT,");
                Query.AppendLine("URAD,OPRAVNENY,POVINNY,ISTINA,POVERENIE_DATUM,");
                Query.AppendLine("OPRAVNENY_ZASTUPENY,POVINNY_ZASTUPENY,");
                Query.AppendLine("POVERENIE_ADRESAR,POVERENIE_CISLO,POVERENIE_ER,NAVRH_ZO_DNA,");
                Query.AppendLine("PODANIE_DATUM,VYBAVENY,DATUM_UKONCENIA,POVERENIE_VRATENE,");
                Query.AppendLine("UPOVEDOMENIE_DORUCENE,UPOVEDOMENIE_DT_DORUCENE,SUCINNOST_DI,");
                Query.AppendLine("SUCINNOST_SOCIALNA_POISTOVNA,SUCINNOST_DANOVY_URAD,");
                Query.AppendLine("SUCINNOST_BANKY,SUCINNOST_KATASTER,SPLATKOVY_KALENDAR,");
                Query.AppendLine("EX_ZRAZKAMI_ZO_MZDY,EX_PRIKAZANIM_POHLADAVKY,EX_PREDAJOM_HNUTELNYCH_VECI,");
                Query.AppendLine("EX_PREDAJOM_CENNYCH_PAPIEROV,EX_PREDAJOM_NEHNUTELNOSTI,");
                Query.AppendLine("EX_PREDAJOM_PODNIKU,SUCINNOST_INA,POVERENIE_DORUCENE,SUDNE_TROVY,");
                Query.AppendLine("NAHRADA_VYDAVKOV,NAHRADA_CASU,POPLATOK_ZA_OVERENIE,");
                Query.AppendLine("VYMAHANY_NAROK_OPRAVNENY_CELKOVY,");
                Query.AppendLine("VYMOZENE_NA_NAROK_OPRAVNENEHO,");
                Query.AppendLine("VYMAHANY_NAROK_OPRAVNENY_ZOSTATOK)");
                Query.AppendLine("VALUES");
                Query.AppendLine("(@JEDIN,@ROK,@CISLO,@CISLO_TEXT,");
                Query.AppendLine("@URAD,@OPRAVNENY,@POVINNY,@ISTINA,@POVERENIE_DATUM,");
                Query.AppendLine("@OPRAVNENY_ZASTUPENY,@POVINNY_ZASTUPENY,");
                Query.AppendLine("@POVERENIE_ADRESAR,@POVERENIE_CISLO,@POVERENIE_ER,@NAVRH_ZO_DNA,");
                Query.AppendLine("@PODANIE_DATUM,@VYBAVENY,@DATUM_UKONCENIA,@POVERENIE_VRATENE,");
                Query.AppendLine("@UPOVEDOMENIE_DORUCENE,@UPOVEDOMENIE_DT_DORUCENE,@SUCINNOST_DI,");
                Query.AppendLine("@SUCINNOST_SOCIALNA_POISTOVNA,@SUCINNOST_DANOVY_URAD,");
                Query.AppendLine("@SUCINNOST_BANKY,@SUCINNOST_KATASTER,@SPLATKOVY_KALENDAR,");
                Query.AppendLine("@EX_ZRAZKAMI_ZO_MZDY,@EX_PRIKAZANIM_POHLADAVKY,@EX_PREDAJOM_HNUTELNYCH_VECI,");
                Query.AppendLine("@EX_PREDAJOM_CENNYCH_PAPIEROV,@EX_PREDAJOM_NEHNUTELNOSTI,");
                Query.AppendLine("@EX_PREDAJOM_PODNIKU,@SUCINNOST_INA,@POVERENIE_DORUCENE,@SUDNE_TROVY,");
                Query.AppendLine("@NAHRADA_VYDAVKOV,@NAHRADA_CASU,@POPLATOK_ZA_OVERENIE,");
                Query.AppendLine("@VYMAHANY_NAROK_OPRAVNENY_CELKOVY,");
                Query.AppendLine("@VYMOZENE_NA_NAROK_OPRAVNENEHO,");
                Query.AppendLine("@VYMAHANY_NAROK_OPRAVNENY_ZOSTATOK)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE");
                Query.AppendLine("ROK=@ROK,CISLO=@CISLO,CISLO_TEXT=@CISLO_TEXT,");
                Query.AppendLine("URAD=@URAD,OPRAVNENY=@OPRAVNENY,POVINNY=@POVINNY,ISTINA=@ISTINA,POVERENIE_DATUM=@POVERENIE_DATUM,");
                Query.AppendLine("OPRAVNENY_ZASTUPENY=@OPRAVNENY_ZASTUPENY,POVINNY_ZASTUPENY=@POVINNY_ZASTUPENY,");
                Query.AppendLine("POVERENIE_ADRESAR=@POVERENIE_ADRESAR,POVERENIE_CISLO=@POVERENIE_CISLO,POVERENIE_ER=@POVERENIE_ER,NAVRH_ZO_DNA=@NAVRH_ZO_DNA,");
                Query.AppendLine("PODANIE_DATUM=@PODANIE_DATUM,VYBAVENY=@VYBAVENY,DATUM_UKONCENIA=@DATUM_UKONCENIA,POVERENIE_VRATENE=@POVERENIE_VRATENE,");
                Query.AppendLine("UPOVEDOMENIE_DORUCENE=@UPOVEDOMENIE_DORUCENE,UPOVEDOMENIE_DT_DORUCENE=@UPOVEDOMENIE_DT_DORUCENE,SUCINNOST_DI=@SUCINNOST_DI,");
                Query.AppendLine("SUCINNOST_SOCIALNA_POISTOVNA=@SUCINNOST_SOCIALNA_POISTOVNA,SUCINNOST_DANOVY_URAD=@SUCINNOST_DANOVY_URAD,");
                Query.AppendLine("SUCINNOST_BANKY=@SUCINNOST_BANKY,SUCINNOST_KATASTER=@SUCINNOST_KATASTER,SPLATKOVY_KALENDAR=@SPLATKOVY_KALENDAR,");
                Query.AppendLine("EX_ZRAZKAMI_ZO_MZDY=@EX_ZRAZKAMI_ZO_MZDY,EX_PRIKAZANIM_POHLADAVKY=@EX_PRIKAZANIM_POHLADAVKY,EX_PREDAJOM_HNUTELNYCH_VECI=@EX_PREDAJOM_HNUTELNYCH_VECI,");
                Query.AppendLine("EX_PREDAJOM_CENNYCH_PAPIEROV=@EX_PREDAJOM_CENNYCH_PAPIEROV,EX_PREDAJOM_NEHNUTELNOSTI=@EX_PREDAJOM_NEHNUTELNOSTI,");
                Query.AppendLine("EX_PREDAJOM_PODNIKU=@EX_PREDAJOM_PODNIKU,SUCINNOST_INA=@SUCINNOST_INA,POVERENIE_DORUCENE=@POVERENIE_DORUCENE,SUDNE_TROVY=@SUDNE_TROVY,");
                Query.AppendLine("NAHRADA_VYDAVKOV=@NAHRADA_VYDAVKOV,NAHRADA_CASU=@NAHRADA_CASU,POPLATOK_ZA_OVERENIE=@POPLATOK_ZA_OVERENIE,");
                Query.AppendLine("VYMAHANY_NAROK_OPRAVNENY_CELKOVY=@VYMAHANY_NAROK_OPRAVNENY_CELKOVY,");
                Query.AppendLine("VYMOZENE_NA_NAROK_OPRAVNENEHO=@VYMOZENE_NA_NAROK_OPRAVNENEHO,");
                Query.AppendLine("VYMAHANY_NAROK_OPRAVNENY_ZOSTATOK=@VYMAHANY_NAROK_OPRAVNENY_ZOSTATOK");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_SPISY");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                // As in the other exports, the SELECT runs inside a transaction begun on the
                // freshly opened Firebird connection.
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                var DataReader = CommandE.ExecuteReader();

                try
                {
                while (DataReader.Read())
                {
                    Console.WriteLine(DataReader["JEDIN"]);
                    Console.WriteLine(DataReader["CISLO_TEXT"]);

                    CommandM.Parameters.Clear();
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@ROK", DataReader["ROK"]);
                    CommandM.Parameters.AddWithValue("@CISLO", DataReader["CISLO"]);
                    CommandM.Parameters.AddWithValue("@CISLO_TEXT", DataReader["CISLO_TEXT"]);
                    CommandM.Parameters.AddWithValue("@URAD", DataReader["URAD"]);
                    CommandM.Parameters.AddWithValue("@OPRAVNENY", DataReader["OPRAVNENY"]);
                    CommandM.Parameters.AddWithValue("@OPRAVNENY_ZASTUPENY", DataReader["OPRAVNENY_ZASTUPENY"]);
                    CommandM.Parameters.AddWithValue("@POVINNY", DataReader["POVINNY"]);
                    CommandM.Parameters.AddWithValue("@POVINNY_ZASTUPENY", DataReader["POVINNY_ZASTUPENY"]);
                    CommandM.Parameters.AddWithValue("@ISTINA", DataReader["ISTINA"]);
                    CommandM.Parameters.AddWithValue("@POVERENIE_DATUM", DataReader["POVERENIE_DATUM"]);
                    CommandM.Parameters.AddWithValue("@POVERENIE_ADRESAR", DataReader["POVERENIE_ADRESAR"]);
                    CommandM.Parameters.AddWithValue("@POVERENIE_CISLO", DataReader["POVERENIE_CISLO"]);
                    CommandM.Parameters.AddWithValue("@POVERENIE_ER", DataReader["POVERENIE_ER"]);
                    CommandM.Parameters.AddWithValue("@NAVRH_ZO_DNA", DataReader["NAVRH_ZO_DNA"]);
                    CommandM.Parameters.AddWithValue("@PODANIE_DATUM", DataReader["PODANIE_DATUM"]);
                    CommandM.Parameters.AddWithValue("@VYBAVENY", DataReader["VYBAVENY"]);
                    CommandM.Parameters.AddWithValue("@DATUM_UKONCENIA", DataReader["DATUM_UKONCENIA"]);
                    CommandM.Parameters.AddWithValue("@POVERENIE_VRATENE", DataReader["POVERENIE_VRATENE"]);
                    CommandM.Parameters.AddWithValue("@UPOVEDOMENIE_DORUCENE", DataReader["UPOVEDOMENIE_DORUCENE"]);
                    CommandM.Parameters.AddWithValue("@UPOVEDOMENIE_DT_DORUCENE", DataReader["UPOVEDOMENIE_DT_DORUCENE"]);
                    CommandM.Parameters.AddWithValue("@SUCINNOST_DI", DataReader["SUCINNOST_DI"]);
                    CommandM.Parameters.AddWithValue("@SUCINNOST_SOCIALNA_POISTOVNA", DataReader["SUCINNOST_SOCIALNA_POISTOVNA"]);
                    CommandM.Parameters.AddWithValue("@SUCINNOST_DANOVY_URAD", DataReader["SUCINNOST_DANOVY_URAD"]);
                    CommandM.Parameters.AddWithValue("@SUCINNOST_BANKY", DataReader["SUCINNOST_BANKY"]);
                    CommandM.Parameters.AddWithValue("@SUCINNOST_KATASTER", DataReader["SUCINNOST_KATASTER"]);
                    CommandM.Parameters.AddWithValue("@SPLATKOVY_KALENDAR", DataReader["SPLATKOVY_KALENDAR"]);
                    CommandM.Parameters.AddWithValue("@EX_ZRAZKAMI_ZO_MZDY", DataReader["EX_ZRAZKAMI_ZO_MZDY"]);
                    CommandM.Parameters.AddWithValue("@EX_PRIKAZANIM_POHLADAVKY", DataReader["EX_PRIKAZANIM_POHLADAVKY"]);
                    CommandM.Parameters.AddWithValue("@EX_PREDAJOM_HNUTELNYCH_VECI", DataReader["EX_PREDAJOM_HNUTELNYCH_VECI"]);
                    CommandM.Parameters.AddWithValue("@EX_PREDAJOM_CENNYCH_PAPIEROV", DataReader["EX_PREDAJOM_CENNYCH_PAPIEROV"]);
                    CommandM.Parameters.AddWithValue("@EX_PREDAJOM_NEHNUTELNOSTI", DataReader["EX_PREDAJOM_NEHNUTELNOSTI"]);
                    CommandM.Parameters.AddWithValue("@EX_PREDAJOM_PODNIKU", DataReader["EX_PREDAJOM_PODNIKU"]);
                    CommandM.Parameters.AddWithValue("@SUCINNOST_INA", DataReader["SUCINNOST_INA"]);
                    CommandM.Parameters.AddWithValue("@POVERENIE_DORUCENE", DataReader["POVERENIE_DORUCENE"]);
                    CommandM.Parameters.AddWithValue("@SUDNE_TROVY", DataReader["SUDNE_TROVY"]);
                    CommandM.Parameters.AddWithValue("@NAHRADA_VYDAVKOV", DataReader["NAHRADA_VYDAVKOV"]);
                    CommandM.Parameters.AddWithValue("@NAHRADA_CASU", DataReader["NAHRADA_CASU"]);
                    CommandM.Parameters.AddWithValue("@POPLATOK_ZA_OVERENIE", DataReader["POPLATOK_ZA_OVERENIE"]);
                    // The Firebird source names its last three columns in a shortened form, for
                    // example VYMAHANY_NAROK_OPR_CELKOVY, while MySQL uses the longer names. These
                    // three lines map one to the other, so renaming a column on either side must
                    // keep this pairing intact.
                    CommandM.Parameters.AddWithValue("@VYMAHANY_NAROK_OPRAVNENY_CELKOVY", DataReader["VYMAHANY_NAROK_OPR_CELKOVY"]);
                    CommandM.Parameters.AddWithValue("@VYMOZENE_NA_NAROK_OPRAVNENEHO", DataReader["VYMOZENE_NA_NAROK_OPR"]);
                    CommandM.Parameters.AddWithValue("@VYMAHANY_NAROK_OPRAVNENY_ZOSTATOK", DataReader["VYMAHANY_NAROK_OPR_ZOSTATOK"]);

                    // No transaction is begun on MySqlCon here, so each upsert stands on its own
                    // and stays written if a later row fails.
                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    log.LogIt("ExportSpisy()", ex.ToString());
                    return false;
                }
                finally
                {
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            return true;
        }

        private bool ExportUkonyPrehlad()
        {
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // Copies WEB_EXPORT_UKONY_PREHLAD into UKONY_PREHLAD with the same read, upsert
                // and close sequence as ExportAdresar. The parameters added per row must match the
                // eleven columns named in the INSERT.
                Query.AppendLine("INSERT INTO UKONY_PREHLAD (JEDIN,SPISY,TYP,");
                Query.AppendLine("DATUM,PREDMET,ADRESAR,SLEDOVAT_DORUCENIE,DATUM_DORUCENIA,");
                Query.AppendLine("SLEDOVAT_ODPOVEDE,DATUM_ODPOVEDE,ZASIELKA_VRATENA)");
                Query.AppendLine("VALUES");
                Query.AppendLine("(@JEDIN,@SPISY,@TYP,");
                Query.AppendLine("@DATUM,@PREDMET,@ADRESAR,@SLEDOVAT_DORUCENIE,@DATUM_DORUCENIA,");
                Query.AppendLine("@SLEDOVAT_ODPOVEDE,@DATUM_ODPOVEDE,@ZASIELKA_VRATENA)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE SPISY=@SPISY,TYP=@TYP,");
                Query.AppendLine("DATUM=@DATUM,PREDMET=@PREDMET,");
                Query.AppendLine("ADRESAR=@ADRESAR,SLEDOVAT_DORUCENIE=@SLEDOVAT_DORUCENIE,");
                Query.AppendLine("DATUM_DORUCENIA=@DATUM_DORUCENIA,SLEDOVAT_ODPOVEDE=@SLEDOVAT_ODPOVEDE,");
                Query.AppendLine("DATUM_ODPOVEDE=@DATUM_ODPOVEDE,ZASIELKA_VRATENA=@ZASIELKA_VRATENA");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_UKONY_PREHLAD");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                var DataReader = CommandE.ExecuteReader();

                try
                {
                while (DataReader.Read())
                {
                    Console.WriteLine(DataReader["JEDIN"]);
                    
                    CommandM.Parameters.Clear();
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@SPISY", DataReader["SPISY"]);
                    CommandM.Parameters.AddWithValue("@TYP", DataReader["TYP"]);
                    CommandM.Parameters.AddWithValue("@DATUM", DataReader["DATUM"]);
                    CommandM.Parameters.AddWithValue("@PREDMET", DataReader["PREDMET"]);
                    CommandM.Parameters.AddWithValue("@ADRESAR", DataReader["ADRESAR"]);
                    CommandM.Parameters.AddWithValue("@SLEDOVAT_DORUCENIE", DataReader["SLEDOVAT_DORUCENIE"]);
                    CommandM.Parameters.AddWithValue("@DATUM_DORUCENIA", DataReader["DATUM_DORUCENIA"]);
                    CommandM.Parameters.AddWithValue("@SLEDOVAT_ODPOVEDE", DataReader["SLEDOVAT_ODPOVEDE"]);
                    CommandM.Parameters.AddWithValue("@DATUM_ODPOVEDE", DataReader["DATUM_ODPOVEDE"]);
                    CommandM.Parameters.AddWithValue("@ZASIELKA_VRATENA", DataReader["ZASIELKA_VRATENA"]);

                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    log.LogIt("ExportUkonyPrehlad()", ex.ToString());
                    return false;
                }
                finally
                {
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            return true;
        }

        private bool ExportPokladna()
        {
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // Twelve columns are copied as they are read. No amount is recomputed here, so
                // every value arrives exactly as the Firebird source holds it.
                Query.AppendLine("INSERT INTO POKLADNA (JEDIN,SPISY,DATUM,OPERACIA,POPIS,SADZBA_DPH,PRIJEM_ZAKLAD,");
                Query.AppendLine("PRIJEM_DPH,PRIJEM,VYDAJ_ZAKLAD,VYDAJ_DPH,VYDAJ)");
                Query.AppendLine("VALUES");
                Query.AppendLine("(@JEDIN,@SPISY,@DATUM,@OPERACIA,@POPIS,@SADZBA_DPH,@PRIJEM_ZAKLAD,");
                Query.AppendLine("@PRIJEM_DPH,@PRIJEM,@VYDAJ_ZAKLAD,@VYDAJ_DPH,@VYDAJ)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE SPISY=@SPISY,DATUM=@DATUM,OPERACIA=@OPERACIA,");
                Query.AppendLine("POPIS=@POPIS,SADZBA_DPH=@SADZBA_DPH,PRIJEM_ZAKLAD=@PRIJEM_ZAKLAD,");
                Query.AppendLine("PRIJEM_DPH=@PRIJEM_DPH,PRIJEM=@PRIJEM,VYDAJ_ZAKLAD=@VYDAJ_ZAKLAD,");
                Query.AppendLine("VYDAJ_DPH=@VYDAJ_DPH,VYDAJ=@VYDAJ");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_POKLADNA");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                var DataReader = CommandE.ExecuteReader();

                try
                {
                while (DataReader.Read())
                {
                    Console.WriteLine(DataReader["JEDIN"]);

                    CommandM.Parameters.Clear();
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@SPISY", DataReader["SPISY"]);
                    CommandM.Parameters.AddWithValue("@DATUM", DataReader["DATUM"]);
                    CommandM.Parameters.AddWithValue("@OPERACIA", DataReader["OPERACIA"]);
                    CommandM.Parameters.AddWithValue("@POPIS", DataReader["POPIS"]);
                    CommandM.Parameters.AddWithValue("@SADZBA_DPH", DataReader["SADZBA_DPH"]);
                    CommandM.Parameters.AddWithValue("@PRIJEM_ZAKLAD", DataReader["PRIJEM_ZAKLAD"]);
                    CommandM.Parameters.AddWithValue("@PRIJEM_DPH", DataReader["PRIJEM_DPH"]);
                    CommandM.Parameters.AddWithValue("@PRIJEM", DataReader["PRIJEM"]);
                    CommandM.Parameters.AddWithValue("@VYDAJ_ZAKLAD", DataReader["VYDAJ_ZAKLAD"]);
                    CommandM.Parameters.AddWithValue("@VYDAJ_DPH", DataReader["VYDAJ_DPH"]);
                    CommandM.Parameters.AddWithValue("@VYDAJ", DataReader["VYDAJ"]);

                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    log.LogIt("ExportPokladna()", ex.ToString());
                    return false;
                }
                finally
                {
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            return true;
        }

        private bool ExportRozsudky()
        {
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // This table uses a column named SPIS, not the SPISY used by the other exports, in
                // both the SQL and the parameter names.
                Query.AppendLine("INSERT INTO ROZSUDKY (JEDIN, SPIS, CISLO, DATUM) VALUES (@JEDIN, @SPIS, @CISLO, @DATUM)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE SPIS=@SPIS, CISLO=@CISLO, DATUM=@DATUM");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_ROZSUDKY");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                var DataReader = CommandE.ExecuteReader();

                try
                {
                while (DataReader.Read())
                {
                    Console.WriteLine(DataReader["JEDIN"]);
                    Console.WriteLine(DataReader["SPIS"]);
                    Console.WriteLine(DataReader["CISLO"]);
                    Console.WriteLine(DataReader["DATUM"]);

                    CommandM.Parameters.Clear();
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@SPIS", DataReader["SPIS"]);
                    CommandM.Parameters.AddWithValue("@CISLO", DataReader["CISLO"]);
                    CommandM.Parameters.AddWithValue("@DATUM", DataReader["DATUM"]);

                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    log.LogIt("ExportRozsudky()", ex.ToString());
                    return false;
                }
                finally
                {
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            return true;
        }

        private bool ExportWebPristupy()
        {
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // Same upsert form as the other exports, except that HESLO is transformed before
                // it is written.
                Query.AppendLine("INSERT INTO WEB_PRISTUPY (JEDIN,NAZOV,MENO,HESLO,PLATNY) VALUES");
                Query.AppendLine("(@JEDIN, @NAZOV, @MENO, @HESLO, @PLATNY)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE NAZOV=@NAZOV,MENO=@MENO,HESLO=@HESLO,PLATNY=@PLATNY");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_WEB_PRISTUPY");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                var DataReader = CommandE.ExecuteReader();

                try
                {
                while (DataReader.Read())
                {
                    Console.WriteLine(DataReader["JEDIN"]);
                    Console.WriteLine(DataReader["NAZOV"]);

                    CommandM.Parameters.Clear();
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@NAZOV", DataReader["NAZOV"]);
                    CommandM.Parameters.AddWithValue("@MENO", DataReader["MENO"]);
                    // HESLO is not copied as it is. MySQL receives GetMD5 of the row's MENO, the
                    // fixed salt literal and the source HESLO, always 32 uppercase hex characters.
                    // Because MENO is part of the hash input, renaming a user in Firebird changes
                    // the stored hash on the next run even when HESLO is unchanged.
                    CommandM.Parameters.AddWithValue("@HESLO", GetMD5(DataReader["MENO"].ToString(), "SALT_PLACEHOLDER", DataReader["HESLO"].ToString()));
                    CommandM.Parameters.AddWithValue("@PLATNY", DataReader["PLATNY"]);

                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    log.LogIt("ExportWebPristupy()", ex.ToString());
                    return false;
                }
                finally
                {
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            return true;
        }

        private bool ExportWebPristupy2()
        {
            if (CreateAndOpenMySQL() & CreateAndOpenExekutor())
            {
                StringBuilder Query = new StringBuilder();

                // Four-column upsert. Execute runs this export after ExportWebPristupy.
                Query.AppendLine("INSERT INTO WEB_PRISTUPY2 (JEDIN,WEB_PRISTUPY,OPRAVNENY,OPRAVNENY_ZASTUPENY) VALUES");
                Query.AppendLine("(@JEDIN, @WEB_PRISTUPY, @OPRAVNENY, @OPRAVNENY_ZASTUPENY)");
                Query.AppendLine("ON DUPLICATE KEY UPDATE WEB_PRISTUPY=@WEB_PRISTUPY,OPRAVNENY=@OPRAVNENY,OPRAVNENY_ZASTUPENY=@OPRAVNENY_ZASTUPENY");

                StringBuilder QueryE = new StringBuilder();
                QueryE.AppendLine("SELECT * FROM WEB_EXPORT_WEB_PRISTUPY2");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                var CommandE = new FbCommand(BuildExekutorConnectionString());
                CommandE.Connection = ExekutorCon;
                CommandE.Transaction = ExekutorCon.BeginTransaction();

                CommandE.CommandText = QueryE.ToString();
                var DataReader = CommandE.ExecuteReader();

                try
                {
                while (DataReader.Read())
                {
                    Console.WriteLine(DataReader["JEDIN"]);

                    CommandM.Parameters.Clear();
                    CommandM.Parameters.AddWithValue("@JEDIN", DataReader["JEDIN"]);
                    CommandM.Parameters.AddWithValue("@WEB_PRISTUPY", DataReader["WEB_PRISTUPY"]);
                    CommandM.Parameters.AddWithValue("@OPRAVNENY", DataReader["OPRAVNENY"]);
                    CommandM.Parameters.AddWithValue("@OPRAVNENY_ZASTUPENY", DataReader["OPRAVNENY_ZASTUPENY"]);

                    CommandM.ExecuteNonQuery();
                }
                }
                catch (Exception ex)
                {
                    log.LogIt("ExportWebPristupy2()", ex.ToString());
                    return false;
                }
                finally
                {
                    DataReader.Close();

                    CloseAndDisconnectMySQL();
                    CloseAndDisconnectExekutor();
                }
            }

            return true;
        }

        private bool ZapisLastUpdate()
        {
            // Only MySQL is opened. The update sets hodnota_d on the bw_prefs row named
            // DB_LAST_UPDATE to the MySQL server's now(). There is no try here, so an error
            // propagates to Execute. If the open fails, the update is skipped and true is still
            // returned.
            if (CreateAndOpenMySQL())
            {
                StringBuilder Query = new StringBuilder();

                Query.AppendLine("update bw_prefs set hodnota_d=now() where bw_prefs.meno=\"DB_LAST_UPDATE\"");

                var CommandM = new MySqlCommand(Query.ToString(), MySqlCon);

                CommandM.ExecuteNonQuery();

                CloseAndDisconnectMySQL();
            }

            return true;
        }

        /// <summary>
        /// Returns true when the export must not run. Three checks run in order: another Firebird
        /// attachment comes from a process whose name contains WEBEXPORT.EXE, the newest
        /// DATABASE_UPDATES version is lower than the number computed from Exekutor.exe, or an
        /// !update.txt file exists. Each later check runs only if the earlier ones found nothing.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            bool IsRunning = false;

            string ExekutorConString = BuildExekutorConnectionString();

            FbConnection TempCon = new FbConnection(ExekutorConString);
            // Opens its own short-lived connection instead of ExekutorCon and catches no errors,
            // so a failed Open or query propagates out of Execute.
            TempCon.Open();
            FbTransaction TempTran = TempCon.BeginTransaction();

            FbCommand SearchCommand = new FbCommand();
            // MON$ATTACHMENTS is Firebird's monitoring table of current attachments. Excluding
            // CURRENT_CONNECTION keeps this check from counting itself, and CONTAINING matches the
            // process name anywhere within the reported path.
            SearchCommand.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'WEBEXPORT.EXE'";
            SearchCommand.Connection = TempCon;
            SearchCommand.Transaction = TempTran;

            FbDataReader SearchReader = SearchCommand.ExecuteReader();

            // COUNT(*) yields exactly one row, so the loop body runs once. A count of 1 or more
            // means another instance is attached.
            while (SearchReader.Read())
            {
                IsRunning = SearchReader.GetInt32(0) > 0;
                log.LogIt("IsAlreadyRunning", (IsRunning ? "Other running instance was found, execution will be aborted" : "Other running instance was not found"));
                break;
            }

            SearchReader.Close();

            if (!IsRunning)
            {
                // The path is relative to the current working directory, two levels up. The
                // comparison uses the integer that Common.GetFileVersionBuildPart returns for that
                // file. For example, if it returns 120 and the newest database version is 118,
                // then 118 < 120 and the run stops.
                int webexport_version = Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // Descending order with ROWS 1 TO 1 fetches only the highest VERSION. If the table
                // is empty, the loop body never runs and this check passes.
                SearchCommand.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                SearchReader = SearchCommand.ExecuteReader();
                while (SearchReader.Read())
                {
                    if (SearchReader.GetInt32(0) < webexport_version)
                    {
                        IsRunning = true;
                        // GetString(0) reads the same VERSION column as text for the log message.
                        log.LogIt("IsAlreadyRunning", "Database version " + SearchReader.GetString(0) + " was found, communication module needs at least version " + webexport_version.ToString() + ". Execution will stop.");
                        break;
                    }
                }
            }

            if (!IsRunning)
            {
                // An !update.txt marker two directories up also blocks the run. IsRunning is
                // reused as the flag for all three stop conditions.
                if (File.Exists(Path.Combine("..", "..", "!update.txt")))
                {
                    IsRunning = true;
                    log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
                }
            }

            // Commits the transaction, disposes the command and closes the temporary connection
            // before the result is returned.
            SearchCommand.Transaction.Commit();
            SearchCommand.Dispose();
            TempCon.Close();

            return IsRunning;
        }

        private void VymazStareProtokoly()
        {
            // Delegates to the logger's VymazStareProtokoly, passing 14.
            log.VymazStareProtokoly(14);
        }

        public bool Execute()
        {
            // Export results are ignored, so each step runs whether or not the previous one
            // succeeded, and ZapisLastUpdate stamps the time even if some exports returned false.
            // Every Export opens and closes its own connections, so the order only decides which
            // tables are written first.
            if (!IsAlreadyRunning())
            {
                VymazStareProtokoly();
                ExportAdresar();
                ExportSpisy();
                ExportUkonyPrehlad();
                ExportPokladna();
                ExportRozsudky();
                ExportWebPristupy();
                ExportWebPristupy2();
                ZapisLastUpdate();
            }

            log.LogIt("Koniec komunikacie", "");

            // Always returns true. Whether the individual steps succeeded shows only in the logs.
            return true;
        }

        public WebExportModule()
        {
            log.LogIt("Spustenie komunikačného modulu", "Nasleduje načítanie konfiguračných súborov.");
            // The ini file is read from the executable's own folder, whereas IsAlreadyRunning
            // resolves its paths relative to the current working directory.
            IniFile ini = new IniFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\WebExport.ini");

            // The Settings section supplies the Firebird database path and credentials. No server
            // or port is read from it.
            ExekutorConDetails.DatabasePath = ini.ReadString("Settings", "Database");
            ExekutorConDetails.UserName = ini.ReadString("Settings", "User_Name");
            ExekutorConDetails.Password = ini.ReadString("Settings", "Password");

            MySqlConDetails.ServerName = ini.ReadString("MySQL", "Server");
            MySqlConDetails.DatabaseName = ini.ReadString("MySQL", "Database");
            MySqlConDetails.UserName = ini.ReadString("MySQL", "User_Name");
            MySqlConDetails.Password = ini.ReadString("MySQL", "Password");

            log.LogIt("Načítanie konfiguračných súborov", "Úspešne načítané.");
        }
    }
}
