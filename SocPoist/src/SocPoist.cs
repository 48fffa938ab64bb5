/*
 * Sends data requests about debtors to a web service, collects the answers and payment records,
 * and keeps a Firebird database in step with them. Execute runs one pass: it checks for blockers,
 * loads login data, runs the database retry procedure, refreshes the court list, sends new
 * requests, polls pending ones, downloads payments and applies data repairs, and each step has its
 * own exception handler. Every database helper opens its own connection and transaction through
 * CreateAndOpenConnection, so writes made by separate helpers commit independently of one another.
 * All service calls share one client and the token in TokenValue. CheckClient logs in through Ws1
 * and Ws2 whenever that token is empty, and a null service result ends the process. Requests and
 * answers are stored as raw XML and are also rendered to plain text and HTML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;

using FenmeTec.ISEB;
using FenmeTec.IniFiles;
using FenmeTec.Log;
using FenmeTec.Xml;

using FirebirdSql.Data.FirebirdClient;

using ComponentAce.Compression.Libs.zlib;

namespace FenmeTec.SocPoistModule
{
  /// <summary>
  /// Hlavná trieda komunikačného modulu so Sociálnou poisťovňou.
  /// </summary>
  class SocPoist
  {
    /// <summary>
    /// Instance-wide progress log that every step writes to. Exception details are written here
    /// and, in several places, also to a separate logger created on the spot with the name
    /// "Exception", so a failure can be found in either place.
    /// </summary>
    public CommunicationLogger Log = new CommunicationLogger("");
    
    /// <summary>
    /// Connection settings read by the constructor. Only DatabasePath, UserName and Password are
    /// assigned in this class. ServerName and Port are read by BuildExekutorConnectionString in
    /// whatever state the ExekutorConnection object holds them.
    /// </summary>
    ExekutorConnection ExekutorConDetails = new ExekutorConnection();
    /// <summary>
    /// Name/value pairs from the soc_poist_load view. LoadSocPoistLoginData adds every column of
    /// every row on each call, and it is called both from Execute and from every Login, so the same
    /// names can be added more than once during a run.
    /// </summary>
    LoginData LoginProps = new LoginData();

    /// <summary>
    /// State of the two-step login. SSN is sent to both Ws1 and Ws2, GridCord is the coordinate Ws1
    /// returns, and GridValue is the value LoginWs2 looks up for that coordinate and sends back.
    /// </summary>
    string SSN = String.Empty;
    string GridCord = String.Empty;
    string GridValue = String.Empty;
    /// <summary>
    /// Token attached to every Ws5 to Ws8 request. CheckClient tests only for the empty string, so
    /// code that needs a new login must set this field back to String.Empty and not to null; a null
    /// value would never trigger a login.
    /// </summary>
    string TokenValue = String.Empty;
    /// <summary>
    /// Court list from the last successful Ws6 call, kept in memory for this run only. It stays
    /// null when that call fails or throws, and GetNazovSudu then returns an empty issuer name for
    /// every request.
    /// </summary>
    ServiceReference.ciselnikSudovSud[] CiselnikSudov;
    /// <summary>
    /// Set once per run by Execute from the result of AktualizovatZoznamSudov. While it is false,
    /// OdosliZiadosti sends nothing, and that includes the batches ZiskanieOdpovedi triggers on
    /// every thousandth pending row.
    /// </summary>
    bool ZoznamSudovPrijaty = false;

    /// <summary>
    /// Created on first use by CheckClient and reused for the whole run. Ws1Service and Ws2Service
    /// use it directly. That works only because Login is reached through CheckClient after the
    /// client exists.
    /// </summary>
    ServiceReference.SudexWSClient Client;
    DateTime ValidTo;
    DateTime ValidToMax;

    /// <summary>
    /// Konštruktor.
    /// </summary>
    public SocPoist()
    {
      //Loading database settings from ini file.
      IniFile MyIni = new IniFile(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\SocPoist.ini");

      // The three settings come from the [Settings] section of SocPoist.ini, which sits next to
      // the executable. Nothing is checked here, so a wrong path or password only shows when the
      // first connection is opened.
      ExekutorConDetails.DatabasePath = MyIni.ReadString("Settings", "Database");
      ExekutorConDetails.UserName = MyIni.ReadString("Settings", "User_Name");
      ExekutorConDetails.Password = MyIni.ReadString("Settings", "Password");

      // Only the database path is logged at start-up. The user name and password stay out of the
      // log.
      Log.LogIt("Database", ExekutorConDetails.DatabasePath);
    }

    /// <summary>
    /// Returns database connection string from the Detail of database.
    /// </summary>
    /// <returns></returns>
    private string BuildExekutorConnectionString()
    {
      // The string is rebuilt from the current fields on every call. Pooling=true lets the
      // provider reuse physical connections behind the many short-lived FbConnection objects this
      // class opens and closes. Dialect=3 and Charset=UTF8 fix the SQL dialect and the client
      // character set for every command.
      return ("User=" + ExekutorConDetails.UserName +
              ";Password=" + ExekutorConDetails.Password +
              ";Database=" + ExekutorConDetails.DatabasePath +
              ";DataSource=" + ExekutorConDetails.ServerName +
              ";Port=" + ExekutorConDetails.Port +
              ";Dialect=3;Charset=UTF8;Role=;" +
              "Connection lifetime=15;Pooling=true;Packet Size=8192;ServerType=0"
             );
    }    

    /// <summary>
    /// Creates and open database connection.
    /// </summary>
    /// <returns></returns>
    private FbConnection CreateAndOpenConnection()
    {
      // Every call returns a new connection object, and the caller owns it. All callers in this
      // class begin a transaction on it, commit, and then close it themselves.
      FbConnection _Connection = new FbConnection(this.BuildExekutorConnectionString());

      try
      {
        // A newly constructed connection starts closed, so Open is called here on every path. The
        // state test only guards against a connection that is already open.
        if (_Connection.State != System.Data.ConnectionState.Open)
          _Connection.Open();

        return _Connection;
      }
      catch (Exception ex)
      {
        // Failures are only logged and null is returned. Callers use the connection directly, so a
        // failed open surfaces as an exception at their first use of it.
        new CommunicationLogger("FirebirdConnection").LogIt("CreateAndOpenConnection()", ex.ToString());
        return null;
      }
    }
    /// <summary>
    /// Checks whether an instance of same executable is already running.
    /// Tested by database access, but could be done in multiple ways.
    /// Returns true if another executable is running, false if not.
    /// </summary>
    public bool IsAlreadyRunning()
    {
      // True means "do not run". Besides another running instance, it is also set when the
      // database is older than the main program or when an update marker file exists.
      bool result = false;

      // The check uses its own connection. That connection is also the one CURRENT_CONNECTION
      // excludes in the query below, so this process never counts itself.
      FbConnection cExe = CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      // Read-only behaviour with NoWait, so a lock conflict fails at once instead of holding up
      // the start-up check.
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      // Monitoring tables list every attachment. The current connection is excluded so this
      // process does not count itself.
      cmd.CommandText = @"SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'SOCPOIST.EXE'";
      // COUNT(*) always returns exactly one row. The loop therefore runs once, and the break only
      // ends it early.
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        // Any number above zero blocks the run. UPPER together with CONTAINING makes the match
        // ignore case and the match's position in the remote process path.
        result = d2.GetInt32(0) > 0;
        this.Log.LogIt("IsAlreadyRunning", result ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
        break;
      }
      d2.Close();

      if (!result)
      {
        // This compares the highest applied database update with the build part of the main
        // executable, two directories up.
        int verzia = Common.GetFileVersionBuildPart(System.IO.Path.Combine("..", "..", "Exekutor.exe"));
        // ROWS 1 TO 1 after ORDER BY VERSION DESC reads only the highest applied update. If the
        // table is empty, no row is read, result stays false, and the version check does not block
        // the run.
        cmd.CommandText = @"SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
        d2 = cmd.ExecuteReader();
        while (d2.Read())
        {
          // Example: if the main program's build part is 600 and the highest applied update is
          // 598, the run is blocked. A highest update of 600 or more lets it continue.
          if (d2.GetInt32(0) < verzia)
          {
            result = true;
            this.Log.LogIt("IsAlreadyRunning", "Database version " + d2.GetString(0) + " was found, communication module needs at least version " + verzia + ". Execution will stop.");
            break;
          }
        }
      }

      // The marker is looked up in the same place as the main executable, two levels above the
      // current directory. Both checks therefore depend on the working directory the module is
      // started in.
      if (!result)
        if (System.IO.File.Exists(System.IO.Path.Combine("..", "..", "!update.txt")))
        {
          result = true;
          this.Log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
        }

      // The read-only transaction is committed on every path, including when a blocker was found.
      // Nothing was written, so the commit only ends the transaction.
      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return result;
    }

    /// <summary>
    /// Cleans old communication logs for all modules
    /// </summary>
    private void VymazStareProtokoly()
    {
      this.Log.VymazStareProtokoly(14);
    }

    /// <summary>
    /// Creates default FireBird transaction behavior. Write this way to prevent Lock timeout exception
    /// Read only -> TransactionBehavior = ReadCommitted | RecVersion | NoWait
    /// write -> TransactionBehavior = ReadCommitted | RecVersion | Write | NoWait
    /// </summary>
    /// <param name="iReadOnly"></param>
    /// <returns></returns>
    private FbTransactionOptions GetDefaultTransactionBehavior(bool iReadOnly)
    {
      FbTransactionOptions _Behavior = new FbTransactionOptions();
      if (iReadOnly)
      {
        // NoWait makes a lock conflict fail at once instead of waiting. RecVersion reads the
        // latest committed version of a row instead of blocking on uncommitted changes.
        _Behavior.TransactionBehavior = FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.RecVersion | FbTransactionBehavior.NoWait;
      }
      else
      {
        // The write variant differs only by the Write flag. Every method here that changes data
        // asks for it with false, and every pure read asks with true.
        _Behavior.TransactionBehavior = FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.RecVersion | FbTransactionBehavior.Write | FbTransactionBehavior.NoWait;
      }
      return _Behavior;
    }

    /// <summary>
    /// Zadanie hesla z prveého políčka v skupine s daným názvom
    /// </summary>
    /// <param name="iGridPosition"></param>
    /// <returns></returns>
    private string GetGridPassword(string iGridPosition) 
    {
      // The first item whose Param matches wins. An empty string means no match.
      for (int i = 0; i < LoginProps.Items.Count; i++)
      {
        if (LoginProps.Items[i].Param == iGridPosition)
          return LoginProps.Items[i].Value;
      }

      return String.Empty;
    }

    /// <summary>
    /// Nastavenie stavu na soc_poist.STAV.
    /// </summary>
    /// <param name="iSocPoistJedin"></param>
    /// <param name="iStav"></param>
    /// <returns></returns>
    private bool NastavStavZiadosti(long iSocPoistJedin, StavZiadosti iStav)
    {
      // DATUM_ZMENY_STAVU is set to the server's current time together with the state.
      // ZiskanieOdpovedi orders pending requests by this column, so every state change moves a
      // request to the back of the polling order.
      this.Log.LogIt("NastavStavZiadosti SOC_POIST.JEDIN = " + iSocPoistJedin.ToString(), iStav.ToString());

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE SOC_POIST SET STAV = @STAV, DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP");
      strSQL.AppendLine(@"  WHERE JEDIN = @JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      // Parameters are matched to the placeholders by name, so the order of the Add calls does not
      // have to follow the order in the SQL text.
      cmd.Parameters.Add("@JEDIN", iSocPoistJedin);
      cmd.Parameters.Add("@STAV", iStav);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      // The result is always true. A database failure throws instead, and the exception goes to
      // the caller's own handler.
      return true;
    }

    /// <summary>
    /// Nastavenie stavu na soc_poist.DOVOD_NEVYBAVENIA.
    /// </summary>
    /// <param name="iSocPoistJedin"></param>
    /// <param name="iDovodNevybavenia"></param>
    /// <returns></returns>
    private bool NastavDovodNevybavenia(long iSocPoistJedin, string iDovodNevybavenia)
    {
      this.Log.LogIt("NastavDovodNevybavenia", iDovodNevybavenia);

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      // Unlike NastavStavZiadosti, this update does not change DATUM_ZMENY_STAVU. SpracujChybu
      // calls it just before setting the state, and that later call moves the timestamp.
      strSQL.AppendLine(@"UPDATE SOC_POIST SET DOVOD_NEVYBAVENIA = @DOVOD_NEVYBAVENIA");
      strSQL.AppendLine(@"  WHERE JEDIN = @JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@JEDIN", iSocPoistJedin);
      // The reason is first made valid for Windows-1250 and then cut to 255 characters, matching
      // the column it is stored in.
      cmd.Parameters.Add("@DOVOD_NEVYBAVENIA", Common.SafeSubstring(Common.AssureValidWin1250(iDovodNevybavenia), 0, 255));
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      return true;
    }

    public void FixErrors() 
    {
      // Both repairs run on every start. FixMantis3012 guards itself with a flag in NASTAVENIA,
      // while FixErrorsBuild594 has no such guard.
      this.FixErrorsBuild594();
      this.FixMantis3012();
    }

    /// <summary>
    /// Oprava chyby vyznačenia nových a zmenených odvádzateľov vo verzii 594.
    /// </summary>
    public bool FixErrorsBuild594()
    {
      this.Log.LogIt("FixErrorsBuild594", "Oprava chýb vyznačovania nových a zmenených vo verzii 594.");
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.Clear();
      // The whole loop runs on the server inside one EXECUTE BLOCK. The client makes a single
      // call, and all touched rows are committed together below.
      strSQL.AppendLine(@"EXECUTE BLOCK");
      strSQL.AppendLine(@"AS");
      strSQL.AppendLine(@"DECLARE SOC_POIST D_JEDIN;");
      strSQL.AppendLine(@"            BEGIN");
      strSQL.AppendLine(@"              FOR SELECT A.JEDIN");
      strSQL.AppendLine(@"                    FROM SOC_POIST A");
      strSQL.AppendLine(@"        JOIN SOC_POIST_ODVADZATELIA B ON B.SOC_POIST = A.JEDIN");
      // This touches the payer rows of processed requests that have no payer hash yet.
      strSQL.AppendLine(@"        WHERE A.STAV = 2 AND A.HASH_ODVADZATELIA IS NULL");
      // The ordering only fixes the sequence in which the server runs the inner updates: first by
      // case file, then by debtor, then by request date.
      strSQL.AppendLine(@"        ORDER BY A.SPIS, A.ADRESAR, A.DATUM_ZIADOSTI");
      strSQL.AppendLine(@"        INTO :SOC_POIST");
      strSQL.AppendLine(@"  DO BEGIN");
      strSQL.AppendLine(@"    UPDATE SOC_POIST_ODVADZATELIA");
      // The value is assigned to itself, so no data changes. The rows are still updated, and
      // update triggers on SOC_POIST_ODVADZATELIA fire for them.
      strSQL.AppendLine(@"      SET JEDIN = JEDIN");
      strSQL.AppendLine(@"      WHERE SOC_POIST = :SOC_POIST;");
      strSQL.AppendLine(@"            END");
      strSQL.AppendLine(@"          END");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      this.Log.LogIt("FixErrorsBuild594", "Oprava chýb dokončená.");
      return true;
    }

    /// <summary>
    /// Reads the completion flag of the benefit-row repair from NASTAVENIA, where the row is keyed
    /// by PREMENNA. It uses its own read-only transaction. A flag written earlier in the run by
    /// SetMantis3012State is already committed, so it is visible here.
    /// </summary>
    private bool GetMantis3012State()
    {
      bool result = false;

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      // ROWS 1 TO 1 limits the read to one settings row, even if several rows share the key.
      cmd.CommandText = @"SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'SOC_POIST_MANTIS_3012_STATE' ROWS 1 TO 1";
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        // Only CISLO equal to 1 counts as done. A missing row or any other value means the repair
        // has not run yet.
        result = d2.GetInt32(0) == 1;
        break;
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return result;
    }

    /// <summary>
    /// Marks the benefit-row repair as done by writing CISLO = 1 under the key GetMantis3012State
    /// reads. UPDATE OR INSERT with MATCHING (PREMENNA) either updates the existing row or inserts
    /// one, so repeated calls keep a single row with the value 1.
    /// </summary>
    private bool SetMantis3012State()
    {
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE OR INSERT INTO NASTAVENIA (CISLO, PREMENNA)");
      strSQL.AppendLine(@"  VALUES (1, 'SOC_POIST_MANTIS_3012_STATE')");
      strSQL.AppendLine(@"  MATCHING (PREMENNA)");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      return true;
    }

    /// <summary>
    /// Oprava chyby zápisu dávok fyzickej osoby.
    /// </summary>
    private bool FixMantis3012()
    {
      //kontrola, či už oprava bola vykonaná
      if (this.GetMantis3012State())
      {
        this.Log.LogIt("FixMantis3012", "Oprava chýb už bola v minulosti vykonaná.");
        return true;
      }
      // The check above opened and closed its own connection before the repair opens the one
      // below, so the two never share a transaction.
      this.Log.LogIt("FixMantis3012", "Oprava chýb zápisu dávok fyzickej osoby.");

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.Clear();
      // All benefit rows of the affected requests are deleted first. They are then rebuilt below
      // from the XML stored with each request.
      strSQL.AppendLine("DELETE FROM SOC_POIST_DAVKY");
      strSQL.AppendLine("  WHERE SOC_POIST IN(SELECT A.JEDIN");
      strSQL.AppendLine("                       FROM SOC_POIST A");
      strSQL.AppendLine("                       JOIN SOC_POIST_DETAILY B ON B.SOC_POIST = A.JEDIN");
      strSQL.AppendLine("                       WHERE A.PARSOVANE = 1 AND");
      // The same three conditions appear in the DELETE and in the SELECT below. They must stay
      // identical; otherwise some requests would lose their benefit rows without being rebuilt.
      strSQL.AppendLine("                             A.URAZOVE + A.NEZAMEST + A.NEMOCENSKE > 0 AND");
      strSQL.AppendLine("                             B.VYSLEDOK_XML IS NOT NULL);");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.ExecuteNonQuery();

      // CommitRetaining makes the delete permanent but keeps the same transaction open for the
      // read that follows.
      cmd.Transaction.CommitRetaining();

      strSQL.Clear();
      strSQL.AppendLine("SELECT A.JEDIN, B.VYSLEDOK_XML");
      strSQL.AppendLine("  FROM SOC_POIST A");
      strSQL.AppendLine("  JOIN SOC_POIST_DETAILY B ON B.SOC_POIST = A.JEDIN");
      strSQL.AppendLine("  WHERE A.PARSOVANE = 1 AND");
      strSQL.AppendLine("        A.URAZOVE + A.NEZAMEST + A.NEMOCENSKE > 0 AND");
      strSQL.AppendLine("        B.VYSLEDOK_XML IS NOT NULL");
      strSQL.AppendLine("  ORDER BY A.JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      FbDataReader d2 = cmd.ExecuteReader();
      // _rebuilt starts true and is combined with each request's result, so one failed request
      // keeps it false for the rest of the loop. When no request matches at all, it stays true and
      // the flag is written.
      bool _rebuilt = true;
      while (d2.Read())
      {
        byte[] _xml = new byte[0];
        // The first call with a null buffer returns the BLOB length. The second call fills a
        // buffer of exactly that size.
        _xml = new byte[d2.GetBytes(1, 0, null, 0, Int32.MaxValue)];
        d2.GetBytes(1, 0, _xml, 0, _xml.Length);
        // The stored UTF-8 bytes are converted to the system ANSI code page before parsing.
        string _strXml = Encoding.Default.GetString(Encoding.Convert(Encoding.UTF8, Encoding.Default, _xml));
        // Each request is rewritten through its own connection and transaction, separate from the
        // one reading these rows.
        _rebuilt &= this.Mantis3012SaveDavky(d2.GetInt64(0), _strXml);
      }
      d2.Close();

      strSQL.Clear();
      // These updates replace the exact damaged texts, where letters were stored as "?", with the
      // correct names. Only values that match exactly are changed.
      strSQL.AppendLine("EXECUTE BLOCK AS BEGIN");
      // The transaction is read committed. These updates therefore also see the rows that
      // Mantis3012SaveDavky rebuilt and committed on its own connections in the loop above.
      strSQL.AppendLine("  UPDATE SOC_POIST_DAVKY SET SPOSOB = 'pošta' WHERE SPOSOB = 'po?ta';");
      strSQL.AppendLine("  UPDATE SOC_POIST_DAVKY SET NAZOV = 'ÚRAZOVÝ PRÍPLATOK - OPAKOVANÁ' WHERE NAZOV = '?RAZOV? PR?PLATOK - OPAKOVAN?';");
      strSQL.AppendLine("  UPDATE SOC_POIST_DAVKY SET NAZOV = 'Dávka v nezamestnanosti' WHERE NAZOV = 'D?vka v nezamestnanosti';");
      strSQL.AppendLine("  UPDATE SOC_POIST_DAVKY SET NAZOV = 'Materská' WHERE NAZOV = 'Matersk?';");
      strSQL.AppendLine("  UPDATE SOC_POIST_DAVKY SET NAZOV = 'Nemocenská' WHERE NAZOV = 'Nemocensk?';");
      strSQL.AppendLine("END");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.ExecuteNonQuery();

      // This commit makes the text corrections permanent. The delete was already made permanent by
      // CommitRetaining, and each rebuilt request by its own transaction.
      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      // The flag is written last, and only when every request was rebuilt. A later call to
      // GetMantis3012State then skips the repair; after a failure the next start repeats it.
      if (_rebuilt)
        this.SetMantis3012State();
      this.Log.LogIt("FixMantis3012", "...dokončené.");

      // Returns true even when some requests could not be rebuilt. Only the stored flag shows
      // that, so the next start repeats the whole repair.
      return true;
    }

    /// <summary>
    /// Spracovanie XML odpovede a zápis dávok.
    /// </summary>
    /// <param name="iXmlOdpoved"></param>
    /// <returns></returns>
    private bool Mantis3012SaveDavky(long SocPoistJedin, string iXmlOdpoved)
    {
      this.Log.LogIt("FixMantis3012 - SaveDavky", iXmlOdpoved);

      try
      {
        // Deserialization runs before any connection is opened, so malformed XML fails without
        // touching the database.
        OdpovedSudexWS.odpovedSudEx _odpoved = XmlCommon.Deserialize<OdpovedSudexWS.odpovedSudEx>(iXmlOdpoved);

        FbConnection cExe = this.CreateAndOpenConnection();
        FbTransaction tExe;
        FbCommand cmd = new FbCommand();
        cmd.Connection = cExe;
        tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
        cmd.Transaction = tExe;
        StringBuilder strSQL = new StringBuilder();

        // Only a physical-person answer without a message carries benefits. Any other answer
        // commits an empty transaction and still counts as success.
        if (_odpoved.Item != null)
          if (_odpoved.Item is OdpovedSudexWS.PovinnaFOType)
          {
            OdpovedSudexWS.PovinnaFOType _odpovedFO = (OdpovedSudexWS.PovinnaFOType)_odpoved.Item;

            if (_odpovedFO.odpFO.message == null)
            {
              strSQL.Clear();
              strSQL.AppendLine(@"UPDATE OR INSERT INTO SOC_POIST_DAVKY (SOC_POIST, TYP, PORADIE, NAZOV, VYSKA, SPOSOB)");
              strSQL.AppendLine(@"  VALUES (@SOC_POIST, @TYP, @PORADIE, @NAZOV, @VYSKA, @SPOSOB)");
              strSQL.AppendLine(@"  MATCHING (SOC_POIST, TYP, PORADIE)");
              // The statement is set once and reused for all three benefit groups. Only the
              // parameters change from row to row.
              cmd.CommandText = strSQL.ToString();

              if (_odpovedFO.odpFO.davkyUR.davkaSet != null)
                for (int i = 0; i < _odpovedFO.odpFO.davkyUR.davkaSet.Length; i++)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", SocPoistJedin);
                  // Type 1 takes the davkyUR set, type 2 the davkyNP set and type 3 the davkyPvN
                  // set. This is the same mapping ZapisanieOdpovede uses, so rebuilt rows land on
                  // the same keys a fresh answer would write.
                  cmd.Parameters.Add("@TYP", 1);
                  cmd.Parameters.Add("@PORADIE", i + 1);
                  // The name and the payment method are cut to 50 characters each. The amount is
                  // passed as it comes.
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_odpovedFO.odpFO.davkyUR.davkaSet[i].nazov, 0, 50));
                  cmd.Parameters.Add("@VYSKA", _odpovedFO.odpFO.davkyUR.davkaSet[i].vyska);
                  cmd.Parameters.Add("@SPOSOB", Common.SafeSubstring(_odpovedFO.odpFO.davkyUR.davkaSet[i].sposobVyplaty, 0, 50));
                  cmd.ExecuteNonQuery();
                }

              if (_odpovedFO.odpFO.davkyNP.davkaSet != null)
                for (int i = 0; i < _odpovedFO.odpFO.davkyNP.davkaSet.Length; i++)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", SocPoistJedin);
                  cmd.Parameters.Add("@TYP", 2);
                  cmd.Parameters.Add("@PORADIE", i + 1);
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_odpovedFO.odpFO.davkyNP.davkaSet[i].nazov, 0, 50));
                  cmd.Parameters.Add("@VYSKA", _odpovedFO.odpFO.davkyNP.davkaSet[i].vyska);
                  cmd.Parameters.Add("@SPOSOB", Common.SafeSubstring(_odpovedFO.odpFO.davkyNP.davkaSet[i].sposobVyplaty, 0, 50));
                  cmd.ExecuteNonQuery();
                }

              if (_odpovedFO.odpFO.davkyPvN.davkaSet != null)
                for (int i = 0; i < _odpovedFO.odpFO.davkyPvN.davkaSet.Length; i++)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", SocPoistJedin);
                  cmd.Parameters.Add("@TYP", 3);
                  cmd.Parameters.Add("@PORADIE", i + 1);
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_odpovedFO.odpFO.davkyPvN.davkaSet[i].nazov, 0, 50));
                  cmd.Parameters.Add("@VYSKA", _odpovedFO.odpFO.davkyPvN.davkaSet[i].vyska);
                  cmd.Parameters.Add("@SPOSOB", Common.SafeSubstring(_odpovedFO.odpFO.davkyPvN.davkaSet[i].sposobVyplaty, 0, 50));
                  cmd.ExecuteNonQuery();
                }
            }
          }

        tExe.Commit();
        cmd.Dispose();
        cExe.Close();

        return true;
      }
      catch (Exception e)
      {
        // The error goes to the instance log, and also to the separate Exception log together with
        // the XML that failed.
        this.Log.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
          this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);

        this.Log.LogIt("General exception - StackTrace", e.StackTrace);
        CommunicationLogger _Exception = new CommunicationLogger("Exception");
        _Exception.LogIt("ZapisanieOdpovede SOC_POIST.JEDIN = " + SocPoistJedin.ToString(), iXmlOdpoved);
        _Exception.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
          _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

        _Exception.LogIt("General exception - StackTrace", e.StackTrace);

        return false;
      }
    }

    /// <summary>
    /// Spracovanie XML odpovede a naformátovanie výstupu.
    /// </summary>
    /// <param name="mOdpoved"></param>
    /// <returns></returns>
    private bool FormatujOdpoved(
      OdpovedSudexWS.odpovedSudEx mOdpoved, 
      out string oPlainText, out string oHtmlFormat)
    {
      // Renders one answer twice: first as plain text with tab and semicolon separators, then as
      // an HTML page. One StringBuilder is used for both and cleared in between. If any part the
      // code reads is missing, the exception is caught, both outputs become empty strings and
      // false is returned.
      try
      {
        // The sk-sk culture is used only for the C2 currency format in the HTML. The plain text
        // calls ToString() without a culture, so its numbers follow the culture of the running
        // thread.
        System.Globalization.CultureInfo sk = new System.Globalization.CultureInfo("sk-sk");
        StringBuilder _Plain = new StringBuilder();

        _Plain.AppendLine("ODPOVEDNÝ HÁROK K ŽIADOSTI O POSKYTNUTIE SÚČINNOSTI PODĽA § 34 EXEKUČNÉHO PORIADKU");
        _Plain.AppendLine(String.Empty);
        
        // Dates are always written as day.month.year, using an explicit pattern.
        _Plain.AppendLine("K žiadosti číslo: " + mOdpoved.cisloZiadosti + " zo dňa " + mOdpoved.datPodania.ToString("dd.MM.yyyy"));
        _Plain.AppendLine("Dátum odpovede: " + mOdpoved.datOdp.ToString("dd.MM.yyyy"));
        _Plain.AppendLine(String.Empty);

        _Plain.AppendLine("Súdny exekútor");
        _Plain.AppendLine("Meno a priezvisko:	" + mOdpoved.sudEx.menoPriezvisko);
        _Plain.AppendLine("Číslo rozhodnutia o vymenovaní:	" + mOdpoved.sudEx.cisloRozhodnutia);
        _Plain.AppendLine("Sídlo exekútorského úradu:	" + mOdpoved.sudEx.sidloEU);
        _Plain.AppendLine(String.Empty);

        _Plain.AppendLine("Poverenie");
        _Plain.AppendLine("Vydal:	" + mOdpoved.sudPov.vydal);
        _Plain.AppendLine("Spisová značka ER:	" + mOdpoved.sudPov.spisZnacka);
        _Plain.AppendLine("Číslo exekútorského spisu:	" + mOdpoved.sudPov.cisloExSpisu);

        // The FO and PO blocks are separate type tests on Item. If Item has another type or is
        // null, the person section is left out, but the header parts above are kept.
        if (mOdpoved.Item != null)
          if (mOdpoved.Item is OdpovedSudexWS.PovinnaFOType)
          {
            OdpovedSudexWS.PovinnaFOType _odpovedFO = (OdpovedSudexWS.PovinnaFOType)mOdpoved.Item;
            _Plain.AppendLine(String.Empty);
            _Plain.AppendLine("Povinná fyzická osoba");
            _Plain.AppendLine("Meno a priezvisko:	" + _odpovedFO.meno + " " + _odpovedFO.priezv);
            _Plain.AppendLine("Rodné priezvisko:	" + _odpovedFO.rodnePriezv);
            _Plain.AppendLine("Rodné číslo:	" + _odpovedFO.rc);
            _Plain.AppendLine("Dátum narodenia:	" + _odpovedFO.datNar.ToString("dd.MM.yyyy"));
            _Plain.AppendLine("IČO:	" + _odpovedFO.ico);
            _Plain.AppendLine("DIČ:	" + _odpovedFO.dic);
            _Plain.AppendLine("Adresa:	" + _odpovedFO.adresa);
            _Plain.AppendLine(String.Empty);

            _Plain.AppendLine("Odpoveď k otázkam na povinnú fyzickú osobu");
            _Plain.AppendLine(String.Empty);
            // A message in the answer replaces the whole question block. The numbered answers
            // below are written only when the message is null.
            if (_odpovedFO.odpFO.message != null)
              _Plain.AppendLine(_odpovedFO.odpFO.message);
            else
            {
              // The first answer is "áno" whenever the payer list is present, even if it holds no
              // elements.
              _Plain.AppendLine("1. Odvádzateľ poistného:	" + (_odpovedFO.odpFO.poistFO.pvSet == null ? "nie" : "áno"));
              if (_odpovedFO.odpFO.poistFO.pvSet != null)
                foreach (OdpovedSudexWS.PVType _pv in _odpovedFO.odpFO.poistFO.pvSet)
                {
                  // The header line is written again before each payer row, not once before the
                  // whole list.
                  _Plain.AppendLine("Typ;Názov;IČO;DIČ;Sídlo;Od;Do;Pobočka");
                  // Each payer row always has eight fields. A missing end date leaves its field
                  // empty but keeps the separator, so the column positions do not shift.
                  _Plain.AppendLine(
                    _pv.typ + ";" +
                    _pv.nazov + ";" +
                    _pv.ico + ";" +
                    _pv.dic + ";" +
                    _pv.sidlo + ";" +
                    _pv.od.ToString("dd.MM.yyyy") + ";" +
                    (_pv.doSpecified ? _pv.@do.ToString("dd.MM.yyyy") : String.Empty) + ";" +
                    _pv.pobocka
                    );
                }
              _Plain.AppendLine("2. Kód banky, z ktorej platí poistné (len u SZČO a DPO):	" + _odpovedFO.odpFO.bankaFO);
              _Plain.AppendLine("3. Poberateľ dôchodkovej dávky:	" + _odpovedFO.odpFO.pobD.ToString());
              // The four pension details are printed only when suhrnDSpecified is set.
              if (_odpovedFO.odpFO.suhrnDSpecified)
              {
                _Plain.AppendLine("	3.1 druhy dôchodkov:	" + _odpovedFO.odpFO.druhD);
                _Plain.AppendLine("	3.2 súhrnná výška dôchodkov(mimo sirotského):	" + _odpovedFO.odpFO.suhrnD.ToString());
                _Plain.AppendLine("	3.3 počet detí, na ktoré sa vypláca sirotský dôchodok:	" + _odpovedFO.odpFO.pocetSirD.ToString());
                _Plain.AppendLine("	3.4 výška zrážky:	" + _odpovedFO.odpFO.zrazkaD.ToString());
              }
              
              // Each benefit question prints the poberatel flag, and then a table only when a
              // benefit set was sent. The flag and the set are not checked against each other.
              _Plain.AppendLine("4. Poberateľ úrazovej dávky:	" + (_odpovedFO.odpFO.davkyUR.poberatel ? "áno" : "nie"));
              if (_odpovedFO.odpFO.davkyUR.davkaSet != null)
              {
                _Plain.AppendLine("Názov dávky;Výška dávky;Spôsob výplaty");
                foreach (OdpovedSudexWS.DavkaType _davka in _odpovedFO.odpFO.davkyUR.davkaSet)
                {
                  _Plain.AppendLine(
                    _davka.nazov + ";" +
                    _davka.vyska.ToString() + ";" +
                    _davka.sposobVyplaty
                    );
                }
              }

              // The text lists unemployment as question 5 and sickness as question 6. The stored
              // benefit rows number sickness as type 2 and unemployment as type 3.
              _Plain.AppendLine("5. Poberateľ dávky v nezamestnanosti:	" + (_odpovedFO.odpFO.davkyPvN.poberatel ? "áno" : "nie"));
              if (_odpovedFO.odpFO.davkyPvN.davkaSet != null)
              {
                _Plain.AppendLine("Názov dávky;Výška dávky;Spôsob výplaty");
                foreach (OdpovedSudexWS.DavkaType _davka in _odpovedFO.odpFO.davkyPvN.davkaSet)
                {
                  _Plain.AppendLine(
                    _davka.nazov + ";" +
                    _davka.vyska.ToString() + ";" +
                    _davka.sposobVyplaty
                    );
                }
              }

              _Plain.AppendLine("6. Poberateľ nemocenskej dávky:	" + (_odpovedFO.odpFO.davkyNP.poberatel ? "áno" : "nie"));
              if (_odpovedFO.odpFO.davkyNP.davkaSet != null)
              {
                _Plain.AppendLine("Názov dávky;Výška dávky;Spôsob výplaty");
                foreach (OdpovedSudexWS.DavkaType _davka in _odpovedFO.odpFO.davkyNP.davkaSet)
                {
                  _Plain.AppendLine(
                    _davka.nazov + ";" +
                    _davka.vyska.ToString() + ";" +
                    _davka.sposobVyplaty
                    );
                }
              }
            }
          }

        if (mOdpoved.Item != null)
          if (mOdpoved.Item is OdpovedSudexWS.PovinnaPOType)
          {
            OdpovedSudexWS.PovinnaPOType _odpovedPO = (OdpovedSudexWS.PovinnaPOType)mOdpoved.Item;
            _Plain.AppendLine(String.Empty);
            _Plain.AppendLine("Povinná právnická osoba");
            _Plain.AppendLine("Názov:	" + _odpovedPO.nazov);
            _Plain.AppendLine("IČO:	" + _odpovedPO.ico);
            _Plain.AppendLine("DIČ:	" + _odpovedPO.dic);
            _Plain.AppendLine("Adresa:	" + _odpovedPO.sidlo);
            _Plain.AppendLine(String.Empty);

            _Plain.AppendLine("Odpoveď k otázkam na povinnú právnickú osobu");
            _Plain.AppendLine(String.Empty);
            if (_odpovedPO.odpPO.message != null)
              _Plain.AppendLine(_odpovedPO.odpPO.message);
            else
            {
              _Plain.AppendLine("1. Evidencia v registri Sociálnej poisťovne:	" + (_odpovedPO.odpPO.poistPO.pvSet == null ? "nie" : "áno"));
              if (_odpovedPO.odpPO.poistPO.pvSet != null)
                foreach (OdpovedSudexWS.PVType _pv in _odpovedPO.odpPO.poistPO.pvSet)
                {
                  _Plain.AppendLine("Typ;Názov;IČO;DIČ;Sídlo;Od;Do;Pobočka");
                  _Plain.AppendLine(
                    _pv.typ + ";" +
                    _pv.nazov + ";" +
                    _pv.ico + ";" +
                    _pv.dic + ";" +
                    _pv.sidlo + ";" +
                    _pv.od.ToString("dd.MM.yyyy") + ";" +
                    (_pv.doSpecified ? _pv.@do.ToString("dd.MM.yyyy") : String.Empty) + ";" +
                    _pv.pobocka
                    );
                }
              // The null-conditional operator turns a missing pocetZ into an empty value after the
              // label instead of an exception. The same applies to the three lines that follow.
              _Plain.AppendLine("2. Počet zamestnancov:		" + _odpovedPO.odpPO.pocetZ?.pocSpolu.ToString());
              _Plain.AppendLine("	zamestnanec pravidelný príjem:	" + _odpovedPO.odpPO.pocetZ?.pocZec.ToString());
              _Plain.AppendLine("	zamestnanec nepravidelný príjem:	" + _odpovedPO.odpPO.pocetZ?.pocZecN.ToString());
              _Plain.AppendLine("	dohoda o brigádnickej činnosti:	" + _odpovedPO.odpPO.pocetZ?.pocZecD.ToString());
              _Plain.AppendLine("3. Kód banky, z ktorej platí poistné:	" + _odpovedPO.odpPO.bankaPO);
            }
          }
        // The plain text is captured before the builder is cleared and reused for the HTML.
        oPlainText = _Plain.ToString();
        _Plain.Clear();

        // The HTML is one centred single-column table. Each section is a shaded heading row
        // followed by a nested table.
        _Plain.AppendLine(
          @"<!DOCTYPE html>
<head><title>ODPOVEDNÝ HÁROK K ŽIADOSTI O POSKYTNUTIE SÚČINNOSTI</title>
</head>
<body>"
          );
        _Plain.AppendLine("<table align=\"center\">");
        _Plain.AppendLine("<tr><td align=\"center\"><h2>ODPOVEDNÝ HÁROK K ŽIADOSTI O POSKYTNUTIE SÚČINNOSTI<br>PODĽA § 34 EXEKUČNÉHO PORIADKU</h2></td></tr>");
        _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");

        _Plain.AppendLine("<tr><td align =\"right\">K žiadosti číslo: " + mOdpoved.cisloZiadosti + " zo dňa " + mOdpoved.datPodania.ToString("dd.MM.yyyy") + "</td></tr>");
        _Plain.AppendLine("<tr><td align =\"right\">Dátum odpovede: " + mOdpoved.datOdp.ToString("dd.MM.yyyy") + "</td></tr>");
        _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");

        _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Súdny exekútor</td></tr>");
        _Plain.AppendLine("<tr><td>");
        _Plain.AppendLine(@"<table width=""100%"" border=""0"">");
        _Plain.AppendLine("<tr><td width=\"40%\">Meno a priezvisko:</td><td>" + mOdpoved.sudEx.menoPriezvisko + "</td></tr>");
        _Plain.AppendLine("<tr><td>Číslo rozhodnutia o vymenovaní:</td><td>" + mOdpoved.sudEx.cisloRozhodnutia + "</td></tr>");
        _Plain.AppendLine("<tr><td>Sídlo exekútorského úradu:</td><td>" + mOdpoved.sudEx.sidloEU + "</td></tr>");
        _Plain.AppendLine("</table>");
        _Plain.AppendLine("</td></tr>");
        _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");

        _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Poverenie</td></tr>");
        _Plain.AppendLine("<tr><td>");
        _Plain.AppendLine(@"<table width=""100%"" border=""0"">");
        _Plain.AppendLine("<tr><td width=\"40%\">Vydal:</td><td>" + mOdpoved.sudPov.vydal + "</td></tr>");
        _Plain.AppendLine("<tr><td>Spisová značka ER:</td><td>" + mOdpoved.sudPov.spisZnacka + "</td></tr>");
        _Plain.AppendLine("<tr><td>Číslo exekútorského spisu:</td><td>" + mOdpoved.sudPov.cisloExSpisu + "</td></tr>");
        _Plain.AppendLine("</table>");
        _Plain.AppendLine("</td></tr>");

        if (mOdpoved.Item != null)
          if (mOdpoved.Item is OdpovedSudexWS.PovinnaFOType)
          {
            OdpovedSudexWS.PovinnaFOType _odpovedFO = (OdpovedSudexWS.PovinnaFOType)mOdpoved.Item;
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Povinná fyzická osoba</td></tr>");
            _Plain.AppendLine("<tr><td>");
            _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
            _Plain.AppendLine("<tr><td width=\"40%\">Meno a priezvisko:</td><td>" + _odpovedFO.meno + " " + _odpovedFO.priezv + "</td></tr>");
            _Plain.AppendLine("<tr><td>Rodné priezvisko:</td><td>" + _odpovedFO.rodnePriezv + "</td></tr>");
            _Plain.AppendLine("<tr><td>Rodné číslo:</td><td>" + _odpovedFO.rc + "</td></tr>");
            _Plain.AppendLine("<tr><td>Dátum narodenia:</td><td>" + _odpovedFO.datNar.ToString("dd.MM.yyyy") + "</td></tr>");
            _Plain.AppendLine("<tr><td>IČO:</td><td>" + _odpovedFO.ico + "</td></tr>");
            _Plain.AppendLine("<tr><td>DIČ:</td><td>" + _odpovedFO.dic + "</td></tr>");
            _Plain.AppendLine("<tr><td>Adresa:</td><td>" + _odpovedFO.adresa + "</td></tr>");
            _Plain.AppendLine("</table>");
            _Plain.AppendLine("</tr></td>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td>Odpoveď k otázkam na povinnú fyzickú osobu</td></tr>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            if (_odpovedFO.odpFO.message != null)
              _Plain.AppendLine(@"<tr><td>" + _odpovedFO.odpFO.message + "</td><tr>");
            else
            {
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">1. Odvádzateľ poistného:</td><td>" + (_odpovedFO.odpFO.poistFO.pvSet == null ? "nie" : "áno") + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              if (_odpovedFO.odpFO.poistFO.pvSet != null)
              {
                _Plain.AppendLine(@"<tr><td>");
                _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;""");
                foreach (OdpovedSudexWS.PVType _pv in _odpovedFO.odpFO.poistFO.pvSet)
                {
                  _Plain.AppendLine("<tr><th align=\"center\">Typ*</th><th align=\"center\">Názov</th><th align=\"center\">IČO</th><th align=\"center\">DIČ</th><th align=\"center\">Sídlo</th><th align=\"center\">Od</th><th align=\"center\">Do</th><th align=\"center\">Pobočka</th></tr>");
                  _Plain.AppendLine(
                    @"<tr><td align=""center"">" + _pv.typ + "</td>" +
                    @"<td align=""left"">" + (_pv.nazov != null ? _pv.nazov : "&nbsp;" )+ "</td>" +
                    @"<td align=""center"">" + (_pv.ico != null ? _pv.ico : "&nbsp;" )+ "</td>" +
                    @"<td align=""center"">" + (_pv.dic != null ? _pv.dic : "&nbsp;") + "</td>" +
                    @"<td align=""left"">" + (_pv.sidlo != null ? _pv.sidlo : "&nbsp;") + "</td>" +
                    @"<td align=""center"">" + _pv.od.ToString("dd.MM.yyyy") + "</td>" +
                    @"<td align=""center"">" + (_pv.doSpecified ? _pv.@do.ToString("dd.MM.yyyy") : "&nbsp;") + "</td>" +
                    @"<td align=""left"">" + _pv.pobocka + "</td></tr>"
                  );
                }
                _Plain.AppendLine("</table>");
                _Plain.AppendLine("</td></tr>");
                // The legend text sent with the payer list is placed below the table.
                _Plain.AppendLine("<tr><td>" + _odpovedFO.odpFO.poistFO.legend + "</td><tr>");
              }

              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">2. Kód banky, z ktorej platí poistné (len u SZČO a DPO):</td><td>" + (_odpovedFO.odpFO.bankaFO != null ? _odpovedFO.odpFO.bankaFO : "&nbsp;") + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">3. Poberateľ dôchodkovej dávky:</td><td>" + _odpovedFO.odpFO.pobD.ToString() + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              if (_odpovedFO.odpFO.suhrnDSpecified)
              {
                _Plain.AppendLine("<tr><td>");
                _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
                _Plain.AppendLine(@"<tr><td width=""10%"">&nbsp;</td><td width=""50%"">3.1 druhy dôchodkov:</td><td>" + _odpovedFO.odpFO.druhD + "</td></tr>");
                // Amounts use C2 with the sk-sk culture: two decimals, with that culture's
                // currency symbol and separators.
                _Plain.AppendLine(@"<tr><td width=""10%"">&nbsp;</td><td width=""50%"">3.2 súhrnná výška dôchodkov(mimo sirotského):</td><td>" + _odpovedFO.odpFO.suhrnD.ToString("C2",sk) + "</td></tr>");
                _Plain.AppendLine(@"<tr><td width=""10%"">&nbsp;</td><td width=""50%"">3.3 počet detí, na ktoré sa vypláca sirotský dôchodok:</td><td>" + _odpovedFO.odpFO.pocetSirD.ToString() + "</td></tr>");
                _Plain.AppendLine(@"<tr><td width=""10%"">&nbsp;</td><td width=""50%"">3.4 výška zrážky:</td><td>" + _odpovedFO.odpFO.zrazkaD.ToString("C2", sk) + "</td></tr>");
                _Plain.AppendLine("</table>");
                _Plain.AppendLine("</td></tr>");              
              }
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">4. Poberateľ úrazovej dávky:</td><td>" + (_odpovedFO.odpFO.davkyUR.poberatel ? "áno" : "nie") + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              if (_odpovedFO.odpFO.davkyUR.davkaSet != null)
              {
                _Plain.AppendLine("<tr><td>");
                _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;"">");
                _Plain.AppendLine("<tr><th>Názov dávky</th><th>Výška dávky</th><th>Spôsob výplaty</th></tr>");
                foreach (OdpovedSudexWS.DavkaType _davka in _odpovedFO.odpFO.davkyUR.davkaSet)
                {
                  _Plain.AppendLine(
                    @"<tr><td>" + _davka.nazov + @"</td><td align=""center"">" + _davka.vyska.ToString("C2",sk) + @"</td>" +
                              @"<td align=""center"">" + _davka.sposobVyplaty + @"</td></tr>"
                    );
                }
                _Plain.AppendLine("</table>");
                _Plain.AppendLine("</td></tr>");              
              }
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">5. Poberateľ dávky v nezamestnanosti:</td><td>" + (_odpovedFO.odpFO.davkyPvN.poberatel ? "áno" : "nie") + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              if (_odpovedFO.odpFO.davkyPvN.davkaSet != null)
              {
                _Plain.AppendLine("<tr><td>");
                _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;"">");
                _Plain.AppendLine("<tr><th>Názov dávky</th><th>Výška dávky</th><th>Spôsob výplaty</th></tr>");
                foreach (OdpovedSudexWS.DavkaType _davka in _odpovedFO.odpFO.davkyPvN.davkaSet)
                {
                  _Plain.AppendLine(
                    @"<tr><td>" + _davka.nazov + @"</td><td align=""center"">" + _davka.vyska.ToString("C2", sk) + @"</td>" +
                           @"<td align=""center"">" + _davka.sposobVyplaty + @"</td></tr>"
                    );
                }
                _Plain.AppendLine("</table>");
                _Plain.AppendLine("</td></tr>");              
              }
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">6. Poberateľ nemocenskej dávky:</td><td>" + (_odpovedFO.odpFO.davkyNP.poberatel ? "áno" : "nie") + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              if (_odpovedFO.odpFO.davkyNP.davkaSet != null)
              {
                _Plain.AppendLine("<tr><td>");
                _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;"">");
                _Plain.AppendLine("<tr><th>Názov dávky</th><th>Výška dávky</th><th>Spôsob výplaty</th></tr>");
                foreach (OdpovedSudexWS.DavkaType _davka in _odpovedFO.odpFO.davkyNP.davkaSet)
                {
                  _Plain.AppendLine(
                    @"<tr><td>" + _davka.nazov + @"</td><td align=""center"">" + _davka.vyska.ToString("C2", sk) + @"</td>" +
                           @"<td align=""center"">" + _davka.sposobVyplaty + @"</td></tr>"
                    );
                }
                _Plain.AppendLine("</table>");
                _Plain.AppendLine("</td></tr>");              
              }
            }
          }

        if (mOdpoved.Item != null)
          if (mOdpoved.Item is OdpovedSudexWS.PovinnaPOType)
          {
            OdpovedSudexWS.PovinnaPOType _odpovedPO = (OdpovedSudexWS.PovinnaPOType)mOdpoved.Item;
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Povinná právnická osoba</td></tr>");
            _Plain.AppendLine("<tr><td>");
            _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
            _Plain.AppendLine("<tr><td width=\"40%\">Názov:</td><td>" + _odpovedPO.nazov + "</td></tr>");
            _Plain.AppendLine("<tr><td>IČO:</td><td>" + _odpovedPO.ico + "</td></tr>");
            _Plain.AppendLine("<tr><td>DIČ:</td><td>" + _odpovedPO.dic + "</td></tr>");
            _Plain.AppendLine("<tr><td>Adresa:</td><td>" + _odpovedPO.sidlo + "</td></tr>");
            _Plain.AppendLine("</table>");
            _Plain.AppendLine("</tr></td>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td>Odpoveď k otázkam na povinnú právnickú osobu</td></tr>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            if (_odpovedPO.odpPO.message != null)
              _Plain.AppendLine(@"<tr><td>" + _odpovedPO.odpPO.message + "</td><tr>");
            else
            {
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">1. Evidencia v registri Sociálnej poisťovne:</td><td>" + (_odpovedPO.odpPO.poistPO.pvSet == null ? "nie" : "áno") + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              if (_odpovedPO.odpPO.poistPO.pvSet != null)
              {
                _Plain.AppendLine("<tr><td>");
                _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;""");
                foreach (OdpovedSudexWS.PVType _pv in _odpovedPO.odpPO.poistPO.pvSet)
                {
                  _Plain.AppendLine("<tr><th align=\"center\">Typ*</th><th align=\"center\">Názov</th><th align=\"center\">IČO</th><th align=\"center\">DIČ</th><th align=\"center\">Sídlo</th><th align=\"center\">Od</th><th align=\"center\">Do</th><th align=\"center\">Pobočka</th></tr>");
                  _Plain.AppendLine(
                    @"<tr><td align=""center"">" + _pv.typ + "</td>" +
                    @"<td align=""left"">" + (_pv.nazov != null ? _pv.nazov : "&nbsp;") + "</td>" +
                    @"<td align=""center"">" + (_pv.ico != null ? _pv.ico : "&nbsp;") + "</td>" +
                    @"<td align=""center"">" + (_pv.dic != null ? _pv.dic : "&nbsp;") + "</td>" +
                    @"<td align=""left"">" + (_pv.sidlo != null ? _pv.sidlo : "&nbsp;") + "</td>" +
                    @"<td align=""center"">" + _pv.od.ToString("dd.MM.yyyy") + "</td>" +
                    @"<td align=""center"">" + (_pv.doSpecified ? _pv.@do.ToString("dd.MM.yyyy") : "&nbsp;") + "</td>" +
                    @"<td align=""left"">" + _pv.pobocka + "</td></tr>"
                  );
                }
                _Plain.AppendLine("</table>");
                _Plain.AppendLine("</td></tr>");
                _Plain.AppendLine("<tr><td>" + _odpovedPO.odpPO.poistPO.legend + "</td><tr>");
              }
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              // As in the plain text, a missing pocetZ leaves the four count cells empty.
              _Plain.AppendLine(@"<tr><td>2.</td><td width=""60%"">počet zamestnancov:</td><td>" + _odpovedPO.odpPO.pocetZ?.pocSpolu.ToString() + "</td></tr>");
              _Plain.AppendLine(@"<tr><td>&nbsp;</td><td width=""60%"">zamestnanec pravidelný príjem:</td><td>" + _odpovedPO.odpPO.pocetZ?.pocZec.ToString() + "</td></tr>");
              _Plain.AppendLine(@"<tr><td>&nbsp;</td><td width=""60%"">zamestnanec nepravidelný príjem:</td><td>" + _odpovedPO.odpPO.pocetZ?.pocZecN.ToString() + "</td></tr>");
              _Plain.AppendLine(@"<tr><td>&nbsp;</td><td width=""60%"">dohoda o brigádnickej činnosti:</td><td>" + _odpovedPO.odpPO.pocetZ?.pocZecD.ToString() + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
              _Plain.AppendLine("<tr><td>");
              _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
              _Plain.AppendLine(@"<tr><td width=""60%"">3. Kód banky, z ktorej platí poistné:</td><td>" + _odpovedPO.odpPO.bankaPO + "</td></tr>");
              _Plain.AppendLine("</table>");
              _Plain.AppendLine("</td></tr>");
            }
          }
        // The outer table, the body and the document are closed once, after whichever person block
        // was written.
        _Plain.AppendLine("</table>\r\n</body>\r\n</html>");
        oHtmlFormat = _Plain.ToString();

        return true;
      }
      catch (Exception e)
      {
        this.Log.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
        {
          this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message.ToString());
        }

        this.Log.LogIt("General exception - StackTrace", e.StackTrace);

        oPlainText = String.Empty;
        oHtmlFormat = String.Empty;
        return false;
      }
    }

    /// <summary>
    /// Zápis od odpovede v dvoch formátoch.
    /// </summary>
    /// <param name="iSocPoistJedin"></param>
    /// <param name="iPlain"></param>
    /// <param name="iHtml"></param>
    private void ZapisVizualizaciuOdpovede(
      long iSocPoistJedin,
      string iPlain, 
      string iHtml)
    {
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE SOC_POIST SET RESULT = @RESULT, RESULT_TEXT = @RESULT_TEXT");
      strSQL.AppendLine(@"  WHERE JEDIN = @JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@RESULT", Encoding.UTF8.GetBytes(iHtml));
      cmd.Parameters.Add("@RESULT_TEXT", iPlain);
      cmd.Parameters.Add("@JEDIN", iSocPoistJedin);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
    }

    /// <summary>
    /// Získanie odpovedí k žiadostiam.
    /// </summary>
    private bool ZiskanieOdpovedi()
    {
      // Reads all pending requests through one read-only cursor and passes each one to
      // ZiskanieOdpovede, which stores results through its own connections. Returns true whatever
      // happened to the individual requests.
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"SELECT JEDIN, CISLO_ZIADOSTI, FYZICKA_OSOBA, STAV");
      strSQL.AppendLine(@"  FROM SOC_POIST");
      // States 3 and 4 are the requests still waiting for an answer. Only requests older than five
      // days are polled.
      strSQL.AppendLine(@"  WHERE STAV IN (3, 4)");
      //odpovede sa spracúvajú len k žiadostiam, ktoré boli podané
      //viac ako 5 dní dozadu.
      strSQL.AppendLine(@"        AND DATUM_ZIADOSTI < CURRENT_DATE - 5");
      // Oldest state change first. Each stored result moves DATUM_ZMENY_STAVU, so the requests
      // polled most recently come last on the next pass.
      strSQL.AppendLine(@"  ORDER BY DATUM_ZMENY_STAVU");
      cmd.CommandText = strSQL.ToString();

      FbDataReader d2 = cmd.ExecuteReader();
      int _Counter = 0;
      while (d2.Read())
      {
        SpisInfo _SpisInfo = new SpisInfo();
        _SpisInfo.SocPoistJedin = d2.GetInt64(0);
        _SpisInfo.CisloZiadosti = d2.GetString(1);
        _SpisInfo.FyzickaOsoba = d2.GetInt16(2) == 1;
        // The current state is carried in SpisInfo. SpracujChybu and ZapisanieOdpovede change it
        // there before it is written back.
        _SpisInfo.StavZiadosti = (StavZiadosti)d2.GetInt32(3);

        // A request that never received a number from the service cannot be polled and is skipped.
        if (_SpisInfo.CisloZiadosti.Length > 0)
          this.ZiskanieOdpovede(_SpisInfo);

        // The counter is tested before it is incremented, so OdosliZiadosti runs on the 1st,
        // 1001st, 2001st, … row. New requests are therefore also sent during a long
        // answer-collection pass.
        if ((_Counter++ % 1000) == 0)
          this.OdosliZiadosti();
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return true;
    }

    /// <summary>
    /// Získanie odpovede ku konkrétnej žiadosti na SOCPOIST.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    private void ZiskanieOdpovede(SpisInfo iSpisInfo)
    {
      this.Log.LogIt("ZiskanieOdpovede SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), "Číslo žiadosti = " + iSpisInfo.CisloZiadosti);

      try
      {
        // Only the web call is timed. The database writes that follow are not part of the logged
        // duration.
        Stopwatch _Sw = new Stopwatch();
        _Sw.Start();
        // Ws8Service returns null only when CheckClient cannot log in. A failed call on the wire
        // throws instead and ends in the catch below.
        ServiceReference.Ws8ServiceResponse _Result = this.Ws8Service(iSpisInfo.CisloZiadosti);
        _Sw.Stop();
        this.Log.LogIt("Ws8Service method execution time", _Sw.Elapsed.ToString());

        if (_Result != null)
        {
          // A null error list is the test for a usable answer. The answer bytes in odpoved are
          // then decoded as UTF-8.
          if (_Result.errorsList == null)
          {
            // The state stored on iSpisInfo is written only after the answer has been stored
            // successfully. ZapisanieOdpovede itself decides that state (Spracovana or Negativna).
            if (ZapisanieOdpovede(iSpisInfo, Encoding.UTF8.GetString(_Result.odpoved)))
              NastavStavZiadosti(iSpisInfo.SocPoistJedin, iSpisInfo.StavZiadosti);
          }
          else
          {
            // Unrecognised error texts are logged. The full error list is stored with the request
            // in every case.
            if (!SpracujChybu(iSpisInfo, _Result.errorsList))
              this.Log.LogIt("ZiskanieOdpovede - error", String.Join("\r\n", _Result.errorsList.ToArray()));  

            // The joined list uses CRLF separators. FormatujErrorsList turns them into HTML line
            // breaks.
            ZapisanieErrorsList(iSpisInfo, String.Join("\r\n", _Result.errorsList.ToArray()));  
          }
        }
        else
        {
          this.Log.LogIt("ZiskanieOdpovede - error", "Volanie Ws8Service vrátilo NULL, skontrolujte prihlasovacie údaje.");
          // A null result means CheckClient could not log in. The whole process ends with exit
          // code 1, and the remaining steps of Execute do not run.
          Environment.Exit(1);
        }
      }
      catch (Exception e)
      {
        // A "Server error" message clears the token, so the next request starts with a fresh
        // login.
        if(e.Message.Contains("Server error"))
          this.TokenValue = String.Empty;

        this.Log.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
          this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);
       
        this.Log.LogIt("General exception - StackTrace", e.StackTrace);
      }
    }

    /// <summary>
    /// Zapisanie chybového hlásenia.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    /// <param name="v"></param>
    private bool ZapisanieErrorsList(SpisInfo iSpisInfo, string v)
    {
      // Stores an error or status text for a request in two places: the ERRORS column of the
      // detail row and the visible result columns of the request itself. Both updates commit
      // together.
      this.Log.LogIt("ZapisanieErrorsList SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), v);

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      // Creates the detail row if it is missing. Only ERRORS is set, so an existing row keeps its
      // stored XML and warnings.
      strSQL.AppendLine(@"UPDATE OR INSERT INTO SOC_POIST_DETAILY (SOC_POIST, ERRORS)");
      strSQL.AppendLine(@"  VALUES (@SOC_POIST, @ERRORS)");
      strSQL.AppendLine(@"  MATCHING (SOC_POIST)");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
      cmd.Parameters.Add("@ERRORS", v);
      cmd.ExecuteNonQuery();

      strSQL.Clear();
      // The same text becomes both the HTML result and the plain result, and the change timestamp
      // moves, but STAV is left as it was.
      strSQL.AppendLine(@"UPDATE SOC_POIST SET RESULT = @RESULT, RESULT_TEXT = @RESULT_TEXT, DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP");
      strSQL.AppendLine(@"  WHERE JEDIN = @JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      // FormatujErrorsList wraps this text in a small HTML page for the binary RESULT column.
      cmd.Parameters.Add("@RESULT", Encoding.UTF8.GetBytes(this.FormatujErrorsList(v)));
      cmd.Parameters.Add("@RESULT_TEXT", v);
      cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return true;
    }

    /// <summary>
    /// Formátovanie chybového hlásenia pre zobrazenie v html prehliadači.
    /// </summary>
    /// <param name="iErrors"></param>
    /// <returns></returns>
    private string FormatujErrorsList(string iErrors)
    {
      // Wraps the messages in a minimal HTML page, all inside one h2 heading. For example,
      // "A\r\nB" becomes "A<br>B" between the heading tags.
      StringBuilder _Plain = new StringBuilder();
      _Plain.Clear();

      _Plain.AppendLine(
        @"<!DOCTYPE html>
<head><title>STAV ŽIADOSTI O POSKYTNUTIE SÚČINNOSTI</title>
</head>
<body><h2>"
        );

      // Line breaks between messages become <br>, so each message shows on its own line.
      _Plain.AppendLine(iErrors.Replace("\r\n", "<br>"));

      _Plain.AppendLine("</h2></body>\r\n</html>");

      return _Plain.ToString();
    }

    /// <summary>
    /// Spracovanie chýb v odpovediach sudex.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    private bool SpracujChybu(
      SpisInfo iSpisInfo, 
      string[] iErrorsList)
    {
      // result tells the caller whether any message was recognised. When none was, the caller logs
      // the whole list.
      bool result = false;
      string _dovodNevybavenia = String.Empty;

      // Every message is checked against every rule. When several match, the state and reason set
      // by the last matching message are kept.
      foreach (string _Error in iErrorsList)
      {
        // Exact matches, prefix tests and substring tests are mixed here. The two Contains tests
        // at the end also accept messages that have other text around the warning.
        if(_Error == "Žiadosť nebola vybavená")
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Nevybavena;
          result = true;
        }
        // Example: the list { "Žiadosť nebola vybavená", "Dôvod nevybavenia: X" } sets the state
        // to Nevybavena and the reason to "X", and both are written below.
        if (_Error.StartsWith("Dôvod nevybavenia: "))
        {
          // Only the text after the prefix is kept as the reason. Other matching messages keep
          // their full text.
          _dovodNevybavenia = _Error.Replace("Dôvod nevybavenia: ", String.Empty);
          result = true;
        }
        if (_Error == "Žiadosť je v stave \"čaká na overenie\"")
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Evidovana;
          result = true;
        }
        if (_Error == "Žiadosť je v stave \"overená\"")
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Overena;
          result = true;
        }
        if (_Error.StartsWith("Chyba: "))
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Nevybavena;
          _dovodNevybavenia = _Error;
          result = true;
        }
        if (_Error == "Proces spracovania už raz evidovanej žiadosti pre uvedeného povinného nie je ukončený.")
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Nevybavena;
          _dovodNevybavenia = _Error;
          result = true;
        }
        if (_Error.Contains("Varovanie: Rodné číslo povinnej FO: Kontrolná číslica nevyhovuje kontrole modulo 11"))
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Nevybavena;
          _dovodNevybavenia = _Error;
          result = true;
        }
        if (_Error.Contains("Varovanie: IČO povinnej PO: Kontrolný znak je nesprávny"))
        {
          iSpisInfo.StavZiadosti = StavZiadosti.Nevybavena;
          _dovodNevybavenia = _Error;
          result = true;
        }
      }

      // The reason is written before the state, so both fields are set when the state changes.
      if (_dovodNevybavenia != String.Empty)
        this.NastavDovodNevybavenia(iSpisInfo.SocPoistJedin, _dovodNevybavenia);

      // Nothing is written to the database when no message was recognised. In that case the caller
      // only logs the list.
      if (result)
        this.NastavStavZiadosti(iSpisInfo.SocPoistJedin, iSpisInfo.StavZiadosti);

      return result;
    }

    /// <summary>
    /// Spracovanie XML odpovede zaevidovanie odpovede do databázy.
    /// </summary>
    /// <param name="iXmlOdpoved"></param>
    private bool ZapisanieOdpovede(SpisInfo iSpisInfo, string iXmlOdpoved)
    {
      // Stores one answer. The raw XML is always stored; then, depending on the answer type, the
      // parsed header fields, benefit rows and payer rows. It sets iSpisInfo.StavZiadosti to
      // Spracovana or Negativna, and the caller writes that state after this method returns true.
      this.Log.LogIt("ZapisanieOdpovede SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), iXmlOdpoved);

      try
      {
        // A deserialization failure goes straight to the catch, before any connection is opened.
        OdpovedSudexWS.odpovedSudEx _odpoved = XmlCommon.Deserialize<OdpovedSudexWS.odpovedSudEx>(iXmlOdpoved);

        FbConnection cExe = this.CreateAndOpenConnection();
        FbTransaction tExe;
        FbCommand cmd = new FbCommand();
        cmd.Connection = cExe;
        tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
        cmd.Transaction = tExe;
        StringBuilder strSQL = new StringBuilder();

        // ERRORS and WARNINGS are reset to empty strings with every stored answer, so earlier
        // error texts of the request are cleared.
        strSQL.AppendLine(@"UPDATE OR INSERT INTO SOC_POIST_DETAILY (SOC_POIST, VYSLEDOK_XML, ERRORS, WARNINGS)");
        strSQL.AppendLine(@"  VALUES (@SOC_POIST, @VYSLEDOK_XML, '', '')");
        strSQL.AppendLine(@"  MATCHING (SOC_POIST)");
        cmd.CommandText = strSQL.ToString();
        cmd.Parameters.Clear();
        cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
        // The XML is stored as UTF-8 bytes. The benefit-row repair in this class reads this column
        // back to rebuild benefit rows.
        cmd.Parameters.Add("@VYSLEDOK_XML", Encoding.UTF8.GetBytes(iXmlOdpoved));
        cmd.ExecuteNonQuery();

        // A response without Item leaves only the stored XML. The request state then stays as it
        // was passed in.
        if (_odpoved.Item != null)
        {
          string _html;
          string _plain;
          // The formatted result is produced once and stored by whichever branch below applies.
          this.FormatujOdpoved(_odpoved, out _plain, out _html);
          if (_odpoved.Item is OdpovedSudexWS.PovinnaFOType)
          {
            OdpovedSudexWS.PovinnaFOType _odpovedFO = (OdpovedSudexWS.PovinnaFOType)_odpoved.Item;

            // A message in the answer means there is no data about the person. The request then
            // becomes Negativna, with only the formatted text stored.
            if (_odpovedFO.odpFO.message == null)
            {
              strSQL.Clear();
              strSQL.AppendLine(@"UPDATE SOC_POIST");
              strSQL.AppendLine(@"  SET");
              strSQL.AppendLine(@"    RESULT = @RESULT,");
              strSQL.AppendLine(@"    RESULT_TEXT = @RESULT_TEXT,");
              strSQL.AppendLine(@"    DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP,");
              // PARSOVANE = 1 marks the answer as parsed. The benefit-row repair selects its
              // requests by this flag.
              strSQL.AppendLine(@"    PARSOVANE = 1,");
              strSQL.AppendLine(@"    KOD_BANKY = @KOD_BANKY,");
              strSQL.AppendLine(@"    DOCHODOK = @DOCHODOK,");
              strSQL.AppendLine(@"    URAZOVE = @URAZOVE,");
              strSQL.AppendLine(@"    NEZAMEST = @NEZAMEST,");
              strSQL.AppendLine(@"    NEMOCENSKE = @NEMOCENSKE,");
              strSQL.AppendLine(@"    DRUHY_DOCHODKOV = @DRUHY_DOCHODKOV,");
              strSQL.AppendLine(@"    SUHRNNA_VYSKA_DOCHODKOV = @SUHRNNA_VYSKA_DOCHODKOV,");
              strSQL.AppendLine(@"    POCET_DETI = @POCET_DETI,");
              strSQL.AppendLine(@"    VYSKA_ZRAZKY = @VYSKA_ZRAZKY");
              strSQL.AppendLine(@"WHERE JEDIN = @JEDIN");
              cmd.CommandText = strSQL.ToString();
              cmd.Parameters.Clear();
              cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
              // RESULT is filled with the UTF-8 bytes of the HTML, and RESULT_TEXT takes the plain
              // text as a string.
              cmd.Parameters.Add("@RESULT", Encoding.UTF8.GetBytes(_html));
              cmd.Parameters.Add("@RESULT_TEXT", _plain);
              cmd.Parameters.Add("@KOD_BANKY", _odpovedFO.odpFO.bankaFO);
              // The pension answer comes as text, and only the exact value "áno" counts as true.
              cmd.Parameters.Add("@DOCHODOK", _odpovedFO.odpFO.pobD == "áno");
              // The three benefit flags come straight from the poberatel fields. The benefit-row
              // repair later selects requests whose three flags add up to more than zero.
              cmd.Parameters.Add("@URAZOVE", _odpovedFO.odpFO.davkyUR.poberatel);
              cmd.Parameters.Add("@NEZAMEST", _odpovedFO.odpFO.davkyPvN.poberatel);
              cmd.Parameters.Add("@NEMOCENSKE", _odpovedFO.odpFO.davkyNP.poberatel);
              cmd.Parameters.Add("@DRUHY_DOCHODKOV", _odpovedFO.odpFO.druhD);
              // The pension figures are written whatever suhrnDSpecified says. When it is false,
              // they hold the values the deserializer left in those fields.
              cmd.Parameters.Add("@SUHRNNA_VYSKA_DOCHODKOV", _odpovedFO.odpFO.suhrnD);
              cmd.Parameters.Add("@POCET_DETI", _odpovedFO.odpFO.pocetSirD);
              cmd.Parameters.Add("@VYSKA_ZRAZKY", _odpovedFO.odpFO.zrazkaD);
              cmd.ExecuteNonQuery();

              strSQL.Clear();
              strSQL.AppendLine(@"UPDATE OR INSERT INTO SOC_POIST_DAVKY (SOC_POIST, TYP, PORADIE, NAZOV, VYSKA, SPOSOB)");
              strSQL.AppendLine(@"  VALUES (@SOC_POIST, @TYP, @PORADIE, @NAZOV, @VYSKA, @SPOSOB)");
              strSQL.AppendLine(@"  MATCHING (SOC_POIST, TYP, PORADIE)");
              // Rows are keyed by request, benefit type and position. Types are 1 for accident, 2
              // for sickness and 3 for unemployment benefits. Position counts from 1 within each
              // type, so a repeated answer overwrites the same rows.
              cmd.CommandText = strSQL.ToString();

              // The groups are written as UR with type 1, NP with type 2 and PvN with type 3.
              if (_odpovedFO.odpFO.davkyUR.davkaSet != null)
                for (int i = 0; i < _odpovedFO.odpFO.davkyUR.davkaSet.Length; i++)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
                  cmd.Parameters.Add("@TYP", 1);
                  cmd.Parameters.Add("@PORADIE", i + 1);
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_odpovedFO.odpFO.davkyUR.davkaSet[i].nazov, 0, 50));
                  cmd.Parameters.Add("@VYSKA", _odpovedFO.odpFO.davkyUR.davkaSet[i].vyska);
                  cmd.Parameters.Add("@SPOSOB", Common.SafeSubstring(_odpovedFO.odpFO.davkyUR.davkaSet[i].sposobVyplaty, 0, 50));
                  cmd.ExecuteNonQuery();
                }

              if (_odpovedFO.odpFO.davkyNP.davkaSet != null)
                for (int i = 0; i < _odpovedFO.odpFO.davkyNP.davkaSet.Length; i++)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
                  cmd.Parameters.Add("@TYP", 2);
                  cmd.Parameters.Add("@PORADIE", i + 1);
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_odpovedFO.odpFO.davkyNP.davkaSet[i].nazov, 0, 50));
                  cmd.Parameters.Add("@VYSKA", _odpovedFO.odpFO.davkyNP.davkaSet[i].vyska);
                  cmd.Parameters.Add("@SPOSOB", Common.SafeSubstring(_odpovedFO.odpFO.davkyNP.davkaSet[i].sposobVyplaty, 0, 50));
                  cmd.ExecuteNonQuery();
                }

              if (_odpovedFO.odpFO.davkyPvN.davkaSet != null)
                for (int i = 0; i < _odpovedFO.odpFO.davkyPvN.davkaSet.Length; i++)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
                  cmd.Parameters.Add("@TYP", 3);
                  cmd.Parameters.Add("@PORADIE", i + 1);
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_odpovedFO.odpFO.davkyPvN.davkaSet[i].nazov, 0, 50));
                  cmd.Parameters.Add("@VYSKA", _odpovedFO.odpFO.davkyPvN.davkaSet[i].vyska);
                  cmd.Parameters.Add("@SPOSOB", Common.SafeSubstring(_odpovedFO.odpFO.davkyPvN.davkaSet[i].sposobVyplaty, 0, 50));
                  cmd.ExecuteNonQuery();
                }

              strSQL.Clear();
              // Payer rows are plain inserts with no matching key, so storing the same answer
              // twice adds the rows twice.
              strSQL.AppendLine(@"INSERT INTO SOC_POIST_ODVADZATELIA");
              strSQL.AppendLine(@"    (SOC_POIST, TYP, NAZOV, ICO, DIC,");
              strSQL.AppendLine(@"     SIDLO, DATUM_OD, DATUM_DO, POBOCKA)");
              strSQL.AppendLine(@"  VALUES");
              strSQL.AppendLine(@"    (@SOC_POIST, @TYP, @NAZOV, @ICO, @DIC,");
              strSQL.AppendLine(@"     @SIDLO, @DATUM_OD, @DATUM_DO, @POBOCKA)");
              cmd.CommandText = strSQL.ToString();
              if (_odpovedFO.odpFO.poistFO.pvSet != null)
                foreach (OdpovedSudexWS.PVType _pv in _odpovedFO.odpFO.poistFO.pvSet)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
                  cmd.Parameters.Add("@TYP", _pv.typ);
                  // Here a null text is replaced by an empty string before truncation. The
                  // legal-person branch passes the values as they come.
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_pv.nazov == null ? String.Empty : _pv.nazov, 0, 255));
                  cmd.Parameters.Add("@ICO", Common.SafeSubstring(_pv.ico == null ? String.Empty : _pv.ico, 0, 15));
                  cmd.Parameters.Add("@DIC", Common.SafeSubstring(_pv.dic == null ? String.Empty : _pv.dic, 0, 15));
                  cmd.Parameters.Add("@SIDLO", Common.SafeSubstring(_pv.sidlo == null ? String.Empty : _pv.sidlo, 0, 255));
                  cmd.Parameters.Add("@DATUM_OD", _pv.od);
                  // doSpecified follows the XmlSerializer convention. When it is false, the end
                  // date was not in the XML, so @do is not used.
                  if (_pv.doSpecified)
                    cmd.Parameters.Add("@DATUM_DO", _pv.@do);
                  else
                    cmd.Parameters.Add("@DATUM_DO", null);
                  cmd.Parameters.Add("@POBOCKA", Common.SafeSubstring(_pv.pobocka, 0, 100));
                  cmd.ExecuteNonQuery();
                }

              // The state is only set in memory here. ZiskanieOdpovede writes it after this method
              // returns true.
              iSpisInfo.StavZiadosti = StavZiadosti.Spracovana;
            }
            else
            {
              strSQL.Clear();
              strSQL.AppendLine(@"UPDATE SOC_POIST");
              strSQL.AppendLine(@"  SET");
              strSQL.AppendLine(@"    RESULT = @RESULT,");
              strSQL.AppendLine(@"    RESULT_TEXT = @RESULT_TEXT,");
              strSQL.AppendLine(@"    DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP,");
              strSQL.AppendLine(@"    PARSOVANE = 1");
              strSQL.AppendLine(@"WHERE JEDIN = @JEDIN");
              cmd.CommandText = strSQL.ToString();
              cmd.Parameters.Clear();
              cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
              cmd.Parameters.Add("@RESULT", Encoding.UTF8.GetBytes(_html));
              cmd.Parameters.Add("@RESULT_TEXT", _plain);
              cmd.ExecuteNonQuery();

              iSpisInfo.StavZiadosti = StavZiadosti.Negativna;
            }
          }

          // This is a separate test, not an else. Item can be of only one of the two types, so at
          // most one block runs.
          if (_odpoved.Item is OdpovedSudexWS.PovinnaPOType)
          {
            OdpovedSudexWS.PovinnaPOType _odpovedPO = (OdpovedSudexWS.PovinnaPOType)_odpoved.Item;
            if (_odpovedPO.odpPO.message == null)
            {
              strSQL.Clear();
              strSQL.AppendLine(@"UPDATE SOC_POIST");
              strSQL.AppendLine(@"  SET");
              strSQL.AppendLine(@"    RESULT = @RESULT,");
              strSQL.AppendLine(@"    RESULT_TEXT = @RESULT_TEXT,");
              strSQL.AppendLine(@"    DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP,");
              strSQL.AppendLine(@"    PARSOVANE = 1,");
              strSQL.AppendLine(@"    KOD_BANKY = @KOD_BANKY,");
              strSQL.AppendLine(@"    POCET_ZAMESTNANCOV = @POCET_ZAMESTNANCOV,");
              strSQL.AppendLine(@"    PRAVIDELNY_PRIJEM = @PRAVIDELNY_PRIJEM,");
              strSQL.AppendLine(@"    NEPRAVIDELNY_PRIJEM = @NEPRAVIDELNY_PRIJEM,");
              strSQL.AppendLine(@"    DOHODA_BRIGADA = @DOHODA_BRIGADA");
              strSQL.AppendLine(@"WHERE JEDIN = @JEDIN");
              cmd.CommandText = strSQL.ToString();
              cmd.Parameters.Clear();
              cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
              cmd.Parameters.Add("@RESULT", Encoding.UTF8.GetBytes(_html));
              cmd.Parameters.Add("@RESULT_TEXT", _plain);
              cmd.Parameters.Add("@KOD_BANKY", _odpovedPO.odpPO.bankaPO);
              // pocetZ may be absent for a legal person. All four employee counts are then stored
              // as NULL together.
              if (_odpovedPO.odpPO.pocetZ != null)
              {
                // The four counts are stored as the service sends them, in the same order the
                // formatted answer labels them: total, regular income, irregular income and
                // temporary work agreements.
                cmd.Parameters.Add("@POCET_ZAMESTNANCOV", _odpovedPO.odpPO.pocetZ.pocSpolu);
                cmd.Parameters.Add("@PRAVIDELNY_PRIJEM", _odpovedPO.odpPO.pocetZ.pocZec);
                cmd.Parameters.Add("@NEPRAVIDELNY_PRIJEM", _odpovedPO.odpPO.pocetZ.pocZecN);
                cmd.Parameters.Add("@DOHODA_BRIGADA", _odpovedPO.odpPO.pocetZ.pocZecD);
              }
              else
              {
                cmd.Parameters.Add("@POCET_ZAMESTNANCOV", null);
                cmd.Parameters.Add("@PRAVIDELNY_PRIJEM", null);
                cmd.Parameters.Add("@NEPRAVIDELNY_PRIJEM", null);
                cmd.Parameters.Add("@DOHODA_BRIGADA", null);
              }
              cmd.ExecuteNonQuery();

              strSQL.Clear();
              strSQL.AppendLine(@"INSERT INTO SOC_POIST_ODVADZATELIA");
              strSQL.AppendLine(@"    (SOC_POIST, TYP, NAZOV, ICO, DIC,");
              strSQL.AppendLine(@"     SIDLO, DATUM_OD, DATUM_DO, POBOCKA)");
              strSQL.AppendLine(@"  VALUES");
              strSQL.AppendLine(@"    (@SOC_POIST, @TYP, @NAZOV, @ICO, @DIC,");
              strSQL.AppendLine(@"     @SIDLO, @DATUM_OD, @DATUM_DO, @POBOCKA)");
              
              cmd.CommandText = strSQL.ToString();
              if (_odpovedPO.odpPO.poistPO.pvSet != null)
                foreach (OdpovedSudexWS.PVType _pv in _odpovedPO.odpPO.poistPO.pvSet)
                {
                  cmd.Parameters.Clear();
                  cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
                  cmd.Parameters.Add("@TYP", _pv.typ);
                  cmd.Parameters.Add("@NAZOV", Common.SafeSubstring(_pv.nazov, 0, 255));
                  cmd.Parameters.Add("@ICO", Common.SafeSubstring(_pv.ico, 0, 15));
                  cmd.Parameters.Add("@DIC", Common.SafeSubstring(_pv.dic, 0, 15));
                  cmd.Parameters.Add("@SIDLO", Common.SafeSubstring(_pv.sidlo, 0, 255));
                  cmd.Parameters.Add("@DATUM_OD", _pv.od);
                  if (_pv.doSpecified)
                    cmd.Parameters.Add("@DATUM_DO", _pv.@do);
                  else
                    cmd.Parameters.Add("@DATUM_DO", null);
                  cmd.Parameters.Add("@POBOCKA", Common.SafeSubstring(_pv.pobocka, 0, 100));
                  cmd.ExecuteNonQuery();
                }

              iSpisInfo.StavZiadosti = StavZiadosti.Spracovana;
            }
            else
            {
              strSQL.Clear();
              strSQL.AppendLine(@"UPDATE SOC_POIST");
              strSQL.AppendLine(@"  SET");
              strSQL.AppendLine(@"    RESULT = @RESULT,");
              strSQL.AppendLine(@"    RESULT_TEXT = @RESULT_TEXT,");
              strSQL.AppendLine(@"    DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP,");
              strSQL.AppendLine(@"    PARSOVANE = 1");
              strSQL.AppendLine(@"WHERE JEDIN = @JEDIN");
              cmd.CommandText = strSQL.ToString();
              cmd.Parameters.Clear();
              cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
              cmd.Parameters.Add("@RESULT", Encoding.UTF8.GetBytes(_html));
              cmd.Parameters.Add("@RESULT_TEXT", _plain);
              cmd.ExecuteNonQuery();

              iSpisInfo.StavZiadosti = StavZiadosti.Negativna;
            }
          }
        }
        // The detail row, the header update and all child rows are committed in a single
        // transaction. An exception before this point leaves none of them stored.
        tExe.Commit();
        cmd.Dispose();
        cExe.Close();
        return true;
      }
      catch (Exception e)
      {
        this.Log.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
          this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);

        this.Log.LogIt("General exception - StackTrace", e.StackTrace);
        CommunicationLogger _Exception = new CommunicationLogger("Exception");
        _Exception.LogIt("ZapisanieOdpovede SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), iXmlOdpoved);
        _Exception.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
          _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

        _Exception.LogIt("General exception - StackTrace", e.StackTrace);

        // The XML that failed is also written to the separate "Exception" log, so it can be
        // reprocessed.
        return false;
      }
    }

    /// <summary>
    /// Keď sa nepodarilo získať odpoveď, realizuje sa opakovací krok.
    /// </summary>
    private bool OpakovanieSucinnosti()
    {
      // All retry logic lives in the stored procedure SP_SOC_POIST_OPAKOVANIE. This method only
      // runs it in a write transaction and logs before and after.
      this.Log.LogIt("OpakovanieSucinnosti", String.Empty);

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;

      cmd.CommandText = "EXECUTE PROCEDURE SP_SOC_POIST_OPAKOVANIE";
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      this.Log.LogIt("OpakovanieSucinnosti - dokončené", String.Empty);
      return true;
    }

    /// <summary>
    /// Renders a request XML as plain text and HTML, in the same two-pass way as FormatujOdpoved.
    /// It parses the serialized XML itself, so the output shows what was actually built, including
    /// the normalised ER number and the court name. On any exception it returns false with empty
    /// outputs.
    /// </summary>
    private bool FormatujZiadost(
      string iXml,
      out string oPlainText, out string oHtmlFormat)
    {
      try
      {
        System.Globalization.CultureInfo sk = new System.Globalization.CultureInfo("sk-sk");

        ZiadostSudexWS.ziadostSudEx _ziadost = XmlCommon.Deserialize<ZiadostSudexWS.ziadostSudEx>(iXml);

        StringBuilder _Plain = new StringBuilder();
        
        _Plain.AppendLine("ŽIADOSŤ O POSKYTNUTIE SÚČINNOSTI PODĽA § 34 EXEKUČNÉHO PORIADKU");
        _Plain.AppendLine(String.Empty);
        _Plain.AppendLine(String.Empty);

        _Plain.AppendLine("Poverenie");
        _Plain.AppendLine("Vydal:	" + _ziadost.sudPov.vydal);
        _Plain.AppendLine("Spisová značka ER:	" + _ziadost.sudPov.spisZnacka);
        _Plain.AppendLine("Číslo exekútorského spisu:	" + _ziadost.sudPov.cisloExSpisu);

        if (_ziadost.Item != null)
          if (_ziadost.Item is ZiadostSudexWS.PovinnaFOType)
          {
            ZiadostSudexWS.PovinnaFOType _ziadostFO = (ZiadostSudexWS.PovinnaFOType)_ziadost.Item;
            _Plain.AppendLine(String.Empty);
            _Plain.AppendLine("Povinná fyzická osoba");
            _Plain.AppendLine("Meno a priezvisko:	" + _ziadostFO.meno + " " + _ziadostFO.priezv);
            _Plain.AppendLine("Rodné priezvisko:	" + _ziadostFO.rodnePriezv);
            _Plain.AppendLine("Rodné číslo:	" + _ziadostFO.rc);
            _Plain.AppendLine("Dátum narodenia:	" + _ziadostFO.datNar.ToString("dd.MM.yyyy"));
            _Plain.AppendLine("IČO:	" + _ziadostFO.ico);
            _Plain.AppendLine("DIČ:	" + _ziadostFO.dic);
            // The number of address items decides the layout. One item is the street-less form,
            // two are street plus oCislo, and three are street, sCislo and oCislo. Any other count
            // prints no address line.
            if (_ziadostFO.adresa.Items.Length == 1)
              _Plain.AppendLine("Adresa:	" + _ziadostFO.adresa.obec + " " + _ziadostFO.adresa.Items[0] + ", " + _ziadostFO.adresa.psc + " " + _ziadostFO.adresa.obec);
            else if (_ziadostFO.adresa.Items.Length == 2)
              _Plain.AppendLine("Adresa:	" + _ziadostFO.adresa.Items[0] + " " + _ziadostFO.adresa.Items[1] + ", " + _ziadostFO.adresa.psc + " " + _ziadostFO.adresa.obec);
            else if (_ziadostFO.adresa.Items.Length == 3)
              _Plain.AppendLine("Adresa:	" + _ziadostFO.adresa.Items[0] + " " + _ziadostFO.adresa.Items[1] + "/" + _ziadostFO.adresa.Items[2] + ", " + _ziadostFO.adresa.psc + " " + _ziadostFO.adresa.obec);
            _Plain.AppendLine(String.Empty);

            _Plain.AppendLine("Otázky na povinnú fyzickú osobu");
            _Plain.AppendLine(String.Empty);
            _Plain.AppendLine("Otázka	Požiadavka");
            // PridanieFyzickejOsoby sets all three questions to true, so a request built by this
            // class always shows "áno" here.
            _Plain.AppendLine("1. Aktívny alebo posledný odvádzateľ poistného:	" + (_ziadostFO.dotazFO.d1_odvadzatel == true ? "áno" : "nie"));
            _Plain.AppendLine("2. Kód banky, z ktorej platí poistné(len u SZČO a DPO):	" + (_ziadostFO.dotazFO.d2_banka == true ? "áno" : "nie"));
            _Plain.AppendLine("3. Poberateľ dávok sociálneho poistenia:	" + (_ziadostFO.dotazFO.d3_davky == true ? "áno" : "nie"));
          }

        if (_ziadost.Item != null)
          if (_ziadost.Item is ZiadostSudexWS.PovinnaPOType)
          {
            ZiadostSudexWS.PovinnaPOType _ziadostPO = (ZiadostSudexWS.PovinnaPOType)_ziadost.Item;
            _Plain.AppendLine(String.Empty);
            _Plain.AppendLine("Povinná právnická osoba");
            _Plain.AppendLine("Názov:	" + _ziadostPO.nazov);
            _Plain.AppendLine("IČO:	" + _ziadostPO.ico);
            _Plain.AppendLine("DIČ:	" + _ziadostPO.dic);
            // The same item-count rules apply as for the physical-person address above.
            if (_ziadostPO.sidlo.Items.Length == 1)
              _Plain.AppendLine("Adresa:	" + _ziadostPO.sidlo.obec + " " + _ziadostPO.sidlo.Items[0] + ", " + _ziadostPO.sidlo.psc + " " + _ziadostPO.sidlo.obec);
            else if (_ziadostPO.sidlo.Items.Length == 2)
              _Plain.AppendLine("Adresa:	" + _ziadostPO.sidlo.Items[0] + " " + _ziadostPO.sidlo.Items[1] + ", " + _ziadostPO.sidlo.psc + " " + _ziadostPO.sidlo.obec);
            else if (_ziadostPO.sidlo.Items.Length == 3)
              _Plain.AppendLine("Adresa:	" + _ziadostPO.sidlo.Items[0] + " " + _ziadostPO.sidlo.Items[1] + "/" + _ziadostPO.sidlo.Items[2] + ", " + _ziadostPO.sidlo.psc + " " + _ziadostPO.sidlo.obec);
            _Plain.AppendLine(String.Empty);

            _Plain.AppendLine("Otázky na povinnú právnickú osobu");
            _Plain.AppendLine(String.Empty);
            _Plain.AppendLine("Otázka	Požiadavka");
            _Plain.AppendLine("1. Evidencia v registri Sociálnej poisťovne:	" + (_ziadostPO.dotazPO.d1_evidencia == true ? "áno" : "nie"));
            _Plain.AppendLine("2. Počet zamestnancov(vrátane členenia):	" + (_ziadostPO.dotazPO.d2_pocetZec == true ? "áno" : "nie"));
            _Plain.AppendLine("3. Kód banky, z ktorej platí poistné:	" + (_ziadostPO.dotazPO.d3_banka == true ? "áno" : "nie"));
          }
        oPlainText = _Plain.ToString();
        _Plain.Clear();

        _Plain.AppendLine(
          @"<!DOCTYPE html>
<head><title>ŽIADOSŤ O POSKYTNUTIE SÚČINNOSTI</title>
</head>
<body>"
          );
        _Plain.AppendLine("<table align=\"center\">");
        _Plain.AppendLine("<tr><td align=\"center\"><h2>ŽIADOSŤ O POSKYTNUTIE SÚČINNOSTI<br>PODĽA § 34 EXEKUČNÉHO PORIADKU</h2></td></tr>");
        _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
        _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");

        _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Poverenie</td></tr>");
        _Plain.AppendLine("<tr><td>");
        _Plain.AppendLine(@"<table width=""100%"" border=""0"">");
        _Plain.AppendLine("<tr><td width=\"40%\">Vydal:</td><td>" + _ziadost.sudPov.vydal + "</td></tr>");
        _Plain.AppendLine("<tr><td>Spisová značka ER:</td><td>" + _ziadost.sudPov.spisZnacka + "</td></tr>");
        _Plain.AppendLine("<tr><td>Číslo exekútorského spisu:</td><td>" + _ziadost.sudPov.cisloExSpisu + "</td></tr>");
        _Plain.AppendLine("</table>");
        _Plain.AppendLine("</td></tr>");

        if (_ziadost.Item != null)
          if (_ziadost.Item is ZiadostSudexWS.PovinnaFOType)
          {
            ZiadostSudexWS.PovinnaFOType _ziadostFO = (ZiadostSudexWS.PovinnaFOType)_ziadost.Item;
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Povinná fyzická osoba</td></tr>");
            _Plain.AppendLine("<tr><td>");
            _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
            _Plain.AppendLine("<tr><td width=\"40%\">Meno a priezvisko:</td><td>" + _ziadostFO.meno + " " + _ziadostFO.priezv + "</td></tr>");
            _Plain.AppendLine("<tr><td>Rodné priezvisko:</td><td>" + _ziadostFO.rodnePriezv + "</td></tr>");
            _Plain.AppendLine("<tr><td>Rodné číslo:</td><td>" + _ziadostFO.rc + "</td></tr>");
            _Plain.AppendLine("<tr><td>Dátum narodenia:</td><td>" + _ziadostFO.datNar.ToString("dd.MM.yyyy") + "</td></tr>");
            _Plain.AppendLine("<tr><td>IČO:</td><td>" + _ziadostFO.ico + "</td></tr>");
            _Plain.AppendLine("<tr><td>DIČ:</td><td>" + _ziadostFO.dic + "</td></tr>");
            // In the HTML the address row is always written. It stays empty when the item count is
            // not 1 to 3, whereas the plain text leaves out the line.
            string addressAsString = String.Empty;
            // Example: items { "Lipová", "120", "7" } with psc "01001" and obec "Žilina" give
            // "Lipová 120/7, 01001 Žilina". The one-item form puts obec both at the start and at
            // the end.
            if (_ziadostFO.adresa.Items.Length == 1)
              addressAsString = _ziadostFO.adresa.obec + " " + _ziadostFO.adresa.Items[0] + ", " + _ziadostFO.adresa.psc + " " + _ziadostFO.adresa.obec;
            else if (_ziadostFO.adresa.Items.Length == 2)
              addressAsString = _ziadostFO.adresa.Items[0] + " " + _ziadostFO.adresa.Items[1] + ", " + _ziadostFO.adresa.psc + " " + _ziadostFO.adresa.obec;
            else if (_ziadostFO.adresa.Items.Length == 3)
              addressAsString = _ziadostFO.adresa.Items[0] + " " + _ziadostFO.adresa.Items[1] + "/" + _ziadostFO.adresa.Items[2] + ", " + _ziadostFO.adresa.psc + " " + _ziadostFO.adresa.obec;
            _Plain.AppendLine("<tr><td>Adresa:</td><td>" + addressAsString + "</td></tr>");
            _Plain.AppendLine("</table>");
            _Plain.AppendLine("</tr></td>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td>Otázky na povinnú fyzickú osobu</td></tr>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td>");
            _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;""");
            _Plain.AppendLine(@"<tr><td width=""60%"" align=""center"">Otázka</td><td align=""center"">Požiadavka</td></tr>");
            _Plain.AppendLine(@"<tr><td width=""60%"">1. Aktívny alebo posledný odvádzateľ poistného:</td><td align=""center"">" + (_ziadostFO.dotazFO.d1_odvadzatel == true ? "áno" : "nie") + "</td></tr>");
            _Plain.AppendLine(@"<tr><td width=""60%"">2. Kód banky, z ktorej platí poistné(len u SZČO a DPO):</td><td align=""center"">" + (_ziadostFO.dotazFO.d2_banka == true ? "áno" : "nie") + "</td></tr>");
            _Plain.AppendLine(@"<tr><td width=""60%"">3. Poberateľ dávok sociálneho poistenia:</td><td align=""center"">" + (_ziadostFO.dotazFO.d3_davky == true ? "áno" : "nie") + "</td></tr>");
            _Plain.AppendLine("</table>");
            _Plain.AppendLine("</td></tr>");
          }

        if (_ziadost.Item != null)
          if (_ziadost.Item is ZiadostSudexWS.PovinnaPOType)
          {
            ZiadostSudexWS.PovinnaPOType _ziadostPO = (ZiadostSudexWS.PovinnaPOType)_ziadost.Item;
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td bgcolor=\"#eeeeee\">Povinná právnická osoba</td></tr>");
            _Plain.AppendLine("<tr><td>");
            _Plain.AppendLine(@"<table width=""100%"" align=""center"" border=""0"">");
            _Plain.AppendLine("<tr><td width=\"40%\">Názov:</td><td>" + _ziadostPO.nazov + "</td></tr>");
            _Plain.AppendLine("<tr><td>IČO:</td><td>" + _ziadostPO.ico + "</td></tr>");
            _Plain.AppendLine("<tr><td>DIČ:</td><td>" + _ziadostPO.dic + "</td></tr>");
            string addressAsString = String.Empty;
            if (_ziadostPO.sidlo.Items.Length == 1)
              addressAsString = _ziadostPO.sidlo.obec + " " + _ziadostPO.sidlo.Items[0] + ", " + _ziadostPO.sidlo.psc + " " + _ziadostPO.sidlo.obec;
            else if (_ziadostPO.sidlo.Items.Length == 2)
              addressAsString = _ziadostPO.sidlo.Items[0] + " " + _ziadostPO.sidlo.Items[1] + ", " + _ziadostPO.sidlo.psc + " " + _ziadostPO.sidlo.obec;
            else if (_ziadostPO.sidlo.Items.Length == 3)
              addressAsString = _ziadostPO.sidlo.Items[0] + " " + _ziadostPO.sidlo.Items[1] + "/" + _ziadostPO.sidlo.Items[2] + ", " + _ziadostPO.sidlo.psc + " " + _ziadostPO.sidlo.obec;
            _Plain.AppendLine("<tr><td>Adresa:</td><td>" + addressAsString + "</td></tr>");
            _Plain.AppendLine("</table>");
            _Plain.AppendLine("</tr></td>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td>Otázky na povinnú právnickú osobu</td></tr>");
            _Plain.AppendLine("<tr><td>&nbsp;</td></tr>");
            _Plain.AppendLine("<tr><td>");
            _Plain.AppendLine(@"<table border=1 width=""100%"" cellspacing=""0"" style=""border-color: black;""");
            _Plain.AppendLine(@"<tr><td width=""60%"" align=""center"">Otázka</td><td align=""center"">Požiadavka</td></tr>");
            _Plain.AppendLine(@"<tr><td width=""60%"">1. Evidencia v registri Sociálnej poisťovne:</td><td align=""center"">" + (_ziadostPO.dotazPO.d1_evidencia == true ? "áno" : "nie") + "</td></tr>");
            _Plain.AppendLine(@"<tr><td width=""60%"">2. Počet zamestnancov (vrátane členenia):</td><td align=""center"">" + (_ziadostPO.dotazPO.d2_pocetZec == true ? "áno" : "nie") + "</td></tr>");
            _Plain.AppendLine(@"<tr><td width=""60%"">3. Kód banky, z ktorej platí poistné:</td><td align=""center"">" + (_ziadostPO.dotazPO.d3_banka == true ? "áno" : "nie") + "</td></tr>");
            _Plain.AppendLine("</table>");
            _Plain.AppendLine("</td></tr>");
          }
        _Plain.AppendLine("</table>\r\n</body>\r\n</html>");
        oHtmlFormat = _Plain.ToString();

        return true;
      }
      catch (Exception e)
      {
        this.Log.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
        {
          this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message.ToString());
        }

        this.Log.LogIt("General exception - StackTrace", e.StackTrace);

        oPlainText = String.Empty;
        oHtmlFormat = String.Empty;
        return false;
      }
    }


    /// <summary>
    /// Zápisanie žiadosti v základnom a rozšírenom formáte.
    /// </summary>
    /// <param name="iSocPoistJedin"></param>
    /// <param name="iPlain"></param>
    /// <param name="iHtml"></param>
    private void ZapisVizualizaciuZiadosti(
      long iSocPoistJedin,
      string iPlain,
      string iHtml)
    {
      // Stores the rendered request: the HTML as UTF-8 bytes in ZIADOST and the plain text in
      // ZIADOST_TEXT, in one write transaction.
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE SOC_POIST SET ZIADOST = @ZIADOST, ZIADOST_TEXT = @ZIADOST_TEXT");
      strSQL.AppendLine(@"  WHERE JEDIN = @JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@ZIADOST", Encoding.UTF8.GetBytes(iHtml));
      cmd.Parameters.Add("@ZIADOST_TEXT", iPlain);
      cmd.Parameters.Add("@JEDIN", iSocPoistJedin);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
    }

    /// <summary>
    /// Spracovanie prílohy ku žiadosti o súčinnosť.
    /// Zabalená príloha sa rozbalí a ak presahuje 512 kB, zmenší sa.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    /// <param name="iPoverenie"></param>
    /// <returns></returns>
    private byte[] ZmensiPoverenie(
      SpisInfo iSpisInfo,
      ZiadostSudexWS.ziadostSudEx iZiadost,
      byte[] iPoverenie,
      bool iPacked,
      string iUmiestnenie)
    {
      // _ds receives the full-size, unpacked data. _ms receives the resized image, or becomes the
      // same stream as _ds when no resizing happens.
      MemoryStream _ms = new MemoryStream();
      MemoryStream _ds = new MemoryStream();

      if (iPacked)
      {
        // For packed attachments, the stored bytes are written through the zlib stream into _ds.
        // Unpacked ones are copied as they are.
        ZOutputStream _Zo = new ZOutputStream(_ds);
        _Zo.Write(iPoverenie, 0, iPoverenie.Length);
      }
      else
        _ds.Write(iPoverenie, 0, iPoverenie.Length);

      // The limit is 524288 bytes (512 × 1024). Only larger attachments are passed to the resizer.
      if (_ds.Length > 524288)
      {
        try
        {
          //Zistí typ súboru.
          string _typ = System.IO.Path.GetExtension(iUmiestnenie);
          // The resizer gets the same byte limit as the size test above.
          ImageResizer ir = new ImageResizer(524288);
          // The file extension tells the resizer which image format it is handling.
          ir.ScaleImage(_ds, _ms, _typ);
        }
        catch
        {
          // If resizing fails, for example on a PDF or an unreadable image, the full-size data is
          // sent unchanged.
          _ms = _ds;
        }
      }
      else
        _ms = _ds;

      // ToArray copies the whole content of the stream, whatever its current position.
      return _ms.ToArray();
    }
    
    /// <summary>
    /// Serializácia XML žiadosti + testovanie štruktúry
    /// </summary>
    /// <param name="iRequest"></param>
    /// <param name="oXml"></param>
    /// <param name="oErrors"></param>
    /// <param name="oWarnings"></param>
    /// <returns></returns>
    public bool SerializeToXml(
      ZiadostSudexWS.ziadostSudEx iRequest,
      out string oXml, out List<string> oErrors, out List<string> oWarnings)
    {
      // Serializes the request with XmlSerializer into memory and validates that stream against
      // the bundled schema. The returned value is the validation result, and the XML text is
      // returned either way.
      MemoryStream _Result = new MemoryStream();
      XmlSerializer _serializer = new XmlSerializer(iRequest.GetType());
      _serializer.Serialize(_Result, iRequest);
      // The reader is created before the stream is rewound, but it reads nothing until ReadToEnd,
      // after the second rewind.
      StreamReader _sr = new StreamReader(_Result);

      XsdValidator _Validator = new XsdValidator();
      // Validation uses the bundled XSD. Errors and warnings are returned whether or not the
      // request is valid.
      _Validator.AddSchema("ZiadostSudexWS_1.4.xsd");
      // The serializer leaves the stream at its end, so it is rewound before validation. It is
      // rewound again after validation so the XML text can be read.
      _Result.Position = 0;
      bool _Valid = _Validator.IsValid(_Result);
      _Result.Position = 0;

      // The XML is read after validation. The error and warning lists are the ones the validator
      // filled while checking.
      oXml = _sr.ReadToEnd();
      oErrors = _Validator.Errors;
      oWarnings = _Validator.Warnings;

      return _Valid;
    }

    /// <summary>
    /// Pridanie údajov ako spis č., spisová značka ER/EK poverenia, odvadzateľ poverenia.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    /// <param name="iZiadost"></param>
    private bool PridanieUdajovSpisu(SpisInfo iSpisInfo, ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      // Fills the court-order block: the case number as it is, the ER number normalised by
      // VratSpravnePoverenieEr, and the issuer's name looked up in the court list. sudPov is
      // created only when absent, so an existing block keeps fields set elsewhere.
      if (iZiadost.sudPov == null)
        iZiadost.sudPov = new ZiadostSudexWS.PoverenieSudExType();
      iZiadost.sudPov.cisloExSpisu = iSpisInfo.SpisCislo;
      // VratSpravnePoverenieEr logs whenever it changes the number it is given.
      iZiadost.sudPov.spisZnacka = VratSpravnePoverenieEr(iSpisInfo.PoverenieEr);
      // GetNazovSudu returns an empty string when the issuer is not a court it can map, or when
      // the court list is missing.
      iZiadost.sudPov.vydal = GetNazovSudu(iSpisInfo.PoverenieVydal);

      return true;
    }

    /// <summary>
    /// Príprava žiadosti o poskytnutie údajov.
    /// </summary>
    private bool PripravZiadost(
      SpisInfo iSpisInfo,
      ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      // Builds, validates, stores and sends one request. Each step runs only if the previous one
      // returned true. Every building step here returns true, so the chain is cut short only by
      // exceptions, which propagate to the caller.
      bool _result = true;

      // The order matters. PridanieUdajovSpisu creates sudPov, and PridaniePriloh writes
      // povFileList into it.
      if (_result)
        _result = PridanieUdajovSpisu(iSpisInfo, iZiadost);

      if (_result)
        _result = PridaniePriloh(iSpisInfo, iZiadost);

      // Only one of the two person steps does any work, chosen by FyzickaOsoba. If the person
      // query returns no row, Item stays null, and the schema check decides whether the request is
      // still valid.
      if (_result)
        _result = PridanieFyzickejOsoby(iSpisInfo, iZiadost);

      if (_result)
        _result = PridaniePravnickejOsoby(iSpisInfo, iZiadost);

      if (_result)
      {
        string _xml = String.Empty;
        List<string> _Errors = new List<string>();
        List<string> _Warnings = new List<string>();
        // _result now holds the validation outcome, which is also what this method returns.
        _result = SerializeToXml(iZiadost, out _xml, out _Errors, out _Warnings);

        // The XML and its validation messages are stored even when validation failed. Only a valid
        // request is sent.
        if (UlozXmlZiadosti(iSpisInfo, _xml, String.Join(",", _Errors.ToArray()), String.Join(",", _Warnings.ToArray())))
        {
          try
          {
            if (_result)
              OdosliZiadost(iSpisInfo, iZiadost);
            else
            {
              this.Log.LogIt("PripravZiadost chyba serializácie SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), String.Join(",", _Errors.ToArray()) + "\r\n" + String.Join(",", _Warnings.ToArray()));
              // An invalid request is marked Nevybavena, and the validation messages become its
              // visible error text.
              this.NastavStavZiadosti(iSpisInfo.SocPoistJedin, StavZiadosti.Nevybavena);
              this.ZapisanieErrorsList(iSpisInfo, String.Join(",", _Errors.ToArray()) + "\r\n" + String.Join(",", _Warnings.ToArray()));
            }
          }
          catch (Exception e)
          {
            this.Log.LogIt("General exception - Message", e.Message);

            if (e.InnerException != null)
              this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);

            this.Log.LogIt("General exception - StackTrace", e.StackTrace);
          }
        }
      }
      return _result;
    }

    /// <summary>
    /// Uloženie žiadosti do databázy.
    /// </summary>
    /// <param name="iXml"></param>
    private bool UlozXmlZiadosti(SpisInfo iSpisInfo, string iXml, string iErrors, string iWarnings)
    {
      // Stores the request in two ways: the rendered text and HTML through
      // ZapisVizualizaciuZiadosti, then the validation errors and warnings in the detail row. The
      // XML itself is only logged here.
      string _Plain;
      string _Html;
      // If formatting fails, the rendered columns keep their previous contents.
      if (this.FormatujZiadost(iXml, out _Plain, out _Html))
        ZapisVizualizaciuZiadosti(iSpisInfo.SocPoistJedin, _Plain, _Html);

      this.Log.LogIt("UlozXmlZiadosti SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), iXml);
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      // Only ERRORS and WARNINGS are set, so an existing detail row keeps its other columns.
      strSQL.AppendLine(@"UPDATE OR INSERT INTO SOC_POIST_DETAILY (SOC_POIST, ERRORS, WARNINGS)");
      strSQL.AppendLine(@"  VALUES (@SOC_POIST, @ERRORS, @WARNINGS)");
      strSQL.AppendLine(@"  MATCHING (SOC_POIST)");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
      cmd.Parameters.Add("@ERRORS", iErrors);
      cmd.Parameters.Add("@WARNINGS", iWarnings);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return true;
    }

    /// <summary>
    /// Odoslanie žiadosti.
    /// </summary>
    /// <returns></returns>
    private bool OdosliZiadost(
      SpisInfo iSpisInfo,
      ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      // Sends one request through Ws7Service. Returns true only when the service accepts the
      // request and the assigned number is stored. Every other outcome returns false.
      this.Log.LogIt("OdosliZiadost SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), String.Empty);
      try
      {
        Stopwatch _Sw = new Stopwatch();
        _Sw.Start();
        ServiceReference.Ws7ServiceResponse _Result = this.Ws7Service(iZiadost);
        _Sw.Stop();
        this.Log.LogIt("Ws7Service method execution time", _Sw.Elapsed.ToString());
        if (_Result != null)
        {
          this.Log.LogIt("OdosliZiadost response XML", XmlCommon.SerializeObject(_Result));
          // When the status code is not specified at all, nothing is logged here and false is
          // returned.
          if (_Result.wsExecutionStatus.statusCodeSpecified)
          {
            if (_Result.wsExecutionStatus.statusCode == 0)
            {
              // Success needs status 0, no error list and a non-empty request number. Any other
              // answer leaves the state unchanged and returns false.
              if (_Result.errorsList == null)
              {
                if (_Result.cisloZiadosti != String.Empty)
                {
                  // The state is set to Evidovana before the request number is stored. Both are
                  // needed for ZiskanieOdpovedi to pick the request up later.
                  iSpisInfo.StavZiadosti = StavZiadosti.Evidovana;
                  this.NastavStavZiadosti(iSpisInfo.SocPoistJedin, iSpisInfo.StavZiadosti);
                  // This text becomes the visible result of the request until an answer arrives.
                  this.ZapisanieErrorsList(iSpisInfo, "Žiadosť o súčinnosť bola odoslaná.");
                  // The method succeeds exactly when storing the request number succeeds.
                  return this.ZapisCisloZiadosti(iSpisInfo, _Result);
                }
              }
              else
              {
                // The result of SpracujChybu is not used here. The full list is stored either way.
                this.SpracujChybu(iSpisInfo, _Result.errorsList);
                this.ZapisanieErrorsList(iSpisInfo, String.Join("\r\n", _Result.errorsList.ToArray()));
              }
            }
            else
              this.Log.LogIt("OdosliZiadost - wsExecutionStatus.statusCode != 0", XmlCommon.SerializeObject(_Result));
          }
        }
        else
        {
          this.Log.LogIt("OdosliZiadost - error", "Volanie Ws7Service vrátilo NULL, skontrolujte prihlasovacie údaje.");
          Environment.Exit(1);
        }
      }
      catch (Exception e)
      {
        this.Log.LogIt("General exception - Message", e.Message);

        if (e.InnerException != null)
          this.Log.LogIt("General exception - InnerException.Message", e.InnerException.Message);

        this.Log.LogIt("General exception - StackTrace", e.StackTrace);
      }
      return false;
    }

    /// <summary>
    /// Zaznamenanie čísla spisu k žiadosti do databázy.
    /// </summary>
    private bool ZapisCisloZiadosti(SpisInfo iSpisInfo, ServiceReference.Ws7ServiceResponse mResult)
    {
      // Stores the number the service assigned, and moves the change timestamp. ZiskanieOdpovedi
      // skips requests with an empty number, so without this write the request would never be
      // polled.
      this.Log.LogIt("ZapisCisloZiadosti - SOC_POIST.JEDIN = " + iSpisInfo.SocPoistJedin.ToString(), "SOC_POIST.CISLO_ZIADOSTI = " + mResult.cisloZiadosti);

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE SOC_POIST SET CISLO_ZIADOSTI = @CISLO_ZIADOSTI, DATUM_ZMENY_STAVU = CURRENT_TIMESTAMP");
      strSQL.AppendLine(@"  WHERE JEDIN = @JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
      cmd.Parameters.Add("@CISLO_ZIADOSTI", mResult.cisloZiadosti);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      return true;
    }

    /// <summary>
    /// Pridanie fyzickej osoby do žiadosti o súčinnosť.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    /// <param name="iZiadost"></param>
    /// <returns></returns>
    private bool PridanieFyzickejOsoby(
      SpisInfo iSpisInfo, 
      ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      // Legal-person requests are handled by PridaniePravnickejOsoby. Returning true keeps the
      // chain in PripravZiadost going.
      if (!iSpisInfo.FyzickaOsoba)
        return true;

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      // MENO is cut to 24 characters here, so the later 30-character cut never shortens it
      // further. The surname is cut to 36 characters here and to 30 in code.
      strSQL.AppendLine(@"SELECT B.RODNE_CISLO, B.DATUM_NARODENIA,");
      // The name stored specially for the agency is preferred. An empty value falls back to the
      // normal name.
      strSQL.AppendLine(@"       SUBSTRING(COALESCE(NULLIF(COALESCE(A.MENO_SOC_POIST, ''), ''), A.MENO) FROM 1 FOR 24) AS MENO,");
      strSQL.AppendLine(@"       SUBSTRING(COALESCE(NULLIF(COALESCE(A.PRIEZVISKO_SOC_POIST, ''), ''), A.PRIEZVISKO) FROM 1 FOR 36) AS PRIEZVISKO,");
      strSQL.AppendLine(@"       SUBSTRING(B.ULICA FROM 1 FOR 30) AS ULICA,");
      strSQL.AppendLine(@"       B.ORIENTACNE_CISLO, B.SUPISNE_CISLO,");
      strSQL.AppendLine(@"       SUBSTRING(B.PSC FROM 1 FOR 5) AS PSC, SUBSTRING(B.MESTO FROM 1 FOR 50) AS MESTO,");
      strSQL.AppendLine(@"       B.ICO, B.DIC, SUBSTRING(A.PRIEZVISKO_RODNE FROM 1 FOR 36) AS PRIEZVISKO_RODNE,");
      // The legal form on the case link takes precedence over the one in the address book.
      strSQL.AppendLine(@"       COALESCE(D.PRAVNA_FORMA, B.PRAVNA_FORMA) AS PRAVNA_FORMA");
      strSQL.AppendLine(@"  FROM SOC_POIST C");
      strSQL.AppendLine(@"  JOIN ADRESAR B ON B.JEDIN = C.ADRESAR");
      // The left join keeps debtors who have no ADRESAR3 row. Their special-name columns are then
      // null, and COALESCE falls back to the normal name.
      strSQL.AppendLine(@"  LEFT JOIN ADRESAR3 A ON A.ADRESAR = B.JEDIN");
      strSQL.AppendLine(@"  JOIN SPISY_POV D ON D.SPIS = C.SPIS");
      // Only the debtor link with VZTAH 1 and bit 4 set in HLAVA is used. If several rows match,
      // the last one read becomes the request's person.
      strSQL.AppendLine(@"  WHERE C.JEDIN=@JEDIN AND D.VZTAH = 1 AND BIN_AND(D.HLAVA, 4) = 4");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        short _pravnaformaDlznika = d2.GetInt16(d2.GetOrdinal("PRAVNA_FORMA"));

        ZiadostSudexWS.PovinnaFOType _fyzickaOsoba = new ZiadostSudexWS.PovinnaFOType();
        // Names are cut to 30 characters, the length used for every name field in the request.
        _fyzickaOsoba.meno = Common.SafeSubstring(d2.GetString(d2.GetOrdinal("MENO")), 0, 30);
        _fyzickaOsoba.priezv = Common.SafeSubstring(d2.GetString(d2.GetOrdinal("PRIEZVISKO")), 0, 30);
        // Slashes are removed from the birth number. An empty result leaves rc unset, so it is
        // left out of the XML.
        if (d2.GetString(d2.GetOrdinal("RODNE_CISLO")).Replace("/", String.Empty).Trim() != String.Empty)
          _fyzickaOsoba.rc = d2.GetString(d2.GetOrdinal("RODNE_CISLO")).Replace("/", String.Empty).Trim();
        if (!d2.IsDBNull(d2.GetOrdinal("DATUM_NARODENIA")))
        {
          // datNarSpecified must be set together with datNar. Otherwise the serializer leaves the
          // birth date out of the XML.
          _fyzickaOsoba.datNar = d2.GetDateTime(d2.GetOrdinal("DATUM_NARODENIA"));
          _fyzickaOsoba.datNarSpecified = true;
        }
        _fyzickaOsoba.adresa = new ZiadostSudexWS.AdresaType();
        // The query already cut psc to five characters and the town to 50.
        _fyzickaOsoba.adresa.psc = d2.GetString(d2.GetOrdinal("PSC"));
        _fyzickaOsoba.adresa.obec = d2.GetString(d2.GetOrdinal("MESTO"));
        string ulica = Common.SafeSubstring(d2.GetString(d2.GetOrdinal("ULICA")), 0, 30).Trim();            // ulica
        // Only digits are kept from the house numbers. For example, "12a" becomes "12".
        string orientacne = String.Join("", d2.GetString(d2.GetOrdinal("ORIENTACNE_CISLO")).ToCharArray().Where(Char.IsDigit)).Trim();          // orientačné číslo
        string supisne = String.Join("", d2.GetString(d2.GetOrdinal("SUPISNE_CISLO")).ToCharArray().Where(Char.IsDigit)).Trim();       // súpisné číslo
        // Without a street, a single supCislo item is sent. The orientation number is used when
        // there is no súpisné číslo, and the fixed value 99999 is used when neither exists.
        if (ulica == String.Empty)
        {
          // Example: no street, orientation number "12a" and no súpisné číslo. The digits give
          // "12", which moves into supisne and is sent as the single supCislo item.
          if (orientacne != String.Empty & supisne == String.Empty)
            supisne = orientacne;
          if (supisne == String.Empty)
            supisne = "99999";
          _fyzickaOsoba.adresa.Items = new string[1];
          // Items and ItemsElementName are parallel arrays of equal length. Each element name
          // tells the serializer which XML element its value becomes.
          _fyzickaOsoba.adresa.ItemsElementName = new ZiadostSudexWS.ItemsChoiceType[1];
          _fyzickaOsoba.adresa.Items[0] = supisne;
          _fyzickaOsoba.adresa.ItemsElementName[0] = ZiadostSudexWS.ItemsChoiceType.supCislo;
        }
        else
        {
          // With a street, the items are ulica, optional sCislo, and oCislo, giving two or three
          // items. A missing oCislo is sent as 99999.
          if (orientacne == String.Empty)
            orientacne = "99999";

          // Example: street "Lipová", súpisné "120" and orientation "7" give three items: ulica,
          // sCislo 120 and oCislo 7. Without a súpisné číslo there are two items, ulica and
          // oCislo.
          int _arrayLen = supisne != String.Empty ? 3 : 2;
          int _counter = 0;
          _fyzickaOsoba.adresa.Items = new string[_arrayLen];
          _fyzickaOsoba.adresa.ItemsElementName = new ZiadostSudexWS.ItemsChoiceType[_arrayLen];
          _fyzickaOsoba.adresa.Items[_counter] = ulica;
          _fyzickaOsoba.adresa.ItemsElementName[_counter] = ZiadostSudexWS.ItemsChoiceType.ulica;
          if (supisne != String.Empty)
          {
            _counter++;
            _fyzickaOsoba.adresa.Items[_counter] = supisne;
            _fyzickaOsoba.adresa.ItemsElementName[_counter] = ZiadostSudexWS.ItemsChoiceType.sCislo;
          }
          _counter++;
          _fyzickaOsoba.adresa.Items[_counter] = orientacne;
          _fyzickaOsoba.adresa.ItemsElementName[_counter] = ZiadostSudexWS.ItemsChoiceType.oCislo;
        }

        // ICO and DIC are only added when the debtor's legal form is 1.
        if (_pravnaformaDlznika == 1) //SZČO majú povolené len identifikácie PO tj. ICO alebo DIC + názov žiadateľa
        {
          if (d2.GetString(d2.GetOrdinal("ICO")).Trim() != String.Empty)
            _fyzickaOsoba.ico = d2.GetString(d2.GetOrdinal("ICO")).Trim();
          if (d2.GetString(d2.GetOrdinal("DIC")).Trim() != String.Empty)
            _fyzickaOsoba.dic = d2.GetString(d2.GetOrdinal("DIC")).Trim();
        }
        // The birth surname is added only when it is not blank. It is then cut to 30 characters,
        // after the 36-character cut in the query.
        if (d2.GetString(d2.GetOrdinal("PRIEZVISKO_RODNE")).Trim() != String.Empty)
          _fyzickaOsoba.rodnePriezv = Common.SafeSubstring(d2.GetString(d2.GetOrdinal("PRIEZVISKO_RODNE")), 0, 30);

        _fyzickaOsoba.dotazFO = new ZiadostSudexWS.DotazFOType();
        // All three questions are always asked.
        _fyzickaOsoba.dotazFO.d1_odvadzatel = true;
        _fyzickaOsoba.dotazFO.d2_banka = true;
        _fyzickaOsoba.dotazFO.d3_davky = true;

        iZiadost.Item = _fyzickaOsoba;
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      return true;
    }

    /// <summary>
    /// Pridanie právnickej osoby do žiadosti o súčinnosť.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    /// <param name="iZiadost"></param>
    /// <returns></returns>
    private bool PridaniePravnickejOsoby(
      SpisInfo iSpisInfo, 
      ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      //ak je reč o fyzickej osobe, opusti sa funkcia
      if (iSpisInfo.FyzickaOsoba)
        return true;

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      // This query has no SPISY_POV join, so no relation or legal-form filter applies. The
      // address-book row of the request is enough.
      strSQL.AppendLine(@"SELECT SUBSTRING(B.NAZOV_DLHY FROM 1 FOR 144) AS NAZOV_DLHY,");
      strSQL.AppendLine(@"       SUBSTRING(B.ULICA FROM 1 FOR 30) AS ULICA,");
      strSQL.AppendLine(@"       B.ORIENTACNE_CISLO, B.SUPISNE_CISLO,");
      strSQL.AppendLine(@"       SUBSTRING(B.PSC FROM 1 FOR 5) AS PSC, SUBSTRING(B.MESTO FROM 1 FOR 50) AS MESTO,");
      strSQL.AppendLine(@"       B.ICO, B.DIC");
      strSQL.AppendLine(@"  FROM SOC_POIST C");
      strSQL.AppendLine(@"  JOIN ADRESAR B ON B.JEDIN = C.ADRESAR");
      strSQL.AppendLine(@"  WHERE C.JEDIN=@JEDIN");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@JEDIN", iSpisInfo.SocPoistJedin);
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        ZiadostSudexWS.PovinnaPOType _pravnaOsoba = new ZiadostSudexWS.PovinnaPOType();
        // The name is read with up to 144 characters but sent with at most 30.
        _pravnaOsoba.nazov = Common.SafeSubstring(d2.GetString(d2.GetOrdinal("NAZOV_DLHY")),0,30);

        _pravnaOsoba.sidlo = new ZiadostSudexWS.AdresaType();
        _pravnaOsoba.sidlo.psc = d2.GetString(d2.GetOrdinal("PSC"));
        _pravnaOsoba.sidlo.obec = d2.GetString(d2.GetOrdinal("MESTO"));
        string ulica = Common.SafeSubstring(d2.GetString(d2.GetOrdinal("ULICA")), 0, 30).Trim();            // ulica
        string orientacne = String.Join("", d2.GetString(d2.GetOrdinal("ORIENTACNE_CISLO")).ToCharArray().Where(Char.IsDigit)).Trim();          // orientačné číslo
        string supisne = String.Join("", d2.GetString(d2.GetOrdinal("SUPISNE_CISLO")).ToCharArray().Where(Char.IsDigit)).Trim();       // súpisné číslo
        // The address items are built with the same rules as for a physical person.
        if (ulica == String.Empty)
        {
          if (orientacne != String.Empty & supisne == String.Empty)
            supisne = orientacne;
          if (supisne == String.Empty)
            supisne = "99999";
          _pravnaOsoba.sidlo.Items = new string[1];
          _pravnaOsoba.sidlo.ItemsElementName = new ZiadostSudexWS.ItemsChoiceType[1];
          _pravnaOsoba.sidlo.Items[0] = supisne;
          _pravnaOsoba.sidlo.ItemsElementName[0] = ZiadostSudexWS.ItemsChoiceType.supCislo;
        }
        else
        {
          if (orientacne == String.Empty)
            orientacne = "99999";

          int _arrayLen = supisne != String.Empty ? 3 : 2;
          int _counter = 0;
          _pravnaOsoba.sidlo.Items = new string[_arrayLen];
          _pravnaOsoba.sidlo.ItemsElementName = new ZiadostSudexWS.ItemsChoiceType[_arrayLen];
          _pravnaOsoba.sidlo.Items[_counter] = ulica;
          _pravnaOsoba.sidlo.ItemsElementName[_counter] = ZiadostSudexWS.ItemsChoiceType.ulica;
          if (supisne != String.Empty)
          {
            _counter++;
            _pravnaOsoba.sidlo.Items[_counter] = supisne;
            _pravnaOsoba.sidlo.ItemsElementName[_counter] = ZiadostSudexWS.ItemsChoiceType.sCislo;
          }
          _counter++;
          _pravnaOsoba.sidlo.Items[_counter] = orientacne;
          _pravnaOsoba.sidlo.ItemsElementName[_counter] = ZiadostSudexWS.ItemsChoiceType.oCislo;
        }

        // For a legal person, ICO and DIC are added whenever they are not blank, with no
        // legal-form condition.
        if (d2.GetString(d2.GetOrdinal("ICO")).Trim() != String.Empty)
          _pravnaOsoba.ico = d2.GetString(d2.GetOrdinal("ICO")).Trim();
        if (d2.GetString(d2.GetOrdinal("DIC")).Trim() != String.Empty)
          _pravnaOsoba.dic = d2.GetString(d2.GetOrdinal("DIC")).Trim();

        _pravnaOsoba.dotazPO = new ZiadostSudexWS.DotazPOType();
        _pravnaOsoba.dotazPO.d1_evidencia = true;
        _pravnaOsoba.dotazPO.d2_pocetZec = true;
        _pravnaOsoba.dotazPO.d3_banka = true;

        iZiadost.Item = _pravnaOsoba;
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      return true;
    }

    /// <summary>
    /// Vráti FileType na základe extensie.
    /// </summary>
    /// <param name="iFilename"></param>
    /// <returns></returns>
    private ZiadostSudexWS.FileTypeFileType GetPrilohaFileType(string iFilename)
    {
      // Path.GetExtension includes the dot, which is why each case starts with one. A name without
      // an extension gives an empty string and takes the default. Example: "scan.JPG" becomes jpg,
      // and "order.docx" becomes pdf.
      switch (System.IO.Path.GetExtension(iFilename).ToLower())
      {
        case ".bmp": return ZiadostSudexWS.FileTypeFileType.bmp;
        case ".gif": return ZiadostSudexWS.FileTypeFileType.gif;
        case ".jpeg": return ZiadostSudexWS.FileTypeFileType.jpeg;
        case ".jpg": return ZiadostSudexWS.FileTypeFileType.jpg;
        case ".pdf": return ZiadostSudexWS.FileTypeFileType.pdf;
        case ".png": return ZiadostSudexWS.FileTypeFileType.png;
        case ".tif": return ZiadostSudexWS.FileTypeFileType.tif;
        case ".tiff": return ZiadostSudexWS.FileTypeFileType.tiff;
        case ".xzep": return ZiadostSudexWS.FileTypeFileType.xzep;
        case ".zep": return ZiadostSudexWS.FileTypeFileType.xzep;
        case ".zepx": return ZiadostSudexWS.FileTypeFileType.xzep;
        case ".asic": return ZiadostSudexWS.FileTypeFileType.asice;
        case ".asice": return ZiadostSudexWS.FileTypeFileType.asice;
        case ".asics": return ZiadostSudexWS.FileTypeFileType.asice;
        default: return ZiadostSudexWS.FileTypeFileType.pdf;
      }
    }
    /// <summary>
    /// Pridaj prílohy poverenia zo spisu k žiadosti o súčinnosť.
    /// </summary>
    /// <param name="iSpisInfo"></param>
    /// <param name="iZiadost"></param>
    /// <returns></returns>
    private bool PridaniePriloh(
      SpisInfo iSpisInfo, 
      ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      // Collects the court-order attachments of the request's case file and stores them in
      // sudPov.povFileList. sudPov must therefore exist before this runs.
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      // GetBytes reads columns by position: column 0 is the data and column 2 the location. The
      // column order in this SELECT therefore matters.
      strSQL.AppendLine(@"SELECT A.PRILOHA, A.PRILOHA_PACKED, A.UMIESTNENIE");
      strSQL.AppendLine(@"  FROM PRILOHY_BIN A");      
      strSQL.AppendLine(@"  JOIN PRILOHY B ON B.JEDIN=A.PRILOHY");
      strSQL.AppendLine(@"  JOIN PRILOHY_SPISY C ON C.PRILOHA=B.JEDIN");
      strSQL.AppendLine(@"  JOIN SOC_POIST D ON D.SPIS = C.SPIS");
      strSQL.AppendLine(@"  WHERE D.JEDIN=@SOC_POIST AND");
      // Only attachments whose type equals the configured PRILOHY_TYPY_POVER are sent.
      strSQL.AppendLine(@"        B.PRILOHY_TYPY = (SELECT FIRST 1 CISLO FROM NASTAVENIA WHERE PREMENNA='PRILOHY_TYPY_POVER')");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@SOC_POIST", iSpisInfo.SocPoistJedin);
      List<ZiadostSudexWS.FileType> fileList = new List<ZiadostSudexWS.FileType>();
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        // Column 2 holds the file name. An empty name, like empty data below, stops reading, and
        // the attachments collected so far are still sent.
        byte[] nazov_suboru = new byte[d2.GetBytes(2, 0, null, 0, Int32.MaxValue)];
        if (nazov_suboru.Length > 0)
        {
          d2.GetBytes(2, 0, nazov_suboru, 0, nazov_suboru.Length);
          // PRILOHA_PACKED equal to 1 marks data that ZmensiPoverenie first passes through the
          // zlib stream.
          bool packed = d2.GetInt32(d2.GetOrdinal("PRILOHA_PACKED")) == 1;
          ZiadostSudexWS.FileType _ziadostFileType = new ZiadostSudexWS.FileType();
          // The stored location is decoded as UTF-8 and reduced to its file name, so folder names
          // are not sent.
          _ziadostFileType.fileName = System.IO.Path.GetFileName(Encoding.UTF8.GetString(nazov_suboru));
          // The type follows the extension. Unknown extensions are sent as pdf, and the ZEP and
          // ASiC variants are folded into xzep and asice.
          _ziadostFileType.fileType = this.GetPrilohaFileType(_ziadostFileType.fileName);
          _ziadostFileType.fileData = new byte[d2.GetBytes(0, 0, null, 0, Int32.MaxValue)];
          if (_ziadostFileType.fileData.Length > 0)
          {
            d2.GetBytes(0, 0, _ziadostFileType.fileData, 0, _ziadostFileType.fileData.Length);
            //test veľkosti prílohy a pripadná zmena veľkosti.
            _ziadostFileType.fileData = ZmensiPoverenie(iSpisInfo, iZiadost, _ziadostFileType.fileData, packed, _ziadostFileType.fileName);
            fileList.Add(_ziadostFileType);
          }
          else
          {
            this.Log.LogIt("PridaniePriloh - Prázdna príloha", "Spis = " + iSpisInfo.SpisCislo);
            break;
          }
        }
        else
        {
          this.Log.LogIt("PridaniePriloh - Chýba názov súboru prílohy", "Spis = " + iSpisInfo.SpisCislo);
          break;
        }
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      // The file list is always set, and is empty when no attachment was found.
      iZiadost.sudPov.povFileList = new ZiadostSudexWS.FileType[fileList.Count()];
      for (int i = 0; i < fileList.Count(); i++)
      {
        iZiadost.sudPov.povFileList[i] = fileList[i];
      }

      return true;
    }

    /// <summary>
    /// Prečitanie tabuľky SOC_POIST a vloženie požadovaných informácií do db a XML.
    /// Vyskladanie XML, odoslanie požiadavky a spracovanie odpovede.
    /// </summary>
    private bool OdosliZiadosti()
    {
      // No requests are sent without the court list, because the issuing court's name is looked up
      // in CiselnikSudov.
      if (!ZoznamSudovPrijaty)
      {
        this.Log.LogIt("Odosielanie nových žiadostí", "Nebude vykonávané, lebo chýba zoznam súdov.");
        return false;
      }

      // result stays true when there are no new requests.
      bool result = true;

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"SELECT A.JEDIN,A.SPIS,A.ADRESAR,");
      strSQL.AppendLine(@"       A.FYZICKA_OSOBA, B.CISLO_TEXT AS SPIS_CISLO,");
      strSQL.AppendLine(@"       D.ER AS POV_ER, C.NAZOV_DLHY AS POV_VYDAL");
      strSQL.AppendLine(@"  FROM SOC_POIST A");
      strSQL.AppendLine(@"  JOIN SPISY B ON B.JEDIN = A.SPIS");
      // D.TYP = 1 selects the court order whose ER number and issuer go into the request.
      strSQL.AppendLine(@"  LEFT JOIN SPISY_POVERENIA D ON D.SPISY = A.SPIS AND D.TYP = 1");
      strSQL.AppendLine(@"  LEFT JOIN ADRESAR C ON C.JEDIN = D.ADRESAR");
      // Only new, unprocessed requests that have both a case file and a debtor are sent.
      strSQL.AppendLine(@"  WHERE A.STAV = 0 AND");
      strSQL.AppendLine(@"        A.SPRACOVANA = 0 AND");
      strSQL.AppendLine(@"        A.SPIS IS NOT NULL AND");
      strSQL.AppendLine(@"        A.ADRESAR IS NOT NULL");
      // Requests go out in ascending key order.
      strSQL.AppendLine(@"  ORDER BY A.JEDIN");
      cmd.CommandText = strSQL.ToString();
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        SpisInfo _SpisInfo = new SpisInfo();
        _SpisInfo.SocPoistJedin = d2.GetInt64(d2.GetOrdinal("JEDIN"));
        _SpisInfo.SpisJedin = d2.GetInt64(d2.GetOrdinal("SPIS"));
        _SpisInfo.AdresarJedin = d2.GetInt64(d2.GetOrdinal("ADRESAR"));
        _SpisInfo.FyzickaOsoba = d2.GetInt32(d2.GetOrdinal("FYZICKA_OSOBA")) == 1;
        // SPIS_CISLO is sent as cisloExSpisu. POV_ER and POV_VYDAL feed the ER number and the
        // court name.
        _SpisInfo.SpisCislo = d2.GetString(d2.GetOrdinal("SPIS_CISLO"));
        _SpisInfo.PoverenieEr = d2.GetString(d2.GetOrdinal("POV_ER"));
        _SpisInfo.PoverenieVydal = d2.GetString(d2.GetOrdinal("POV_VYDAL"));

        // A new request object is created for each row, so nothing carries over between requests.
        ZiadostSudexWS.ziadostSudEx _ziadost = new ZiadostSudexWS.ziadostSudEx();
        // Only the result of the last request is returned. Earlier failures are logged but not
        // reflected in the return value.
        result = this.PripravZiadost(_SpisInfo, _ziadost);
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return result;
    }

    /// <summary>
    /// Rozkladanie čísla poverenia na er/ek.
    /// </summary>
    /// <param name="cisloEr"></param>
    /// <param name="er1"></param>
    /// <param name="erT"></param>
    /// <param name="er2"></param>
    /// <param name="er3"></param>
    public void ParsujPoverenieEr(
      string cisloEr,
      out string er1, out string erT, out string er2, out string er3)
    {
      er1 = String.Empty;
      erT = String.Empty;
      er2 = String.Empty;
      er3 = String.Empty;
      // The input is upper-cased first, so "Er", "eR" and "ER" are all found. ER is preferred when
      // both ER and EK appear.
      string _cisloEr = cisloEr.ToUpper();
      // Without ER or EK, all four parts stay empty.
      if (!_cisloEr.Contains("ER") & !_cisloEr.Contains("EK"))
        return;
      int p;
      p = _cisloEr.IndexOf("ER");
      if (p == -1)
      {
        p = _cisloEr.IndexOf("EK");
        erT = "EK";
      }
      else
        erT = "ER";
      // Example: "12Er/345/15" upper-cases to "12ER/345/15". p is 2, er1 is "12", and the
      // remainder after ER is "/345/15".
      er1 = _cisloEr.Substring(0, p).Trim();
      // When nothing precedes ER/EK, the prefix becomes "0".
      if (er1.Length == 0)
        er1 = "0";
      // Spaces are removed and "-" is treated like "/", so "12 Er 345-15" and "12Er/345/15" split
      // the same way.
      _cisloEr = _cisloEr.Substring(p + 2).Replace(" ", String.Empty).Replace("-", "/");
      string[] _dat = _cisloEr.Split('/');
      // Empty pieces from leading or doubled separators are dropped. For example, "/345//15"
      // yields { "345", "15" }.
      string[] _dat2 = new string[] { };
      int i = 0;
      foreach (string item in _dat)
      {
        if (item.Trim() != String.Empty)
        {
          // Array.Resize grows the array by one slot for each piece that is kept.
          Array.Resize(ref _dat2, i + 1);
          _dat2[i] = item;
          i++;
        }
      }
      // Only the first two pieces are used. With "345/15/9", er2 is "345", er3 is "15", and "9" is
      // dropped.
      if (_dat2.Length > 1)
      {
        er3 = _dat2[1];
        er2 = _dat2[0];
      }
      else if (_dat2.Length > 0)
      {
        er2 = _dat2[0];
      }

      // The middle part is cut to at most five characters.
      if (er2.Length > 5)
        er2 = Common.SafeSubstring(er2, 0, 5);

      if (er3.Length > 0)
      {
        //ryncovanie roku na štvorciferný
        try
        {
          // A non-numeric year makes Convert throw. The empty catch then keeps er3 as the text it
          // was.
          int _year = Convert.ToInt32(er3);

          // Two-digit years are widened: 50–99 become 19xx and 0–49 become 20xx. For example, "15"
          // becomes 2015 and "98" becomes 1998. Values of 100 and above, such as a four-digit
          // year, are kept as they are.
          if (_year > 49 & _year < 100)
            _year = _year + 1900;
          if (_year < 50)
            _year = _year + 2000;

          er3 = _year.ToString();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Korekcia bežných formátov čísiel pov. Er/Ek na jeden formát, či sa jedná o Er alebo Ek nepodstatné.
    /// </summary>
    /// <param name="iEr"></param>
    /// <returns></returns>
    private string VratSpravnePoverenieEr(string iEr)
    {
      string valEr1;
      string valErT;
      string valEr2;
      string valEr3;

      this.ParsujPoverenieEr(iEr, out valEr1, out valErT, out valEr2, out valEr3);

      // Worked example: "12Er/345/15" parses to er1 "12", type "ER", er2 "345" and er3 "2015", so
      // the result is "12ER/345/2015". An input without ER/EK yields "//".
      string result = valEr1 + valErT + "/" + valEr2 + "/" + valEr3;
      // Only a real change is logged. The comparison ignores case.
      if (iEr.ToUpper() != result.ToUpper())
      {
        this.Log.LogIt("VratSpravnePoverenieEr - korekcia čísla Er/Ek poverenia", "Pôvodná hodnota: " + iEr + "\r\n" + "Upravená hodnota: " + result);
      }

      return result;
    }

    /// <summary>
    /// Prečitanie informácií o úhradách.
    /// </summary>
    private bool NacitajUhrady()
    {
      // The range ends with yesterday and starts the day after the latest stored period, but never
      // before 2018-01-01 (the value in the code).
      DateTime datumOd = DateTime.Now;
      // datumDo keeps the current time of day, shifted back by one day; it is not set to midnight.
      DateTime datumDo = DateTime.Now.AddDays(-1);

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      // COALESCE supplies a fixed fallback when no period is stored yet, so the read never returns
      // null.
      cmd.CommandText = @"SELECT COALESCE(MAX(DATUM_DO), '2017/12/31') FROM SOC_POIST_PLATBY";
      FbDataReader d2 = cmd.ExecuteReader();

      // The aggregate returns exactly one row, so the loop body runs once. continue only skips the
      // request.
      while (d2.Read())
      {
        datumOd = d2.GetDateTime(0).AddDays(1);
        if (datumOd.CompareTo(new DateTime(2018, 01, 01)) < 0)
          datumOd = new DateTime(2018, 01, 01);
        // An empty range means the data is already up to date. For example, if the stored end date
        // is yesterday, the start becomes today, which is after yesterday, so nothing is
        // requested.
        if (datumOd.CompareTo(datumDo) > 0)
          continue;

        this.Log.LogIt("NacitajUhrady", "Od: " + datumOd.ToString("dd.MM.yyyy") + " Do: " + datumDo.ToString("dd.MM.yyyy"));
        ServiceReference.Ws5ServiceResponse _Result = this.Ws5Service(datumOd, datumDo);
        if (_Result != null)
        {
          // On a status other than 0 the period is not stored, so the next run asks for the same
          // range again.
          if (_Result.wsExecutionStatus.statusCode == 0)
          {
            // The header row is stored with DATUM_DO = datumDo, which moves the start of the next
            // run past this range.
            this.ZapisPlatby(_Result, datumOd, datumDo);
          }
          else
          {
            this.Log.LogIt("NacitajUhrady - error", String.Join("\r\n", _Result.errorsList.ToArray()));

            if (_Result.warningsList != null)
              this.Log.LogIt("NacitajUhrady - warning", String.Join("\r\n", _Result.warningsList.ToArray()));
          }
        }
        else
        {
          this.Log.LogIt("NacitajUhrady - error", "Volanie Ws5Service vrátilo NULL, skontrolujte prihlasovacie údaje.");
          Environment.Exit(1);
        }
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
      return true;
    }
    /// <summary>
    /// Stores one downloaded period: a header row with the range and the raw response, then one
    /// item row per payment, all in one transaction. The header key from the sequence links the
    /// items to it. Each item's own key comes from GEN_ID inside the insert.
    /// </summary>
    private void ZapisPlatby(ServiceReference.Ws5ServiceResponse iResult, DateTime iDatumOd, DateTime iDatumDo)
    {
      this.Log.LogIt("ZapisPlatby - XML", XmlCommon.SerializeObject(iResult));

      StringBuilder strSQL = new StringBuilder();

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      strSQL.Clear();
      // The header key is taken from the sequence first, so every payment item inserted below can
      // refer to it.
      strSQL.AppendLine("SELECT NEXT VALUE FOR SOC_POIST_PLATBY_ID FROM RDB$DATABASE");
      cmd.CommandText = strSQL.ToString();
      FbDataReader d2 = cmd.ExecuteReader();
      Int64 nextval = 0;
      while (d2.Read())
      {
        nextval = d2.GetInt64(0);
      }
      d2.Close();

      strSQL.Clear();
      strSQL.AppendLine(@"INSERT INTO SOC_POIST_PLATBY (JEDIN, DATUM_OD, DATUM_DO, SUBOR, PARSOVANE)");
      strSQL.AppendLine(@"VALUES (@JEDIN, @DATUM_OD, @DATUM_DO, @SUBOR, 1)");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@JEDIN", nextval);
      cmd.Parameters.Add("@DATUM_OD", iDatumOd);
      cmd.Parameters.Add("@DATUM_DO", iDatumDo);
      // The raw response is stored in the Windows-1250 code page.
      System.Text.Encoding _fbEncoding = System.Text.Encoding.GetEncoding(1250);
      // The stored response is the XML serialization of the whole response object.
      cmd.Parameters.Add("@SUBOR", _fbEncoding.GetBytes(XmlCommon.SerializeObject(iResult)));
      cmd.ExecuteNonQuery();

      // A response without payments still stores the header, and that header marks the range as
      // fetched.
      if (iResult.uhradySet != null)
      {
        strSQL.Clear();
        strSQL.AppendLine(@"INSERT INTO SOC_POIST_PLATBY_POLOZKY(JEDIN,SOC_POIST_PLATBY,POBOCKA,POVINNY,RODNE_CISLO,");
        strSQL.AppendLine(@"ICO, CISLO_EX, VYSKA_UHRADY, DATUM_UHRADY, DATUM_SPRACOVANIA, CISLO_ROZHODNUTIA,");
        strSQL.AppendLine(@"PRIZNAK_UHRADY, SPOSOB_UHRADY, CISLO_UCTU, NAZOV_UCTU, ZOSTATOK, ZOSTATOK_DATUM)");
        strSQL.AppendLine(@"VALUES (GEN_ID(SOC_POIST_PLATBY_POLOZKY_ID,1),@SOC_POIST_PLATBY,@POBOCKA,@POVINNY,@RODNE_CISLO,");
        strSQL.AppendLine(@"@ICO, @CISLO_EX, @VYSKA_UHRADY, @DATUM_UHRADY, @DATUM_SPRACOVANIA, @CISLO_ROZHODNUTIA,");
        strSQL.AppendLine(@"@PRIZNAK_UHRADY, @SPOSOB_UHRADY, @CISLO_UCTU, @NAZOV_UCTU, @ZOSTATOK, @ZOSTATOK_DATUM)");
        cmd.CommandText = strSQL.ToString();
        foreach (ServiceReference.uhradyExekutor _uhradyExekutor in iResult.uhradySet)
        {
          foreach (ServiceReference.uhradyExekutorUhrada _uhrada in _uhradyExekutor.uhrada)
          {
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@SOC_POIST_PLATBY", nextval);
            // Texts are cut to their column widths, for example the birth number to 11 characters
            // and ICO to 8.
            cmd.Parameters.Add("@POBOCKA", Common.SafeSubstring(_uhrada.pobocka, 0, 10));
            cmd.Parameters.Add("@POVINNY", Common.SafeSubstring(_uhrada.menoNazovPovinny != null ? _uhrada.menoNazovPovinny : String.Empty, 0, 100));
            cmd.Parameters.Add("@RODNE_CISLO", Common.SafeSubstring(_uhrada.rcPovinny != null ? _uhrada.rcPovinny : String.Empty, 0, 11));
            cmd.Parameters.Add("@ICO", Common.SafeSubstring(_uhrada.icoPovinny != null ? _uhrada.icoPovinny : String.Empty, 0, 8));
            cmd.Parameters.Add("@CISLO_EX", Common.SafeSubstring(_uhrada.cisloEx != null ? _uhrada.cisloEx : String.Empty, 0, 20));
            // Amounts and dates are passed as typed values, without conversion.
            cmd.Parameters.Add("@VYSKA_UHRADY", _uhrada.suma);
            cmd.Parameters.Add("@DATUM_UHRADY", _uhrada.datumUhrady);
            cmd.Parameters.Add("@PRIZNAK_UHRADY", Common.SafeSubstring(_uhrada.priznakUhrady, 0, 5));
            cmd.Parameters.Add("@SPOSOB_UHRADY", Common.SafeSubstring(_uhrada.sposobUhrady != null ? _uhrada.sposobUhrady : String.Empty, 0, 5));
            cmd.Parameters.Add("@DATUM_SPRACOVANIA", _uhrada.datumSpracovania);
            cmd.Parameters.Add("@CISLO_ROZHODNUTIA", Common.SafeSubstring(_uhrada.cisloRozhodnutia != null ? _uhrada.cisloRozhodnutia : String.Empty, 0, 50));
            cmd.Parameters.Add("@CISLO_UCTU", Common.SafeSubstring(_uhrada.cisloUctu != null ? _uhrada.cisloUctu : String.Empty, 0, 30));
            cmd.Parameters.Add("@NAZOV_UCTU", Common.SafeSubstring(_uhrada.nazovUctu != null ? _uhrada.nazovUctu : String.Empty, 0, 50));
            cmd.Parameters.Add("@ZOSTATOK", _uhrada.zostatok);
            cmd.Parameters.Add("@ZOSTATOK_DATUM", _uhrada.zostatokKDatumu);
            cmd.ExecuteNonQuery();
          }
        }
      }
      tExe.Commit();
      cmd.Dispose();
      cExe.Close();
    }

    /// <summary>
    /// Uloženie času posledného spustenia modulu.
    /// </summary>
    public bool SetLastExecution()
    {
      // Writes the server's current time under SOCPOIST_LAST_EXECUTION. The row is created on the
      // first run and updated after that.
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      cmd.CommandText = @"UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'SOCPOIST_LAST_EXECUTION')MATCHING (PREMENNA)";
      cmd.Parameters.Clear();
      cmd.ExecuteNonQuery();
      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      this.Log.LogIt("SetLastExecution", String.Empty);
      return true;
    }

    /// <summary>
    /// Prihlásenie k webovej službe (Ws1 a Ws2), získanie tokenu.
    /// </summary>
    private bool Login()
    {
      // Loads the login data into LoginProps before the two login steps read it.
      if (this.LoadSocPoistLoginData())
      {
        this.Log.LogIt("Login", String.Empty);

        // The non-short-circuit & means LoginWs2 is called even when LoginWs1 fails. In that case
        // it sends whatever GridCord and GridValue were left from an earlier login, and the result
        // is still false.
        return
          LoginWs1() &
          LoginWs2();
      }
      return false;
    }
    /// <summary>
    /// Second login step: sends the value stored for the coordinate that Ws1 asked for. On status 0
    /// it stores the token and its validity. A response without a status code, or with any other
    /// code, leaves the previous token in place and returns false.
    /// </summary>
    private bool LoginWs2()
    {
      // The grid coordinate returned by Ws1 selects which stored value is sent back. The token is
      // only issued when this pair matches.
      GridValue = LoginProps.GetValue(GridCord);
      ServiceReference.Ws2ServiceResponse _results = Ws2Service();
      if (_results.wsExecutionStatus.statusCodeSpecified)
      {
        if (_results.wsExecutionStatus.statusCode == 0)
        {
          // validTo is logged, but the token itself is not.
          this.Log.LogIt("LoginWs2", "TokenValue received\r\n" +
            "ValidTo = " + _results.validTo.ToString());

          // This token is attached to every Ws5–Ws8 request. CheckClient logs in again whenever it
          // has been reset to empty.
          TokenValue = _results.tokenValue;
          ValidTo = _results.validTo;
          ValidToMax = _results.validToMax;
          return true;
        }
        else
        {
          this.Log.LogIt("LoginWs2 - failed", "Status = " + _results.wsExecutionStatus.status + "\r\n"
            + "StatusCode = " + _results.wsExecutionStatus.statusCode);

          return false;
        }
      }
      else
      {
        this.Log.LogIt("LoginWs2 - failed", "StatusCode is not specified");

        return false;
      }
    }
    /// <summary>
    /// First login step: sends the user name stored in LoginProps under "USERNAME" and keeps the
    /// grid coordinate the service asks for. On failure, GridCord keeps its previous value.
    /// </summary>
    private bool LoginWs1()
    {
      SSN = LoginProps.GetValue("USERNAME");
      ServiceReference.Ws1ServiceResponse _results = Ws1Service();
      if (_results.wsExecutionStatus.statusCodeSpecified)
      {
        if (_results.wsExecutionStatus.statusCode == 0)
        {
          this.Log.LogIt("LoginWs1", "Gridcord " + _results.gridCord + " is requested.");
          GridCord = _results.gridCord;
          return true;
        }
        else
        {
          this.Log.LogIt("LoginWs1 - failed", "Status = " + _results.wsExecutionStatus.status + "\r\n"
            + "StatusCode = " + _results.wsExecutionStatus.statusCode);
          return false;
        }
      }
      else
      {
        this.Log.LogIt("LoginWs1 - failed", "StatusCode is not specified");

        return false;
      }
    }

    /// <summary>
    /// Makes sure a client exists and a token is held. Returns false only when a login was needed
    /// and failed. With a token already present, it returns true without contacting the service.
    /// </summary>
    private bool CheckClient()
    {
      bool result = true;
      if (Client == null)
      {
        this.Log.LogIt("CheckClient", "creating SudexWSClient object");
        Client = new ServiceReference.SudexWSClient();
      }
      // An empty token is the signal to log in again. It starts empty, and it is cleared on status
      // code 4 or on a "Server error" exception.
      if (TokenValue == String.Empty)
        result = Login();

      return result;
    }

    /// <summary>
    /// Neither login call goes through CheckClient. Both rely on CheckClient having created Client
    /// before Login runs.
    /// </summary>
    private ServiceReference.Ws1ServiceResponse Ws1Service()
    {
      ServiceReference.Ws1ServiceRequest _request = new ServiceReference.Ws1ServiceRequest();
      _request.ssn = SSN;

      return
        this.Client.Ws1Service(_request);
    }
    private ServiceReference.Ws2ServiceResponse Ws2Service()
    {
      ServiceReference.Ws2ServiceRequest _request = new ServiceReference.Ws2ServiceRequest();
      _request.ssn = SSN;
      _request.gridValue = GridValue;
      return
        this.Client.Ws2Service(_request);
    }
    /// <summary>
    /// Requests the payments for a date range. Returns null when CheckClient cannot log in.
    /// NacitajUhrady treats that as a login failure and ends the process.
    /// </summary>
    private ServiceReference.Ws5ServiceResponse Ws5Service(DateTime iDatumOd, DateTime iDatumDo)
    {
      if (this.CheckClient())
      {
        ServiceReference.Ws5ServiceRequest _request = new ServiceReference.Ws5ServiceRequest();
        _request.tokenValue = this.TokenValue;
        _request.datumOd = iDatumOd;
        _request.datumDo = iDatumDo;
        return
          this.Client.Ws5Service(_request);
      }
      return null;
    }
    /// <summary>
    /// Requests the court list. Returns null when CheckClient cannot log in, and
    /// AktualizovatZoznamSudov then ends the process.
    /// </summary>
    private ServiceReference.Ws6ServiceResponse Ws6Service()
    {
      if (this.CheckClient())
      {
        ServiceReference.Ws6ServiceRequest _request = new ServiceReference.Ws6ServiceRequest();
        _request.tokenValue = this.TokenValue;
        return
          this.Client.Ws6Service(_request);
      }
      return null;
    }
    private ServiceReference.Ws7ServiceResponse Ws7Service(ZiadostSudexWS.ziadostSudEx iZiadost)
    {
      if (this.CheckClient())
      {
        ServiceReference.Ws7ServiceRequest _request = new ServiceReference.Ws7ServiceRequest();
        _request.tokenValue = this.TokenValue;
        // The request is sent as serialized XML bytes produced here, separately from the XML that
        // was validated and stored earlier.
        _request.ziadost = XmlCommon.SerializeObjectToByteArr(iZiadost);
        ServiceReference.Ws7ServiceResponse _result = this.Client.Ws7Service(_request);
        if (_result != null)
          if (_result.wsExecutionStatus.statusCodeSpecified)
            if (_result.wsExecutionStatus.statusCode == 4)  //kód 4 = neplatný token
            {
              // Clearing the token makes the next CheckClient log in again. The current response
              // is still returned to the caller.
              this.TokenValue = String.Empty;
            }
        return _result;
      }
      return null;
    }
    private ServiceReference.Ws8ServiceResponse Ws8Service(string iCisloZiadosti)
    {
      if (this.CheckClient())
      {
        ServiceReference.Ws8ServiceRequest _request = new ServiceReference.Ws8ServiceRequest();
        _request.tokenValue = this.TokenValue;
        _request.cisloZiadosti = iCisloZiadosti;
        ServiceReference.Ws8ServiceResponse _result = this.Client.Ws8Service(_request);
        if (_result != null)
          if (_result.wsExecutionStatus.statusCodeSpecified)
            if (_result.wsExecutionStatus.statusCode == 4)  //kód 4 = neplatný token
            {
              // As in Ws7Service, the next call through CheckClient logs in again, and this
              // response still goes back to ZiskanieOdpovede.
              this.TokenValue = String.Empty;
            }
        return _result;
      }
      return null;
    }


    /// <summary>
    /// Maps the issuer's free-text name to a court code using lowercase substring tests, in a fixed
    /// order where the first match wins. Codes are returned only for regional and district courts.
    /// </summary>
    private int VratVydavatelaPoverenia(string poverenieVydal)
    {
      // ToLower follows the current culture. The tests compare against lowercase text with
      // diacritics, so an issuer written without them does not match.
      string _vydalLower = poverenieVydal.ToLower();
      // A return of 0 means the issuer is not sent. GetNazovSudu then returns an empty string, and
      // sudPov.vydal goes out empty.
      if (!_vydalLower.Contains("súd"))                   //Ostatné orgány sa nebudu posielať
        return 0;
      if (_vydalLower.Contains("vojenský"))               //Vojenské súdy a Najvyšší súd sa nebudu posielať
        return 0;
      if (_vydalLower.Contains("najvyšší"))
        return 0;
      if (_vydalLower.Contains("špecializovaný"))         //Špecializovaný trestný súd sa nebude posielať
        return 0;
      // The regional and district branches both test the same city stems, such as "bystric",
      // "nitr", "trnav" and "žilin". The court type word decides which code is used.
      if (_vydalLower.Contains("krajský"))                // Kraske súdy musia byt upresnené
      {
        // Example: "Krajský súd v Banskej Bystrici" lowercases to text that contains "súd",
        // "krajský" and "bystric", so it returns 138.
        if (_vydalLower.Contains("bystric"))
          return 138;
        if (_vydalLower.Contains("bratislav"))
          return 101;
        if (_vydalLower.Contains("košic"))
          return 147;
        if (_vydalLower.Contains("nitr"))
          return 123;
        if (_vydalLower.Contains("prešov"))
          return 155;
        if (_vydalLower.Contains("trenčín"))
          return 116;
        if (_vydalLower.Contains("trnav"))
          return 109;
        if (_vydalLower.Contains("žilin"))
          return 130;
      }
      else if (_vydalLower.Contains("okresný"))             //Okresne súdy musia byt upresnené
      {
        if (_vydalLower.Contains("bánovc"))
          return 118;
        // "považsk" is tested before "bystric" because a name containing both stems would
        // otherwise take the "bystric" code first.
        if (_vydalLower.Contains("považsk"))
          return 121;
        if (_vydalLower.Contains("bystric"))
          return 139;
        if (_vydalLower.Contains("bardejov"))
          return 157;
        if (_vydalLower.Contains("brezn"))
          return 140;
        if (_vydalLower.Contains("čadc"))
          return 132;
        if (_vydalLower.Contains("kubín"))
          return 133;
        if (_vydalLower.Contains("stred"))
          return 111;
        if (_vydalLower.Contains("galant"))
          return 112;
        if (_vydalLower.Contains("humenn"))
          return 158;
        if (_vydalLower.Contains("kežmar"))
          return 159;
        if (_vydalLower.Contains("komárn"))
          return 125;
        if (_vydalLower.Contains("levic"))
          return 126;
        if (_vydalLower.Contains("mikuláš"))
          return 134;
        if (_vydalLower.Contains("lučen"))
          return 141;
        if (_vydalLower.Contains("malack"))
          return 107;
        if (_vydalLower.Contains("martin"))
          return 135;
        if (_vydalLower.Contains("michalovc"))
          return 151;
        if (_vydalLower.Contains("námestov"))
          return 136;
        if (_vydalLower.Contains("nitr"))
          return 124;
        if (_vydalLower.Contains("mesto"))
          return 119;
        if (_vydalLower.Contains("zámk"))
          return 127;
        if (_vydalLower.Contains("partizánsk"))
          return 120;
        if (_vydalLower.Contains("pezin"))
          return 108;
        if (_vydalLower.Contains("piešťan"))
          return 113;
        if (_vydalLower.Contains("poprad"))
          return 160;
        if (_vydalLower.Contains("prešov"))
          return 156;
        if (_vydalLower.Contains("prievidz"))
          return 122;
        if (_vydalLower.Contains("revúc"))
          return 142;
        if (_vydalLower.Contains("rimavsk"))
          return 143;
        if (_vydalLower.Contains("rožňav"))
          return 152;
        if (_vydalLower.Contains("ružomber"))
          return 137;
        if (_vydalLower.Contains("šaľ"))
          return 128;
        if (_vydalLower.Contains("senic"))
          return 114;
        if (_vydalLower.Contains("skalic"))
          return 115;
        if (_vydalLower.Contains("spišsk"))
          return 153;
        if (_vydalLower.Contains("ľubov"))
          return 161;
        if (_vydalLower.Contains("svidník"))
          return 162;
        if (_vydalLower.Contains("topoľčan"))
          return 129;
        if (_vydalLower.Contains("trebišov"))
          return 154;
        if (_vydalLower.Contains("trenčín"))
          return 117;
        if (_vydalLower.Contains("trnav"))
          return 110;
        if (_vydalLower.Contains("krtíš"))
          return 144;
        if (_vydalLower.Contains("vranov"))
          return 163;
        if (_vydalLower.Contains("žiar"))
          return 146;
        if (_vydalLower.Contains("žilin"))
          return 131;
        if (_vydalLower.Contains("zvolen"))
          return 145;
        // Bratislava and Košice are tested after every other district stem, so the numbered courts
        // are resolved only when nothing else matched.
        if (_vydalLower.Contains("bratislav"))
        {
          // The tests run from the longest numeral down. "iv" must come before " v", and "iii"
          // before "ii" before "i", because each shorter numeral is contained in the longer ones.
          if (_vydalLower.Contains("iv") | _vydalLower.Contains("4"))
            return 105;
          if (_vydalLower.Contains(" v") | _vydalLower.Contains("5"))
            return 106;
          if (_vydalLower.Contains("iii") | _vydalLower.Contains("3"))
            return 104;
          if (_vydalLower.Contains("ii") | _vydalLower.Contains("2"))
            return 103;
          // The text "bratislav" itself contains an "i". So a Bratislava district name with no
          // numeral also ends up here, with 102.
          if (_vydalLower.Contains("i") | _vydalLower.Contains("1"))
            return 102;
        }
        else if (_vydalLower.Contains("košic"))
        {
          // "okolie" is checked first so the surrounding-district court is not caught by the
          // numeral tests below. "košic" itself contains an "i", so an unnumbered Košice name ends
          // at 148.
          if (_vydalLower.Contains("okolie"))
            return 150;
          if (_vydalLower.Contains("ii") | _vydalLower.Contains("2"))
            return 149;
          if (_vydalLower.Contains("i") | _vydalLower.Contains("1"))
            return 148;
        }
      }
      // 0 is also returned for a regional or district court whose town stem is not listed above.
      return 0;
    }
    /// <summary>
    /// Looks up the code from VratVydavatelaPoverenia in the in-memory court list. The first entry
    /// with that code supplies the name.
    /// </summary>
    private string GetNazovSudu(string poverenieVydal)
    {
      int prsud = VratVydavatelaPoverenia(poverenieVydal);
      // Without a loaded court list, or without a court code, the issuer name is sent empty.
      if (prsud > 0 & (CiselnikSudov != null))
      {
        foreach (ServiceReference.ciselnikSudovSud _sud in CiselnikSudov)
        {
          if (_sud.kod == prsud)
            return _sud.nazov;
        }
      }
      return String.Empty;
    }

    /// <summary>
    /// Builds a SHA-256 text fingerprint over every court's code, name and town. It is used only to
    /// decide whether the stored list must be written again.
    /// </summary>
    private string GetActualSudyHash(ServiceReference.ciselnikSudovSud[] iSudy)
    {
      StringBuilder _Retval = new StringBuilder();

      // The hash covers code, name and town in the order the service returns them. A change of
      // order alone also causes the list to be saved again.
      foreach (ServiceReference.ciselnikSudovSud _Sud in iSudy)
        _Retval.Append(_Sud.kod.ToString() + _Sud.nazov + _Sud.obec);

      return Common.GetHashSHA256String(_Retval.ToString());
    }

    /// <summary>
    /// Returns the stored fingerprint, or an empty string when none has been saved yet. An empty
    /// value differs from a non-empty computed fingerprint, so the first run saves the list.
    /// </summary>
    private string GetSavedSudyHash()
    {
      string _Retval = String.Empty;

      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      cmd.CommandText = @"SELECT TEXT FROM NASTAVENIA WHERE PREMENNA = 'SOC_POIST_SUDY_HASH' ROWS 1 TO 1";
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        _Retval = d2.GetString(0);
        break;
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return _Retval;
    }

    /// <summary>
    /// Stores the fingerprint in the TEXT column under SOC_POIST_SUDY_HASH, and updates the row if
    /// it already exists.
    /// </summary>
    private bool SaveSudyHash(string iHash)
    {
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE OR INSERT INTO NASTAVENIA (TEXT, PREMENNA)");
      strSQL.AppendLine(@"  VALUES (@TEXT, 'SOC_POIST_SUDY_HASH')");
      strSQL.AppendLine(@"  MATCHING (PREMENNA)");
      cmd.CommandText = strSQL.ToString();
      cmd.Parameters.Clear();
      cmd.Parameters.Add("@TEXT", iHash);
      cmd.ExecuteNonQuery();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return true;
    }

    /// <summary>
    /// Upserts every court by its code in one transaction. Courts missing from a newer list are not
    /// deleted. A failure part way through leaves the table unchanged, because nothing is
    /// committed.
    /// </summary>
    private bool SaveSudy(ServiceReference.ciselnikSudovSud[] iSudy)
    {
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(false));
      cmd.Transaction = tExe;
      StringBuilder strSQL = new StringBuilder();

      strSQL.AppendLine(@"UPDATE OR INSERT INTO SOC_POIST_SUDY (KOD, NAZOV, OBEC)");
      strSQL.AppendLine(@"  VALUES (@KOD, @NAZOV, @OBEC)");
      strSQL.AppendLine(@"  MATCHING (KOD)");
      cmd.CommandText = strSQL.ToString();

      foreach (ServiceReference.ciselnikSudovSud _Sud in iSudy)
      {
        cmd.Parameters.Clear();
        cmd.Parameters.Add("@KOD", _Sud.kod);
        cmd.Parameters.Add("@NAZOV", _Sud.nazov);
        cmd.Parameters.Add("@OBEC", _Sud.obec);
        cmd.ExecuteNonQuery();
      }

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return true;
    }

    /// <summary>
    /// Fetches the court list, keeps it in memory and stores it when it has changed. Returns true
    /// only on status 0. Any other status returns false, which keeps OdosliZiadosti from sending.
    /// </summary>
    private bool AktualizovatZoznamSudov()
    {
      this.Log.LogIt("AktualizovatZoznamSudov", String.Empty);
      ServiceReference.Ws6ServiceResponse _Result = Ws6Service();
      if (_Result != null)
      {
        if (_Result.wsExecutionStatus.statusCodeSpecified)
        {
          if (_Result.wsExecutionStatus.statusCode == 0)
          {
            // The list is kept in memory for GetNazovSudu even when the stored copy is unchanged.
            CiselnikSudov = _Result.ciselnikSudov;

            string _ActualSudyHash = GetActualSudyHash(_Result.ciselnikSudov);
            string _SavedSudyHash = GetSavedSudyHash();
            // The table is rewritten only when the list differs from the last stored one. The hash
            // is saved after the courts themselves.
            if (_ActualSudyHash != _SavedSudyHash)
            {
              this.Log.LogIt("Ws6Service - Zoznam súdov", "Vzhľadom na rozdielnosť číselníka sa zoznam ukladá do databázy.");
              SaveSudy(_Result.ciselnikSudov);
              SaveSudyHash(_ActualSudyHash);
            }
            else
              this.Log.LogIt("Ws6Service - Zoznam súdov", "Nebola nájdená zmena v číselníku, nie je potrebné aktualizovať.");

            return true;
          }
          else
          {
            this.Log.LogIt("Ws6Service - failed", "Status = " + _Result.wsExecutionStatus.status + "\r\n"
              + "StatusCode = " + _Result.wsExecutionStatus.statusCode);
            return false;
          }
        }
        else
        {
          this.Log.LogIt("Ws6Service - failed", "StatusCode is not specified");

          return false;
        }
      }
      else
      {
        this.Log.LogIt("Ws6Service - error", "Volanie Ws6Service vrátilo NULL, skontrolujte prihlasovacie údaje.");
        // A failed login ends the process. The return below is never reached.
        Environment.Exit(1);
        return false;
      }
    }
    /// <summary>
    /// Načíta hodnoty prihlasovacích udaju k sociálnej poisťovni z databázy
    /// </summary>
    /// <returns></returns>
    private bool LoadSocPoistLoginData()
    {
      // Adds every column of every row of the view to LoginProps, with the column name as key and
      // its text as value. Returns true or throws.
      FbConnection cExe = this.CreateAndOpenConnection();
      FbTransaction tExe;
      FbCommand cmd = new FbCommand();
      cmd.Connection = cExe;
      tExe = cmd.Connection.BeginTransaction(this.GetDefaultTransactionBehavior(true));
      cmd.Transaction = tExe;
      // Each column of every row of this view is added to LoginProps as a name/value pair.
      // LoginWs1 reads "USERNAME" from there, and LoginWs2 reads the value stored under the grid
      // coordinate the service asked for.
      cmd.CommandText = @"select * from soc_poist_load";
      FbDataReader d2 = cmd.ExecuteReader();
      while (d2.Read())
      {
        // VisibleFieldCount covers the columns the view exposes, and each one is read with
        // GetString.
        for (int i = 0; i < d2.VisibleFieldCount; i++)
        {
          LoginProps.Add(d2.GetName(i), d2.GetString(i));
        }
      }
      d2.Close();

      tExe.Commit();
      cmd.Dispose();
      cExe.Close();

      return true;
    }
    /// <summary>
    /// Hlavná metóda modulu.
    /// </summary>
    public bool Execute()
    {
      // Runs one full pass. When IsAlreadyRunning reports any blocker, nothing else happens, and
      // true is still returned.
      if (!this.IsAlreadyRunning())
      {
        // Logs older than 14 days are removed for all modules.
        this.VymazStareProtokoly();

        // The login data is loaded here once, and loaded again by every Login call.
        this.LoadSocPoistLoginData();

        // Each step is wrapped separately, so an exception in one step does not stop the steps
        // after it.
        try
        {
          // The database retry procedure runs first, before anything is fetched from or sent to
          // the service.
          this.OpakovanieSucinnosti();
        }
        catch (Exception e)
        {
          CommunicationLogger _Exception = new CommunicationLogger("Exception");
          _Exception.LogIt("General exception - Message", e.Message);

          if (e.InnerException != null)
            _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

          _Exception.LogIt("General exception - StackTrace", e.StackTrace);
        }

        try
        {
          // This must run before OdosliZiadosti. Its result is the flag that allows sending, and
          // it loads the court names used in the requests.
          ZoznamSudovPrijaty = this.AktualizovatZoznamSudov();
        }
        catch (Exception e)
        {
          CommunicationLogger _Exception = new CommunicationLogger("Exception");
          _Exception.LogIt("General exception - Message", e.Message);

          if (e.InnerException != null)
            _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

          _Exception.LogIt("General exception - StackTrace", e.StackTrace);
        }

        try
        {
          this.OdosliZiadosti();
        }
        catch (Exception e)
        {
          // Only the sending and polling steps clear the token on this message. The court-list and
          // payment steps do not.
          if (e.Message.Contains("Server error"))
            this.TokenValue = String.Empty;

          CommunicationLogger _Exception = new CommunicationLogger("Exception");
          _Exception.LogIt("General exception - Message", e.Message);

          if (e.InnerException != null)
            _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

          _Exception.LogIt("General exception - StackTrace", e.StackTrace);
        }

        try
        {
          this.ZiskanieOdpovedi();
        }
        catch (Exception e)
        {
          if (e.Message.Contains("Server error"))
            this.TokenValue = String.Empty;

          CommunicationLogger _Exception = new CommunicationLogger("Exception");
          _Exception.LogIt("General exception - Message", e.Message);

          if (e.InnerException != null)
            _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

          _Exception.LogIt("General exception - StackTrace", e.StackTrace);
        }

        try
        {
          // Payments are fetched after sending and polling. A failure here does not stop the
          // repairs below.
          this.NacitajUhrady();
        }
        catch (Exception e)
        {
          CommunicationLogger _Exception = new CommunicationLogger("Exception");
          _Exception.LogIt("General exception - Message", e.Message);

          if (e.InnerException != null)
            _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

          _Exception.LogIt("General exception - StackTrace", e.StackTrace);
        }

        try
        {
          // The data repairs run last, after the answers of this run have been stored.
          this.FixErrors();
        }
        catch (Exception e)
        {
          CommunicationLogger _Exception = new CommunicationLogger("Exception");
          _Exception.LogIt("General exception - Message", e.Message);

          if (e.InnerException != null)
            _Exception.LogIt("General exception - InnerException.Message", e.InnerException.Message);

          _Exception.LogIt("General exception - StackTrace", e.StackTrace);
        }

        // The last run time is recorded even when some of the steps above failed.
        this.SetLastExecution();
      }

      // Always returns true. The outcome of each step shows only in the logs and the database.
      return true;
    }
  }
}
