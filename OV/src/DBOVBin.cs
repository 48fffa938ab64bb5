/*
 * Stores one binary content row in table OV_BIN inside the caller's Firebird transaction. Save
 * gets a key through GetJedin, then runs an UPDATE OR INSERT matching on JEDIN that writes the OV
 * reference, the TYP value and Obsah encoded to bytes.
 */
using System;
using System.Text;

using FirebirdSql.Data.FirebirdClient;

namespace FenmeTec.OV
{
    public class DBOVBin
    {
        private FbTransaction Transaction;

        /// <summary>
        /// Zero until GetJedin draws a value. A nonzero key set beforehand makes Save update that
        /// row instead of inserting a new one.
        /// </summary>
        public Int64 Jedin;

        public Int64 OV;
        public Int64 Adresar;
        public TypBin Typ;
        public String Obsah;

        public DBOVBin(FbTransaction iTransaction)
        {
            Transaction = iTransaction;

            Jedin = 0;

            OV = 0;
            Adresar = 0;
            Typ = TypBin.Nenastavene;
            Obsah = String.Empty;
        }

        private Int64 GetJedin()
        {
            // No existing row is searched. A fresh OV_BIN_ID value is drawn whenever Jedin is
            // zero, so each new instance inserts a new row.
            if (Jedin == 0)
            {
                FbCommand SQLCommand = new FbCommand { Connection = Transaction.Connection, Transaction = Transaction };
                StringBuilder SB = new StringBuilder();

                SB.AppendLine("SELECT NEXT VALUE FOR OV_BIN_ID");
                SB.AppendLine("  FROM RDB$DATABASE");

                SQLCommand.CommandText = SB.ToString();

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
            SB.AppendLine("UPDATE OR INSERT INTO OV_BIN (JEDIN, OV, TYP, OBSAH)");
            SB.AppendLine("  VALUES (@JEDIN, @OV, @TYP, @OBSAH)");
            SB.AppendLine("  MATCHING (JEDIN)");

            SQLCommand.CommandText = SB.ToString();

            SQLCommand.Parameters.Clear();
            SQLCommand.Parameters.Add("@JEDIN", GetJedin());
            SQLCommand.Parameters.Add("@OV", OV);
            SQLCommand.Parameters.Add("@TYP", Typ);
            // The string is turned into bytes with Encoding.Default, the platform's default code
            // page, so reading it back needs that same encoding.
            SQLCommand.Parameters.Add("@OBSAH", Encoding.Default.GetBytes(Obsah));

            SQLCommand.ExecuteNonQuery();

            return true;
        }
    }
}
