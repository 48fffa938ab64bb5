/*
 * Fills an OrderToCommence request for message type 101 from the Firebird database, reading every
 * section by the request's RequestID inside one transaction on a single reused command.
 * LoadMessageType101 runs its queries in a fixed order: obliged persons, entitled persons, claim
 * totals, fixed debt parts, variable debt parts, the bailiff account and the case details. Each
 * result is written straight into iRequest. The person arrays are sized by reading the same query
 * twice, while fixed debt amounts and variable debt entries grow one row at a time. Obliged
 * persons' IN_REPLY_TO values go to the out list, and each details row is passed to
 * LoadOriginalSender with iOriginalSender before the transaction is committed and the connection
 * closed.
 */
using System;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Data;

namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {
        /// <summary>
        /// The only return statement returns true, so a failing query or column read surfaces as an
        /// exception, not as false. iRequest.CaseIdent must be set before the call, because every
        /// query is parameterised with its RequestID.
        /// </summary>
        private bool LoadMessageType101(Lorvira.OrderToCommence iRequest, out Lorvira.WPA.ctSendingEnvelope.InReplyToType InReplyToList, Lorvira.WPA.ctOriginalSender iOriginalSender)
        {
            // The out list is created before any database work, so it exists even when no obliged
            // person row matches. Entries are added only in the obliged-person fill loop, one per
            // row, in read order.
            InReplyToList = new Lorvira.WPA.ctSendingEnvelope.InReplyToType();

            // One connection, one command and one transaction serve every query below. Before each
            // query the command's CommandText and Parameters are replaced, and each reader is
            // closed before the command is executed again.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand cmd = new FbCommand();
            cmd.Connection = conn;

            // The transaction options come from GetDefaultTransactionBehavior. Every read below
            // runs inside this transaction, which is committed only at the very end.
            FbTransaction IBT = cmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());

            cmd.Transaction = IBT;

            // This one StringBuilder is reused for every query, and Clear is called before each
            // new statement so the previous SQL is not carried into it.
            StringBuilder SQL = new StringBuilder();
            SQL.Clear();
            SQL.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            SQL.AppendLine("a.IN_REPLY_TO");
            SQL.AppendLine("FROM LORVIRA_PERS_IDENT a");
            SQL.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            SQL.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            // Rows with VZTAH = 1 become ObligedIdents, and OLD_PERSON = 0 leaves out rows flagged
            // as old. The entitled-person query below is the same statement with VZTAH = 2.
            SQL.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 1");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            FbDataReader dr;
            int count = 0;
            // This first pass only counts rows, so ObligedIdents can be allocated at its exact
            // size. The same command is then executed again to fill it; for example, three
            // matching rows give an array of length 3.
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                count++;
            }
            dr.Close();
            iRequest.ObligedIdents = new Lorvira.ctPersonIdentification[count];
            // Starting at -1 lets the increment at the top of the loop give index 0 for the first
            // row, 1 for the second, and so on, so count is always the current row's slot.
            count = -1;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                count++;
                // IN_REPLY_TO is added before the type switch, so every obliged row adds one entry
                // even when its PERSON_TYPE_ID matches no case. GetString needs the column to be
                // non-null.
                InReplyToList.Add(dr.GetString(dr.GetOrdinal("IN_REPLY_TO")));

                int PERSON_TYPE_ID = dr.GetInt32(dr.GetOrdinal("PERSON_TYPE_ID"));
                // PERSON_TYPE_ID decides which identification class goes into Item and which
                // columns are read. A value outside 1 to 5 matches no case, and that array slot
                // stays null.
                switch (PERSON_TYPE_ID)
                {
                    case 1: // FO
                        {
                            iRequest.ObligedIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.ObligedIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 1 reads RC, birth date, surname and name. A null BIRTH_DATE
                            // becomes new DateTime(), which is DateTime.MinValue. RC, SURNAME and
                            // NAME are read with GetString and must hold values.
                            a.Item = new Lorvira.ctPersonIdentificationPerson1()
                            {
                                RC = dr.GetString(dr.GetOrdinal("RC")),
                                BirthDate = dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? new DateTime() : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE")),
                                Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                Name = dr.GetString(dr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    case 2: // PO
                        {
                            iRequest.ObligedIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.ObligedIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 2 reads the same person columns as type 1, plus ICO.
                            a.Item = new Lorvira.ctPersonIdentificationPerson2()
                            {
                                RC = dr.GetString(dr.GetOrdinal("RC")),
                                BirthDate = dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? new DateTime() : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE")),
                                ICO = dr.GetString(dr.GetOrdinal("ICO")),
                                Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                Name = dr.GetString(dr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    case 3: // P Zahraničná 
                        {
                            iRequest.ObligedIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.ObligedIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 3 has no RC or birth date. It reads ICO, SNOU, NAME and
                            // COUNTRY_CODE, with SNOU and COUNTRY_CODE read as 32-bit integers.
                            a.Item = new Lorvira.ctPersonIdentificationCompany3()
                            {
                                ICO = dr.GetString(dr.GetOrdinal("ICO")),
                                SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                Name = dr.GetString(dr.GetOrdinal("NAME")),
                                CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    case 4: // FO Zahraničná
                        {
                            iRequest.ObligedIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.ObligedIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 4 reads birth date, surname, name and country code, but no RC
                            // or ICO.
                            a.Item = new Lorvira.ctPersonIdentificationPerson4()
                            {
                                BirthDate = dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? new DateTime() : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE")),
                                Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                Name = dr.GetString(dr.GetOrdinal("NAME")),
                                CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    case 5: // PO Zahranicna
                        {
                            iRequest.ObligedIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.ObligedIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 5 reads only SNOU, NAME and COUNTRY_CODE.
                            a.Item = new Lorvira.ctPersonIdentificationCompany5()
                            {
                                SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                Name = dr.GetString(dr.GetOrdinal("NAME")),
                                CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                }


            }
            // Closing here ends the obliged-person read before the same command gets the
            // entitled-person statement.
            dr.Close();



            // This second person query has the same columns and joins, but its VZTAH = 2 rows fill
            // EntitledPersonIdents. IN_REPLY_TO is selected here but is not read by this loop.
            SQL.Clear();
            SQL.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            SQL.AppendLine("a.IN_REPLY_TO");
            SQL.AppendLine("FROM LORVIRA_PERS_IDENT a");
            SQL.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            SQL.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            SQL.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 2");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            // Same count-then-fill pattern as the obliged persons: count restarts at 0 for the
            // counting pass and at -1 for the filling pass, so count again equals the current
            // slot.
            count = 0;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                count++;
            }
            dr.Close();
            iRequest.EntitledPersonIdents = new Lorvira.ctPersonIdentification[count];
            count = -1;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                count++;
                int PERSON_TYPE_ID = dr.GetInt32(dr.GetOrdinal("PERSON_TYPE_ID"));
                switch (PERSON_TYPE_ID)
                {
                    case 1: // FO
                        {
                            iRequest.EntitledPersonIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.EntitledPersonIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Unlike the obliged branch, an empty RC string is replaced by a fixed
                            // placeholder, and a null BIRTH_DATE by a fixed date instead of
                            // DateTime.MinValue. The emptiness test itself calls GetString, so a
                            // null RC still throws and is not replaced.
                            a.Item = new Lorvira.ctPersonIdentificationPerson1()
                            {
                                RC = dr.GetString(dr.GetOrdinal("RC")) == string.Empty ? "1111111111" : dr.GetString(dr.GetOrdinal("RC")),
                                BirthDate = dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE")),
                                Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                Name = dr.GetString(dr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    case 2: // PO
                        {
                            iRequest.EntitledPersonIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.EntitledPersonIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 2 also swaps an empty ICO for its own fixed placeholder, in
                            // addition to the RC and birth-date defaults of type 1.
                            a.Item = new Lorvira.ctPersonIdentificationPerson2()
                            {
                                RC = dr.GetString(dr.GetOrdinal("RC")) == string.Empty ? "1111111111" : dr.GetString(dr.GetOrdinal("RC")),
                                BirthDate = dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE")),
                                ICO = dr.GetString(dr.GetOrdinal("ICO")) == string.Empty ? "11111111" : dr.GetString(dr.GetOrdinal("ICO")),
                                Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                Name = dr.GetString(dr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    case 3: // P Zahranicna
                        {
                            iRequest.EntitledPersonIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.EntitledPersonIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // For type 3 only ICO gets a placeholder. SNOU, NAME and COUNTRY_CODE
                            // are read as they are.
                            a.Item = new Lorvira.ctPersonIdentificationCompany3()
                            {
                                ICO = dr.GetString(dr.GetOrdinal("ICO")) == string.Empty ? "11111111" : dr.GetString(dr.GetOrdinal("ICO")),
                                SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                Name = dr.GetString(dr.GetOrdinal("NAME")),
                                CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    case 4: // FO Zahranicna
                        {
                            iRequest.EntitledPersonIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.EntitledPersonIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 4 has no RC or ICO, so the only difference from the obliged
                            // branch is the birth-date default.
                            a.Item = new Lorvira.ctPersonIdentificationPerson4()
                            {
                                BirthDate = dr.IsDBNull(dr.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : dr.GetDateTime(dr.GetOrdinal("BIRTH_DATE")),
                                Surname = dr.GetString(dr.GetOrdinal("SURNAME")),
                                Name = dr.GetString(dr.GetOrdinal("NAME")),
                                CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    case 5: // PO zahranicna
                        {
                            iRequest.EntitledPersonIdents[count] = new Lorvira.ctPersonIdentification();
                            Lorvira.ctPersonIdentification a = iRequest.EntitledPersonIdents[count];
                            a.PersonTypeID = (sbyte)dr.GetByte(dr.GetOrdinal("PERSON_TYPE_ID"));
                            // Type 5 is read exactly as in the obliged branch.
                            a.Item = new Lorvira.ctPersonIdentificationCompany5()
                            {
                                SNOU = dr.GetInt32(dr.GetOrdinal("SNOU")),
                                Name = dr.GetString(dr.GetOrdinal("NAME")),
                                CountryCode = dr.GetInt32(dr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                }
            }
            dr.Close();


            // ClaimIdent is created before its query, so it exists even when no claim row is
            // found. Its three amounts then keep whatever the new object was created with.
            iRequest.ClaimIdent = new Lorvira.ctClaimIdent();
            SQL.Clear();
            SQL.AppendLine("SELECT A.TOTAL_AMOUNT, A.TOTAL_AMOUNT_FIXED_PART, A.TOTAL_AMOUNT_VARIABLE_PART");
            SQL.AppendLine("FROM LORVIRA_CLAIM_IDENT A");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            SQL.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            dr = cmd.ExecuteReader();
            // No count is taken here. Each row overwrites all three totals, so with several claim
            // rows the last one read wins.
            while (dr.Read())
            {
                iRequest.ClaimIdent.TotalAmount = dr.GetDecimal(dr.GetOrdinal("TOTAL_AMOUNT"));
                iRequest.ClaimIdent.TotalAmountFixedPart = dr.GetDecimal(dr.GetOrdinal("TOTAL_AMOUNT_FIXED_PART"));
                iRequest.ClaimIdent.TotalAmountVariablePart = dr.GetDecimal(dr.GetOrdinal("TOTAL_AMOUNT_VARIABLE_PART"));
            }
            dr.Close();


            // DebtFixed and its DebtFixedPart are created unconditionally. The four part holders
            // inside are created on demand, when a row of their type finds them still null.
            iRequest.DebtFixed = new Lorvira.OrderToCommenceDebtFixed();
            iRequest.DebtFixed.DebtFixedPart = new Lorvira.ctDebtFixed();

            SQL.Clear();
            SQL.AppendLine("SELECT A.DEBT_TYPE, A.DEBT_PART_AMOUNT");
            SQL.AppendLine("FROM LORVIRA_DEBT_FIXED a");
            SQL.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            SQL.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            count = 0;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Each row adds one amount to the part chosen by DEBT_TYPE: 0 goes to
                // DebtPartCostExecutors, 1 to DebtPartPrincipal, 2 to DebtPartAccessories and 3 to
                // DebtPartCostEntitledPerson. A row with any other type is read but not stored.
                var DEBT_TYPE = dr.GetInt32(dr.GetOrdinal("DEBT_TYPE"));
                var DEBT_PART_AMOUNT = dr.GetDecimal(dr.GetOrdinal("DEBT_PART_AMOUNT"));
                if (DEBT_TYPE == 0) // vo vykone oprav sa zle spocitavala velkost pola, takto sa to pole uz bude rovnat velkosti vykonavac
                {
                    // On the first type-0 row the holder is created and its amount array is made
                    // with length 1. Each later type-0 row asks Common.IncreaseArray for one more
                    // slot instead.
                    if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors == null)
                    {
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors = new Lorvira.ctDebtFixedDebtPartCostExecutors();
                    }
                    if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount == null)
                    {
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = new decimal[1];
                    }
                    else
                    {
                        var array = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount;
                        Common.IncreaseArray(ref array,1);
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = array;
                    }
                    // The amount always goes into index Length - 1 of the current array. For
                    // example, if amounts 50 and 30 arrive, the first row makes a one-element
                    // array holding 50, and 30 is then written at the last index of the array
                    // returned by IncreaseArray.
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length - 1] = DEBT_PART_AMOUNT;
                }
                else if (DEBT_TYPE == 1)
                {
                    // Type 1 uses the same create-then-grow steps as type 0, applied to
                    // DebtPartPrincipal.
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
                        var array = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount;
                        Common.IncreaseArray(ref array, 1);
                        iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = array;
                    }
                    iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length - 1] = DEBT_PART_AMOUNT;
                }
                else if (DEBT_TYPE == 2)
                {
                    // Type 2 uses the same create-then-grow steps, applied to DebtPartAccessories.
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
                        var array = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount;
                        Common.IncreaseArray(ref array, 1);
                        iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = array;
                    }
                    iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length - 1] = DEBT_PART_AMOUNT;
                }
                else if (DEBT_TYPE == 3)
                {
                    // Type 3 uses the same create-then-grow steps, applied to
                    // DebtPartCostEntitledPerson.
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
                        var array = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount;
                        Common.IncreaseArray(ref array, 1);
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = array;
                    }
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length - 1] = DEBT_PART_AMOUNT;
                }
            }
            dr.Close();

            // Ak by nahodou nebola ziadna hodnota
            if (iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors == null)
            {
                // A part that received no rows still gets a holder and a one-element array whose
                // single value is the decimal default 0. After these four checks, all four fixed
                // parts are present.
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


            // Each variable-debt row becomes one ctDebtVariable entry that holds all four parts.
            // The part named by the row's DEBT_TYPE gets the row's data, and the other three get
            // CreateEmptyDebtVariablePart().
            SQL.Clear();
            SQL.AppendLine("SELECT A.DEBT_TYPE, A.DATE_START, A.DATE_END, A.PERIODICITY, A.PRINCIPAL, A.INTEREST_RATE, A.INTEREST_VALUE");
            SQL.AppendLine("FROM LORVIRA_DEBT_VARIABLE A");
            SQL.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            SQL.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            dr = cmd.ExecuteReader();
            // The array is allocated with length 1 before the loop, so slot 0 exists for the
            // no-row case handled after the loop.
            iRequest.DebtVariable = new Lorvira.ctDebtVariable[1];
            count = 0;
            while (dr.Read())
            {
                // DebtVariable is non-null here because it was allocated just above. Every row
                // therefore resizes the array to count + 1 and puts a new entry at index count; on
                // the first row the length stays 1 and the new entry fills the empty slot. For
                // example, rows of type 1 and then type 3 give two entries, and each entry has one
                // filled part and three empty ones.
                if (iRequest.DebtVariable != null)
                {
                    var debtVariables = iRequest.DebtVariable;
                    Array.Resize<Lorvira.ctDebtVariable>(ref debtVariables, count + 1);
                    iRequest.DebtVariable = debtVariables;
                    iRequest.DebtVariable[count] = new Lorvira.ctDebtVariable();
                }

                // The four if/else blocks below differ only in the DEBT_TYPE value they test and
                // the part they set. Each block re-reads the type, so for types 0 to 3 exactly one
                // part gets real data, and a row of any other type ends up with four empty parts.
                if (dr.GetInt32(dr.GetOrdinal("DEBT_TYPE")) == 0) // Vykonávky
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();

                    // DATE_START is read without a null check, so it must hold a value on every
                    // variable-debt row.
                    debtVariablePart.InterestDateStart = dr.GetDateTime(dr.GetOrdinal("DATE_START"));

                    // InterestDateEndSpecified is set only together with InterestDateEnd. A null
                    // DATE_END leaves both as the new part object had them.
                    if (!dr.IsDBNull(dr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = dr.GetDateTime(dr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }
                    // The stored PERIODICITY integer is converted by GetPeriodicity before it is
                    // assigned.
                    debtVariablePart.Periodicity = GetPeriodicity(dr.GetInt32(dr.GetOrdinal("PERIODICITY")));
                    if (dr.IsDBNull(dr.GetOrdinal("INTEREST_VALUE"))) // Teda su obe
                    {
                        // Items and ItemsElementName are parallel arrays: the name at each index
                        // says what the value at that index is. Here they hold Principal and
                        // InterestRate; the else branch holds only InterestValue.
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        // The rate is rounded to five decimal places with Math.Round's default
                        // to-even rule on exact midpoints, so 3.1234567 becomes 3.12346. On this
                        // path PRINCIPAL and INTEREST_RATE must both be non-null.
                        debtVariablePart.Items[1] = Math.Round(dr.GetDecimal(dr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }
                    // The part is attached only after Items and ItemsElementName have been given
                    // matching lengths, either 2 and 2 or 1 and 1.
                    iRequest.DebtVariable[count].DebtPartCostExecutors = debtVariablePart;
                }
                else
                {
                    // A row of another type still sets this part, so every DebtVariable entry has
                    // all four parts filled.
                    iRequest.DebtVariable[count].DebtPartCostExecutors = CreateEmptyDebtVariablePart(); // iba pre velkost pola
                }

                if (dr.GetInt32(dr.GetOrdinal("DEBT_TYPE")) == 1) // Istina)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();

                    // The type-1 block repeats the type-0 steps for DATE_START, the optional
                    // DATE_END, periodicity and the two-or-one value choice, and stores the result
                    // in DebtPartPrincipal.
                    debtVariablePart.InterestDateStart = dr.GetDateTime(dr.GetOrdinal("DATE_START"));

                    if (!dr.IsDBNull(dr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = dr.GetDateTime(dr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }
                    debtVariablePart.Periodicity = GetPeriodicity(dr.GetInt32(dr.GetOrdinal("PERIODICITY")));
                    if (dr.IsDBNull(dr.GetOrdinal("INTEREST_VALUE"))) // Teda su obe
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        debtVariablePart.Items[1] = Math.Round(dr.GetDecimal(dr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }
                    iRequest.DebtVariable[count].DebtPartPrincipal = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[count].DebtPartPrincipal = CreateEmptyDebtVariablePart(); // iba pre velkost pola
                }

                if (dr.GetInt32(dr.GetOrdinal("DEBT_TYPE")) == 2) // Prislusenstvo)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();

                    // The type-2 block repeats the same steps and stores the result in
                    // DebtPartAccessories.
                    debtVariablePart.InterestDateStart = dr.GetDateTime(dr.GetOrdinal("DATE_START"));

                    if (!dr.IsDBNull(dr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = dr.GetDateTime(dr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }
                    debtVariablePart.Periodicity = GetPeriodicity(dr.GetInt32(dr.GetOrdinal("PERIODICITY")));
                    if (dr.IsDBNull(dr.GetOrdinal("INTEREST_VALUE"))) // Teda su obe
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        debtVariablePart.Items[1] = Math.Round(dr.GetDecimal(dr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }
                    iRequest.DebtVariable[count].DebtPartAccessories = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[count].DebtPartAccessories = CreateEmptyDebtVariablePart(); // iba pre velkost pola
                }

                if (dr.GetInt32(dr.GetOrdinal("DEBT_TYPE")) == 3) // Odmena/ove)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();

                    // The type-3 block repeats the same steps and stores the result in
                    // DebtPartCostEntitledPerson.
                    debtVariablePart.InterestDateStart = dr.GetDateTime(dr.GetOrdinal("DATE_START"));

                    if (!dr.IsDBNull(dr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = dr.GetDateTime(dr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }
                    debtVariablePart.Periodicity = GetPeriodicity(dr.GetInt32(dr.GetOrdinal("PERIODICITY")));
                    if (dr.IsDBNull(dr.GetOrdinal("INTEREST_VALUE"))) // Teda su obe
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        debtVariablePart.Items[1] = Math.Round(dr.GetDecimal(dr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];

                        debtVariablePart.Items[0] = dr.GetDecimal(dr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }
                    iRequest.DebtVariable[count].DebtPartCostEntitledPerson = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[count].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart(); // iba pre velkost pola
                }

                // count is incremented only after the whole entry is built. It is both the next
                // index and, after the loop, the number of rows read.
                count++;
            }

            // With no rows the loop never ran, and slot 0 is still null from the initial
            // allocation. It is filled with four empty parts, so DebtVariable always ends with at
            // least one entry.
            if (count == 0) // Ak by nahodou nebol ziadny
            {
                iRequest.DebtVariable[0] = new Lorvira.ctDebtVariable();
                iRequest.DebtVariable[0].DebtPartCostExecutors = CreateEmptyDebtVariablePart(); // iba pre velkost pola;
                iRequest.DebtVariable[0].DebtPartPrincipal = CreateEmptyDebtVariablePart(); // iba pre velkost pola;
                iRequest.DebtVariable[0].DebtPartAccessories = CreateEmptyDebtVariablePart(); // iba pre velkost pola;
                iRequest.DebtVariable[0].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart(); // iba pre velkost pola;
            }
            dr.Close();


            // The account query is limited to rows with DEBT_TYPE = 0, and its result fills
            // BailiffAccount.
            SQL.Clear();
            SQL.AppendLine("SELECT A.IBAN, A.SWIFT, A.E2E_REFERENCE, A.PART_NAME");
            SQL.AppendLine("FROM LORVIRA_BENEFICIARY_ACCOUNTS A");
            SQL.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            SQL.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID AND A.DEBT_TYPE = 0");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // BailiffAccount is created only when at least one row exists; with no rows it
                // keeps the value it had on entry. With several rows each one overwrites the four
                // fields, so the last row wins.
                if (iRequest.BailiffAccount == null)
                {
                    iRequest.BailiffAccount = new Lorvira.ctDebtPartAccount();
                }
                // PadLeft(34, ' ') pads the IBAN with leading spaces to at least 34 characters. A
                // 24-character IBAN gets 10 spaces, and a string of 34 or more characters is left
                // unchanged.
                iRequest.BailiffAccount.DebtPartAccountNumber = dr.GetString(dr.GetOrdinal("IBAN")).PadLeft(34, ' ');
                iRequest.BailiffAccount.BankIdentificatorCode = dr.GetString(dr.GetOrdinal("SWIFT"));
                // The replacements run in order: every "/VS" is removed, then each "/SS" and each
                // "/KS" becomes "/". For example, "/VS123/SS456/KS789" becomes "123/SS456/KS789",
                // then "123/456/KS789", then "123/456/789".
                iRequest.BailiffAccount.E2EReference = dr.GetString(dr.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                iRequest.BailiffAccount.DebtPartName = dr.GetString(dr.GetOrdinal("PART_NAME"));
            }
            dr.Close();




            SQL.Clear();
            // Only RECORD_ID is read here. The bailiff-change and original-identifier columns stay
            // on the reader row that is passed to LoadOriginalSender.
            SQL.AppendLine("SELECT A.RECORD_ID,");
            SQL.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            SQL.AppendLine("FROM LORVIRA_DETAILS A");
            SQL.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            SQL.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            cmd.CommandText = SQL.ToString();
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Each details row overwrites RecordID, so the last row wins. With no rows,
                // RecordID keeps the value it had before.
                iRequest.CaseIdent.RecordID = dr.GetInt32(dr.GetOrdinal("RECORD_ID"));

                // iOriginalSender is a by-value parameter passed on by ref. If LoadOriginalSender
                // replaces the reference, only this method's local copy changes; changes made to
                // the object it points to are seen by this method's caller.
                LoadOriginalSender(ref iOriginalSender, dr);
            }
            dr.Close();

            // The commit comes after the last reader is closed and before the command is disposed
            // and the connection closed. It is reached only when every query and column read above
            // has completed without an exception.
            IBT.Commit();
            cmd.Dispose();
            conn.Close();

            return true;
        }
    }
}
