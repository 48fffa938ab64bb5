/*
 * Turns decrypted LORVIRA XML replies into typed objects and writes their contents into the
 * Firebird database. The XML parsers pick a byte encoding from the message's declared encoding and
 * deserialize with XmlSerializer. Type 2 (account) replies flow from SaveResponse2 or
 * SaveResponseDetailsByRequestID into SaveResponseComplex. That method copies the matching request
 * into a temporary table and upserts one LORVIRA_RESPONSES_TEMP row per returned account; the
 * caller then stamps LORVIRA_REQUESTS_TEMP with the envelope and a STAV code. Type 3 replies go
 * through SaveResponse3, and payment summaries are upserted by period and by request/case pair,
 * each database step opening, committing and closing its own connection.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace FenmeTec.LORVIRACommunication
{
    partial class LORVIRAConnector
    {
        /// <summary>
        /// Deserializes a decrypted message into a PNNewOrder, reading it through an in-memory byte
        /// stream instead of from the string directly.
        /// </summary>
        private Lorvira.PNNewOrder ParsePNNewOrder(string DecryptedMsg)
        {
            byte[] b2;

            // The match is case-insensitive because of ToLower, so a declaration written as
            // encoding="UTF-8" also selects UTF-8, while single quotes or spaces around the equals
            // sign fall through to UTF-16.
            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                b2 = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                // Any message without that exact UTF-8 declaration is turned into UTF-16 bytes, so
                // the byte stream the reader sees agrees with a UTF-16 declaration or with none.
                b2 = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }

            // A new serializer is built on every call, and Deserialize throws if the XML does not
            // match the PNNewOrder shape, with no catch here.
            XmlSerializer ser = new XmlSerializer(typeof(Lorvira.PNNewOrder));
            MemoryStream stream = new MemoryStream(b2);
            // With XmlResolver set to null, the reader does not fetch external DTDs or entities
            // named in the message.
            XmlReader xrdr = new XmlTextReader(stream) { XmlResolver = null };
            Lorvira.PNNewOrder ro;
            ro = (Lorvira.PNNewOrder)ser.Deserialize(xrdr);
            return ro;
        }

        /// <summary>
        /// Same byte-encoding choice and deserialization as ParsePNNewOrder, producing a
        /// PNRepeatedOrder instead.
        /// </summary>
        private Lorvira.PNRepeatedOrder ParsePNRepeatedOrder(string DecryptedMsg)
        {
            byte[] b2;

            if (DecryptedMsg.ToLower().Contains("encoding=\"utf-8\""))
            {
                b2 = System.Text.Encoding.GetEncoding("utf-8").GetBytes(DecryptedMsg);
            }
            else
            {
                b2 = System.Text.Encoding.GetEncoding("utf-16").GetBytes(DecryptedMsg);
            }

            XmlSerializer ser = new XmlSerializer(typeof(Lorvira.PNRepeatedOrder));
            MemoryStream stream = new MemoryStream(b2);
            XmlReader xrdr = new XmlTextReader(stream) { XmlResolver = null };
            Lorvira.PNRepeatedOrder ro;
            ro = (Lorvira.PNRepeatedOrder)ser.Deserialize(xrdr);
            return ro;
        }

        /// <summary>
        /// Stanovi typy osob - FO = 0, SZ = 1, PO = 2, ZA = 3, OS = 4, COMPANY = 5
        /// </summary>
        /// <param name="PravnaForma"></param>
        /// <param name="RC"></param>
        /// <param name="DN"></param>
        /// <param name="ICO"></param>
        /// <param name="CountryCode"></param>
        /// <returns></returns>
        private int DetectPersonType(int PravnaForma, string RC, DateTime DN, string ICO, int CountryCode)
        {
            // Zero is the fallback for every path that sets nothing else, for example a
            // PravnaForma 2 company in country 703 whose ICO is empty.
            int result = 0;

            // PravnaForma 2 is handled as a company and every other value as a person. For
            // companies, CountryCode 703 is the one country checked for a non-empty ICO; any other
            // country yields 5 without further checks.
            if (PravnaForma == 2)
            {
                ////Company - verify by ICO and country
                if (CountryCode == 703)
                {
                    // Only a non-empty ICO upgrades a 703 company to 3, so a 703 company without
                    // ICO keeps 0.
                    if (ICO != string.Empty)
                    {
                        result = 3; //ZA
                    }
                }
                else
                {
                    // Foreign companies get 5 without looking at ICO, RC or DN.
                    result = 5; //COMPANY
                }
            }
            else
            {
                ////Person - verify by RC and country
                if (CountryCode == 703)
                {
                    // A 703 person with an empty RC keeps 0, whatever PravnaForma or ICO are.
                    if (RC != string.Empty)
                    {
                        if (PravnaForma == 1)
                        {
                            // The RC test repeats the outer one, so in effect only ICO decides
                            // here. For example PravnaForma 1, country 703, RC and ICO both filled
                            // gives 2; the same with an empty ICO gives 0.
                            if (ICO != string.Empty && RC != string.Empty)
                            {
                                result = 2; //PO
                            }
                        }
                        else
                        {
                            result = 1; //SZ
                        }
                    }
                }
                else if (DN != default(DateTime))
                {
                    // A person outside 703 is classified only by having a birth date other than
                    // default(DateTime); RC and ICO are ignored, and a missing date leaves 0.
                    result = 4; //OS
                }
            }

            // Outcomes by trace: (2, 703, ICO set) → 3; (2, other country) → 5; (1, 703, RC and
            // ICO set) → 2; (0, 703, RC set) → 1; (0, other country, DN set) → 4.
            return result;
        }

        /// <summary>
        /// Stores a parsed account reply for one request in a single transaction. The return value
        /// tells whether the request (REQUEST_ID plus USER_ID) exists. HasAccount tells whether at
        /// least one account row was written.
        /// </summary>
        private bool SaveResponseComplex(int LorviraRequestsId, Lorvira.ResponseComplex Response, int SenderID, out bool HasAccount)
        {
            // The out parameter is set before any database work, so it still reads false when no
            // request matches or the accounts array is null or empty.
            HasAccount = false;
            var requestId = 0;

            // Each call opens its own connection and transaction. Its writes are therefore
            // committed before the caller's later LORVIRA_REQUESTS_TEMP update, which runs in a
            // separate transaction.
            FbConnection localFBConnection = CreateAndOpenConnection();
            FbCommand tmpFBCommand = new FbCommand();
            tmpFBCommand.Connection = localFBConnection;
            FbTransaction tmpFBTransaction = tmpFBCommand.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            tmpFBCommand.Transaction = tmpFBTransaction;

            // The value passed as @JEDIN is compared with REQUEST_ID. The JEDIN column read back
            // is a different key, and it is what the response rows use.
            tmpFBCommand.CommandText = "SELECT FIRST 1 JEDIN FROM LORVIRA_REQUESTS WHERE REQUEST_ID = @JEDIN AND USER_ID = @USER_ID";
            tmpFBCommand.Parameters.Clear();
            tmpFBCommand.Parameters.Add("@JEDIN", LorviraRequestsId);
            tmpFBCommand.Parameters.Add("@USER_ID", SenderID);
            // The reader runs inside the same transaction as the inserts that follow and is closed
            // before the command text is replaced.
            FbDataReader DataReader = tmpFBCommand.ExecuteReader();
            var RecordExist = false;

            while (DataReader.Read())
            {
                requestId = DataReader.GetInt32(0);
                RecordExist = true;
                // Only the first matching request is used. Its JEDIN becomes LORVIRA_REQUEST for every
                // account row.
                break;
            }
            DataReader.Close();

            // When no request matches, nothing is copied or inserted, but the empty transaction is
            // still committed below and false is returned.
            if (RecordExist)
            {
                // spracuj iba v pripade, ze je v databaze request s pozadovanym JEDIN
                lorvira.Log.LogIt("SaveResponseComplex", "Moving request to temporary table - LORVIRA_REQUESTS.REQUEST_ID = " + LorviraRequestsId.ToString() + " SenderID = " + SenderID.ToString());
                // najskor presun request do temporary table v ISFIBe
                tmpFBCommand.CommandText = "EXECUTE PROCEDURE SP_LORVIRA_REQUESTS_COPY_TO_TMP(@JEDIN, @USER_ID)";
                // The stored procedure is called before any response row is written. The caller's
                // later UPDATE of LORVIRA_REQUESTS_TEMP therefore relies on this copy having
                // placed the request there.
                tmpFBCommand.Parameters.Clear();
                tmpFBCommand.Parameters.Add("@JEDIN", LorviraRequestsId);
                tmpFBCommand.Parameters.Add("@USER_ID", SenderID);
                tmpFBCommand.ExecuteNonQuery();

                // save response complex info into LORVIRA_RESPONSES_TEMP
                tmpFBCommand.CommandText = "UPDATE OR INSERT INTO LORVIRA_RESPONSES_TEMP (LORVIRA_REQUEST, ACCOUNTEXISTS, NOTE, SURNAME, NAME, STREET, CITY, ZIP, ICO, SNOU, DATEVALID, BANKCODE, DATECREATED, BALANCETOTAL, BALANCEDISPONIBLE, BALANCERESERVED, CURRENCY, ACCOUNTTYPE, NOTEACCOUNT, ACCOUNTNUMBER) VALUES (@LORVIRA_REQUEST, @ACCOUNTEXISTS, @NOTE, @SURNAME, @NAME, @STREET, @CITY, @ZIP, @ICO, @SNOU, @DATEVALID, @BANKCODE, @DATECREATED, @BALANCETOTAL, @BALANCEDISPONIBLE, @BALANCERESERVED, @CURRENCY, @ACCOUNTTYPE, @NOTEACCOUNT, @ACCOUNTNUMBER) MATCHING (LORVIRA_REQUEST, ACCOUNTNUMBER, DATECREATED)";
                // A null accounts array skips the loop entirely. An empty array also writes
                // nothing, and HasAccount stays false either way.
                if (Response.AccountsInfo.Accounts != null)    // na akejkolvek banke existuje ucet
                {
                    // One upsert per account, reusing one command. Rows are matched on
                    // LORVIRA_REQUEST, ACCOUNTNUMBER and DATECREATED, so receiving the same reply
                    // again updates those rows instead of duplicating them.
                    for (var i = 0; i < Response.AccountsInfo.Accounts.Length; i++)
                    {
                        // Setting the flag inside the loop is what makes it true only when at
                        // least one account is present.
                        HasAccount = true;
                        // Parameters are cleared for each account because the same command object
                        // and SQL are reused for every row.
                        tmpFBCommand.Parameters.Clear();
                        tmpFBCommand.Parameters.Add("@LORVIRA_REQUEST", requestId);
                        tmpFBCommand.Parameters.Add("@ACCOUNTEXISTS", true);
                        //NOTE
                        if (Response.AccountsInfo.Note != null)
                        {
                            // The note belongs to the whole reply, not to one account, so every
                            // account row of the reply carries the same NOTE text, cut to 255
                            // characters.
                            tmpFBCommand.Parameters.Add("@NOTE", Common.SafeSubstring(Response.AccountsInfo.Note, 0, 255));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@NOTE", string.Empty);
                        }
                        //SURNAME
                        if (Response.AccountsInfo.Accounts[i].Surname != null)
                        {
                            tmpFBCommand.Parameters.Add("@SURNAME", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].Surname, 0, 75));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@SURNAME", string.Empty);
                        }
                        //NAME 
                        if (Response.AccountsInfo.Accounts[i].Item1ElementName == Lorvira.Item1ChoiceType.CompanyName && Response.AccountsInfo.Accounts[i].Item1 != null)
                        {
                            // Which XML choice filled Item1 decides the length limit. Company
                            // names get 250 characters after being passed through
                            // AssureValidWin1250; person names get 55 without that step.
                            tmpFBCommand.Parameters.Add("@NAME", Common.SafeSubstring(Common.AssureValidWin1250(Response.AccountsInfo.Accounts[i].Item1), 0, 250));
                        }
                        else if (Response.AccountsInfo.Accounts[i].Item1ElementName == Lorvira.Item1ChoiceType.PersonName && Response.AccountsInfo.Accounts[i].Item1 != null)
                        {
                            tmpFBCommand.Parameters.Add("@NAME", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].Item1, 0, 55));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@NAME", string.Empty);
                        }
                        //STREET
                        if (Response.AccountsInfo.Accounts[i].Street != null)
                        {
                            tmpFBCommand.Parameters.Add("@STREET", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].Street, 0, 50));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@STREET", string.Empty);
                        }
                        //CITY
                        if (Response.AccountsInfo.Accounts[i].City != null)
                        {
                            tmpFBCommand.Parameters.Add("@CITY", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].City, 0, 50));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@CITY", string.Empty);
                        }
                        //ZIP
                        if (Response.AccountsInfo.Accounts[i].ZIP != null)
                        {
                            // Spaces are removed before cutting to five characters, so "811 01" is
                            // stored as "81101".
                            tmpFBCommand.Parameters.Add("@ZIP", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].ZIP.Replace(" ", string.Empty), 0, 5));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@ZIP", string.Empty);
                        }
                        //ICO
                        if (Response.AccountsInfo.Accounts[i].ICO != null)
                        {
                            tmpFBCommand.Parameters.Add("@ICO", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].ICO, 0, 8));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@ICO", string.Empty);
                        }
                        //SNOU
                        if (Response.AccountsInfo.Accounts[i].SNOU != 0)
                        {
                            // A zero SNOU is treated as absent, and the parameter is given null
                            // instead of 0.
                            tmpFBCommand.Parameters.Add("@SNOU", Response.AccountsInfo.Accounts[i].SNOU);
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@SNOU", null);
                        }
                        //DATEVALID                    
                        tmpFBCommand.Parameters.Add("@DATEVALID", Response.AccountsInfo.Accounts[i].DateValid);
                        //BANKCODE
                        tmpFBCommand.Parameters.Add("@BANKCODE", null);
                        //DATECREATED
                        tmpFBCommand.Parameters.Add("@DATECREATED", Response.AccountsInfo.DateCreated);
                        //BALANCETOTAL
                        tmpFBCommand.Parameters.Add("@BALANCETOTAL", Response.AccountsInfo.Accounts[i].BalanceTotal);
                        //BALANCEDISPONIBLE + BALANCERESERVED
                        if (Response.AccountsInfo.Accounts[i].ItemElementName == Lorvira.ItemChoiceType.BalanceDisponible)
                        {
                            // ItemElementName says whether the single Item value is the disposable
                            // balance or the reserved balance. The value goes into the matching
                            // column, and the other parameter is given FbDbType.Array.
                            tmpFBCommand.Parameters.Add("@BALANCEDISPONIBLE", Response.AccountsInfo.Accounts[i].Item);
                            tmpFBCommand.Parameters.Add("@BALANCERESERVED", FbDbType.Array);
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@BALANCEDISPONIBLE", FbDbType.Array);
                            tmpFBCommand.Parameters.Add("@BALANCERESERVED", Response.AccountsInfo.Accounts[i].Item);
                        }
                        //CURRENCY
                        if (Response.AccountsInfo.Accounts[i].Currency != null)
                        {
                            tmpFBCommand.Parameters.Add("@CURRENCY", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].Currency, 0, 5));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@CURRENCY", string.Empty);
                        }
                        //ACCOUNTTYPE
                        if (Response.AccountsInfo.Accounts[i].AccountType != null)
                        {
                            tmpFBCommand.Parameters.Add("@ACCOUNTTYPE", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].AccountType, 0, 20));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@ACCOUNTTYPE", string.Empty);
                        }
                        //NOTEACCOUNT
                        if (Response.AccountsInfo.Accounts[i].Note != null)
                        {
                            tmpFBCommand.Parameters.Add("@NOTEACCOUNT", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].Note, 0, 255));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@NOTEACCOUNT", string.Empty);
                        }
                        //ACCOUNTNUMBER
                        if (Response.AccountsInfo.Accounts[i].AccountNumber != null)
                        {
                            // The number is cut to 50 characters first and leading zeros are
                            // stripped afterwards, so "0000123456" becomes "123456". This stripped
                            // form is also part of the MATCHING key.
                            tmpFBCommand.Parameters.Add("@ACCOUNTNUMBER", Common.SafeSubstring(Response.AccountsInfo.Accounts[i].AccountNumber, 0, 50).TrimStart(new char[] { '0' }));
                        }
                        else
                        {
                            tmpFBCommand.Parameters.Add("@ACCOUNTNUMBER", string.Empty);
                        }

                        // Each account row is executed in the same transaction, so a failure on
                        // any row throws past the commit below.
                        tmpFBCommand.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                lorvira.Log.LogIt("SaveResponseComplex - skipped", "There is no record with LORVIRA_REQUESTS.REQUEST_ID = " + LorviraRequestsId.ToString());
            }

            // The commit comes after both branches, so a found request with all its account rows
            // is saved together.
            tmpFBCommand.Transaction.Commit();
            tmpFBCommand.Dispose();

            localFBConnection.Close();

            // The caller uses this flag to decide whether to go on updating the temporary request
            // row.
            return RecordExist;
        }

        /// <summary>
        /// Verzia ukladania response.
        /// </summary>
        /// <param name="DecryptedMsg"></param>
        /// <param name="LorviraRequestsId"></param>
        /// <param name="Typ"></param>
        /// <param name="MsgId"></param>
        /// <param name="SenderOrganisationID"></param>
        private bool SaveResponseDetails(string DecryptedMsg, int LorviraRequestsId, int Typ, string MsgId, int SenderOrganisationID)
        {
            // Only types 2 and 3 are routed; any other Typ is ignored. True is returned regardless
            // of what the called method reported.
            switch (Typ)
            {
                case 2:
                    SaveResponse2(DecryptedMsg, LorviraRequestsId, Typ, MsgId, SenderOrganisationID);
                    break;
                case 3:
                    SaveResponse3(DecryptedMsg, LorviraRequestsId, Typ, MsgId, SenderOrganisationID);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Dokoncenie ukladania response 2 pre novy layout
        /// </summary>
        /// <param name="DecryptedMsg"></param>
        /// <param name="LorviraRequestsId"></param>
        /// <param name="Typ"></param>
        /// <param name="MsgId"></param>
        /// <param name="SenderID"></param>
        private bool SaveResponse2(string DecryptedMsg, int LorviraRequestsId, int Typ, string MsgId, int SenderID)
        {
            // The flag is filled through SaveResponseComplex's out parameter and decides both STAV
            // and whether the request is marked as processed.
            var ExistsAccount = false;
            // Rozparsujem odpoved
            var Response = ParseResponseComplex(DecryptedMsg);
            // When the request does not exist, nothing further is written and false is returned.
            // Otherwise the temp row prepared by SaveResponseComplex is updated in a second,
            // separate transaction.
            if (SaveResponseComplex(LorviraRequestsId, Response, SenderID, out ExistsAccount))
            {
                // This is a separate connection from the one SaveResponseComplex used. The account
                // rows are therefore already committed even if this update fails.
                FbConnection localFBConnection = CreateAndOpenConnection();

                FbCommand tmpDBcmd = new FbCommand();
                tmpDBcmd.Connection = localFBConnection;
                FbTransaction tmpFBTransaction = tmpDBcmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
                tmpDBcmd.Transaction = tmpFBTransaction;

                //ulozim celu odpoved, oznacim ako spracovanu a nastavim timestamp
                System.Text.UTF8Encoding u = new System.Text.UTF8Encoding();

                // AppendLine puts each fragment on its own line, which keeps the optional
                // SPRACOVANA clause and the WHERE clause separated by whitespace in the final SQL.
                var sbCommand = new StringBuilder();
                sbCommand.Clear();
                sbCommand.AppendLine("UPDATE LORVIRA_REQUESTS_TEMP SET ENVELOPE = @ENVELOPE, STAV = @STAV, RESPONSE_MSG_ID = @RESPONSE_MSG_ID, RETRIEVE_AGAIN = 0, MSG_STATUS = NULL, MSG_DESC = NULL");
                // Both operands are bool, so & acts as a logical AND. A negative reply is marked
                // SPRACOVANA = 1 only when MarkNegativeAsDone is set as well; positive replies are
                // never marked here.
                if (!ExistsAccount & MarkNegativeAsDone)
                {
                    sbCommand.AppendLine(", SPRACOVANA = 1");
                }
                // The WHERE clause uses the same REQUEST_ID and USER_ID pair that
                // SaveResponseComplex passed to SP_LORVIRA_REQUESTS_COPY_TO_TMP.
                sbCommand.AppendLine("WHERE REQUEST_ID = @JEDIN AND USER_ID = @USER_ID");
                tmpDBcmd.CommandText = sbCommand.ToString();

                tmpDBcmd.Parameters.Clear();
                // The whole decrypted message is stored as UTF-8 bytes, whatever encoding its XML
                // declaration names.
                tmpDBcmd.Parameters.Add("@ENVELOPE", u.GetBytes(DecryptedMsg));
                // STAV is 2 when at least one account row was written and -1 otherwise.
                // RETRIEVE_AGAIN, MSG_STATUS and MSG_DESC are reset in the same statement.
                if (ExistsAccount)
                {
                    tmpDBcmd.Parameters.Add("@STAV", 2);//STAV = 2 ked je ucet najdeny
                }
                else
                {
                    tmpDBcmd.Parameters.Add("@STAV", -1);//STAV = -1 ked nie je ucet najdeny
                }
                tmpDBcmd.Parameters.Add("@JEDIN", LorviraRequestsId);
                tmpDBcmd.Parameters.Add("@USER_ID", SenderID);
                tmpDBcmd.Parameters.Add("@RESPONSE_MSG_ID", MsgId);

                tmpDBcmd.ExecuteNonQuery();

                tmpDBcmd.Transaction.Commit();
                tmpDBcmd.Dispose();

                localFBConnection.Close();

                // True here means the request existed and its temp row was updated.
                return true;
            }
            // Reached only when SaveResponseComplex found no matching request.
            return false;
        }
        
        /// <summary>
        /// Dokoncenie ukladania response 3 pre novy layout
        /// </summary>
        /// <param name="DecryptedMsg"></param>
        /// <param name="LorviraRequestsId"></param>
        /// <param name="Typ"></param>
        /// <param name="MsgId"></param>
        /// <param name="iUserID"></param>
        private bool SaveResponse3(string DecryptedMsg, int LorviraRequestsId, int Typ, string MsgId, int iUserID)
        {
            // Unlike type 2, this path does not check first that the request exists. The procedure
            // and both UPDATEs simply affect no rows when nothing matches.
            lorvira.Log.LogIt("SaveResponse3", "LORVIRA_REQUESTS.REQUEST_ID = " + LorviraRequestsId.ToString() + " Typ = " + Typ.ToString() + " MsgId = " + MsgId + " UserID = " + iUserID.ToString());
            FbConnection localFBConnection = CreateAndOpenConnection();
            FbCommand tmpDBcmd = new FbCommand();
            tmpDBcmd.Connection = localFBConnection;
            FbTransaction tmpFBTransaction = tmpDBcmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            tmpDBcmd.Transaction = tmpFBTransaction;

            // The reply is parsed after the transaction has started. A parse exception escapes
            // before any statement runs, leaving the transaction uncommitted.
            var Response = ParseResponseOther(DecryptedMsg);    //Rozparsujem odpoved
            
            // The copy into LORVIRA_REQUESTS_TEMP has to run before the UPDATE below, which
            // targets that table.
            tmpDBcmd.CommandText = "EXECUTE PROCEDURE SP_LORVIRA_REQUESTS_COPY_TO_TMP(@JEDIN, @USER_ID)";
            tmpDBcmd.Parameters.Clear();
            tmpDBcmd.Parameters.Add("@JEDIN", LorviraRequestsId);
            tmpDBcmd.Parameters.Add("@USER_ID", iUserID);
            tmpDBcmd.ExecuteNonQuery();
            
            //ulozim response do temp table LORVIRA_REQUESTS_TEMP
            tmpDBcmd.CommandText = "UPDATE LORVIRA_REQUESTS_TEMP SET ENVELOPE = @ENVELOPE, STAV = @STAV, RESPONSE_MSG_ID = @RESPONSE_MSG_ID, RETRIEVE_AGAIN = 0 WHERE REQUEST_ID = @JEDIN AND USER_ID = @USER_ID AND TYP = 3";
            // The envelope is stored as UTF-8 bytes, as in the type 2 path, and STAV is fixed at 3
            // for every type 3 reply.
            System.Text.UTF8Encoding u = new System.Text.UTF8Encoding();
            tmpDBcmd.Parameters.Clear();
            tmpDBcmd.Parameters.Add("@ENVELOPE", u.GetBytes(DecryptedMsg));
            // The TYP = 3 filter in the WHERE clause limits the update to type 3 rows of this
            // request and user.
            tmpDBcmd.Parameters.Add("@STAV", 3);
            tmpDBcmd.Parameters.Add("@JEDIN", LorviraRequestsId);
            tmpDBcmd.Parameters.Add("@USER_ID", iUserID);
            tmpDBcmd.Parameters.Add("@RESPONSE_MSG_ID", MsgId);
            tmpDBcmd.ExecuteNonQuery();
            //Ulozim obsah odpovede do tabulky LORVIRA_DETAILS -v query bol inak pouzity UPDATE OR INSERT INTO, ale to nemoze byt pouzite pri neunikatnom indexe
            tmpDBcmd.CommandText = "UPDATE LORVIRA_DETAILS SET ANSWER=@ANSWER, DATE_CREATED=@DATE_CREATED WHERE LORVIRA_REQUESTS = (SELECT JEDIN FROM LORVIRA_REQUESTS WHERE REQUEST_ID = @JEDIN AND USER_ID = @USER_ID AND TYP = 3 ROWS 1 TO 1)";
            tmpDBcmd.Parameters.Clear();
            // The LORVIRA_DETAILS rows are found through a subquery returning the first JEDIN of
            // the type 3 request (ROWS 1 TO 1). Only rows that already exist are updated.
            tmpDBcmd.Parameters.Add("@ANSWER", Response.Answer);
            tmpDBcmd.Parameters.Add("@DATE_CREATED", Response.DateCreated);
            tmpDBcmd.Parameters.Add("@JEDIN", LorviraRequestsId);
            tmpDBcmd.Parameters.Add("@USER_ID", iUserID);
            tmpDBcmd.ExecuteNonQuery();

            // The temp-table copy, the envelope update and the details update are committed
            // together as one transaction.
            tmpDBcmd.Transaction.Commit();
            tmpDBcmd.Dispose();

            localFBConnection.Close();

            return true;
        }
        
        /// <summary>
        /// Unlike SaveResponse2, the request id is taken from the reply itself
        /// (CaseIdent.RequestID) rather than passed in. Only Typ 2 is parsed.
        /// </summary>
        private bool SaveResponseDetailsByRequestID(string DecryptedMsg, int Typ, int SenderID)
        {
            // This connection and transaction stay open while SaveResponseComplex runs on its own
            // connection. That method's writes are committed before this transaction's UPDATE
            // executes.
            FbConnection localFBConnection = CreateAndOpenConnection();

            FbCommand tmpDBcmd = new FbCommand();
            tmpDBcmd.Connection = localFBConnection;
            FbTransaction tmpFBTransaction = tmpDBcmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            tmpDBcmd.Transaction = tmpFBTransaction;
            
            var ExistsAccount = false;
            var RecordExist = false;
            var RequestID = 0;
                        
            // For any other Typ nothing is parsed, RequestID stays 0, and the UPDATE below targets
            // REQUEST_ID 0 with STAV -1 before false is returned.
            if (Typ == 2)
            {
                Lorvira.ResponseComplex Response = ParseResponseComplex(DecryptedMsg);    //Rozparsujem odpoved
                lorvira.Log.LogIt("SaveResponseDetailsByRequestID", "Response Complex message was parsed successfully");
                RequestID = Response.CaseIdent.RequestID;
                // SaveResponseComplex performs the copy into LORVIRA_REQUESTS_TEMP that the
                // following UPDATE depends on.
                RecordExist = SaveResponseComplex(RequestID, Response, SenderID, out ExistsAccount);
            }

            //ulozim celu odpoved, vypoctam STAV a nastavim timestamp
            tmpDBcmd.CommandText = "UPDATE LORVIRA_REQUESTS_TEMP SET ENVELOPE=@ENVELOPE, STAV=@STAV WHERE REQUEST_ID=@REQUEST_ID AND USER_ID = @USER_ID";
            // The UPDATE runs even when no request was found. It then matches no copied row, and
            // only the returned flag shows the miss.
            System.Text.UTF8Encoding u = new System.Text.UTF8Encoding();

            tmpDBcmd.Parameters.Clear();
            tmpDBcmd.Parameters.Add("@ENVELOPE", u.GetBytes(DecryptedMsg));
            // Same STAV rule as SaveResponse2, 2 for found accounts and -1 otherwise, but here no
            // response message id is stored and RETRIEVE_AGAIN is not reset.
            if (ExistsAccount)
            {
                tmpDBcmd.Parameters.Add("@STAV", 2);//STAV = 2 ked je ucet najdeny
            }
            else
            {
                tmpDBcmd.Parameters.Add("@STAV", -1);//STAV = -1 ked nie je ucet najdeny
            }
            tmpDBcmd.Parameters.Add("@REQUEST_ID", RequestID);
            tmpDBcmd.Parameters.Add("@USER_ID", SenderID);
            tmpDBcmd.ExecuteNonQuery();

            tmpDBcmd.Transaction.Commit();
            tmpDBcmd.Dispose();
            localFBConnection.Close();

            // The result reflects only whether the request existed, not whether the UPDATE changed
            // a row.
            return RecordExist;
        }

        /// <summary>
        /// Upserts one monthly payment header keyed by PERIOD and one item row per priced case
        /// keyed by REQUEST_ID and CASE_ID. All database errors are logged instead of rethrown.
        /// </summary>
        private bool SavePaymentSummaryToDB(Lorvira.PaymentSummary paymentSummary)
        {
            try
            {
                FbConnection localFBConnection = CreateAndOpenConnection();

                FbCommand tmpDBcmd = new FbCommand();
                tmpDBcmd.Connection = localFBConnection;
                tmpDBcmd.Transaction = tmpDBcmd.Connection.BeginTransaction(GetDefaultTransactionBehavior());

                // Zero means the period is not stored yet. This relies on the generator never
                // returning 0 for an existing row.
                var call_id = 0;

                //kontrola, ci je v databaze dany zaznam podla periody a zoberieme JEDIN
                tmpDBcmd.CommandText = "SELECT FIRST 1 JEDIN FROM LORVIRA_PAYMENTS WHERE PERIOD=@PERIOD";
                tmpDBcmd.Parameters.Clear();
                tmpDBcmd.Parameters.Add("@PERIOD", paymentSummary.Period);
                FbDataReader DataReader = tmpDBcmd.ExecuteReader();
                // FIRST 1 limits the reader to one row, so the loop takes at most one JEDIN.
                while (DataReader.Read())
                {
                    call_id = DataReader.GetInt32(0);
                }
                DataReader.Close();

                // A new JEDIN is drawn from the LORVIRA_PAYMENTS_ID generator only when the period is
                // not yet stored.
                if (call_id == 0)
                {
                    //generujem JEDIN
                    tmpDBcmd.CommandText = "SELECT GEN_ID(LORVIRA_PAYMENTS_ID,1) FROM RDB$DATABASE";
                    // The generator value is taken before the upsert and used as JEDIN only when
                    // the row is inserted. Generators are not rolled back, so a failed save leaves
                    // a gap in the sequence.
                    tmpDBcmd.Parameters.Clear();
                    DataReader = tmpDBcmd.ExecuteReader();
                    while (DataReader.Read())
                    {
                        call_id = DataReader.GetInt32(0);
                    }
                    DataReader.Close();
                }
                //ulozim zaznam pre platby
                tmpDBcmd.CommandText = "UPDATE OR INSERT INTO LORVIRA_PAYMENTS(JEDIN,PERIOD, TOTAL_AMOUNT, TOTAL_VAT, TOTAL_AMOUNTINCLVAT) VALUES (@JEDIN, @PERIOD, @TOTAL_AMOUNT, @TOTAL_VAT, @TOTAL_AMOUNTINCLVAT) MATCHING (PERIOD)";
                // MATCHING (PERIOD) makes a repeated summary for the same period overwrite the
                // totals of the existing row.
                tmpDBcmd.Parameters.Clear();
                tmpDBcmd.Parameters.Add("@JEDIN", call_id);
                tmpDBcmd.Parameters.Add("@PERIOD", paymentSummary.Period);
                tmpDBcmd.Parameters.Add("@TOTAL_AMOUNT", paymentSummary.TotalPayment.Amount);
                tmpDBcmd.Parameters.Add("@TOTAL_VAT", paymentSummary.TotalPayment.VAT);
                tmpDBcmd.Parameters.Add("@TOTAL_AMOUNTINCLVAT", paymentSummary.TotalPayment.AmountInclVAT);
                tmpDBcmd.ExecuteNonQuery();

                // The price amounts sit on the price group, not on the item. Every item in a group
                // is stored with the same AMOUNT, VAT and AMOUNT_INCL_VAT.
                foreach (Lorvira.PaymentSummaryPriceGroup PriceGroup in paymentSummary.PriceGroups)
                {
                    decimal Amount = PriceGroup.ItemPrice.Amount;
                    decimal VAT = PriceGroup.ItemPrice.VAT;
                    decimal AmountInclVAT = PriceGroup.ItemPrice.AmountInclVAT;

                    // ulozim zaznam v polozkach pre platby
                    foreach (Lorvira.PaymentSummaryPriceGroupItem PriceGroupItem in PriceGroup.Items)
                    {
                        string CaseID = PriceGroupItem.CaseID;
                        DateTime DateReceived = PriceGroupItem.DateReceived;
                        int ID = PriceGroupItem.ID;
                        int RequestID = PriceGroupItem.RequestID;

                        // Reset for every item so that one item's JEDIN is never reused for the
                        // next.
                        var call_id_item = 0;
                        //kontrola, ci je v databaze dany zaznam podla request_id a case_id a zoberieme JEDIN
                        tmpDBcmd.CommandText = "SELECT FIRST 1 JEDIN FROM LORVIRA_PAYMENTS_ITEMS WHERE REQUEST_ID=@REQUEST_ID AND CASE_ID=@CASE_ID";
                        tmpDBcmd.Parameters.Clear();
                        tmpDBcmd.Parameters.Add("@REQUEST_ID", RequestID);
                        tmpDBcmd.Parameters.Add("@CASE_ID", CaseID);
                        DataReader = tmpDBcmd.ExecuteReader();
                        while (DataReader.Read())
                        {
                            call_id_item = DataReader.GetInt32(0);
                        }
                        DataReader.Close();

                        // The same look-up-or-generate pattern as the header, here against
                        // LORVIRA_PAYMENTS_ITEMS_ID.
                        if (call_id_item == 0)
                        {
                            //generujem JEDIN
                            tmpDBcmd.CommandText = "SELECT GEN_ID(LORVIRA_PAYMENTS_ITEMS_ID,1) FROM RDB$DATABASE";
                            tmpDBcmd.Parameters.Clear();
                            DataReader = tmpDBcmd.ExecuteReader();
                            while (DataReader.Read())
                            {
                                call_id_item = DataReader.GetInt32(0);
                            }
                            DataReader.Close();
                        }

                        // ulozim zaznam do LORVIRA_PAYMENTS_ITEMS
                        tmpDBcmd.CommandText = "UPDATE OR INSERT INTO LORVIRA_PAYMENTS_ITEMS (JEDIN,LORVIRA_PAYMENTS,AMOUNT,VAT,AMOUNT_INCL_VAT, ID, DATE_RECEIVED, REQUEST_ID, CASE_ID) VALUES (@JEDIN,@LORVIRA_PAYMENTS,@AMOUNT, @VAT,@AMOUNT_INCL_VAT,@ID,@DATE_RECEIVED,@REQUEST_ID,@CASE_ID) MATCHING (REQUEST_ID, CASE_ID)";
                        // Each item points to its header through LORVIRA_PAYMENTS = call_id, the
                        // JEDIN that was found or generated for the period above.
                        tmpDBcmd.Parameters.Clear();
                        tmpDBcmd.Parameters.Add("@JEDIN", call_id_item);
                        tmpDBcmd.Parameters.Add("@LORVIRA_PAYMENTS", call_id);
                        tmpDBcmd.Parameters.Add("@AMOUNT", Amount);
                        tmpDBcmd.Parameters.Add("@VAT", VAT);
                        tmpDBcmd.Parameters.Add("@AMOUNT_INCL_VAT", AmountInclVAT);
                        tmpDBcmd.Parameters.Add("@ID", ID);
                        tmpDBcmd.Parameters.Add("@DATE_RECEIVED", DateReceived);
                        tmpDBcmd.Parameters.Add("@REQUEST_ID", RequestID);
                        tmpDBcmd.Parameters.Add("@CASE_ID", CaseID);

                        tmpDBcmd.ExecuteNonQuery();
                        // CommitRetaining makes each item durable while keeping the transaction
                        // open for the next statement. Items saved before a later exception stay
                        // in the database.
                        tmpDBcmd.Transaction.CommitRetaining();
                    }
                }

                // The final commit covers whatever ran after the last CommitRetaining. With no
                // price groups or items, that includes the header upsert.
                tmpDBcmd.Transaction.Commit();
                tmpDBcmd.Dispose();

                localFBConnection.Close();
            }

            catch (Exception exc)
            {
                // Errors are written to a logger named "Exception", with the message, one level of
                // inner message, and the stack trace.
                FenmeTec.Log.CommunicationLogger tmpErrorLog = new FenmeTec.Log.CommunicationLogger("Exception");
                tmpErrorLog.LogIt("General exception - Message", exc.Message);
                if (exc.InnerException != null)
                {
                    tmpErrorLog.LogIt("General exception - InnerException.Message", exc.InnerException.Message);
                }
                tmpErrorLog.LogIt("General exception - StackTrace", exc.StackTrace);
            }

            // True is returned even after a caught exception, so callers cannot tell success from
            // failure by this value.
            return true;
        }

        /// <summary>
        /// Prevedenie ArrayOfByteArray na string kvoli zobrazeniu v debugu
        /// </summary>
        /// <param name="byteArray"></param>
        /// <returns></returns>
        private string ArrayOfByteArrayToString(byte[][] byteArray)
        {
            // Formats each inner array as upper-case hex on its own line. For example {0x0A, 0xFF}
            // becomes "0AFF " followed by a line break.
            StringBuilder sb = new StringBuilder();
            foreach (var array in byteArray)
            {
                // BitConverter.ToString separates bytes with dashes ("0A-FF"). Removing the dashes
                // leaves continuous hex digits.
                sb.AppendLine(BitConverter.ToString(array).Replace("-", string.Empty) + " ");
            }
            // The only argument is the StringBuilder, so the join has a single element and returns
            // the builder's text unchanged.
            return String.Join(" ", sb);
        }
    }
}
