/*
 * Loads the stored details of a type-3 LORVIRA request from a Firebird database into the request
 * objects that are passed in. LoadMessageType3 opens a connection and a transaction, then runs two
 * queries, each matched through LORVIRA_REQUESTS by request ID and user ID. The first reads the
 * question and original-sender columns from LORVIRA_DETAILS, and the second reads one row of
 * person identification from LORVIRA_PERS_IDENT. The question and the obliged person's identity
 * are written onto the request, the sender columns are handed to LoadOriginalSender, and the reply
 * reference comes back in InReplyToList. The column-name constants tie the reader lookups to the
 * names selected in the SQL.
 */
namespace FenmeTec.LORVIRACommunication
{
    using FirebirdSql.Data.FirebirdClient;

    using Lorvira;

    /// <summary>
    /// Class covering connection to LORVIRA service.
    /// </summary>
    internal partial class LORVIRAConnector
    {
        #region Constants used in query whitch loads data from database for request type 3

        /// <summary>
        /// Constant QUESTION_COL.
        /// </summary>
        private const string QUESTION_COL = "QUESTION";

        #endregion

        #region Constants used in query whitch loads person identification from database

        /// <summary>
        /// Constant PERSON_TYPE_COL.
        /// </summary>
        private const string PERSON_TYPE_COL = "PERSON_TYPE_ID";

        /// <summary>
        /// Constant RC_COL.
        /// </summary>
        private const string RC_COL = "RC";

        /// <summary>
        /// Constant BORN_COL.
        /// </summary>
        private const string BORN_COL = "BIRTH_DATE";

        /// <summary>
        /// Constant ICO_COL.
        /// </summary>
        private const string ICO_COL = "ICO";

        /// <summary>
        /// Constant SURNAME_COL.
        /// </summary>
        private const string SURNAME_COL = "SURNAME";

        /// <summary>
        /// Constant NAME_COL.
        /// </summary>
        private const string NAME_COL = "NAME";

        /// <summary>
        /// Constant NR_COUNTRY_COL.
        /// </summary>
        private const string NR_COUNTRY_COL = "COUNTRY_CODE";

        /// <summary>
        /// Constant SNOU_COL.
        /// </summary>
        private const string SNOU_COL = "SNOU";

        #endregion

