/*
 * Builds an ExecutionOrderChange request, its reply-to list and its original sender from Firebird
 * tables, all selected by the request's RequestID. One connection, one command and one transaction
 * are reused for every query, and each reader is closed before the command text is replaced for
 * the next query. The first query fills RecordID, Change and Unblock, and Change then decides
 * whether the claim and debt sections are loaded or filled with zeros and empty placeholders. The
 * obliged and entitled persons and the beneficiary accounts are read whatever Change holds. When
 * every step completes, the transaction is committed, the connection closed and true returned.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO.Compression;
using FirebirdSql.Data.FirebirdClient;
using Lorvira;

namespace FenmeTec.LORVIRACommunication
{
    /// <summary>
    /// Třída pro komunikaci se systémem LORVIRA
    /// </summary>
    partial class LORVIRAConnector
    {
        /// <summary>
        /// Pokud je změna výše pohledávky, máme načíst otevřenou nebo zneplatněnou částku
        /// </summary>
        /// <param name="iRequest"></param>        
        private bool LoadMessageType104(ExecutionOrderChange iRequest, out Lorvira.WPA.ctSendingEnvelope.InReplyToType InReplyToList, Lorvira.WPA.ctOriginalSender iOriginalSender)
        {
            // Starts empty and is filled only while the obliged persons are read further down,
            // with one entry per obliged-person row.
            InReplyToList = new Lorvira.WPA.ctSendingEnvelope.InReplyToType();

            // BeginTransaction is called on this connection right away, so CreateAndOpenConnection
            // must hand back an open connection.
            FbConnection sqlCon = CreateAndOpenConnection();

            FbCommand sqlCmd = new FbCommand();
            sqlCmd.Connection = sqlCon;

            // Every query below runs inside this single transaction, which is committed only after
            // the last reader has been closed.
            FbTransaction sqlTrans = sqlCmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            sqlCmd.Transaction = sqlTrans;

            // One builder is reused for all the SQL text; each section calls Clear before it
            // appends its own statement.
            StringBuilder sb = new StringBuilder();
            sb.Clear();
            sb.AppendLine("SELECT A.RECORD_ID, A.CHANGE, A.UNBLOCK,");
            sb.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            sb.AppendLine("FROM LORVIRA_DETAILS A");
            sb.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            sb.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            sqlCmd.CommandText = sb.ToString();
            sqlCmd.Parameters.Clear();
            // RequestID is the only filter for every query in the method, so it must be set on
            // CaseIdent before the call.
            sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            FbDataReader sqlReader = sqlCmd.ExecuteReader();

            // When several LORVIRA_DETAILS rows match, each one overwrites the same fields, so the
            // values from the last row read stay; with no rows, RecordID, Change and Unblock keep
            // whatever iRequest already held.
            while (sqlReader.Read())
            {
                iRequest.CaseIdent.RecordID = sqlReader.GetInt32(sqlReader.GetOrdinal("RECORD_ID"));
                // The byte read is cast to sbyte without a check, so a stored 0 or 1 passes
                // through unchanged, while anything above 127 wraps to a negative number (200
                // becomes -56).
                iRequest.Change = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("CHANGE"));
                iRequest.Unblock = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("UNBLOCK"));

                // The original sender is taken from the same LORVIRA_DETAILS row as the change flags.
                LoadOriginalSender(ref iOriginalSender, sqlReader);
            }
            // The reader has to be closed here, because the same command object is executed again
            // for the person queries.
            sqlReader.Close();


            #region Osoby
            #region Oddluzene Osoby
            // Rows with VZTAH = 1 and OLD_PERSON = 0 are the ones stored in ObligedIdents; the
            // entitled-person query below differs only in VZTAH = 2.
            sb.Clear();
            sb.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            sb.AppendLine("a.IN_REPLY_TO");
            sb.AppendLine("FROM LORVIRA_PERS_IDENT a");
            sb.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sb.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sb.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            sb.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 1");
            sqlCmd.CommandText = sb.ToString();
            sqlCmd.Parameters.Clear();
            sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);

            // This first pass over the query only counts rows, so the array below can be created
            // at its exact size before it is filled.
            int i = 0;
            sqlReader = sqlCmd.ExecuteReader();
            while (sqlReader.Read())
            {
                i++;
            }
            sqlReader.Close();
            // With no matching rows this becomes an empty array rather than null.
            iRequest.ObligedIdents = new ctPersonIdentification[i];
            // Starting at -1 lets the increment at the top of the second loop put the first row at
            // index 0.
            i = -1;

            // The same command and parameter are executed a second time, and this pass fills the
            // array in reader order.
            sqlReader = sqlCmd.ExecuteReader();
            while (sqlReader.Read())
            {
                i++;
                // The IN_REPLY_TO value is added for every obliged row before the type switch, so
                // it is collected even for a type the switch does not handle.
                InReplyToList.Add(sqlReader.GetString(sqlReader.GetOrdinal("IN_REPLY_TO")));

                int type = sqlReader.GetInt32(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                // PERSON_TYPE_ID picks which identification class is built; a value outside 1 to 5
                // matches no case and leaves that array slot null.
                switch (type)
                {
                    case 1:
                        iRequest.ObligedIdents[i] = new ctPersonIdentification();
                        iRequest.ObligedIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 1 carries RC, birth date and names; a NULL birth date becomes new
                        // DateTime(), which is DateTime.MinValue.
                        iRequest.ObligedIdents[i].Item = new ctPersonIdentificationPerson1()
                        {
                            RC = sqlReader.GetString(sqlReader.GetOrdinal("RC")),
                            BirthDate = sqlReader.IsDBNull(sqlReader.GetOrdinal("BIRTH_DATE")) ? new DateTime() : sqlReader.GetDateTime(sqlReader.GetOrdinal("BIRTH_DATE")),
                            Surname = sqlReader.GetString(sqlReader.GetOrdinal("SURNAME")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME"))
                        };
                        break;
                    case 2:
                        iRequest.ObligedIdents[i] = new ctPersonIdentification();
                        iRequest.ObligedIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 2 carries the same fields as type 1 plus ICO.
                        iRequest.ObligedIdents[i].Item = new ctPersonIdentificationPerson2()
                        {
                            RC = sqlReader.GetString(sqlReader.GetOrdinal("RC")),
                            BirthDate = sqlReader.IsDBNull(sqlReader.GetOrdinal("BIRTH_DATE")) ? new DateTime() : sqlReader.GetDateTime(sqlReader.GetOrdinal("BIRTH_DATE")),
                            ICO = sqlReader.GetString(sqlReader.GetOrdinal("ICO")),
                            Surname = sqlReader.GetString(sqlReader.GetOrdinal("SURNAME")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME"))
                        };
                        break;
                    case 3:
                        iRequest.ObligedIdents[i] = new ctPersonIdentification();
                        iRequest.ObligedIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 3 is a company form with ICO, SNOU, name and country code, without
                        // RC or birth date.
                        iRequest.ObligedIdents[i].Item = new ctPersonIdentificationCompany3()
                        {
                            ICO = sqlReader.GetString(sqlReader.GetOrdinal("ICO")),
                            SNOU = sqlReader.GetInt32(sqlReader.GetOrdinal("SNOU")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME")),
                            CountryCode = sqlReader.GetInt32(sqlReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    case 4:
                        iRequest.ObligedIdents[i] = new ctPersonIdentification();
                        iRequest.ObligedIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 4 is a person without RC and ICO, identified by birth date, names
                        // and country code.
                        iRequest.ObligedIdents[i].Item = new ctPersonIdentificationPerson4()
                        {
                            BirthDate = sqlReader.IsDBNull(sqlReader.GetOrdinal("BIRTH_DATE")) ? new DateTime() : sqlReader.GetDateTime(sqlReader.GetOrdinal("BIRTH_DATE")),
                            Surname = sqlReader.GetString(sqlReader.GetOrdinal("SURNAME")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME")),
                            CountryCode = sqlReader.GetInt32(sqlReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    case 5:
                        iRequest.ObligedIdents[i] = new ctPersonIdentification();
                        iRequest.ObligedIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 5 is a company form without ICO, identified by SNOU, name and
                        // country code.
                        iRequest.ObligedIdents[i].Item = new ctPersonIdentificationCompany5()
                        {
                            SNOU = sqlReader.GetInt32(sqlReader.GetOrdinal("SNOU")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME")),
                            CountryCode = sqlReader.GetInt32(sqlReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                }
            }
            sqlReader.Close();
            #endregion

            #region Opravnena Osoba
            sb.Clear();
            sb.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            sb.AppendLine("a.IN_REPLY_TO");
            sb.AppendLine("FROM LORVIRA_PERS_IDENT a");
            sb.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sb.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sb.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            sb.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 2");
            sqlCmd.CommandText = sb.ToString();
            sqlCmd.Parameters.Clear();
            sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);

            // The same count-then-fill pattern as for the obliged persons, here sizing
            // EntitledPersonIdents.
            i = 0;
            sqlReader = sqlCmd.ExecuteReader();
            while (sqlReader.Read())
            {
                i++;
            }
            sqlReader.Close();
            iRequest.EntitledPersonIdents = new ctPersonIdentification[i];
            i = -1;

            sqlReader = sqlCmd.ExecuteReader();
            while (sqlReader.Read())
            {
                // Unlike the obliged loop, this one adds nothing to InReplyToList.
                i++;

                int type = sqlReader.GetInt32(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                switch (type)
                {
                    case 1:
                        iRequest.EntitledPersonIdents[i] = new ctPersonIdentification();
                        iRequest.EntitledPersonIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.EntitledPersonIdents[i].Item = new ctPersonIdentificationPerson1()
                        {
                            RC = sqlReader.GetString(sqlReader.GetOrdinal("RC")) == string.Empty ? "1111111111" : sqlReader.GetString(sqlReader.GetOrdinal("RC")),
                            BirthDate = sqlReader.IsDBNull(sqlReader.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : sqlReader.GetDateTime(sqlReader.GetOrdinal("BIRTH_DATE")),
                            Surname = sqlReader.GetString(sqlReader.GetOrdinal("SURNAME")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME"))
                        };
                        break;
                    case 2:
                        iRequest.EntitledPersonIdents[i] = new ctPersonIdentification();
                        iRequest.EntitledPersonIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.EntitledPersonIdents[i].Item = new ctPersonIdentificationPerson2()
                        {
                            RC = sqlReader.GetString(sqlReader.GetOrdinal("RC")) == string.Empty ? "1111111111" : sqlReader.GetString(sqlReader.GetOrdinal("RC")),
                            BirthDate = sqlReader.IsDBNull(sqlReader.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : sqlReader.GetDateTime(sqlReader.GetOrdinal("BIRTH_DATE")),
                            ICO = sqlReader.GetString(sqlReader.GetOrdinal("ICO")) == string.Empty ? "11111111" : sqlReader.GetString(sqlReader.GetOrdinal("ICO")),
                            Surname = sqlReader.GetString(sqlReader.GetOrdinal("SURNAME")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME"))
                        };
                        break;
                    case 3:
                        iRequest.EntitledPersonIdents[i] = new ctPersonIdentification();
                        iRequest.EntitledPersonIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.EntitledPersonIdents[i].Item = new ctPersonIdentificationCompany3()
                        {
                            ICO = sqlReader.GetString(sqlReader.GetOrdinal("ICO")) == string.Empty ? "11111111" : sqlReader.GetString(sqlReader.GetOrdinal("ICO")),
                            SNOU = sqlReader.GetInt32(sqlReader.GetOrdinal("SNOU")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME")),
                            CountryCode = sqlReader.GetInt32(sqlReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    case 4:
                        iRequest.EntitledPersonIdents[i] = new ctPersonIdentification();
                        iRequest.EntitledPersonIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        iRequest.EntitledPersonIdents[i].Item = new ctPersonIdentificationPerson4()
                        {
                            BirthDate = sqlReader.IsDBNull(sqlReader.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : sqlReader.GetDateTime(sqlReader.GetOrdinal("BIRTH_DATE")),
                            Surname = sqlReader.GetString(sqlReader.GetOrdinal("SURNAME")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME")),
                            CountryCode = sqlReader.GetInt32(sqlReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                    case 5:
                        iRequest.EntitledPersonIdents[i] = new ctPersonIdentification();
                        iRequest.EntitledPersonIdents[i].PersonTypeID = (sbyte)sqlReader.GetByte(sqlReader.GetOrdinal("PERSON_TYPE_ID"));
                        // Type 5 has no fallbacks, because none of its fields are replaced when
                        // empty.
                        iRequest.EntitledPersonIdents[i].Item = new ctPersonIdentificationCompany5()
                        {
                            SNOU = sqlReader.GetInt32(sqlReader.GetOrdinal("SNOU")),
                            Name = sqlReader.GetString(sqlReader.GetOrdinal("NAME")),
                            CountryCode = sqlReader.GetInt32(sqlReader.GetOrdinal("COUNTRY_CODE"))
                        };
                        break;
                }
            }
            sqlReader.Close();
            #endregion
            #endregion

            #region CLAIM IDENT

            // ClaimIdent is always created, so later code can rely on it not being null whatever
            // Change holds.
            iRequest.ClaimIdent = new ctClaimIdent();

            // Only Change == 1 loads stored totals; any other value, including one left over when
            // no detail row was found, gives three zero totals.
            if (iRequest.Change == 1)
            {
                sb.Clear();
                sb.AppendLine("SELECT A.TOTAL_AMOUNT, A.TOTAL_AMOUNT_FIXED_PART, A.TOTAL_AMOUNT_VARIABLE_PART");
                sb.AppendLine("FROM LORVIRA_CLAIM_IDENT A");
                sb.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
                sb.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
                sqlCmd.CommandText = sb.ToString();
                sqlCmd.Parameters.Clear();
                sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);

                sqlReader = sqlCmd.ExecuteReader();
                // Only one set of totals is kept: with several rows the last one read wins, and
                // with none the totals stay at their defaults.
                while (sqlReader.Read())
                {
                    iRequest.ClaimIdent.TotalAmount = sqlReader.GetDecimal(sqlReader.GetOrdinal("TOTAL_AMOUNT"));
                    iRequest.ClaimIdent.TotalAmountFixedPart = sqlReader.GetDecimal(sqlReader.GetOrdinal("TOTAL_AMOUNT_FIXED_PART"));
                    iRequest.ClaimIdent.TotalAmountVariablePart = sqlReader.GetDecimal(sqlReader.GetOrdinal("TOTAL_AMOUNT_VARIABLE_PART"));
                }
                sqlReader.Close();
            }
            else
            {
                iRequest.ClaimIdent.TotalAmount = 0m;
                iRequest.ClaimIdent.TotalAmountFixedPart = 0m;
                iRequest.ClaimIdent.TotalAmountVariablePart = 0m;
            }
            #endregion

            #region Debt FIXED
            // DebtFixed and DebtFixedPart are created unconditionally; both branches below then
            // make sure all four parts exist.
            iRequest.DebtFixed = new ExecutionOrderChangeDebtFixed();

            iRequest.DebtFixed.DebtFixedPart = new ctDebtFixed();
            if (iRequest.Change == 1)
            {

                sb.Clear();
                sb.AppendLine("SELECT A.DEBT_TYPE, A.DEBT_PART_AMOUNT");
                sb.AppendLine("FROM LORVIRA_DEBT_FIXED a");
                sb.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
                sb.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
                sb.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
                sqlCmd.CommandText = sb.ToString();
                sqlCmd.Parameters.Clear();
                sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                i = 0;
                sqlReader = sqlCmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    // DEBT_TYPE 0 to 3 selects the cost-of-executors, principal, accessories or
                    // cost-of-entitled-person part; other values are read and then ignored.
                    int debtType = sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE"));
                    decimal amount = sqlReader.GetDecimal(sqlReader.GetOrdinal("DEBT_PART_AMOUNT"));
                    int ii = 0;

                    // Every row adds one amount to its part's array, so two principal rows of 500
                    // and 300 end up as the amounts 500 and 300 in reader order.
                    if (debtType == 0)
                    {
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new ctDebtFixedDebtPartCostExecutors();
                        }
                        // The first amount of a part creates a one-slot array; later amounts take
                        // the else branch and extend the existing array.
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] arr = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount;
                            ii = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length;
                            // IncreaseArray works on the local copy, which is then stored back
                            // into the part so the property points at the extended array.
                            Common.IncreaseArray(ref arr, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = arr;
                        }
                        // The amount is written to the last slot of whatever array is in place
                        // now, which is the new slot after an extension.
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount[
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length - 1] = amount;
                    }
                    else if (debtType == 1)
                    {
                        // Same append logic as for DEBT_TYPE 0, applied to the principal part.
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal = new ctDebtFixedDebtPartPrincipal();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] arr = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount;
                            ii = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length;
                            Common.IncreaseArray(ref arr, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = arr;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount[
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length - 1] = amount;
                    }
                    else if (debtType == 2)
                    {
                        // Same append logic, applied to the accessories part.
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories = new ctDebtFixedDebtPartAccessories();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] arr = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount;
                            ii = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length;
                            Common.IncreaseArray(ref arr, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = arr;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount[
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length - 1] = amount;
                    }
                    else if (debtType == 3)
                    {
                        // Same append logic, applied to the cost-of-entitled-person part.
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson = new ctDebtFixedDebtPartCostEntitledPerson();
                        }
                        if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount == null)
                        {
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = new decimal[1];
                        }
                        else
                        {
                            decimal[] arr = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount;
                            ii = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length;
                            Common.IncreaseArray(ref arr, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = arr;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount[
                            iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length - 1] = amount;
                    }
                }
                // The reader is closed before the gaps are filled and before the next query runs
                // on the command.
                sqlReader.Close();

                // Any part that received no row is created here with a one-slot array, whose
                // single amount is decimal zero; parts that did get rows are not touched.
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new ctDebtFixedDebtPartCostExecutors();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];
                }
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal = new ctDebtFixedDebtPartPrincipal();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = new decimal[1];
                }
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories = new ctDebtFixedDebtPartAccessories();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = new decimal[1];
                }
                if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson == null)
                {
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson = new ctDebtFixedDebtPartCostEntitledPerson();
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = new decimal[1];
                }
            }
            else
            {
                // When Change is not 1 no query runs and all four parts get a single zero amount,
                // the same shape the fill-in above gives to parts without rows.
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new ctDebtFixedDebtPartCostExecutors();
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];

                iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal = new ctDebtFixedDebtPartPrincipal();
                iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = new decimal[1];

                iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories = new ctDebtFixedDebtPartAccessories();
                iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = new decimal[1];

                iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson = new ctDebtFixedDebtPartCostEntitledPerson();
                iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = new decimal[1];
            }
            #endregion

            #region Debt Variable
            // Variable debts are loaded only when Change is 1; otherwise the else branch builds
            // one entry whose parts are all empty.
            if (iRequest.Change == 1)
            {
                sb.Clear();
                sb.AppendLine("SELECT A.DEBT_TYPE, A.DATE_START, A.DATE_END, A.PERIODICITY, A.PRINCIPAL, A.INTEREST_RATE, A.INTEREST_VALUE");
                sb.AppendLine("FROM LORVIRA_DEBT_VARIABLE A");
                sb.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
                sb.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
                sb.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
                sqlCmd.CommandText = sb.ToString();
                sqlCmd.Parameters.Clear();
                sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
                sqlReader = sqlCmd.ExecuteReader();
                // A one-element array is created before any row is read, so the i == 0 case below
                // has a slot to fill when the query returns nothing.
                iRequest.DebtVariable = new ctDebtVariable[1];

                i = 0;

                while (sqlReader.Read())
                {
                    // DebtVariable was assigned just above and is not set to null afterwards, so
                    // this block runs for every row.
                    if ((iRequest.DebtVariable != null))
                    {
                        ctDebtVariable[] debtVariables = iRequest.DebtVariable;
                        // Resizing to i + 1 gives each row its own slot; for the first row the
                        // length stays 1 and slot 0 is replaced by a new ctDebtVariable.
                        Array.Resize(ref debtVariables, i + 1);
                        iRequest.DebtVariable = debtVariables;
                        iRequest.DebtVariable[i] = new ctDebtVariable();
                    }
                    // Each row becomes one ctDebtVariable in which only the part matching
                    // DEBT_TYPE carries data, and the other three parts get
                    // CreateEmptyDebtVariablePart.
                    if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 0)
                    {
                        ctDebtVariablePart debtVariablePart = new ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_START"));
                        // The end date is optional; InterestDateEndSpecified is set only when it
                        // exists, and under XmlSerializer's Specified convention the element is
                        // left out while that flag is false.
                        if (!sqlReader.IsDBNull(sqlReader.GetOrdinal("DATE_END")))
                        {
                            debtVariablePart.InterestDateEnd = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_END"));
                            debtVariablePart.InterestDateEndSpecified = true;
                        }
                        // The stored integer code is converted by GetPeriodicity, and the result
                        // is assigned as the part's Periodicity.
                        debtVariablePart.Periodicity = GetPeriodicity(sqlReader.GetInt32(sqlReader.GetOrdinal("PERIODICITY")));

                        // A NULL INTEREST_VALUE selects the Principal plus InterestRate pair;
                        // otherwise only the InterestValue item is sent.
                        if (sqlReader.IsDBNull(sqlReader.GetOrdinal("INTEREST_VALUE")))
                        {
                            // Items and ItemsElementName are parallel arrays: ItemsElementName[k]
                            // names the element that Items[k] is written as, so both must have the
                            // same length and order.
                            debtVariablePart.Items = new decimal[2];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[2];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.Principal;

                            // The rate is rounded to five decimal places with the default to-even
                            // mode, so 8.0123456 becomes 8.01235.
                            debtVariablePart.Items[1] = Math.Round(sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            // With a stored interest value the choice arrays hold a single
                            // InterestValue item, and PRINCIPAL and INTEREST_RATE are not read.
                            debtVariablePart.Items = new decimal[1];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[1];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.InterestValue;
                        }
                        iRequest.DebtVariable[i].DebtPartCostExecutors = debtVariablePart;
                    }
                    else
                    {
                        // A row of another type still fills this slot, so each element ends with
                        // all four parts set.
                        iRequest.DebtVariable[i].DebtPartCostExecutors = CreateEmptyDebtVariablePart();
                    }

                    // The principal part is built the same way when DEBT_TYPE is 1; for rows of
                    // types 1 and then 3, element 0 gets real principal data and element 1 gets
                    // real cost-of-entitled-person data.
                    if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 1)
                    {
                        ctDebtVariablePart debtVariablePart = new ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_START"));
                        if (!sqlReader.IsDBNull(sqlReader.GetOrdinal("DATE_END")))
                        {
                            debtVariablePart.InterestDateEnd = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_END"));
                            debtVariablePart.InterestDateEndSpecified = true;
                        }
                        debtVariablePart.Periodicity = GetPeriodicity(sqlReader.GetInt32(sqlReader.GetOrdinal("PERIODICITY")));

                        if (sqlReader.IsDBNull(sqlReader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new decimal[2];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[2];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.Principal;

                            debtVariablePart.Items[1] = Math.Round(sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new decimal[1];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[1];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.InterestValue;
                        }

                        iRequest.DebtVariable[i].DebtPartPrincipal = debtVariablePart;
                    }
                    else
                    {
                        iRequest.DebtVariable[i].DebtPartPrincipal = CreateEmptyDebtVariablePart();
                    }

                    // The same construction is applied for accessories when DEBT_TYPE is 2.
                    if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 2)
                    {
                        ctDebtVariablePart debtVariablePart = new ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_START"));
                        if (!sqlReader.IsDBNull(sqlReader.GetOrdinal("DATE_END")))
                        {
                            debtVariablePart.InterestDateEnd = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_END"));
                            debtVariablePart.InterestDateEndSpecified = true;
                        }
                        debtVariablePart.Periodicity = GetPeriodicity(sqlReader.GetInt32(sqlReader.GetOrdinal("PERIODICITY")));

                        if (sqlReader.IsDBNull(sqlReader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new decimal[2];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[2];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.Principal;

                            debtVariablePart.Items[1] = Math.Round(sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new decimal[1];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[1];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.InterestValue;
                        }

                        iRequest.DebtVariable[i].DebtPartAccessories = debtVariablePart;
                    }
                    else
                    {
                        iRequest.DebtVariable[i].DebtPartAccessories = CreateEmptyDebtVariablePart();
                    }

                    // The same construction is applied for the cost of the entitled person when
                    // DEBT_TYPE is 3.
                    if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 3)
                    {
                        ctDebtVariablePart debtVariablePart = new ctDebtVariablePart();
                        debtVariablePart.InterestDateStart = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_START"));
                        if (!sqlReader.IsDBNull(sqlReader.GetOrdinal("DATE_END")))
                        {
                            debtVariablePart.InterestDateEnd = sqlReader.GetDateTime(sqlReader.GetOrdinal("DATE_END"));
                            debtVariablePart.InterestDateEndSpecified = true;
                        }
                        debtVariablePart.Periodicity = GetPeriodicity(sqlReader.GetInt32(sqlReader.GetOrdinal("PERIODICITY")));

                        if (sqlReader.IsDBNull(sqlReader.GetOrdinal("INTEREST_VALUE")))
                        {
                            debtVariablePart.Items = new decimal[2];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[2];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("PRINCIPAL"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.Principal;

                            debtVariablePart.Items[1] = Math.Round(sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_RATE")), 5);
                            debtVariablePart.ItemsElementName[1] = ItemsChoiceType.InterestRate;
                        }
                        else
                        {
                            debtVariablePart.Items = new decimal[1];
                            debtVariablePart.ItemsElementName = new ItemsChoiceType[1];
                            debtVariablePart.Items[0] = sqlReader.GetDecimal(sqlReader.GetOrdinal("INTEREST_VALUE"));
                            debtVariablePart.ItemsElementName[0] = ItemsChoiceType.InterestValue;
                        }
                        iRequest.DebtVariable[i].DebtPartCostEntitledPerson = debtVariablePart;

                    }
                    else
                    {
                        iRequest.DebtVariable[i].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart();
                    }
                    // i counts the rows read so far and is also the index of the next slot to add.
                    i++;
                }

                // With no rows, slot 0 is still null from the initial array, so it is filled with
                // four empty parts; DebtVariable therefore always holds at least one element.
                if (i == 0)
                {
                    iRequest.DebtVariable[0] = new ctDebtVariable();
                    iRequest.DebtVariable[0].DebtPartCostExecutors = CreateEmptyDebtVariablePart();
                    iRequest.DebtVariable[0].DebtPartPrincipal = CreateEmptyDebtVariablePart();
                    iRequest.DebtVariable[0].DebtPartAccessories = CreateEmptyDebtVariablePart();
                    iRequest.DebtVariable[0].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart();
                }

                sqlReader.Close();
            }
            else
            {
                // For any Change other than 1 the result has the same shape as a load with no
                // rows: one element with four empty parts.
                iRequest.DebtVariable = new ctDebtVariable[1];
                iRequest.DebtVariable[0] = new ctDebtVariable();
                iRequest.DebtVariable[0].DebtPartCostExecutors = CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartPrincipal = CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartAccessories = CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart();
            }
            #endregion

            #region Beneficiary Accounts
            // The beneficiary accounts are read whatever Change holds.
            sb.Clear();
            sb.AppendLine("SELECT A.DEBT_TYPE, A.IBAN, A.SWIFT, A.E2E_REFERENCE, A.PART_NAME");
            sb.AppendLine("FROM LORVIRA_BENEFICIARY_ACCOUNTS A");
            sb.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sb.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sb.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            sqlCmd.CommandText = sb.ToString();
            sqlCmd.Parameters.Clear();
            sqlCmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            sqlReader = sqlCmd.ExecuteReader();
            // AccountOrderExecution starts at 1 and becomes 2 as soon as a row of DEBT_TYPE 1, 2
            // or 3 appears; no rows, or only DEBT_TYPE 0 rows, leave it at 1.
            iRequest.AccountOrderExecution = 1;
            // Each account object is created only when a row of its type appears, so a type
            // without rows stays null here, unlike the debt parts above.
            iRequest.BeneficiaryAccounts = new ctBeneficiaryAccounts();
            while (sqlReader.Read())
            {
                // A DEBT_TYPE 0 row fills the cost-of-executor account; with several rows of one
                // type, the last row read overwrites the earlier values.
                if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 0)
                {
                    if (iRequest.BeneficiaryAccounts.AccountCostExecutor == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountCostExecutor = new ctDebtPartAccount();
                    }
                    // The IBAN is left-padded with spaces to 34 characters, so a 24-character
                    // value gets 10 leading spaces, and a value of 34 characters or more stays
                    // unchanged.
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.DebtPartAccountNumber = sqlReader.GetString(sqlReader.GetOrdinal("IBAN")).PadLeft(34, ' ');
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.BankIdentificatorCode = sqlReader.GetString(sqlReader.GetOrdinal("SWIFT"));
                    // The replacements run in order: "123/VS456/SS789/KS0308" becomes
                    // "123456/SS789/KS0308", then "123456/789/KS0308", and finally
                    // "123456/789/0308".
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.E2EReference = sqlReader.GetString(sqlReader.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.DebtPartName = sqlReader.GetString(sqlReader.GetOrdinal("PART_NAME"));
                }
                // A DEBT_TYPE 1 row fills the principal account and also raises
                // AccountOrderExecution to 2.
                if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 1)
                {
                    if (iRequest.BeneficiaryAccounts.AccountPrincipal == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountPrincipal = new ctDebtPartAccount();
                    }
                    iRequest.BeneficiaryAccounts.AccountPrincipal.DebtPartAccountNumber = sqlReader.GetString(sqlReader.GetOrdinal("IBAN")).PadLeft(34, ' ');
                    iRequest.BeneficiaryAccounts.AccountPrincipal.BankIdentificatorCode = sqlReader.GetString(sqlReader.GetOrdinal("SWIFT"));
                    iRequest.BeneficiaryAccounts.AccountPrincipal.E2EReference = sqlReader.GetString(sqlReader.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountPrincipal.DebtPartName = sqlReader.GetString(sqlReader.GetOrdinal("PART_NAME"));
                    iRequest.AccountOrderExecution = 2;
                }
                // A DEBT_TYPE 2 row fills the accessories account, with the same padding and
                // reference rewriting.
                if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 2)
                {
                    if (iRequest.BeneficiaryAccounts.AccountAccessories == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountAccessories = new ctDebtPartAccount();
                    }
                    iRequest.BeneficiaryAccounts.AccountAccessories.DebtPartAccountNumber = sqlReader.GetString(sqlReader.GetOrdinal("IBAN")).PadLeft(34, ' ');
                    iRequest.BeneficiaryAccounts.AccountAccessories.BankIdentificatorCode = sqlReader.GetString(sqlReader.GetOrdinal("SWIFT"));
                    iRequest.BeneficiaryAccounts.AccountAccessories.E2EReference = sqlReader.GetString(sqlReader.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountAccessories.DebtPartName = sqlReader.GetString(sqlReader.GetOrdinal("PART_NAME"));
                    iRequest.AccountOrderExecution = 2;
                }
                // A DEBT_TYPE 3 row fills the cost-of-entitled-person account, with the same
                // padding and reference rewriting.
                if (sqlReader.GetInt32(sqlReader.GetOrdinal("DEBT_TYPE")) == 3)
                {
                    if (iRequest.BeneficiaryAccounts.AccountCostEntitledPerson == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountCostEntitledPerson = new ctDebtPartAccount();
                    }
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.DebtPartAccountNumber = sqlReader.GetString(sqlReader.GetOrdinal("IBAN")).PadLeft(34, ' ');
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.BankIdentificatorCode = sqlReader.GetString(sqlReader.GetOrdinal("SWIFT"));
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.E2EReference = sqlReader.GetString(sqlReader.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.DebtPartName = sqlReader.GetString(sqlReader.GetOrdinal("PART_NAME"));
                    iRequest.AccountOrderExecution = 2;
                }
            }
            // This is the last reader; it must be closed before the transaction is committed
            // below.
            sqlReader.Close();
            #endregion

            // Commit runs only after every section has completed; an exception thrown earlier
            // leaves this line and the cleanup after it unreached.
            sqlCmd.Transaction.Commit();
            sqlCmd.Dispose();
            sqlCon.Close();

            // This is the only return statement, so a completed load always reports true, and
            // failures come back to the caller as exceptions.
            return true;
        }

    }
}
