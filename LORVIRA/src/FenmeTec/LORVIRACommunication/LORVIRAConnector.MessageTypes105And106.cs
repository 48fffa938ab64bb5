/*
 * Loads two kinds of outgoing request objects, an unfreeze order and an execution-order
 * cancellation, from Firebird tables matched on the request's RequestID. Each method opens its own
 * connection and transaction and runs its queries one after another on one command, reusing the
 * StringBuilder and reader variable. Both read the obliged identification rows twice: first to
 * count them and size the array, then to fill it, while adding each IN_REPLY_TO value to the out
 * list. Then 105 reads the unfreeze amounts, and both read the record id and original-sender
 * columns from LORVIRA_DETAILS. Each commits, disposes the command, closes the connection and
 * returns true; any exception propagates to the caller.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using Lorvira;
using Lorvira.WPA;

namespace FenmeTec.LORVIRACommunication
{
	internal partial class LORVIRAConnector
	{
		/// <summary>
		/// Fills ObligedIdents, AmountUnfreeze and CaseIdent.RecordID on iRequest, and hands each
		/// details row to LoadOriginalSender together with iOriginalSender.
		/// </summary>
		private bool LoadMessageType105(OrderUnfreeze iRequest, out ctSendingEnvelope.InReplyToType InReplyToList,
			ctOriginalSender iOriginalSender)
		{
			// The out list is created before any query runs. It gets one entry per identification
			// row, in reader order.
			InReplyToList = new ctSendingEnvelope.InReplyToType();

			var localConnection = CreateAndOpenConnection();

			var localCommand = new FbCommand();
			{
				var withBlock = localCommand;
				withBlock.Connection = localConnection;
				// All the queries below read within this one transaction, which is committed only
				// after the last reader is closed.
				var localTransaction = withBlock.Connection.BeginTransaction(GetDefaultTransactionBehavior());
				withBlock.Transaction = localTransaction;
	
				var s = new System.Text.StringBuilder();
				{
					s.Clear();
					s.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
					s.AppendLine("a.IN_REPLY_TO");
					s.AppendLine("FROM LORVIRA_PERS_IDENT a");
					s.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
					s.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
					s.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
					// Only rows where OLD_PERSON = 0 and VZTAH = 1 are returned. These two columns
					// carry no table alias.
					s.AppendLine("AND OLD_PERSON = 0 AND VZTAH = 1");

					withBlock.CommandText = s.ToString();

					withBlock.Parameters.Clear();
					// The parameter is added again before each query, because Parameters.Clear
					// runs every time the CommandText changes.
					withBlock.Parameters.Add("@REQUEST_ID", (object) iRequest.CaseIdent.RequestID);

					// Cteni z LORVIRA
					FbDataReader reader;
					// Pocet zaznamu v tabulce
					var count = 0;

					// The first pass only counts rows so the array can be given its exact size.
					// For example, 3 matching rows give an array of length 3.
					reader = withBlock.ExecuteReader();
					while (reader.Read())
					{
						count += 1;
					}

					reader.Close();

					iRequest.ObligedIdents = new ctPersonIdentification[count];

					// count starts at -1 so that the increment at the top of the loop makes the
					// first row index 0.
					count = -1;

					reader = withBlock.ExecuteReader();
					while (reader.Read())
					{
						count += 1;

						// IN_REPLY_TO is added for every row, even when PERSON_TYPE_ID matches no
						// case below. In that case the matching ObligedIdents slot stays null
						// while the list still grows. A NULL IN_REPLY_TO makes GetString throw.
						InReplyToList.Add(reader.GetString(reader.GetOrdinal("IN_REPLY_TO")));
						var personType = reader.GetInt32(reader.GetOrdinal("PERSON_TYPE_ID"));

						// Each type id builds a different Item class with its own set of columns.
						// Columns not listed for a type are never read for it.
						switch (personType)
						{
							// PERSON_TYPE_ID'S
							// 1 - PERSON1
							// 2 - PERSON2
							// 3 - COMPANY3
							// 4 - PERSON4
							// 5 - COMPANY5

							case 1: // PERSON1
								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									// The same column read as Int32 for the switch is read again
									// here as a byte and cast to sbyte.
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									// A NULL BIRTH_DATE becomes default(DateTime) instead of
									// throwing. The string columns have no such check, so a NULL
									// in RC, SURNAME or NAME throws.
									withBlock1.Item = new ctPersonIdentificationPerson1
									{
										RC = reader.GetString(reader.GetOrdinal("RC")),
										BirthDate = !reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE"))
											? reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"))
											: default(DateTime),
										Surname = reader.GetString(reader.GetOrdinal("SURNAME")),
										Name = reader.GetString(reader.GetOrdinal("NAME"))
									};
								}

								break;

							case 2: // PERSON2

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									withBlock1.Item = new ctPersonIdentificationPerson2
									{
										RC = reader.GetString(reader.GetOrdinal("RC")),
										BirthDate = !reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE"))
											? reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"))
											: default(DateTime),
										ICO = reader.GetString(reader.GetOrdinal("ICO")),
										Surname = reader.GetString(reader.GetOrdinal("SURNAME")),
										Name = reader.GetString(reader.GetOrdinal("NAME"))
									};
								}

								break;

							case 3: // COMPANY3

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									// Company type 3 carries ICO, SNOU, NAME and COUNTRY_CODE, but
									// no RC, birth date or surname.
									withBlock1.Item = new ctPersonIdentificationCompany3
									{
										ICO = reader.GetString(reader.GetOrdinal("ICO")),
										SNOU = reader.GetInt32(reader.GetOrdinal("SNOU")),
										Name = reader.GetString(reader.GetOrdinal("NAME")),
										CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"))
									};
								}
								break;

							case 4: // PERSON4

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									// Person type 4 has no RC or ICO but does carry COUNTRY_CODE.
									withBlock1.Item = new ctPersonIdentificationPerson4
									{
										BirthDate = !reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE"))
											? reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"))
											: default(DateTime),
										Surname = reader.GetString(reader.GetOrdinal("SURNAME")),
										Name = reader.GetString(reader.GetOrdinal("NAME")),
										CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"))
									};
								}
								break;

							case 5: // COMPANY5

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									// Company type 5 uses only SNOU, NAME and COUNTRY_CODE.
									withBlock1.Item = new ctPersonIdentificationCompany5
									{
										SNOU = reader.GetInt32(reader.GetOrdinal("SNOU")),
										Name = reader.GetString(reader.GetOrdinal("NAME")),
										CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"))
									};
								}
								break;
						}
					}

					reader.Close();

					s.Clear();
					// This reads the amount rows for the same request through the same LORVIRA
					// join chain.
					s.AppendLine("SELECT A.IBAN, A.AMOUNT, A.FREQUENCY");
					s.AppendLine("FROM LORVIRA_AMOUNT_UNFREEZE A");
					s.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
					s.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
					s.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");

					withBlock.CommandText = s.ToString();

					withBlock.Parameters.Clear();
					withBlock.Parameters.Add("@REQUEST_ID", (object) iRequest.CaseIdent.RequestID);

					reader = withBlock.ExecuteReader();

					count = 0;
					while (reader.Read())
					{
						// The array grows by one element for each row: 3 rows give lengths 1, 2
						// and 3. If there are no rows, AmountUnfreeze is left as it was.
						if (iRequest.AmountUnfreeze == null)
						{
							iRequest.AmountUnfreeze = new OrderUnfreezeItem[1];
						}
						else
						{
							// Array.Resize needs a ref variable, so the array is copied into a
							// local, resized and assigned back.
							var VbTempObj = iRequest.AmountUnfreeze;
							Array.Resize(ref VbTempObj, count + 1);
							iRequest.AmountUnfreeze = VbTempObj;
						}

						iRequest.AmountUnfreeze[count] = new OrderUnfreezeItem();
						// PadLeft right-aligns the IBAN to 34 characters: a 24-character IBAN gets
						// 10 leading spaces. Longer strings are left unchanged.
						iRequest.AmountUnfreeze[count].DebtPartAccountNumber = reader.GetString(reader.GetOrdinal("IBAN")).PadLeft(34,' ');
						iRequest.AmountUnfreeze[count].Amount = reader.GetDecimal(reader.GetOrdinal("AMOUNT"));
						// % 256 keeps the remainder, and the cast to sbyte then wraps values from
						// 128 to 255 when unchecked. For example, 300 gives 44 and 200 gives -56.
						iRequest.AmountUnfreeze[count].Frequency = (sbyte) (reader.GetInt32(reader.GetOrdinal("FREQUENCY")) % 256);

						++count;
					}

					reader.Close();

					s.Clear();
					// The details row joins on LORVIRA_REQUESTS directly, not through LORVIRA as
					// the queries above do.
					s.AppendLine("SELECT A.RECORD_ID,");
					s.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
					s.AppendLine("FROM LORVIRA_DETAILS A");
					s.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
					s.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");

					withBlock.CommandText = s.ToString();

					withBlock.Parameters.Clear();
					withBlock.Parameters.Add("@REQUEST_ID", (object) iRequest.CaseIdent.RequestID);

					reader = withBlock.ExecuteReader();
					// Each row overwrites RecordID, so the last row wins. With no rows, RecordID
					// and the original sender are left untouched.
					while (reader.Read())
					{
						iRequest.CaseIdent.RecordID = reader.GetInt32(reader.GetOrdinal("RECORD_ID"));
						LoadOriginalSender(ref iOriginalSender, reader);
					}

					reader.Close();

					// The order is commit, then dispose the command, then close the connection.
					// All readers are already closed at this point.
					withBlock.Transaction.Commit();
					withBlock.Dispose();
					localConnection.Close();

					return true;
				}
			}
		}

		/// <summary>
		/// Follows the same steps as LoadMessageType105 for the identifications. It skips the
		/// amount query and also reads DESCRIBED_REVOKE_CAUSE from the details row.
		/// </summary>
		private bool LoadMessageType106(ExecOrderCancellation iRequest, out ctSendingEnvelope.InReplyToType InReplyToList,
			ctOriginalSender iOriginalSender)
		{
			InReplyToList = new ctSendingEnvelope.InReplyToType();

			var localConnection = CreateAndOpenConnection();

			var localCommand = new FbCommand();
			{
				var withBlock = localCommand;
				withBlock.Connection = localConnection;
				var localTransaction = withBlock.Connection.BeginTransaction(GetDefaultTransactionBehavior());
				withBlock.Transaction = localTransaction;
	
				var s = new System.Text.StringBuilder();
				{
					s.Clear();
					s.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU,");
					s.AppendLine("a.IN_REPLY_TO");
					s.AppendLine("FROM LORVIRA_PERS_IDENT a");
					s.AppendLine("JOIN LORVIRA B ON B.JEDIN = A.LORVIRA");
					s.AppendLine("JOIN LORVIRA_REQUESTS C ON C.LORVIRA = B.JEDIN");
					s.AppendLine("WHERE C.REQUEST_ID = @REQUEST_ID");
					s.AppendLine("AND OLD_PERSON = 0 AND VZTAH = 1");

					withBlock.CommandText = s.ToString();

					withBlock.Parameters.Clear();
					withBlock.Parameters.Add("@REQUEST_ID", (object) iRequest.CaseIdent.RequestID);

					// Cteni z LORVIRA
					FbDataReader reader;
					// Pocet zaznamu v tabulce
					var count = 0;

					reader = withBlock.ExecuteReader();
					while (reader.Read())
					{
						count += 1;
					}

					reader.Close();

					// The array length equals the count from the first pass. The second pass fills
					// it starting at index 0.
					iRequest.ObligedIdents = new ctPersonIdentification[count];

					count = -1;

					reader = withBlock.ExecuteReader();

					while (reader.Read())
					{
						count += 1;
						
						// As in 105, this adds one entry per row whatever the person type is.
						InReplyToList.Add(reader.GetString(reader.GetOrdinal("IN_REPLY_TO")));
						var personType = reader.GetInt32(reader.GetOrdinal("PERSON_TYPE_ID"));

						switch (personType)
						{
							// PERSON_TYPE_ID'S
							// 1 - PERSON1
							// 2 - PERSON2
							// 3 - COMPANY3
							// 4 - PERSON4
							// 5 - COMPANY5

							case 1: // PERSON1
								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									withBlock1.Item = new ctPersonIdentificationPerson1
									{
										RC = reader.GetString(reader.GetOrdinal("RC")),
										BirthDate = !reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE"))
											? reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"))
											: default(DateTime),
										Surname = reader.GetString(reader.GetOrdinal("SURNAME")),
										Name = reader.GetString(reader.GetOrdinal("NAME"))
									};
								}

								break;

							case 2: // PERSON2

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									withBlock1.Item = new ctPersonIdentificationPerson2
									{
										RC = reader.GetString(reader.GetOrdinal("RC")),
										BirthDate = !reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE"))
											? reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"))
											: default(DateTime),
										ICO = reader.GetString(reader.GetOrdinal("ICO")),
										Surname = reader.GetString(reader.GetOrdinal("SURNAME")),
										Name = reader.GetString(reader.GetOrdinal("NAME"))
									};
								}

								break;

							case 3: // COMPANY3

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									withBlock1.Item = new ctPersonIdentificationCompany3
									{
										ICO = reader.GetString(reader.GetOrdinal("ICO")),
										SNOU = reader.GetInt32(reader.GetOrdinal("SNOU")),
										Name = reader.GetString(reader.GetOrdinal("NAME")),
										CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"))
									};
								}
								break;

							case 4: // PERSON4

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									withBlock1.Item = new ctPersonIdentificationPerson4
									{
										BirthDate = !reader.IsDBNull(reader.GetOrdinal("BIRTH_DATE"))
											? reader.GetDateTime(reader.GetOrdinal("BIRTH_DATE"))
											: default(DateTime),
										Surname = reader.GetString(reader.GetOrdinal("SURNAME")),
										Name = reader.GetString(reader.GetOrdinal("NAME")),
										CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"))
									};
								}
								break;

							case 5: // COMPANY5

								iRequest.ObligedIdents[count] = new ctPersonIdentification();
								{
									var withBlock1 = iRequest.ObligedIdents[count];
									withBlock1.PersonTypeID = (sbyte) reader.GetByte(reader.GetOrdinal("PERSON_TYPE_ID"));
									withBlock1.Item = new ctPersonIdentificationCompany5
									{
										SNOU = reader.GetInt32(reader.GetOrdinal("SNOU")),
										Name = reader.GetString(reader.GetOrdinal("NAME")),
										CountryCode = reader.GetInt32(reader.GetOrdinal("COUNTRY_CODE"))
									};
								}
								break;
						}
					}

					reader.Close();

					s.Clear();
					// This is the same details query as in 105, with DESCRIBED_REVOKE_CAUSE added
					// as its first column.
					s.AppendLine("SELECT A.DESCRIBED_REVOKE_CAUSE, A.RECORD_ID,");
					s.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
					s.AppendLine("FROM LORVIRA_DETAILS A");
					s.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
					s.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID");

					withBlock.CommandText = s.ToString();

					withBlock.Parameters.Clear();
					withBlock.Parameters.Add("@REQUEST_ID", (object) iRequest.CaseIdent.RequestID);

					reader = withBlock.ExecuteReader();
					while (reader.Read())
					{
						// A NULL cause throws here. With several rows, the last row's cause is
						// kept.
						iRequest.DescribedRevokeCause =
							reader.GetString(reader.GetOrdinal("DESCRIBED_REVOKE_CAUSE"));
						iRequest.CaseIdent.RecordID = reader.GetInt32(reader.GetOrdinal("RECORD_ID"));
						LoadOriginalSender(ref iOriginalSender, reader);
					}

					reader.Close();

					// The transaction is committed only after every read has finished. An
					// exception earlier skips the commit and the close.
					withBlock.Transaction.Commit();
					withBlock.Dispose();
					localConnection.Close();

					return true;
				}
			}
		}
	}
}