        /// <summary>
        /// Returns true once both queries have been read and the transaction committed. Any
        /// database or conversion error propagates as an exception after the finally block has
        /// released the reader, transaction, command and connection. If a query finds no row, the
        /// matching fields keep their previous values and InReplyToList stays empty.
        /// </summary>
        private bool LoadMessageType3(RequestOther iRequest, int iUserID, out Lorvira.WPA.ctSendingEnvelope.InReplyToType InReplyToList, Lorvira.WPA.ctOriginalSender iOriginalSender)
        {
            // The out parameter must be assigned on every path, so it starts as an empty list that
            // the second query may add to.
            InReplyToList = new Lorvira.WPA.ctSendingEnvelope.InReplyToType();      // Initialization

            // The connection is created before the try block, so if this call throws, the finally
            // block never runs. BeginTransaction below needs the connection to be open already.
            FbConnection DBConn = this.CreateAndOpenConnection();

            FbCommand DBComm = new FbCommand();
            // The reader and transaction start as null so the finally block can tell whether they
            // were ever created.
            FbTransaction DBTrans = null;
            FbDataReader DBReader = null;
            try
            {
            DBComm.Connection = DBConn;
            // Both selects run in one transaction, so they see the same state of LORVIRA_REQUESTS.
            DBTrans = DBComm.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            // Associate transaction with command.
            DBComm.Transaction = DBTrans;

            // One builder is reused for both statements, and it is emptied before the second one
            // is built.
            System.Text.StringBuilder SQLText = new System.Text.StringBuilder();
            SQLText.Clear();
            SQLText.AppendLine("SELECT A.QUESTION,");
            SQLText.AppendLine("       A.BAILIFF_CHANGE, A.ORIGINAL_BAILIFF_ID, A.ORIGINAL_RECORD_ID, A.ORIGINAL_CASE_ID, A.ORIGINAL_ASSIGNMENT_ID");
            SQLText.AppendLine("FROM LORVIRA_DETAILS A");
            SQLText.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            SQLText.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID AND B.USER_ID = @USER_ID");
            // ROWS 1 TO 1 is Firebird syntax that limits the result to the first row. The loop
            // below therefore runs at most once, even when several detail rows match.
            SQLText.AppendLine("ROWS 1 TO 1");
            DBComm.CommandText = SQLText.ToString();
            // The parameters are cleared before they are added, because the same command object
            // also runs the second query.
            DBComm.Parameters.Clear();
            // The request ID and user ID are bound as parameters instead of being written into the
            // SQL text.
            DBComm.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            DBComm.Parameters.Add("@USER_ID", iUserID);
            DBReader = DBComm.ExecuteReader();
            // With no matching row, this loop body never runs, so Question and the original sender
            // keep whatever values they already had.
            while (DBReader.Read())
            {
                iRequest.Question = DBReader.GetString(DBReader.GetOrdinal(QUESTION_COL));
                // The remaining selected columns are left to LoadOriginalSender, which receives
                // the reader positioned on the current row.
                this.LoadOriginalSender(ref iOriginalSender, DBReader);
            }
            // The reader must be closed before the shared command can execute the next statement.
            DBReader.Close();
            
            // The second statement uses the same join and filter, this time on the
            // person-identification table, and also selects the IN_REPLY_TO value.
            SQLText.Clear();
            SQLText.AppendLine("SELECT a.PERSON_TYPE_ID, a.RC, a.BIRTH_DATE, a.ICO, a.SURNAME, a.NAME, a.COUNTRY_CODE, a.SNOU, a.IN_REPLY_TO");
            SQLText.AppendLine("FROM LORVIRA_PERS_IDENT a");
            SQLText.AppendLine("JOIN LORVIRA_REQUESTS B ON B.JEDIN = A.LORVIRA_REQUESTS");
            SQLText.AppendLine("WHERE B.REQUEST_ID = @REQUEST_ID AND B.USER_ID = @USER_ID");
            SQLText.AppendLine("ROWS 1 TO 1");
            DBComm.CommandText = SQLText.ToString();
            DBComm.Parameters.Clear();
            DBComm.Parameters.Add("@REQUEST_ID", iRequest.CaseIdent.RequestID);
            DBComm.Parameters.Add("@USER_ID", iUserID);
            DBReader = DBComm.ExecuteReader();
            while (DBReader.Read())
            {
                // IN_REPLY_TO is looked up by a literal name rather than a constant. Each row read
                // adds one entry, so with ROWS 1 TO 1 the list holds at most one.
                InReplyToList.Add(DBReader.GetString(DBReader.GetOrdinal("IN_REPLY_TO")));

                // The person type chooses which identification shape is built. It is also stored,
                // narrowed to sbyte, as PersonTypeID.
                int PersonType = DBReader.GetInt32(DBReader.GetOrdinal(PERSON_TYPE_COL));
                
                // A type outside 1 to 5 matches no case, so ObligedIdent is left unchanged even
                // though the reply reference has already been added.
                switch (PersonType)
                {
                    // Type 1 uses RC, birth date, surname and name. A NULL BIRTH_DATE becomes the
                    // default DateTime value instead of raising an error.
                    case 1:
                        {
                            iRequest.ObligedIdent = new ctPersonIdentification
                            {
                                PersonTypeID = (sbyte)PersonType,
                                Item = new Lorvira.ctPersonIdentificationPerson1
                                {
                                    RC = DBReader.GetString(DBReader.GetOrdinal(RC_COL)),
                                    BirthDate = DBReader.IsDBNull(DBReader.GetOrdinal(BORN_COL)) ? new System.DateTime() : DBReader.GetDateTime(DBReader.GetOrdinal(BORN_COL)),
                                    Surname = DBReader.GetString(DBReader.GetOrdinal(SURNAME_COL)),
                                    Name = DBReader.GetString(DBReader.GetOrdinal(NAME_COL))
                                }
                            };
                            break;
                        }
                    // Type 2 adds ICO to the type 1 fields.
                    case 2:
                        {
                            iRequest.ObligedIdent = new ctPersonIdentification
                            {
                                PersonTypeID = (sbyte)PersonType,
                                Item = new Lorvira.ctPersonIdentificationPerson2
                                {
                                    RC = DBReader.GetString(DBReader.GetOrdinal(RC_COL)),
                                    BirthDate = DBReader.IsDBNull(DBReader.GetOrdinal(BORN_COL)) ? new System.DateTime() : DBReader.GetDateTime(DBReader.GetOrdinal(BORN_COL)),
                                    ICO = DBReader.GetString(DBReader.GetOrdinal(ICO_COL)),
                                    Surname = DBReader.GetString(DBReader.GetOrdinal(SURNAME_COL)),
                                    Name = DBReader.GetString(DBReader.GetOrdinal(NAME_COL))
                                }
                            };
                            break;
                        }
                    // Type 3 is a company identified by ICO, SNOU, name and country code, with no
                    // birth date.
                    case 3:
                        {
                            iRequest.ObligedIdent = new ctPersonIdentification
                            {
                                PersonTypeID = (sbyte)PersonType,
                                Item = new Lorvira.ctPersonIdentificationCompany3
                                {
                                    ICO = DBReader.GetString(DBReader.GetOrdinal(ICO_COL)),
                                    SNOU = DBReader.GetInt32(DBReader.GetOrdinal(SNOU_COL)),
                                    Name = DBReader.GetString(DBReader.GetOrdinal(NAME_COL)),
                                    CountryCode = DBReader.GetInt32(DBReader.GetOrdinal(NR_COUNTRY_COL))
                                }
                            };
                            break;
                        }
                    // Type 4 uses birth date, surname, name and country code, but no RC.
                    case 4:
                        {
                            iRequest.ObligedIdent = new ctPersonIdentification
                            {
                                PersonTypeID = (sbyte)PersonType,
                                Item = new Lorvira.ctPersonIdentificationPerson4
                                {
                                    BirthDate = DBReader.IsDBNull(DBReader.GetOrdinal(BORN_COL)) ? new System.DateTime() : DBReader.GetDateTime(DBReader.GetOrdinal(BORN_COL)),
                                    Surname = DBReader.GetString(DBReader.GetOrdinal(SURNAME_COL)),
                                    Name = DBReader.GetString(DBReader.GetOrdinal(NAME_COL)),
                                    CountryCode = DBReader.GetInt32(DBReader.GetOrdinal(NR_COUNTRY_COL))
                                }
                            };
                            break;
                        }
                    // Type 5 is a company without ICO, identified by SNOU, name and country code.
                    case 5:
                        {
                            iRequest.ObligedIdent = new ctPersonIdentification
                            {
                                PersonTypeID = (sbyte)PersonType,
                                Item = new Lorvira.ctPersonIdentificationCompany5
                                {
                                    SNOU = DBReader.GetInt32(DBReader.GetOrdinal(SNOU_COL)),
                                    Name = DBReader.GetString(DBReader.GetOrdinal(NAME_COL)),
                                    CountryCode = DBReader.GetInt32(DBReader.GetOrdinal(NR_COUNTRY_COL))
                                }
                            };
                            break;
                        }
                }
            }
            // The reader is closed before Commit. The finally block closes it again, since the
            // variable still refers to it.
            DBReader.Close();
            // Commit ends the read transaction. If an exception occurs before this line, the
            // transaction is never committed and is only disposed in the finally block.
            DBTrans.Commit();
            return true;
            }
            finally
            {
                // This block runs both on success and on exceptions. It releases the reader, then
                // the transaction, then the command, and closes the connection last.
                if (DBReader != null)
                {
                    DBReader.Close();
                }
                if (DBTrans != null)
                {
                    DBTrans.Dispose();
                }
                DBComm.Dispose();
                DBConn.Close();
            }
        }

    }
}
