/*
 * Fills an ExecutionOrder request for message type 103 from a Firebird database, using queries
 * keyed on the request's CaseIdent.RequestID over one connection and one transaction. It reads, in
 * this order, the obliged persons, the entitled persons, the claim totals, the fixed and variable
 * debt parts, the beneficiary accounts and the record details, and writes each result into the
 * matching properties of the request. It also collects the obliged persons' IN_REPLY_TO values
 * into the out list. The caller must have set CaseIdent and its RequestID before calling. The
 * fixed and variable debt groups are always given at least an empty entry, and the transaction is
 * committed and the connection closed before the method returns true.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using FirebirdSql.Data.FirebirdClient;
using System.Net.Mail;
using System.Net.Sockets;

namespace FenmeTec.LORVIRACommunication
{
    internal partial class LORVIRAConnector
    {
        /// <summary>
        /// pripravi data requestu do xml
        /// </summary>
        /// <param name="iRequest">objekt requestu</param>
        /// <returns></returns>
        private bool LoadMessageType103(Lorvira.ExecutionOrder iRequest, out Lorvira.WPA.ctSendingEnvelope.InReplyToType InReplyToList, Lorvira.WPA.ctOriginalSender iOriginalSender)
        {
            // The out list is created before any database work, so it is assigned on every path.
            // It receives one IN_REPLY_TO value per obliged-person row read in the second pass
            // below, and none from the entitled persons.
            InReplyToList = new Lorvira.WPA.ctSendingEnvelope.InReplyToType();
            // One connection and one command object serve every query in this method. The
            // command's text and parameters are replaced before each query, while the connection
            // and transaction stay the same throughout.
            FbConnection conn = CreateAndOpenConnection();
            FbCommand command = new FbCommand();
            command.Connection = conn;
            // The transaction uses the behavior returned by GetDefaultTransactionBehavior and is
            // attached to the command, so every query below runs inside it until the commit at the
            // end.
            FbTransaction t = command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            command.Transaction = t;
            // The StringBuilder is reused for all seven queries, and sql.Clear() is called before
            // each new statement so the previous query's text does not stay in front of it.
            StringBuilder sql = new StringBuilder();
            sql.Clear();          
            // Obliged persons are the LORVIRA_PERS_IDENT rows linked through LORVIRA to the
            // LORVIRA_REQUESTS row with this request id, limited to OLD_PERSON = 0 and VZTAH = 1.
            // The entitled query further down is identical except for VZTAH = 2.
            sql.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
            sql.AppendLine("a.IN_REPLY_TO");
            sql.AppendLine("FROM LORVIRA_PERS_IDENT a");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            sql.AppendLine("AND A.OLD_PERSON = 0 AND A.VZTAH = 1");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            // Parameters are cleared and added again before each query because the same command
            // object is reused. The value is always iRequest.CaseIdent.RequestID.
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            FbDataReader fdr;
            //zjistim pocet zaznamu, tak zaradim prvky do pole
            int iPersonsCount = 0;
            // First pass: this only counts the rows, so the ObligedIdents array can be created at
            // exactly that size. With three matching rows the array gets length 3, and the second
            // pass fills indexes 0, 1 and 2. Zero rows gives an empty array, not null.
            fdr = command.ExecuteReader();
            while (fdr.Read())
            {
                iPersonsCount++;
            }
            fdr.Close();
            iRequest.ObligedIdents = new Lorvira.ctPersonIdentification[iPersonsCount];
            // Starting at -1 and incrementing at the top of each row puts the first row at index
            // 0. The command is executed a second time because the reader from the count pass
            // cannot be rewound.
            iPersonsCount = -1;
            fdr = command.ExecuteReader();
            while (fdr.Read())
            {
                iPersonsCount++;

                
                // This Add comes before the switch, so every obliged row adds its IN_REPLY_TO
                // value whatever its PERSON_TYPE_ID. The list keeps the order in which the reader
                // returns the rows.
                InReplyToList.Add(fdr.GetString(fdr.GetOrdinal("IN_REPLY_TO")));
                                             
                // PERSON_TYPE_ID selects which identification variant goes into Item, and only the
                // values 1 to 5 are handled. A row with any other value still uses up an index but
                // leaves its array slot null.
                int iPersonType = fdr.GetInt32(fdr.GetOrdinal("PERSON_TYPE_ID"));
                switch (iPersonType)
                {
                    // Type 1 is stored as ctPersonIdentificationPerson1 with RC, birth date,
                    // surname and name. A null BIRTH_DATE becomes default(DateTime), which is
                    // DateTime.MinValue, instead of being passed to GetDateTime.
                    case 1:
                        {
                            iRequest.ObligedIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            // The type column is read again, this time with GetByte, and cast to
                            // sbyte for PersonTypeID. The switch above read the same column with
                            // GetInt32.
                            iRequest.ObligedIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.ObligedIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationPerson1
                            {
                                RC = fdr.GetString(fdr.GetOrdinal("RC")),
                                BirthDate = fdr.IsDBNull(fdr.GetOrdinal("BIRTH_DATE")) ? default(DateTime) : fdr.GetDateTime(fdr.GetOrdinal("BIRTH_DATE")),
                                Surname = fdr.GetString(fdr.GetOrdinal("SURNAME")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    // Type 2 carries the type 1 fields plus ICO, and follows the same
                    // DateTime.MinValue rule for a null BIRTH_DATE.
                    case 2:
                        {
                            iRequest.ObligedIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.ObligedIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.ObligedIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationPerson2
                            {
                                RC = fdr.GetString(fdr.GetOrdinal("RC")),
                                BirthDate = fdr.IsDBNull(fdr.GetOrdinal("BIRTH_DATE")) ? default(DateTime) : fdr.GetDateTime(fdr.GetOrdinal("BIRTH_DATE")),
                                ICO = fdr.GetString(fdr.GetOrdinal("ICO")),
                                Surname = fdr.GetString(fdr.GetOrdinal("SURNAME")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    // Type 3 carries ICO, SNOU, name and COUNTRY_CODE, with no birth date or
                    // surname. SNOU and COUNTRY_CODE are read as Int32.
                    case 3:
                        {
                            iRequest.ObligedIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.ObligedIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.ObligedIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationCompany3
                            {
                                ICO = fdr.GetString(fdr.GetOrdinal("ICO")),
                                SNOU = fdr.GetInt32(fdr.GetOrdinal("SNOU")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME")),
                                CountryCode = fdr.GetInt32(fdr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    // Type 4 has no RC or ICO; it carries only birth date, surname, name and
                    // COUNTRY_CODE.
                    case 4:
                        {
                            iRequest.ObligedIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.ObligedIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.ObligedIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationPerson4
                            {
                                BirthDate = fdr.IsDBNull(fdr.GetOrdinal("BIRTH_DATE")) ? default(DateTime) : fdr.GetDateTime(fdr.GetOrdinal("BIRTH_DATE")),
                                Surname = fdr.GetString(fdr.GetOrdinal("SURNAME")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME")),
                                CountryCode = fdr.GetInt32(fdr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    // Type 5 carries only SNOU, name and COUNTRY_CODE.
                    case 5:
                        {
                            iRequest.ObligedIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.ObligedIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.ObligedIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationCompany5
                            {
                                SNOU = fdr.GetInt32(fdr.GetOrdinal("SNOU")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME")),
                                CountryCode = fdr.GetInt32(fdr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                }
            }
            // Each reader is closed before the command is executed again, and every ExecuteReader
            // call in this method follows the close of the previous reader.
            fdr.Close();

            sql.Clear();
            // Entitled persons use the same columns and joins as the obliged query but with VZTAH
            // = 2. IN_REPLY_TO is selected here too, but this pass does not read it.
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
            //zjistim pocet zaznamu, tak zaradim prvky do pole
            iPersonsCount = 0;
            // This is the same count-then-fill pattern as for ObligedIdents, sizing
            // EntitledPersonIdents to the number of VZTAH = 2 rows. Zero rows gives an empty
            // array.
            fdr = command.ExecuteReader();
            while (fdr.Read())
            {
                iPersonsCount++;
            }
            fdr.Close();
            iRequest.EntitledPersonIdents = new Lorvira.ctPersonIdentification[iPersonsCount];
            // As in the obliged pass, the index restarts at -1 so the first row of the re-executed
            // reader is stored at index 0.
            iPersonsCount = -1;
            fdr = command.ExecuteReader();
            while (fdr.Read())
            {
                iPersonsCount++;
                int iPersonType = fdr.GetInt32(fdr.GetOrdinal("PERSON_TYPE_ID"));
                switch (iPersonType)
                {
                    case 1:
                        {
                            // Unlike the obliged branch, empty values are replaced here. An empty
                            // RC becomes the fixed string of ones written in the code. A null
                            // BIRTH_DATE becomes the fixed DateTime built in the code instead of
                            // DateTime.MinValue.
                            iRequest.EntitledPersonIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.EntitledPersonIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.EntitledPersonIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationPerson1
                            {
                                RC = fdr.GetString(fdr.GetOrdinal("RC")) == string.Empty ? "1111111111" : fdr.GetString(fdr.GetOrdinal("RC")),
                                BirthDate = fdr.IsDBNull(fdr.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : fdr.GetDateTime(fdr.GetOrdinal("BIRTH_DATE")),
                                Surname = fdr.GetString(fdr.GetOrdinal("SURNAME")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    case 2:
                        {
                            iRequest.EntitledPersonIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.EntitledPersonIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            // An empty RC and an empty ICO are each replaced by the fixed string
                            // of ones for that field: ten characters for RC, eight for ICO. The
                            // birth date rule is the same as for type 1.
                            iRequest.EntitledPersonIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationPerson2
                            {
                                RC = fdr.GetString(fdr.GetOrdinal("RC")) == string.Empty ? "1111111111" : fdr.GetString(fdr.GetOrdinal("RC")),
                                BirthDate = fdr.IsDBNull(fdr.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : fdr.GetDateTime(fdr.GetOrdinal("BIRTH_DATE")),
                                ICO = fdr.GetString(fdr.GetOrdinal("ICO")) == string.Empty ? "11111111" : fdr.GetString(fdr.GetOrdinal("ICO")),
                                Surname = fdr.GetString(fdr.GetOrdinal("SURNAME")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME"))
                            };
                            break;
                        }
                    case 3:
                        {
                            iRequest.EntitledPersonIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.EntitledPersonIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            // For type 3 only ICO gets the empty-value replacement. SNOU and
                            // COUNTRY_CODE are read as Int32, as in the obliged branch.
                            iRequest.EntitledPersonIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationCompany3
                            {
                                ICO = fdr.GetString(fdr.GetOrdinal("ICO")) == string.Empty ? "11111111" : fdr.GetString(fdr.GetOrdinal("ICO")),
                                SNOU = fdr.GetInt32(fdr.GetOrdinal("SNOU")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME")),
                                CountryCode = fdr.GetInt32(fdr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    case 4:
                        {
                            iRequest.EntitledPersonIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.EntitledPersonIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            // For type 4 only the birth date has a fallback; surname, name and
                            // COUNTRY_CODE are copied as read.
                            iRequest.EntitledPersonIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationPerson4
                            {
                                BirthDate = fdr.IsDBNull(fdr.GetOrdinal("BIRTH_DATE")) ? new DateTime(1900, 1, 2) : fdr.GetDateTime(fdr.GetOrdinal("BIRTH_DATE")),
                                Surname = fdr.GetString(fdr.GetOrdinal("SURNAME")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME")),
                                CountryCode = fdr.GetInt32(fdr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                    case 5:
                        {
                            // Type 5 has no fallback values and is built exactly as in the obliged
                            // branch.
                            iRequest.EntitledPersonIdents[iPersonsCount] = new Lorvira.ctPersonIdentification();
                            iRequest.EntitledPersonIdents[iPersonsCount].PersonTypeID = (sbyte)(fdr.GetByte(fdr.GetOrdinal("PERSON_TYPE_ID")));
                            iRequest.EntitledPersonIdents[iPersonsCount].Item = new Lorvira.ctPersonIdentificationCompany5
                            {
                                SNOU = fdr.GetInt32(fdr.GetOrdinal("SNOU")),
                                Name = fdr.GetString(fdr.GetOrdinal("NAME")),
                                CountryCode = fdr.GetInt32(fdr.GetOrdinal("COUNTRY_CODE"))
                            };
                            break;
                        }
                }
            }
            fdr.Close();

            // Claim totals: the three amounts are copied on every row, so if several rows match,
            // the last one read wins. With no rows, ClaimIdent stays a new object with its default
            // values.
            iRequest.ClaimIdent = new Lorvira.ctClaimIdent();
            sql.Clear();
            sql.AppendLine("SELECT A.TOTAL_AMOUNT, A.TOTAL_AMOUNT_FIXED_PART, A.TOTAL_AMOUNT_VARIABLE_PART");
            sql.AppendLine("FROM LORVIRA_CLAIM_IDENT A");
            sql.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            sql.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            fdr = command.ExecuteReader();
            while (fdr.Read())
            {
                iRequest.ClaimIdent.TotalAmount = fdr.GetDecimal(fdr.GetOrdinal("TOTAL_AMOUNT"));
                iRequest.ClaimIdent.TotalAmountFixedPart = fdr.GetDecimal(fdr.GetOrdinal("TOTAL_AMOUNT_FIXED_PART"));
                iRequest.ClaimIdent.TotalAmountVariablePart = fdr.GetDecimal(fdr.GetOrdinal("TOTAL_AMOUNT_VARIABLE_PART"));
            }
            fdr.Close();

            // DebtFixed and its DebtFixedPart are created up front. The four debt part groups
            // inside them stay null until either a row of their DEBT_TYPE appears or the fill-in
            // step after the loop runs.
            iRequest.DebtFixed = new Lorvira.ExecutionOrderDebtFixed();
            iRequest.DebtFixed.DebtFixedPart = new Lorvira.ctDebtFixed();
            sql.Clear();
            sql.AppendLine("SELECT A.DEBT_TYPE, A.DEBT_PART_AMOUNT");
            sql.AppendLine("FROM LORVIRA_DEBT_FIXED a");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            iPersonsCount = 0;
            fdr = command.ExecuteReader();
            // ReSharper disable once RedundantAssignment
            int debtType;
            // ReSharper disable once RedundantAssignment
            decimal amount;
            // Each row appends its DEBT_PART_AMOUNT to the amount array of the group chosen by
            // DEBT_TYPE: 0 is DebtPartCostExecutors, 1 is DebtPartPrincipal, 2 is
            // DebtPartAccessories and 3 is DebtPartCostEntitledPerson. Rows with any other
            // DEBT_TYPE change nothing.
            while (fdr.Read())
            {
                debtType = fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE"));
                amount = fdr.GetDecimal(fdr.GetOrdinal("DEBT_PART_AMOUNT"));
                int arraySize = 0;
                if (debtType == 0)
                {
                    // The group object is created on the first row of its type. The first amount
                    // gets a new one-element array, and later amounts go through
                    // Common.IncreaseArray with 1 before being written.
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
                        // The array is copied into a local because a property cannot be passed by
                        // ref. After IncreaseArray runs, the local is assigned back, since the
                        // reference it holds may have been replaced.
                        decimal[] debtPartAmount = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount;
                        // ReSharper disable once UnusedVariable
                        arraySize = iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length;
                        Common.IncreaseArray(ref debtPartAmount, 1);
                        iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount = debtPartAmount;
                    }
                    // The amount goes into the last index of the current array. Example: principal
                    // rows of 100 and then 50 give [100] after the first row, and 50 goes into the
                    // last slot once the array has been increased.
                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartCostExecutors.DebtPartAmount.Length - 1] = amount;
                }
                else
                    if (debtType == 1)
                    {
                        // DEBT_TYPE 1 fills DebtPartPrincipal with the same create, grow and
                        // write-last steps as type 0.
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
                            decimal[] debtPartAmount = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount;
                            // ReSharper disable once UnusedVariable
                            arraySize = iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length;
                            Common.IncreaseArray(ref debtPartAmount, 1);
                            iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount = debtPartAmount;
                        }
                        iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartPrincipal.DebtPartAmount.Length - 1] = amount;
                    }
                    else
                        if (debtType == 2)
                        {
                            // DEBT_TYPE 2 fills DebtPartAccessories with the same steps.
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
                                decimal[] debtPartAmount = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount;
                                // ReSharper disable once UnusedVariable
                                arraySize = iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length;
                                Common.IncreaseArray(ref debtPartAmount, 1);
                                iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount = debtPartAmount;
                            }
                            iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartAccessories.DebtPartAmount.Length - 1] = amount;
                        }
                        else
                            if (debtType == 3)
                            {
                                // DEBT_TYPE 3 fills DebtPartCostEntitledPerson with the same
                                // steps.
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
                                    decimal[] debtPartAmount = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount;
                                    // ReSharper disable once UnusedVariable
                                    arraySize = iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length;
                                    Common.IncreaseArray(ref debtPartAmount, 1);
                                    iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount = debtPartAmount;
                                }
                                iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount[iRequest.DebtFixed.DebtFixedPart.DebtPartCostEntitledPerson.DebtPartAmount.Length - 1] = amount;
                            }
            }
            fdr.Close();
            // After the loop, each group that is still null is created with a one-element amount
            // array whose only value is the decimal default 0. This means all four fixed groups
            // exist even when LORVIRA_DEBT_FIXED has no rows for this request. Groups that
            // received rows keep the amounts they read.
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

            sql.Clear();
            // Variable debt: each LORVIRA_DEBT_VARIABLE row becomes one ctDebtVariable entry
            // holding all four parts. Only the part that matches the row's DEBT_TYPE is built from
            // the row.
            sql.AppendLine("SELECT A.DEBT_TYPE, A.DATE_START, A.DATE_END, A.PERIODICITY, A.PRINCIPAL, A.INTEREST_RATE, A.INTEREST_VALUE");
            sql.AppendLine("FROM LORVIRA_DEBT_VARIABLE A");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            fdr = command.ExecuteReader();
            // The array is created with one slot before reading, so the zero-row case below has
            // index 0 to fill. iPersonsCount is reused here as the index of the current row.
            iRequest.DebtVariable = new Lorvira.ctDebtVariable[1];
            iPersonsCount = 0;
            while (fdr.Read())
            {
                if (iRequest.DebtVariable != null)
                {
                    Lorvira.ctDebtVariable[] debtVariableArray = iRequest.DebtVariable;
                    // The array is resized to iPersonsCount + 1 on each row and stored back;
                    // Array.Resize copies the existing elements into the new array. On the first
                    // row the length stays 1, and on the second it becomes 2 with the first entry
                    // kept.
                    Array.Resize(ref debtVariableArray, iPersonsCount + 1);
                    iRequest.DebtVariable = debtVariableArray;
                    iRequest.DebtVariable[iPersonsCount] = new Lorvira.ctDebtVariable();
                }

                // For DEBT_TYPE 0 the cost-executors part is built from the row; otherwise it gets
                // CreateEmptyDebtVariablePart(). The three checks below repeat this for types 1, 2
                // and 3, so every entry has all four parts set and at most one of them comes from
                // the row.
                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 0)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                    debtVariablePart.InterestDateStart = fdr.GetDateTime(fdr.GetOrdinal("DATE_START"));
                    // InterestDateEnd is set only when DATE_END is not null, and
                    // InterestDateEndSpecified records that it was set. DATE_START is read without
                    // a null check.
                    if (!fdr.IsDBNull(fdr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = fdr.GetDateTime(fdr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }
                    // GetPeriodicity converts the stored integer in PERIODICITY into the
                    // Periodicity value.
                    debtVariablePart.Periodicity = GetPeriodicity(fdr.GetInt32(fdr.GetOrdinal("PERIODICITY")));
                    // When INTEREST_VALUE is null the part carries two values, principal and
                    // interest rate; otherwise it carries only the interest value. Items and
                    // ItemsElementName are parallel arrays: the tag at each index names the value
                    // at the same index.
                    if (fdr.IsDBNull(fdr.GetOrdinal("INTEREST_VALUE")))
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        // The rate is rounded to 5 decimal places using Math.Round's default
                        // midpoint-to-even rule, so 4.1234567 becomes 4.12346.
                        debtVariablePart.Items[1] = Math.Round(fdr.GetDecimal(fdr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }
                    iRequest.DebtVariable[iPersonsCount].DebtPartCostExecutors = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[iPersonsCount].DebtPartCostExecutors = CreateEmptyDebtVariablePart();
                }
                
                // DEBT_TYPE 1 builds the principal part under the same date, periodicity and
                // interest rules; any other type gets an empty principal part.
                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 1)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                    debtVariablePart.InterestDateStart = fdr.GetDateTime(fdr.GetOrdinal("DATE_START"));
                    if (!fdr.IsDBNull(fdr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = fdr.GetDateTime(fdr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }
                    debtVariablePart.Periodicity = GetPeriodicity(fdr.GetInt32(fdr.GetOrdinal("PERIODICITY")));
                    if (fdr.IsDBNull(fdr.GetOrdinal("INTEREST_VALUE")))
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        debtVariablePart.Items[1] = Math.Round(fdr.GetDecimal(fdr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }
                    iRequest.DebtVariable[iPersonsCount].DebtPartPrincipal = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[iPersonsCount].DebtPartPrincipal = CreateEmptyDebtVariablePart();
                }
                
                // DEBT_TYPE 2 builds the accessories part under the same rules; any other type
                // gets an empty one.
                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 2)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                    debtVariablePart.InterestDateStart = fdr.GetDateTime(fdr.GetOrdinal("DATE_START"));

                    if (!fdr.IsDBNull(fdr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = fdr.GetDateTime(fdr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }

                    debtVariablePart.Periodicity = GetPeriodicity(fdr.GetInt32(fdr.GetOrdinal("PERIODICITY")));
                    if (fdr.IsDBNull(fdr.GetOrdinal("INTEREST_VALUE")))
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        debtVariablePart.Items[1] = Math.Round(fdr.GetDecimal(fdr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }

                    iRequest.DebtVariable[iPersonsCount].DebtPartAccessories = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[iPersonsCount].DebtPartAccessories = CreateEmptyDebtVariablePart();
                }
                
                // DEBT_TYPE 3 builds the entitled-person cost part under the same rules; any other
                // type gets an empty one.
                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 3)
                {
                    Lorvira.ctDebtVariablePart debtVariablePart = new Lorvira.ctDebtVariablePart();
                    debtVariablePart.InterestDateStart = fdr.GetDateTime(fdr.GetOrdinal("DATE_START"));

                    if (!fdr.IsDBNull(fdr.GetOrdinal("DATE_END")))
                    {
                        debtVariablePart.InterestDateEnd = fdr.GetDateTime(fdr.GetOrdinal("DATE_END"));
                        debtVariablePart.InterestDateEndSpecified = true;
                    }

                    debtVariablePart.Periodicity = GetPeriodicity(fdr.GetInt32(fdr.GetOrdinal("PERIODICITY")));
                    if (fdr.IsDBNull(fdr.GetOrdinal("INTEREST_VALUE")))
                    {
                        debtVariablePart.Items = new decimal[2];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[2];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("PRINCIPAL"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.Principal;
                        debtVariablePart.Items[1] = Math.Round(fdr.GetDecimal(fdr.GetOrdinal("INTEREST_RATE")), 5);
                        debtVariablePart.ItemsElementName[1] = Lorvira.ItemsChoiceType.InterestRate;
                    }
                    else
                    {
                        debtVariablePart.Items = new decimal[1];
                        debtVariablePart.ItemsElementName = new Lorvira.ItemsChoiceType[1];
                        debtVariablePart.Items[0] = fdr.GetDecimal(fdr.GetOrdinal("INTEREST_VALUE"));
                        debtVariablePart.ItemsElementName[0] = Lorvira.ItemsChoiceType.InterestValue;
                    }

                    iRequest.DebtVariable[iPersonsCount].DebtPartCostEntitledPerson = debtVariablePart;
                }
                else
                {
                    iRequest.DebtVariable[iPersonsCount].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart();
                }
                // The index is incremented only after all four parts are set, so the next row
                // grows the array by one. Example: a type 1 row then a type 3 row give two
                // entries. The first has a built principal part, the second a built
                // entitled-person cost part, and all other parts are empty.
                iPersonsCount++;
            }

            // With no rows the loop never ran, so slot 0 of the initial array is still null. It is
            // filled with an entry whose four parts are all empty, so DebtVariable always holds at
            // least one entry.
            if (iPersonsCount == 0)
            {
                iRequest.DebtVariable[0] = new Lorvira.ctDebtVariable();
                iRequest.DebtVariable[0].DebtPartCostExecutors = CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartPrincipal = CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartAccessories = CreateEmptyDebtVariablePart();
                iRequest.DebtVariable[0].DebtPartCostEntitledPerson = CreateEmptyDebtVariablePart();
            }
            fdr.Close();

            sql.Clear();
            // Beneficiary accounts: each row sets the account of the group chosen by DEBT_TYPE,
            // using the same 0 to 3 split as the debt parts. A later row of the same type
            // overwrites the earlier values.
            sql.AppendLine("SELECT A.DEBT_TYPE, A.IBAN, A.SWIFT, A.E2E_REFERENCE, A.PART_NAME");
            sql.AppendLine("FROM LORVIRA_BENEFICIARY_ACCOUNTS A");
            sql.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
            sql.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
            sql.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            fdr = command.ExecuteReader();

            // AccountOrderExecution starts at 1 and becomes 2 as soon as any row has DEBT_TYPE 1,
            // 2 or 3. It stays 1 when there are no rows or only type 0 rows.
            iRequest.AccountOrderExecution = 1; //pokud odpovım primo
            // BeneficiaryAccounts itself is always created, but each of its four accounts is
            // created only when a row of that type appears. Unlike the debt groups, missing types
            // stay null.
            iRequest.BeneficiaryAccounts = new Lorvira.ctBeneficiaryAccounts();
            while (fdr.Read())
            {
                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 0)
                {
                    if (iRequest.BeneficiaryAccounts.AccountCostExecutor == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountCostExecutor = new Lorvira.ctDebtPartAccount();
                    }
                    // PadLeft(34) right-aligns the IBAN in a 34-character field using leading
                    // spaces. A 24-character value gets 10 spaces; a value of 34 or more
                    // characters is unchanged.
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.DebtPartAccountNumber = fdr.GetString(fdr.GetOrdinal("IBAN")).PadLeft(34);
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.BankIdentificatorCode = fdr.GetString(fdr.GetOrdinal("SWIFT"));
                    // The three replacements run in order: '/VS' is removed, then '/SS' and '/KS'
                    // each become '/'. Example: '/VS123/SS456/KS789' becomes '123/SS456/KS789',
                    // then '123/456/KS789', then '123/456/789'.
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.E2EReference = fdr.GetString(fdr.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountCostExecutor.DebtPartName = fdr.GetString(fdr.GetOrdinal("PART_NAME"));
                }

                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 1)
                {
                    if (iRequest.BeneficiaryAccounts.AccountPrincipal == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountPrincipal = new Lorvira.ctDebtPartAccount();
                    }
                    // The principal account uses the same copy rules as type 0, and this branch
                    // also sets AccountOrderExecution to 2.
                    iRequest.BeneficiaryAccounts.AccountPrincipal.DebtPartAccountNumber = fdr.GetString(fdr.GetOrdinal("IBAN")).PadLeft(34);
                    iRequest.BeneficiaryAccounts.AccountPrincipal.BankIdentificatorCode = fdr.GetString(fdr.GetOrdinal("SWIFT"));
                    iRequest.BeneficiaryAccounts.AccountPrincipal.E2EReference = fdr.GetString(fdr.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountPrincipal.DebtPartName = fdr.GetString(fdr.GetOrdinal("PART_NAME"));
                    iRequest.AccountOrderExecution = 2;
                }

                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 2)
                {
                    if (iRequest.BeneficiaryAccounts.AccountAccessories == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountAccessories = new Lorvira.ctDebtPartAccount();
                    }
                    // The accessories account uses the same copy rules and also sets
                    // AccountOrderExecution to 2.
                    iRequest.BeneficiaryAccounts.AccountAccessories.DebtPartAccountNumber = fdr.GetString(fdr.GetOrdinal("IBAN")).PadLeft(34);
                    iRequest.BeneficiaryAccounts.AccountAccessories.BankIdentificatorCode = fdr.GetString(fdr.GetOrdinal("SWIFT"));
                    iRequest.BeneficiaryAccounts.AccountAccessories.E2EReference = fdr.GetString(fdr.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountAccessories.DebtPartName = fdr.GetString(fdr.GetOrdinal("PART_NAME"));
                    iRequest.AccountOrderExecution = 2; 
                }

                if (fdr.GetInt32(fdr.GetOrdinal("DEBT_TYPE")) == 3)
                {
                    if (iRequest.BeneficiaryAccounts.AccountCostEntitledPerson == null)
                    {
                        iRequest.BeneficiaryAccounts.AccountCostEntitledPerson = new Lorvira.ctDebtPartAccount();
                    }
                    // The entitled-person cost account uses the same copy rules and also sets
                    // AccountOrderExecution to 2.
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.DebtPartAccountNumber = fdr.GetString(fdr.GetOrdinal("IBAN")).PadLeft(34);
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.BankIdentificatorCode = fdr.GetString(fdr.GetOrdinal("SWIFT"));
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.E2EReference = fdr.GetString(fdr.GetOrdinal("E2E_REFERENCE")).Replace("/VS", string.Empty).Replace("/SS", "/").Replace("/KS", "/");
                    iRequest.BeneficiaryAccounts.AccountCostEntitledPerson.DebtPartName = fdr.GetString(fdr.GetOrdinal("PART_NAME"));
                    iRequest.AccountOrderExecution = 2; 
                }
            }
            fdr.Close();

            sql.Clear();
            // Record details: COALESCE turns a null UNBLOCK into 0, so GetByte below always reads
            // a number rather than a database null.
            sql.AppendLine("SELECT A.RECORD_ID, COALESCE(A.UNBLOCK, 0) AS UNBLOCK,");
            sql.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            sql.AppendLine("FROM LORVIRA_DETAILS A");
            sql.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            sql.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");
            command.CommandText = sql.ToString();
            command.Parameters.Clear();
            command.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            fdr = command.ExecuteReader();
            while (fdr.Read())
            {
                // RECORD_ID and UNBLOCK are copied on every row, so the last matching row wins.
                // With no rows, RecordID and Unblock keep whatever values they had, and
                // LoadOriginalSender is never called.
                iRequest.CaseIdent.RecordID = fdr.GetInt32(fdr.GetOrdinal("RECORD_ID"));
                iRequest.Unblock = (sbyte)(fdr.GetByte(fdr.GetOrdinal("UNBLOCK")));

                // BAILIFF_CHANGE and the ORIGINAL_* columns are selected by this query but not
                // read in this method. The current reader row is passed to LoadOriginalSender
                // together with iOriginalSender while the reader is still open.
                LoadOriginalSender(ref iOriginalSender, fdr);
            }
            fdr.Close();

            // The commit comes after the last reader is closed. Every query in this method is a
            // SELECT, and the transaction ends here before the command is disposed and the
            // connection closed.
            t.Commit();


            command.Dispose();
            conn.Close();

           
            // Reaching the end always returns true, because no path in this method returns false.
            // Any failure in the database calls above surfaces as an exception instead.
            return true;
        }
    }
}
