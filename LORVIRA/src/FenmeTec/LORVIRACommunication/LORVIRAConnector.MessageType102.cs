/*
 * Reads every part of a change order for one request from the Firebird database and writes it into
 * the passed request object. It also collects the IN_REPLY_TO values of the current obliged
 * persons into the out list. All queries run in sequence on one command inside one transaction,
 * each filtered by the request's RequestID, and each reader is closed before the next query runs
 * on that command. The first query must run first because it sets Change, which decides whether
 * the old obliged person, claim totals and fixed and variable debt parts are read or filled with
 * zero-valued defaults. Person rows are mapped to one of five identification shapes by
 * PERSON_TYPE_ID, and the method returns true once the transaction commits.
 */
using System;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Schema;
using FirebirdSql.Data.FirebirdClient;

namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {
        /// <summary>
        /// Fills iRequest in place, so CaseIdent.RequestID must already be set, since every query
        /// filters on it. The method returns true whenever it reaches the end; an error from the
        /// database surfaces as an exception rather than as a false result.
        /// </summary>
        private bool LoadMessageType102(Lorvira.OrderToCommenceChange iRequest, out Lorvira.WPA.ctSendingEnvelope.InReplyToType InReplyToList, Lorvira.WPA.ctOriginalSender iOriginalSender)
        {
            // An out parameter must be assigned before the method returns, so the list starts
            // empty here and gains one entry per current obliged person row below.
            InReplyToList = new Lorvira.WPA.ctSendingEnvelope.InReplyToType();

            // One connection, command and transaction serve every query in the method. Only
            // CommandText and the parameter change between queries, which is why each reader must
            // be closed before the next ExecuteReader on the same command.
            FbConnection iConnection = CreateAndOpenConnection();
            FbCommand command = new FbCommand();
            command.Connection = iConnection;
            // The transaction stays open across all the queries below and is committed only at the
            // very end, after the last reader closes.
            FbTransaction transaction = command.Connection.BeginTransaction(this.GetDefaultTransactionBehavior());
            command.Transaction = transaction;
            StringBuilder sql = new StringBuilder();
            sql.Clear();
            // Details rows link straight to the request row through LORVIRA_REQUESTS. The person,
            // debt and account queries below instead reach the request through the LORVIRA record
            // it points to.
            sql.AppendLine("SELECT A.RECORD_ID, A.CHANGE,");
            sql.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            sql.AppendLine("FROM LORVIRA_DETAILS A");
            sql.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            sql.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            // Parameters are cleared and the same value is added again before each query because
            // the command object is reused throughout.
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            FbDataReader reader = command.ExecuteReader();
            // Each row overwrites RecordID, Change and the original sender, so with several detail
            // rows the last one read wins. With no rows, Change keeps whatever value the caller
            // set, and every later branch depends on it.
            while (reader.Read())
            {
                iRequest.CaseIdent.RecordID = reader.GetInt32(reader.GetOrdinal("RECORD_ID"));
                // The byte is cast to sbyte, so stored values from 128 to 255 become negative; for
                // example, 200 becomes -56 and matches neither the 1 nor the 4 branch below.
                iRequest.Change = (sbyte)reader.GetByte(reader.GetOrdinal("CHANGE"));

                // The current reader row is handed over, so this call must stay inside the loop
                // while the row is positioned.
                this.LoadOriginalSender(ref iOriginalSender, reader);
            }
            // The reader must be closed before the command is reused for the next query.
            reader.Close();
            sql.Clear();
            // Selects current (OLD_PERSON = 0) person identities with VZTAH = 1, which become
            // ObligedIdentNew. The same column list is used by all three person queries, so the
            // same field mapping applies to each.
            sql.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            sql.AppendLine("a.IN_REPLY_TO");
            sql.AppendLine("FROM LORVIRA_PERS_IDENT a");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            sql.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 1");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            // The first pass only counts rows, so the array can be allocated at its exact size
            // before the second pass fills it.
            int recordCount = 0;
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                recordCount++;
            };
            reader.Close();
            // ObligedIdents is replaced with a fresh object here, discarding anything the caller
            // had put in it.
            iRequest.ObligedIdents = new Lorvira.OrderToCommenceChangeObligedIdents();
            // ObligedIdentNew gets exactly one slot per counted row, and the slots are filled only
            // by the switch below.
            iRequest.ObligedIdents.ObligedIdentNew = new Lorvira.ctPersonIdentification[recordCount];
            // Starting at -1 lets the increment at the top of the loop give index 0 to the first
            // row, 1 to the second, and so on.
            recordCount = -1;
            // The same command is run a second time to read the rows just counted.
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                recordCount++;
                // The IN_REPLY_TO value is added before the type switch, so every row contributes
                // one entry, in row order, whatever its person type.
                InReplyToList.Add(reader.GetString(reader.GetOrdinal("IN_REPLY_TO")));
                Int32 iPersonType = reader.GetInt32(reader.GetOrdinal("PERSON_TYPE_ID"));
                // PERSON_TYPE_ID decides which of the five identification classes goes into Item
                // and which columns are read. Each case first creates the wrapper in its slot and
                // then sets PersonTypeID from the same column, read again as a byte. A type
                // outside 1 to 5 matches no case, so no wrapper is created for that slot.
                switch (iPersonType)
                {
                    case 1:     //PersonType.Person1
                        // The slot is filled with a new wrapper first and asdf then refers to that
                        // same object, so setting its fields fills the array element.
                        iRequest.ObligedIdents.ObligedIdentNew[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf = iRequest.ObligedIdents.ObligedIdentNew[recordCount];
                        asdf.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationPerson1 perf1 = new Lorvira.ctPersonIdentificationPerson1();
                        perf1.RC = reader.GetString(reader.GetOrdinal("RC"));
                        // A null birth date becomes DateTime.MinValue for these current obliged
                        // persons; entitled persons further down use a different default.
                        perf1.BirthDate = reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                        perf1.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                        perf1.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        asdf.Item = perf1;
                        break;

                    case 2:     //PersonType.Person2
                        iRequest.ObligedIdents.ObligedIdentNew[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf1 = iRequest.ObligedIdents.ObligedIdentNew[recordCount];
                        asdf1.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationPerson2 perf = new Lorvira.ctPersonIdentificationPerson2();
                        perf.RC = reader.GetString(reader.GetOrdinal("RC"));
                        perf.BirthDate = reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                        // Person2 is the only person shape that carries both RC and ICO.
                        perf.ICO = reader.GetString(reader.GetOrdinal("ICO"));
                        perf.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                        perf.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        asdf1.Item = perf;
                        break;

                    case 3:     //PersonType.Company3
                        iRequest.ObligedIdents.ObligedIdentNew[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf2 = iRequest.ObligedIdents.ObligedIdentNew[recordCount];
                        asdf2.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationCompany3 comp3 = new Lorvira.ctPersonIdentificationCompany3();
                        comp3.ICO = reader.GetString(reader.GetOrdinal("ICO"));
                        // Company shapes carry SNOU and COUNTRY_CODE read as Int32. Company3 also
                        // has ICO, while Company5 does not.
                        comp3.SNOU = reader.GetInt32(reader.GetOrdinal("SNOU"));
                        comp3.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        comp3.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                        asdf2.Item = comp3;
                        break;

                    case 4:     //PersonType.Person4
                        iRequest.ObligedIdents.ObligedIdentNew[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf3 = iRequest.ObligedIdents.ObligedIdentNew[recordCount];
                        asdf3.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        // Person4 has no RC and is identified by birth date, names and country
                        // code only.
                        Lorvira.ctPersonIdentificationPerson4 perf4 = new Lorvira.ctPersonIdentificationPerson4();
                        perf4.BirthDate = reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE")) ? DateTime.MinValue : reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                        perf4.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                        perf4.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        perf4.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                        asdf3.Item = perf4;
                        break;

                    case 5:     //PersonType.Company5
                        iRequest.ObligedIdents.ObligedIdentNew[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf4 = iRequest.ObligedIdents.ObligedIdentNew[recordCount];
                        asdf4.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationCompany5 comp5 = new Lorvira.ctPersonIdentificationCompany5();
                        comp5.SNOU = reader.GetInt32(reader.GetOrdinal("SNOU"));
                        comp5.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        comp5.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                        asdf4.Item = comp5;
                        break;
                }
            }
            reader.Close();
            // ObligedIdent is always created here. It is then filled either from the old person
            // row when Change is 4, or by copying the first current identity otherwise.
            iRequest.ObligedIdents.ObligedIdent = new Lorvira.ctPersonIdentification();
            // Change 4 is the only value that reads a separate old person (OLD_PERSON = 1). For
            // any other value the current identity serves as both old and new.
            if (iRequest.Change == 4)
            {
                sql.Clear();
                sql.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
                sql.AppendLine("a.IN_REPLY_TO");
                sql.AppendLine("FROM LORVIRA_PERS_IDENT a");
                sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
                sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
                sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
                sql.AppendLine("AND A.OLD_PERSON = 1 AND A.VZTAH = 1");
                // Firebird's ROWS 1 TO 1 limits the result to one row, so the loop below runs at
                // most once. If no old row exists, ObligedIdent stays a bare object with no Item.
                sql.AppendLine("ROWS 1 TO 1");
                command.CommandText = sql.ToString();
                command.Parameters.Clear();
                command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    int iPersonTypeID = reader.GetInt32(reader.GetOrdinal("PERSON_TYPE_ID"));
                    // Uses the same mapping as for current obliged persons, but the target is the
                    // single ObligedIdent object created above rather than an array slot. Birth
                    // dates here are read with GetDateTime directly.
                    switch (iPersonTypeID)
                    {
                        case 1:     //PersonType.Person1
                            // asdf is ObligedIdent itself, so assignments through it change
                            // ObligedIdent directly; no new wrapper is created in this branch.
                            Lorvira.ctPersonIdentification asdf = iRequest.ObligedIdents.ObligedIdent;
                            asdf.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                            Lorvira.ctPersonIdentificationPerson1 pers1 = new Lorvira.ctPersonIdentificationPerson1();
                            pers1.RC = reader.GetString(reader.GetOrdinal("RC"));
                            pers1.BirthDate = reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                            pers1.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                            pers1.Name = reader.GetString(reader.GetOrdinal("NAME"));
                            asdf.Item = pers1;
                            break;

                        case 2:     //PersonType.Person2
                            Lorvira.ctPersonIdentification asdf1 = iRequest.ObligedIdents.ObligedIdent;
                            asdf1.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                            Lorvira.ctPersonIdentificationPerson2 pers2 = new Lorvira.ctPersonIdentificationPerson2();
                            pers2.RC = reader.GetString(reader.GetOrdinal("RC"));
                            pers2.BirthDate = reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                            pers2.ICO = reader.GetString(reader.GetOrdinal("ICO"));
                            pers2.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                            pers2.Name = reader.GetString(reader.GetOrdinal("NAME"));
                            asdf1.Item = pers2;
                            break;

                        case 3:     //PersonType.Company3
                            Lorvira.ctPersonIdentification asdf2 = iRequest.ObligedIdents.ObligedIdent;
                            asdf2.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                            Lorvira.ctPersonIdentificationCompany3 comp3 = new Lorvira.ctPersonIdentificationCompany3();
                            comp3.ICO = reader.GetString(reader.GetOrdinal("ICO"));
                            comp3.SNOU = reader.GetInt32(reader.GetOrdinal("SNOU"));
                            comp3.Name = reader.GetString(reader.GetOrdinal("NAME"));
                            comp3.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                            asdf2.Item = comp3;
                            break;

                        case 4:     //PersonType.Person4
                            Lorvira.ctPersonIdentification asdf3 = iRequest.ObligedIdents.ObligedIdent;
                            asdf3.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                            Lorvira.ctPersonIdentificationPerson4 pers4 = new Lorvira.ctPersonIdentificationPerson4();
                            pers4.BirthDate = reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                            pers4.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                            pers4.Name = reader.GetString(reader.GetOrdinal("NAME"));
                            pers4.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                            asdf3.Item = pers4;
                            break;

                        case 5:     //PersonType.Company5
                            Lorvira.ctPersonIdentification asdf4 = iRequest.ObligedIdents.ObligedIdent;
                            asdf4.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                            Lorvira.ctPersonIdentificationCompany5 comp5 = new Lorvira.ctPersonIdentificationCompany5();
                            comp5.SNOU = reader.GetInt32(reader.GetOrdinal("SNOU"));
                            comp5.Name = reader.GetString(reader.GetOrdinal("NAME"));
                            comp5.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                            asdf4.Item = comp5;
                            break;
                    }
                }
                reader.Close();
            }
            else
            {
                // Copies the first current identity's type and Item into ObligedIdent, so
                // ObligedIdentNew must hold at least one element. With zero current obliged rows,
                // the index 0 access throws IndexOutOfRangeException.
                iRequest.ObligedIdents.ObligedIdent.PersonTypeID = iRequest.ObligedIdents.ObligedIdentNew[0].PersonTypeID;
                // Item is assigned rather than rebuilt, so ObligedIdent and ObligedIdentNew[0]
                // refer to the same Item instance.
                iRequest.ObligedIdents.ObligedIdent.Item = iRequest.ObligedIdents.ObligedIdentNew[0].Item;
            }
            // Entitled persons are the rows with VZTAH = 2 and OLD_PERSON = 0. They are loaded
            // into EntitledPersonIdents with the same count-then-fill pattern used for the obliged
            // persons.
            sql.Clear();
            sql.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            sql.AppendLine("a.IN_REPLY_TO");
            sql.AppendLine("FROM LORVIRA_PERS_IDENT a");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            sql.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 2");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            recordCount = 0;
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                recordCount++;
            };
            reader.Close();
            // With no matching rows the array has length 0, not null.
            iRequest.EntitledPersonIdents = new Lorvira.ctPersonIdentification[recordCount];
            // Reset to -1 for the same pre-increment indexing as in the obliged pass.
            recordCount = -1;
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                recordCount++;
                int iPersonTypeID = reader.GetInt32(reader.GetOrdinal("PERSON_TYPE_ID"));
                switch (iPersonTypeID)
                {
                    case 1:     //PersonType.Person1
                        // Each case again creates the wrapper in its slot before filling it, so
                        // the array element and the local variable are the same object.
                        iRequest.EntitledPersonIdents[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf = iRequest.EntitledPersonIdents[recordCount];
                        asdf.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationPerson1 pers1 = new Lorvira.ctPersonIdentificationPerson1();
                        // Unlike for obliged persons, an empty RC string here is replaced by a
                        // fixed ten-character value. A non-empty RC is read a second time and used
                        // as stored.
                        pers1.RC = reader.GetString(reader.GetOrdinal("RC")) == String.Empty ? "1111111111" : reader.GetString(reader.GetOrdinal("RC"));
                        // A null birth date becomes 2 January 1900 here, not DateTime.MinValue as
                        // for obliged persons.
                        pers1.BirthDate = reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                        pers1.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                        pers1.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        asdf.Item = pers1;
                        break;

                    case 2:     //PersonType.Person2
                        iRequest.EntitledPersonIdents[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf1 = iRequest.EntitledPersonIdents[recordCount];
                        asdf1.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationPerson2 pers2 = new Lorvira.ctPersonIdentificationPerson2();
                        pers2.RC = reader.GetString(reader.GetOrdinal("RC")) == String.Empty ? "1111111111" : reader.GetString(reader.GetOrdinal("RC"));
                        pers2.BirthDate = reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                        // An empty ICO is likewise replaced by a fixed eight-character value, both
                        // here and for Company3.
                        pers2.ICO = reader.GetString(reader.GetOrdinal("ICO")) == String.Empty ? "11111111" : reader.GetString(reader.GetOrdinal("ICO"));
                        pers2.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                        pers2.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        asdf1.Item = pers2;
                        break;

                    case 3:     //PersonType.Company3
                        iRequest.EntitledPersonIdents[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf2 = iRequest.EntitledPersonIdents[recordCount];
                        asdf2.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationCompany3 comp3 = new Lorvira.ctPersonIdentificationCompany3();
                        comp3.ICO = reader.GetString(reader.GetOrdinal("ICO")) == String.Empty ? "11111111" : reader.GetString(reader.GetOrdinal("ICO"));
                        // SNOU and COUNTRY_CODE get no default and are read as stored.
                        comp3.SNOU = reader.GetInt32(reader.GetOrdinal("SNOU"));
                        comp3.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        comp3.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                        asdf2.Item = comp3;
                        break;

                    case 4:     //PersonType.Person4
                        iRequest.EntitledPersonIdents[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf3 = iRequest.EntitledPersonIdents[recordCount];
                        asdf3.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationPerson4 pers4 = new Lorvira.ctPersonIdentificationPerson4();
                        // Entitled Person4 rows get the same 1900 birth date default, but keep
                        // their names and country code unchanged.
                        pers4.BirthDate = reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"));
                        pers4.Surname = reader.GetString(reader.GetOrdinal("SURNAME"));
                        pers4.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        pers4.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                        asdf3.Item = pers4;
                        break;

                    case 5:     //PersonType.Company5
                        iRequest.EntitledPersonIdents[recordCount] = new Lorvira.ctPersonIdentification();
                        Lorvira.ctPersonIdentification asdf4 = iRequest.EntitledPersonIdents[recordCount];
                        asdf4.PersonTypeID = (sbyte)reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
                        Lorvira.ctPersonIdentificationCompany5 comp5 = new Lorvira.ctPersonIdentificationCompany5();
                        // Company5 rows have no ICO, so no default applies to them.
                        comp5.SNOU = reader.GetInt32(reader.GetOrdinal("SNOU"));
                        comp5.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        comp5.CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"));
                        asdf4.Item = comp5;
                        break;
                }
            }
            reader.Close();
            // ClaimIdent is recreated on every call. Only Change 1 fills it from the database; any
            // other value sets all three totals to zero.
            iRequest.ClaimIdent = new Lorvira.ctClaimIdent();
            if (iRequest.Change == 1)
            {
                sql.Clear();
                sql.AppendLine("SELECT A.TOTAL_AMOUNT, A.TOTAL_AMOUNT_FIXED_PART, A.TOTAL_AMOUNT_VARIABLE_PART");
                sql.AppendLine("FROM LORVIRA_CLAIM_IDENT A");
                sql.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
                sql.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
                command.CommandText = sql.ToString();
                command.Parameters.Clear();
                command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                reader = command.ExecuteReader();
                // With several claim rows, the totals of the last row read remain. With no rows,
                // the fields keep the values the new ClaimIdent was created with.
                while (reader.Read())
                {
                    iRequest.ClaimIdent.TotalAmount = reader.GetDecimal(reader.GetOrdinal("TOTAL_AMOUNT"));
                    iRequest.ClaimIdent.TotalAmountFixedPart = reader.GetDecimal(reader.GetOrdinal("TOTAL_AMOUNT_FIXED_PART"));
                    iRequest.ClaimIdent.TotalAmountVariablePart = reader.GetDecimal(reader.GetOrdinal("TOTAL_AMOUNT_VARIABLE_PART"));
                }
                reader.Close();
            }
            else
            {
                // Zero is written explicitly so the three totals are set whichever value Change
                // has.
                iRequest.ClaimIdent.TotalAmount = Decimal.Zero;
                iRequest.ClaimIdent.TotalAmountFixedPart = Decimal.Zero;
                iRequest.ClaimIdent.TotalAmountVariablePart = Decimal.Zero;
            }
            // DebtFixed and its DebtFixedPart are always created. The Change 1 branch fills them
            // from LORVIRA_DEBT_FIXED, while other values get four parts each holding a single
            // zero amount.
            iRequest.DebtFixed = new Lorvira.OrderToCommenceChangeDebtFixed();
            iRequest.DebtFixed.DebtFixedPart = new Lorvira.ctDebtFixed();
            // For Change 1, each LORVIRA_DEBT_FIXED row adds one amount to the list for its DEBT_TYPE.
            // For example, two principal rows of 100 and 50 give DebtPartPrincipal.DebtPartAmount
            // = {100, 50}. DEBT_TYPE values other than 0 to 3 are ignored.
            if (iRequest.Change == 1)
            {
                //LORVIRA_DEBT_FIXED->DEBT_TYPE
                //0 .. DebtPartCostExecutors  Výška nárokov vymáhateľa  nárokov vymáhateľa
                //1 .. DebtPartPrincipal      Výška istiny               istiny
                //2 .. DebtPartAccessories    Výška príslušenstva        pohľadávky
                //3 .. DebtPartCostEntitledPerson   Náhrada nákladov povinného  Náhrada nákladov povinného
                sql.Clear();
                // The query has no ORDER BY, so the order of amounts within each part follows
                // whatever order the database returns the rows in.
                sql.AppendLine("SELECT A.DEBT_TYPE, A.DEBT_PART_AMOUNT");
                sql.AppendLine("FROM LORVIRA_DEBT_FIXED a");
                sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
                sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
                sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
                command.CommandText = sql.ToString();
                command.Parameters.Clear();
                command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                recordCount = 0;
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // DEBT_TYPE selects which of the four parts the amount is appended to; the
                    // four branches differ only in the part they touch.
                    Int32 TerjebployID = reader.GetInt32(reader.GetOrdinal("DEBT_TYPE"));
                    Decimal Amount = reader.GetDecimal(reader.GetOrdinal("DEBT_PART_AMOUNT"));
                    int lengthOfMyArray;

                    lengthOfMyArray = 0;
                    if (TerjebployID == 0)
                    {
                        // The part object is created on first use, so a part with no rows stays
                        // null until the checks after the loop.
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new Lorvira.ctDebtFixedDebtPartCostExecutors();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount == null)
                        {
                            // The first amount for a part gets a new one-element array. Later
                            // amounts call Common.IncreaseArray with 1 and store the array it
                            // hands back through ref on the part again.
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] tempArray = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount;
                            lengthOfMyArray = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length;
                            Common.IncreaseArray(ref tempArray, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = tempArray;
                        }
                        // The amount is written to the last slot of the array, which after the
                        // grow step is the newly added one.
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length - 1] = Amount;
                    }
                    else if (TerjebployID == 1)
                    {
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal = new Lorvira.ctDebtFixedDebtPartPrincipal();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] tempArray = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount;
                            lengthOfMyArray = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length;
                            Common.IncreaseArray(ref tempArray, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = tempArray;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length - 1] = Amount;
                    }
                    else if (TerjebployID == 2)
                    {
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories = new Lorvira.ctDebtFixedDebtPartAccessories();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] tempArray = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount;
                            lengthOfMyArray = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length;
                            Common.IncreaseArray(ref tempArray, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = tempArray;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length - 1] = Amount;
                    }
                    else if (TerjebployID == 3)
                    {
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson = new Lorvira.ctDebtFixedDebtPartCostEntitledPerson();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] tempArray = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount;
                            lengthOfMyArray = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length;
                            Common.IncreaseArray(ref tempArray, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = tempArray;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length - 1] = Amount;
                    }
                }
                reader.Close();
                // After reading, any of the four parts that received no rows is created with a
                // one-element array whose single value is the decimal default 0, so all four parts
                // are always present. For example, with only principal rows of 100 and 50, the
                // executors, accessories and entitled person parts each end up as {0}.
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new Lorvira.ctDebtFixedDebtPartCostExecutors();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];
                }
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal = new Lorvira.ctDebtFixedDebtPartPrincipal();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = new decimal[1];
                }
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories = new Lorvira.ctDebtFixedDebtPartAccessories();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = new decimal[1];
                }
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson = new Lorvira.ctDebtFixedDebtPartCostEntitledPerson();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = new decimal[1];
                }
            }
            else
            {
                // Outside Change 1 no debt rows are read, and every part gets one zero amount,
                // matching the shape the Change 1 branch guarantees.
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new Lorvira.ctDebtFixedDebtPartCostExecutors();
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];
                iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal = new Lorvira.ctDebtFixedDebtPartPrincipal();
                iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = new decimal[1];
                iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories = new Lorvira.ctDebtFixedDebtPartAccessories();
                iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = new decimal[1];
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson = new Lorvira.ctDebtFixedDebtPartCostEntitledPerson();
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = new decimal[1];
            }
            if (iRequest.Change == 1)
            {
                //LORVIRA_DEBT_VARIABLE->DEBT_TYPE
                //0 .. DebtPartCostExecutors  Výška nárokov vymáhateľa  nárokov vymáhateľa
                //1 .. DebtPartPrincipal      Úrok z istiny              závislý od istiny
                //2 .. DebtPartAccessories    Úrok z príslušenstva       závislý od príslušenstva pohľadávky
                //3 .. DebtPartCostEntitledPerson   Úrok z nárokov povinného   závislý od Náhrada nákladov povinného

                sql.Clear();
                // Each LORVIRA_DEBT_VARIABLE row becomes one DebtVariable entry in which at most
                // one of the four parts carries the row's data.
                sql.AppendLine("SELECT A.DEBT_TYPE, A.DATE_START, A.DATE_END, A.PERIODICITY, A.PRINCIPAL, A.INTEREST_RATE, A.INTEREST_VALUE");
                sql.AppendLine("FROM LORVIRA_DEBT_VARIABLE A");
                sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
                sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
                sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
                command.CommandText = sql.ToString();
                command.Parameters.Clear();
                command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                reader = command.ExecuteReader();

                // One slot is allocated up front so that an empty result still leaves a
                // one-element array, which is filled after the loop.
                iRequest.DebtVariable = new Lorvira.ctDebtVariable[1];
                recordCount = 0;
                while (reader.Read())
                {

                    if (iRequest.DebtVariable != null)
                    {
                        Lorvira.ctDebtVariable[] tmpArray = iRequest.DebtVariable;
                        // Array.Resize to recordCount + 1 makes the array exactly one element
                        // longer than the rows already processed. The first row resizes length 1
                        // to 1, the second to 2, and so on, and a fresh entry is placed in the new
                        // last slot.
                        Array.Resize(ref tmpArray, recordCount + 1);
                        iRequest.DebtVariable = tmpArray;
                        iRequest.DebtVariable[recordCount] = new Lorvira.ctDebtVariable();
                    }

                    //-----------------Debt part No. 1----------------------------------------------------------
                    if (reader.GetInt32(reader.GetOrdinal("DEBT_TYPE")) == 0)
                    {
                        // Part 1 is filled only for DEBT_TYPE 0, and the same test repeats for
                        // types 1, 2 and 3 below. A row with DEBT_TYPE 2 therefore yields an entry
                        // whose accessories part has data and whose other three parts are empty. A
                        // type outside 0 to 3 yields an entry with all four parts empty.
                        Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                        // DATE_START is read without a null check. DATE_END is optional and sets
                        // InterestDateEndSpecified only when present, so an open-ended period
                        // leaves the flag false.
                        debtVariablePart.InterestDateStart = reader.GetDateTime(reader.GetOrdinal("DATE_START"));
                        if (!reader.IsDBNull(reader.GetOrdinal("DATE_END"))) { debtVariablePart.InterestDateEnd = reader.GetDateTime(reader.GetOrdinal("DATE_END")); debtVariablePart.InterestDateEndSpecified = true; }
                        // The stored integer PERIODICITY is handed to GetPeriodicity, whose result
                        // becomes the part's Periodicity.
                        debtVariablePart.Periodicity = this.GetPeriodicity(reader.GetInt32(reader.GetOrdinal("PERIODICITY")));
                        // Items and ItemsElementName are parallel arrays: the element name at an
                        // index tells what the decimal at that index is. With a null
                        // INTEREST_VALUE the part carries principal and rate; otherwise it carries
                        // only the fixed interest value.
                        if (reader.IsDBNull(reader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new Decimal[2];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                            // The rate is rounded to five decimals; for example, 3.1234567 becomes
                            // 3.12346.
                            debtVariablePart.Items[1] = Math.Round(reader.GetDecimal(reader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new Decimal[1];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                        }
                        iRequest.DebtVariable[recordCount].DebtPartCostExecutors = debtVariablePart;
                    }
                    else
                    {
                        // CreateEmptyDebtVariablePart supplies the value for each part the row
                        // does not belong to, so no part of an entry is left unset.
                        iRequest.DebtVariable[recordCount].DebtPartCostExecutors = this.CreateEmptyDebtVariablePart();
                    }

                    //-----------------Debt part No. 2----------------------------------------------------------
                    if (reader.GetInt32(reader.GetOrdinal("DEBT_TYPE")) == 1)
                    {
                        // Part 2 repeats the same mapping for DEBT_TYPE 1 and stores the result in
                        // DebtPartPrincipal.
                        Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = reader.GetDateTime(reader.GetOrdinal("DATE_START"));
                        if (!reader.IsDBNull(reader.GetOrdinal("DATE_END"))) { debtVariablePart.InterestDateEnd = reader.GetDateTime(reader.GetOrdinal("DATE_END")); debtVariablePart.InterestDateEndSpecified = true; }
                        debtVariablePart.Periodicity = this.GetPeriodicity(reader.GetInt32(reader.GetOrdinal("PERIODICITY")));
                        if (reader.IsDBNull(reader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new Decimal[2];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                            debtVariablePart.Items[1] = Math.Round(reader.GetDecimal(reader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new Decimal[1];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                        }
                        iRequest.DebtVariable[recordCount].DebtPartPrincipal = debtVariablePart;
                    }
                    else
                    {
                        iRequest.DebtVariable[recordCount].DebtPartPrincipal = this.CreateEmptyDebtVariablePart();
                    }

                    //-----------------Debt part No. 3----------------------------------------------------------
                    if (reader.GetInt32(reader.GetOrdinal("DEBT_TYPE")) == 2)
                    {
                        // Part 3 repeats the mapping for DEBT_TYPE 2 and stores it in
                        // DebtPartAccessories.
                        Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = reader.GetDateTime(reader.GetOrdinal("DATE_START"));
                        if (!reader.IsDBNull(reader.GetOrdinal("DATE_END"))) { debtVariablePart.InterestDateEnd = reader.GetDateTime(reader.GetOrdinal("DATE_END")); debtVariablePart.InterestDateEndSpecified = true; }
                        debtVariablePart.Periodicity = this.GetPeriodicity(reader.GetInt32(reader.GetOrdinal("PERIODICITY")));
                        if (reader.IsDBNull(reader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new Decimal[2];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                            debtVariablePart.Items[1] = Math.Round(reader.GetDecimal(reader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new Decimal[1];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                        }
                        iRequest.DebtVariable[recordCount].DebtPartAccessories = debtVariablePart;
                    }
                    else
                    {
                        iRequest.DebtVariable[recordCount].DebtPartAccessories = this.CreateEmptyDebtVariablePart();
                    }

                    //-----------------Debt part No. 4----------------------------------------------------------
                    if (reader.GetInt32(reader.GetOrdinal("DEBT_TYPE")) == 3)
                    {
                        // Part 4 repeats the mapping for DEBT_TYPE 3 and stores it in
                        // DebtPartCostEntitledPerson.
                        Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = reader.GetDateTime(reader.GetOrdinal("DATE_START"));
                        if (!reader.IsDBNull(reader.GetOrdinal("DATE_END"))) { debtVariablePart.InterestDateEnd = reader.GetDateTime(reader.GetOrdinal("DATE_END")); debtVariablePart.InterestDateEndSpecified = true; }
                        debtVariablePart.Periodicity = this.GetPeriodicity(reader.GetInt32(reader.GetOrdinal("PERIODICITY")));
                        if (reader.IsDBNull(reader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new Decimal[2];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                            debtVariablePart.Items[1] = Math.Round(reader.GetDecimal(reader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new Decimal[1];
                            debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                            debtVariablePart.Items[0] = reader.GetDecimal(reader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                        }
                        iRequest.DebtVariable[recordCount].DebtPartCostEntitledPerson = debtVariablePart;
                    }
                    else
                    {
                        iRequest.DebtVariable[recordCount].DebtPartCostEntitledPerson = this.CreateEmptyDebtVariablePart();
                    }
                    // Counts processed rows and also gives the index of the next entry, which the
                    // resize at the top of the loop relies on.
                    recordCount++;
                }
                // With no rows, the pre-allocated slot 0 was never assigned, so it is filled here
                // with an entry holding four empty parts.
                if (recordCount == 0)
                {
                    iRequest.DebtVariable[0] = new Lorvira.ctDebtVariable();
                    iRequest.DebtVariable[0].DebtPartCostExecutors = this.CreateEmptyDebtVariablePart();
                    iRequest.DebtVariable[0].DebtPartPrincipal = this.CreateEmptyDebtVariablePart();
                    iRequest.DebtVariable[0].DebtPartAccessories = this.CreateEmptyDebtVariablePart();
                    iRequest.DebtVariable[0].DebtPartCostEntitledPerson = this.CreateEmptyDebtVariablePart();
                }
                reader.Close();
            }
            else
            {
                // Outside Change 1, DebtVariable is one entry with four empty parts, the same
                // shape as an empty Change 1 result.
                iRequest.DebtVariable = new Lorvira.ctDebtVariable[1];
                iRequest.DebtVariable[0] = new Lorvira.ctDebtVariable();
                iRequest.DebtVariable[0].DebtPartCostExecutors = this.CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartPrincipal = this.CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartAccessories = this.CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartCostEntitledPerson = this.CreateEmptyDebtVariablePart();
            }
            sql.Clear();
            // Only accounts with DEBT_TYPE = 0 are read, and they fill BailiffAccount.
            sql.AppendLine("SELECT A.IBAN, A.SWIFT, A.E2E_REFERENCE, A.PART_NAME");
            sql.AppendLine("FROM LORVIRA_BENEFICIARY_ACCOUNTS A");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID AND A.DEBT_TYPE = 0");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                // BailiffAccount is created only when a row exists, so with no matching rows it
                // keeps the value it had on entry, which may be null. With several rows, each
                // overwrites the previous one, leaving the last row's values.
                if (iRequest.BailiffAccount == null) { iRequest.BailiffAccount = new Lorvira.ctDebtPartAccount(); }
                // The IBAN is padded on the left with spaces to 34 characters. A 24-character IBAN
                // gets 10 leading spaces, and one of 34 or more characters is left unchanged.
                iRequest.BailiffAccount.DebtPartAccountNumber = reader.GetString(reader.GetOrdinal("IBAN")).PadLeft(34, ' ');
                iRequest.BailiffAccount.BankIdentificatorCode = reader.GetString(reader.GetOrdinal("SWIFT"));
                // The reference is rewritten in three ordered steps: "/VS" is removed, then "/SS"
                // and "/KS" each become "/". For example, "/VS123/SS456/KS789" becomes
                // "123/SS456/KS789", then "123/456/KS789", then "123/456/789".
                iRequest.BailiffAccount.E2EReference = reader.GetString(reader.GetOrdinal("E2E_REFERENCE")).Replace("/VS", String.Empty).Replace("/SS", "/").Replace("/KS", "/");
                iRequest.BailiffAccount.DebtPartName = reader.GetString(reader.GetOrdinal("PART_NAME"));
            }
            reader.Close();
            // Commit ends the transaction all queries ran in; the command is then disposed and the
            // connection closed before the method returns true.
            transaction.Commit();
            command.Dispose();
            iConnection.Close();
            return true;
        }
    }
}
