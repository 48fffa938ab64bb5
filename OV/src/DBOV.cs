/*
 * Records one row of table OV per publication, keyed by JEDIN, inside a Firebird transaction
 * supplied by the caller. Save first resolves the key through GetJedin, which reuses the JEDIN of
 * an existing row with the same ROK and the same first ten characters of CISLO_ZVEREJNENIA, or
 * else draws a new OV_ID value. It then runs an UPDATE OR INSERT matching on that key. The static
 * Save fills an instance from a FileNameParser and returns the key it wrote, so saving the same
 * publication again updates its row instead of adding one.
 */
using System;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

using FenmeTec.Log;

namespace FenmeTec.OV
{
    public class DBOV
    {
        /// <summary>
        /// Supplies both the connection and the transaction to every command here; the caller
        /// commits or rolls back.
        /// </summary>
        private FbTransaction Transaction;

        /// <summary>
        /// Row key. Zero means not yet resolved, and GetJedin caches the first value it fetches
        /// here.
        /// </summary>
        public Int64 Jedin;

        public Int16 Cislo;
        public Int16 Rok;
        public DateTime DenVydania;
        public String CisloZverejnenia;
        public String KodPodania;
        public String Verzia;

        public DBOV(FbTransaction iTransaction)
        {
            Transaction = iTransaction;

            Jedin = 0;

            Cislo = 0;
            Rok = 0;
            DenVydania = new DateTime();
            CisloZverejnenia = String.Empty;
            KodPodania = String.Empty;
            Verzia = String.Empty;
        }

        private Int64 GetJedin(Int16 iRok, String iCisloZverejnenia)
        {
            // The lookup binds the Rok and CisloZverejnenia fields. ROWS 1 picks one row if
            // several match, and COALESCE draws a fresh OV_ID value only when no row matches.
            if (Jedin == 0)
            {
                FbCommand SQLCommand = new FbCommand { Connection = Transaction.Connection, Transaction = Transaction };
                StringBuilder SB = new StringBuilder();

                SB.AppendLine("SELECT COALESCE((SELECT JEDIN");
                SB.AppendLine("                   FROM OV");
                SB.AppendLine("                   WHERE ROK = @ROK AND");
                SB.AppendLine("                         CISLO_ZVEREJNENIA = @CISLO_ZVEREJNENIA");
                SB.AppendLine("                   ROWS 1), NEXT VALUE FOR OV_ID)");
                SB.AppendLine("  FROM RDB$DATABASE");

                SQLCommand.CommandText = SB.ToString();

                SQLCommand.Parameters.Clear();
                SQLCommand.Parameters.Add("@ROK", Rok);
                // Cut to ten characters exactly as Save writes it, so the lookup finds rows saved
                // earlier. For example, a 12-character number is matched on its first 10
                // characters only.
                SQLCommand.Parameters.Add("@CISLO_ZVEREJNENIA", Common.SafeSubstring(CisloZverejnenia, 0, 10));

                var DataReader = SQLCommand.ExecuteReader();

                while (DataReader.Read())
                {
                    Jedin = DataReader.GetInt64(0);
                }

                DataReader.Close();
            }

            return Jedin;
        }

        public Boolean Save()
        {
            FbCommand SQLCommand = new FbCommand { Connection = Transaction.Connection, Transaction = Transaction };
            StringBuilder SB = new StringBuilder();

            SB.Clear();
            SB.AppendLine("UPDATE OR INSERT INTO OV (JEDIN, CISLO, ROK, DEN_VYDANIA, CISLO_ZVEREJNENIA, KOD_PODANIA, VERZIA, ZMENA, UID)");
            // ZMENA and UID are set by the database on every call, so an update also stamps a new
            // change time and a new OV_UID value.
            SB.AppendLine("  VALUES (@JEDIN, @CISLO, @ROK, @DEN_VYDANIA, @CISLO_ZVEREJNENIA, @KOD_PODANIA, @VERZIA, CURRENT_TIMESTAMP, NEXT VALUE FOR OV_UID)");
            SB.AppendLine("  MATCHING (JEDIN)");

            SQLCommand.CommandText = SB.ToString();

            SQLCommand.Parameters.Clear();

            // Resolves and caches Jedin before the statement runs; the static Save reads it back
            // afterwards.
            SQLCommand.Parameters.Add("@JEDIN", GetJedin(Rok, CisloZverejnenia));

            SQLCommand.Parameters.Add("@CISLO", Cislo);
            SQLCommand.Parameters.Add("@ROK", Rok);
            SQLCommand.Parameters.Add("@DEN_VYDANIA", DenVydania);
            SQLCommand.Parameters.Add("@CISLO_ZVEREJNENIA", Common.SafeSubstring(CisloZverejnenia, 0, 10));
            SQLCommand.Parameters.Add("@KOD_PODANIA", Common.SafeSubstring(KodPodania, 0, 100));
            SQLCommand.Parameters.Add("@VERZIA", Common.SafeSubstring(Verzia, 0, 5));

            SQLCommand.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Copies the parsed file-name fields into a new instance (Rocnik goes to Rok), saves it
        /// and returns its JEDIN. Database errors from Save reach the caller as exceptions.
        /// </summary>
        public static Int64 Save(FbTransaction iTransaction, FileNameParser iObj)
        {
            DBOV DBObj = new DBOV(iTransaction);
            DBObj.Cislo = iObj.Cislo;
            DBObj.Rok = iObj.Rocnik;
            DBObj.DenVydania = iObj.DenVydania;
            DBObj.CisloZverejnenia = iObj.CisloZverejnenia;
            DBObj.KodPodania = iObj.KodPodania;
            DBObj.Verzia = iObj.Verzia;

            if (!DBObj.Save())
            {
                return 0;
            }

            return DBObj.Jedin;
        }
    }
}
