/*
 * Runs periodic maintenance on the Firebird database as one Servis module. Execute checks that it
 * may run, calls Log.VymazStareProtokoly(14), loads the configuration, then runs six steps in a
 * fixed order. Each step that does work opens its own connection and transaction, then commits and
 * closes it. Every step returns true or throws, so the combined result is false only when an
 * exception stops the remaining steps. Some steps keep state in NASTAVENIA to limit how often they
 * run: SetStatisticsAll keeps a 14-day interval, and Mantis3177 runs once per calendar day.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.ExeServis.Properties;
using FenmeTec.Log;
using System;
using System.Data.Common;
using System.Text;

namespace FenmeTec.ExeServis
{
	/// <summary>
	/// Databázovýé pomocné procedúry
	/// </summary>
	public class DatabaseService : Servis
	{
		public DatabaseService(string[] iArgs, CommunicationLogger iLog) : base(iArgs, iLog)
		{
			Log.LogIt("Spustený modul DatabaseService", String.Empty);
		}

		private bool SetStatisticsAll()
		{
			// Skips the step while the stored date plus 14 days is now or later. For example, if
			// the last run was on day 1, the step is skipped until day 15.
			if (settings.SetStatisticsAll.AddDays(14).CompareTo(DateTime.Now) >= 0)
				return true;

			FbConnection fbConn = CreateAndOpenConnection();
			FbCommand fbCmd = new FbCommand() { Connection = fbConn };
			fbCmd.Transaction = fbCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
			fbCmd.CommandText = "EXECUTE PROCEDURE SP_SET_STATISTICS_ALL";
			fbCmd.Parameters.Clear();

			fbCmd.ExecuteNonQuery();

			fbCmd.Transaction.Commit();
			fbCmd.Dispose();
			fbConn.Close();
			// Stores the completion time under SERVIS_SET_STATISTICS_ALL only after the commit, so
			// a failed run is not recorded.
			SetNastaveniaDatumCas("SERVIS_SET_STATISTICS_ALL", DateTime.Now);
			Log.LogIt("SetStatisticsAll", "Úspešne vykonané.");
			return true;
		}

		/// <summary>
		/// V tabuľke LOG_ACTION sú logované vytvorenie a zmeny v tabuľkách OSOBA, SUD, SPIS, UCET, UKON_P, PORADIE_DOKUMENTU
		/// </summary>
		/// <returns></returns>
		private bool DeleteLogAction()
		{
			// A retention of zero or less turns off purging.
			if (settings.LogActionDays < 1)
				return true;

			FbConnection fbConn = CreateAndOpenConnection();
			FbCommand fbCmd = new FbCommand();
			fbCmd.Connection = fbConn;
			fbCmd.Transaction = fbCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());

			DateTime dtOld = new DateTime();
			DateTime dtNow = new DateTime();
			// Reads the date of the row with the lowest JEDIN, together with the server's current
			// date, in one row. If the table is empty, both values keep their DateTime defaults.
			fbCmd.CommandText = "SELECT CAST(DATUM_CAS AS DATE) AS OLD_DATE, CURRENT_DATE FROM LOG_ACTION ORDER BY JEDIN ROWS 1 TO 1";
			FbDataReader dr = fbCmd.ExecuteReader();
			while (dr.Read())
			{
				dtOld = dr.GetDateTime(0);
				dtNow = dr.GetDateTime(1);
			}
			dr.Close();

			// A default dtOld means the table had no rows. Deletion happens only when the oldest
			// day is more than LogActionDays before today. For example, with 30 days and an oldest
			// entry 40 days old, it deletes.
			if (dtOld != new DateTime() && dtOld < dtNow.AddDays(-settings.LogActionDays))
			{
				fbCmd.CommandText = "DELETE FROM LOG_ACTION WHERE DATUM_CAS < @DATUM";
				fbCmd.Parameters.Clear();
				// The cutoff is midnight after the oldest entry's date, so each run removes only
				// that oldest calendar day. A larger backlog shrinks by one day per run.
				fbCmd.Parameters.Add("@DATUM", dtOld.AddDays(+1));
				fbCmd.ExecuteNonQuery();
			}

			fbCmd.Transaction.Commit();
			fbCmd.Dispose();
			fbConn.Close();

			Log.LogIt("DeleteLogAction", "Úspešne vykonané. Záznamy zo dňa " + dtOld.ToString("dd.MM.yyyy") + " a staršie boli odstránené.");
			return true;
		}

		/// <summary>
		/// Jeden záznam v tabuľke ARDACO_MESSAGES môže byť v spise vymazaný
		/// </summary>
		/// <returns></returns>
		private bool Mantis2997()
		{
			Log.LogIt("Mantis2997", "Spustená kontrola.");

			FbConnection fbConn = CreateAndOpenConnection();
			FbCommand fbCmd = new FbCommand();
			fbCmd.Connection = fbConn;
			fbCmd.Transaction = fbCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());

			StringBuilder SQL = new StringBuilder();

			// kontrola mala by byť najekonomickejšia
			SQL.Clear();
			// Looks for any (ARDACO_MESSAGES, SPISY) pair that occurs more than once. ROWS 1 stops
			// at the first match, so the check stays cheap and the cleanup script runs only when a
			// duplicate exists.
			SQL.AppendLine("SELECT ARDACO_MESSAGES, SPISY");
			SQL.AppendLine("  FROM ARDACO_MESSAGES_SPISY");
			SQL.AppendLine("  GROUP BY ARDACO_MESSAGES, SPISY");
			SQL.AppendLine("  HAVING COUNT(*) > 1");
			SQL.AppendLine("  ROWS 1");

			bool maDuplikaty = false;
			fbCmd.CommandText = SQL.ToString();
			FbDataReader dr = fbCmd.ExecuteReader();
			while (dr.Read())
			{
				maDuplikaty = true;
			}
			dr.Close();

			if (maDuplikaty)
			{
				// Runs the Mantis2997 resource script in the same transaction as the check.
				fbCmd.CommandText = Resources.Mantis2997;
				fbCmd.ExecuteNonQuery();
			}

			fbCmd.Transaction.Commit();
			fbCmd.Dispose();
			fbConn.Close();

			Log.LogIt("Mantis2997", maDuplikaty ? "Úspešne vykonané. Niektoré duplicitné záznamy boli odstránené." : "Nie sú duplicitné záznamy na vymazanie.");
			return true;
		}

		/// <summary>
		/// V poradí dokumentov sú niektoré doručenia DR označené aj keď ide o UoZSE v PDF
		/// </summary>
		/// <returns></returns>
		private bool Mantis3169()
		{
			Log.LogIt("Mantis3169", "Spustená kontrola.");

			FbConnection fbConn = CreateAndOpenConnection();
			FbCommand fbCmd = new FbCommand();
			fbCmd.Connection = fbConn;
			fbCmd.Transaction = fbCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());

			StringBuilder SQL = new StringBuilder();

			// kontrola mala by byť najekonomickejšia
			SQL.Clear();
			// Selecting from RDB$DATABASE guarantees exactly one row. COALESCE turns a missing
			// MANTIS_3169_JEDIN setting into 0.
			SQL.AppendLine("SELECT COALESCE((SELECT CISLO");
			SQL.AppendLine("                   FROM NASTAVENIA");
			SQL.AppendLine("                   WHERE PREMENNA = 'MANTIS_3169_JEDIN'), 0)");
			SQL.AppendLine("  FROM RDB$DATABASE");

			long JEDIN = 0;
			fbCmd.CommandText = SQL.ToString();
			FbDataReader dr = fbCmd.ExecuteReader();
			while (dr.Read())
			{
				JEDIN = dr.GetInt64(0);
			}
			dr.Close();

			// The script runs whenever the value is zero or positive, including when the setting
			// is missing. Only a negative stored value skips it.
			if (JEDIN >= 0)
			{
				fbCmd.CommandText = Resources.Mantis3169;
				fbCmd.ExecuteNonQuery();
			}

			fbCmd.Transaction.Commit();
			fbCmd.Dispose();
			fbConn.Close();

			Log.LogIt("Mantis3169", JEDIN >= 0 ? "Úspešne vykonané. Stav doručenia UoZSE niektorých spisov bolo opravené." : "Nie sú záznamy na opravu, všetko bolo opravené.");
			return true;
		}

		/// <summary>
		/// Upozornenie na plnoletosť účastníkov konania
		/// </summary>
		/// <returns></returns>
		private bool Mantis3177()
		{
			Log.LogIt("Mantis3177 - Upozornenie na plnoletosť účastníkov konania", "Spustená kontrola.");

			FbConnection fbConn = CreateAndOpenConnection();
			FbCommand fbCmd = new FbCommand();
			fbCmd.Connection = fbConn;
			fbCmd.Transaction = fbCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());

			StringBuilder SQL = new StringBuilder();

			// kontrola mala by byť najekonomickejšia
			SQL.Clear();
			// Returns 0 when the MANTIS_3177 date equals today and 1 otherwise. A missing setting
			// defaults to yesterday, so the first run always checks.
			SQL.AppendLine("SELECT IIF(COALESCE((SELECT DATUM");
			SQL.AppendLine("                       FROM NASTAVENIA");
			SQL.AppendLine("                       WHERE PREMENNA = 'MANTIS_3177'), CURRENT_DATE - 1) = CURRENT_DATE, 0, 1)");
			SQL.AppendLine("  FROM RDB$DATABASE");

			long CONTROL = 0;
			fbCmd.CommandText = SQL.ToString();
			FbDataReader dr = fbCmd.ExecuteReader();
			while (dr.Read())
			{
				CONTROL = dr.GetInt64(0);
			}
			dr.Close();

			if (CONTROL == 1)
			{
				fbCmd.CommandText = Resources.Mantis3177;
				// Each row of the resource query becomes one board entry. The query must return
				// JEDIN, ADRESAR, SPIS, VZTAH, KONTAKT and DATUM_PLNOLETOSTI, and the casts to
				// string need non-null text.
				dr = fbCmd.ExecuteReader();
				while (dr.Read())
				{
					Nastenka nastenka = new Nastenka();
					nastenka.Zaradenie = "MANTIS_3177";
					nastenka.Datum = DateTime.Now;
					nastenka.SpisyJedin = dr.GetInt64(dr.GetOrdinal("JEDIN"));
					nastenka.PovinnyJedin = dr.GetInt64(dr.GetOrdinal("ADRESAR"));
					nastenka.Predmet = "Dovŕšenie plnoletosti účastníka exekučného konania";
					nastenka.Poznamka = "V spise " + (string)dr["SPIS"] + " dosiahol " + (string)dr["VZTAH"] + " " + (string)dr["KONTAKT"] + " plnoletosť dňa " + dr.GetDateTime(dr.GetOrdinal("DATUM_PLNOLETOSTI")).ToString("dd.MM.yyyy") + ".\r\n"
					             + "Doporučujeme zákonného zástupcu vyradiť (nie vymazať) z exekučného konania v účastníkoch konania.";
					ZapisNaNastenku(nastenka);
				}
				dr.Close();
			}

			SQL.Clear();
			// Stamps today's date whether or not the check ran, so later runs on the same day skip
			// it. MATCHING (PREMENNA) creates the row the first time.
			SQL.AppendLine("UPDATE OR INSERT INTO NASTAVENIA");
			SQL.AppendLine("         (DATUM, PREMENNA)");
			SQL.AppendLine("  VALUES (CURRENT_DATE, 'MANTIS_3177')");
			SQL.AppendLine("  MATCHING (PREMENNA);");
			fbCmd.CommandText = SQL.ToString();
			FbDataReader drf = fbCmd.ExecuteReader();

			fbCmd.Transaction.Commit();
			fbCmd.Dispose();
			fbConn.Close();

			Log.LogIt("Mantis3177", "Úspešne vykonané.");
			return true;
		}

		/// <summary>
		/// Begin Mantis #3170
		/// Synchronizácia DS(je doručovateľná) medzi kontaktami v adresári a osobných údajoch
		/// </summary>
		private readonly double Mantis3170MaxPocetMinut = 30.0;

		/// <summary>
		/// Calls InternalMantis3170 repeatedly until it reports 0 updates or 30 minutes have
		/// passed. Each call commits its own transaction, so work done before the time limit is
		/// kept.
		/// </summary>
		private bool Mantis3170()
		{
			Log.LogIt("Mantis3170 - Aktualizácia príznaku doručovateľnosti dátovej schránky na kontaktoch", "Spustená kontrola.");
			DateTime _fromTime = System.DateTime.Now.AddMinutes(Mantis3170MaxPocetMinut);
			for (DateTime _toTime = DateTime.Now; _fromTime.CompareTo(_toTime) > 0; _toTime = DateTime.Now)
			{
				if (InternalMantis3170() == 0)
					break;
			}

			Log.LogIt("Mantis3170 - Aktualizácia príznaku doručovateľnosti dátovej schránky na kontaktoch", "Úspešne vykonané.");
			return true;
		}

		private int InternalMantis3170()
		{
			int pocetUpdatov = 0;
			FbConnection fbConn = CreateAndOpenConnection();
			FbCommand fbCmd = new FbCommand();
			fbCmd.Connection = fbConn;
			fbCmd.Transaction = fbCmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior());
			fbCmd.CommandText = Resources.Mantis3170;
			fbCmd.Parameters.Clear();
			// Passes I_POCET = 1 to the script and takes the first column of the last row returned
			// as the update count. If there are no rows, the count is 0.
			fbCmd.Parameters.Add("@I_POCET", 1);
			FbDataReader dr = fbCmd.ExecuteReader();
			while (dr.Read())
			{
				pocetUpdatov = dr.GetInt32(0);
			}
			dr.Close();
			fbCmd.Transaction.Commit();
			fbCmd.Dispose();
			fbConn.Close();
			return pocetUpdatov;
		}
		// End Mantis #3170

		public override bool Execute()
		{
			// Returns false without touching the database when the module may not run.
			if (!IsExecutableFromWeb())
				return false;

			bool result = true;

			try
			{
				Log.VymazStareProtokoly(14);

				if (LoadConfig())
				{
					result &= SetStatisticsAll();
					result &= DeleteLogAction();
					result &= Mantis2997();
					result &= Mantis3169();
					result &= Mantis3177();
					result &= Mantis3170();
				}

				// Runs even when LoadConfig fails, but not after an exception.
				SetLastExecution();
			}
			catch (Exception ex)
			{
				result = false;
				// This local logger, named "Exception", hides the Log member inside the catch.
				CommunicationLogger Log = new CommunicationLogger("Exception");
				Log.LogIt("General exception - Message", ex.Message);
				Log.LogIt("General exception - StackTrace", ex.StackTrace);
			}

			return result;
		}
	}
}
