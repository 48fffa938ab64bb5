using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using FenmeTec.LORVIRACommunication;
using Lorvira.WPA;
using Xunit;

namespace FenmeTec.Tests
{
    /// <summary>
    /// LORVIRA's steps behind its running-permission check, against the portal stand-in
    /// (stubs/LORVIRA.sh) on rows the tests write.
    /// </summary>
    public class LORVIRATests
    {
        /// <summary>
        /// Includes NonPublic so that GetMethod and GetField also find the connector's private
        /// members, which Call and Module depend on.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static LORVIRATests()
        {
            try { new TcpClient("127.0.0.1", 8600).Close(); }
            catch (SocketException) { Process.Start("bash", Path.Combine(Db.OutBin, "..", "..", "stubs", "LORVIRA.sh")).WaitForExit(); }
            Db.WriteIni("FenmeTec.Tests", "LORVIRA.ini", Db.Path);
            // One connector for all: its log file is named by the second it was made in.
            Connector = new LORVIRAConnector();
        }

        static readonly LORVIRAConnector Connector;

        /// <summary>
        /// MethodBase.Invoke writes out and ref results back into the array it was given, so a
        /// caller that keeps its own args array can read them afterwards, as Send does.
        /// </summary>
        static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        /// <summary>
        /// Reads the connector's private "lorvira" field, so tests can call the module's
        /// RetrieveMessages and read BailiffCertificate without going through the connector.
        /// </summary>
        static LORVIRACommunicationModule Module(LORVIRAConnector c) => (LORVIRACommunicationModule)typeof(LORVIRAConnector).GetField("lorvira", Any).GetValue(c);

        static LORVIRAConnector Ready()
        {
            var c = Connector;
            // The connector is shared, so every test reloads its configuration, and a test that
            // changes settings calls Ready again so that they are read.
            Assert.True(c.LoadConfig());
            c.UpdateSettings();
            return c;
        }

        /// <summary>A case with its mandate, the obliged person and one request to a bank.</summary>
        static int Request(int typ, int userId, string rc = "800101/1234")
        {
            // The next REQUEST_ID is the highest one plus 1, and COALESCE gives 1 on an empty
            // table; with 7 as the highest the new request is 8.
            int req = Convert.ToInt32(Db.Scalar("SELECT COALESCE(MAX(REQUEST_ID), 0) + 1 FROM LORVIRA_REQUESTS"));
            // RETURNING JEDIN hands back each new row's key, and these keys link the court, the
            // person, the case, the mandate and the LORVIRA row to one another.
            long court = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (NAZOV_DLHY) VALUES ('Okresný súd Bratislava I') RETURNING JEDIN"));
            long person = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (NAZOV_DLHY, RODNE_CISLO, PRAVNA_FORMA, STAT) VALUES ('Ján Dlžník', @p0, 0, 1) RETURNING JEDIN", rc));
            long spis = Convert.ToInt64(Db.Scalar("INSERT INTO SPISY (CISLO_TEXT, VYBAVENY) VALUES (@p0, 0) RETURNING JEDIN", req + "/24"));
            Db.Exec("INSERT INTO SPISY_POVERENIA (SPISY, TYP, DATUM, CISLO, ADRESAR) VALUES (@p0, 1, '2024-01-15', '12Er/1/2024', @p1)", spis, court);
            int lorvira = Convert.ToInt32(Db.Scalar("INSERT INTO LORVIRA (SPIS, ADRESAR) VALUES (@p0, @p1) RETURNING JEDIN", spis, person));
            int row = Convert.ToInt32(Db.Scalar("INSERT INTO LORVIRA_REQUESTS (LORVIRA, REQUEST_ID, USER_ID, TYP) VALUES (@p0, @p1, @p2, @p3) RETURNING JEDIN", lorvira, req, userId, typ));
            // The RC is stored without its slash, so "800101/1234" becomes "8001011234".
            Db.Exec("INSERT INTO LORVIRA_PERS_IDENT (LORVIRA_REQUESTS, LORVIRA, VZTAH, ADRESAR, PERSON_TYPE_ID, RC, SURNAME, NAME) VALUES (@p0, @p1, 1, @p2, 1, @p3, 'Dlžník', 'Ján')", row, lorvira, person, rc.Replace("/", ""));
            Db.Exec("INSERT INTO LORVIRA_DETAILS (LORVIRA_REQUESTS, RECORD_ID, QUESTION) VALUES (@p0, 1, 'Má povinný v banke bezpečnostnú schránku?')", row);
            return req;
        }

        /// <summary>One row of SendMessages: the request goes to the portal, and what it answers is written as SendMessages writes it.</summary>
        static SendMessageResponse Send(LORVIRAConnector c, int req, int userId, int typ)
        {
            // RequestData is a private nested type, so it is created with nonPublic set to true
            // and filled field by field, the way SendMessages fills one row.
            Type t = typeof(LORVIRAConnector).GetNestedType("RequestData", BindingFlags.NonPublic);
            object data = Activator.CreateInstance(t, true);
            t.GetField("RequestID").SetValue(data, req);
            t.GetField("UserID").SetValue(data, userId);
            t.GetField("Typ").SetValue(data, typ);
            t.GetField("AssignmentDate").SetValue(data, new DateTime(2024, 1, 15));
            t.GetProperty("CaseID").SetValue(data, "Ex " + req + "/24");
            t.GetProperty("AssignmentID").SetValue(data, "12Er/1/2024");
            t.GetProperty("AssignedBy").SetValue(data, "Okresný súd Bratislava I");
            // The second slot receives the out SendMessageResponse; it stays null when the
            // connector sends nothing, as it does for an unknown type.
            var args = new object[] { data, null };
            Call(c, "SendMessage", args);
            var r = (SendMessageResponse)args[1];
            if (r != null)
            {
                Call(c, "CopyLorviraRequestToTemp", req, userId);
                if (r.Status == null)
                    Call(c, "UpdateMsgIDAndState", req, userId, r.MsgID, 1, "", "", "");
                else
                {
                    Call(c, "UpdateMsgStatusByRequestID", req, userId, r.Status.Code, r.Status.Description, r.Status.Value);
                    Call(c, "UpdateMsgIDAndState", req, userId, "", -2, r.Status.Code, r.Status.Description, r.Status.Value);
                }
                // Runs last, after CopyLorviraRequestToTemp and the updates, which are written
                // into the temporary data first.
                Call(c, "MoveTempData");
            }
            return r;
        }

        /// <summary>The RetrieveMessages loop: every queued message is handled, saved and confirmed.</summary>
        static void Receive(LORVIRAConnector c, Action<ctReceivingEnvelopes> alter = null)
        {
            RetrieveMessagesResponse r;
            for (int i = 0; i < 20 && (r = Module(c).RetrieveMessages(10)).Envelopes.Count > 0; i++)
            {
                // Runs before the envelopes are handled, so a test can alter them before the
                // connector decrypts and checks them.
                alter?.Invoke(r.Envelopes);
                Call(c, "InternalRetrieveMessage", r);
                Call(c, "MoveTempData");
            }
        }

        /// <summary>
        /// The column name is pasted into the SQL, so only the tests' own fixed column names go
        /// here.
        /// </summary>
        static object Row(int req, string column) => Db.Scalar("SELECT " + column + " FROM LORVIRA_REQUESTS WHERE REQUEST_ID = @p0", req);

        [Fact]
        public void UsersCertificatesAndSettingsAreSynchronised()
        {
            // With the users table emptied and the update flag set to 1, the list can only be
            // filled by the synchronisation that Ready starts.
            Db.Exec("DELETE FROM LORVIRA_USERS");
            Db.Setting("LORVIRA_UPDATE_USERSLIST", "CISLO", 1);
            var c = Ready();
            // Expects the central node 4 and the banks 111 and 222 to be present and active.
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM LORVIRA_USERS WHERE AKTIVNY = 1 AND USER_ID IN (4, 111, 222)")));
            var bank = new X509Certificate2(Path.Combine(Db.OutBin, "..", "lorvira", "111.cer"));
            Assert.Equal(bank.RawData, (byte[])Db.Scalar("SELECT CERT FROM LORVIRA_USERS WHERE USER_ID = 111"));
            Assert.Equal("Bratislava", Db.Scalar("SELECT CITY FROM LORVIRA_USERS WHERE USER_ID = 111"));
            // The update flag is back at 0 once the synchronisation has run.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT CISLO FROM NASTAVENIA WHERE PREMENNA = 'LORVIRA_UPDATE_USERSLIST'")));
            Assert.True(c.SetCertificateNotAfter());
            // Only the date part of the bailiff certificate's expiry is stored.
            Assert.Equal(Module(c).BailiffCertificate.NotAfter.Date, Db.Scalar("SELECT DATUM FROM NASTAVENIA WHERE PREMENNA = 'LORVIRA_CERTIFICATE_NOT_AFTER'"));
        }

        [Fact]
        public void RequestIsSentAndMarkedSent()
        {
            var c = Ready();
            int req = Request(2, 111);
            // A case whose bank-cooperation date was never set.
            Db.Exec("UPDATE SPISY SET SUCINNOST_BANKY = NULL WHERE CISLO_TEXT = @p0", req + "/24");
            Assert.Null(Send(c, req, 111, 2).Status);
            Assert.Equal(1, Row(req, "STAV"));
            Assert.EndsWith("111", (string)Row(req, "MSG_ID"));
            Assert.Equal(DateTime.Today, Db.Scalar("SELECT S.SUCINNOST_BANKY FROM SPISY S JOIN LORVIRA L ON L.SPIS = S.JEDIN JOIN LORVIRA_REQUESTS R ON R.LORVIRA = L.JEDIN WHERE R.REQUEST_ID = @p0", req));
        }

        [Fact]
        public void OrderToCommenceIsSentAndCharged()
        {
            var c = Ready();
            int req = Request(101, 111);
            const string Of = " FROM LORVIRA_REQUESTS WHERE REQUEST_ID = @p0";
            // The creditor (VZTAH 2), the claim and the two fixed debt parts go in first; 1000 and
            // 200 add up to the claim's total of 1200.
            Db.Exec("INSERT INTO LORVIRA_PERS_IDENT (LORVIRA, VZTAH, PERSON_TYPE_ID, RC, SURNAME, NAME) SELECT LORVIRA, 2, 1, '7501011111', 'Veriteľ', 'Peter'" + Of, req);
            Db.Exec("INSERT INTO LORVIRA_CLAIM_IDENT (LORVIRA_REQUESTS, TOTAL_AMOUNT, TOTAL_AMOUNT_FIXED_PART, TOTAL_AMOUNT_VARIABLE_PART) SELECT JEDIN, 1200, 1200, 0" + Of, req);
            Db.Exec("INSERT INTO LORVIRA_DEBT_FIXED (LORVIRA, DEBT_TYPE, DEBT_PART_AMOUNT) SELECT LORVIRA, 1, 1000" + Of, req);
            Db.Exec("INSERT INTO LORVIRA_DEBT_FIXED (LORVIRA, DEBT_TYPE, DEBT_PART_AMOUNT) SELECT LORVIRA, 0, 200" + Of, req);
            Db.Exec("INSERT INTO LORVIRA_BENEFICIARY_ACCOUNTS (LORVIRA, DEBT_TYPE, IBAN, SWIFT, E2E_REFERENCE, PART_NAME) SELECT LORVIRA, 0, 'SK8975000000000012345671', 'CEKOSKBX', '/VS123/SS/KS0308', 'Exekútor'" + Of, req);
            Assert.Null(Send(c, req, 111, 101).Status);
            Assert.Equal(1, Row(req, "STAV"));
            Receive(c);
            Assert.Equal(9004, Db.Scalar("SELECT TYP FROM LORVIRA_PN WHERE REQUEST_ID = @p0", req));
        }

        [Fact]
        public void AnswersAndPaymentNoticesAreStored()
        {
            var c = Ready();
            int req2 = Request(2, 111), req3 = Request(3, 222);
            Send(c, req2, 111, 2);
            Send(c, req3, 222, 3);
            Receive(c);
            Assert.Equal(2, Row(req2, "STAV"));
            Assert.Equal(1520.40m, Db.Scalar("SELECT A.BALANCETOTAL FROM LORVIRA_RESPONSES A JOIN LORVIRA_REQUESTS R ON R.JEDIN = A.LORVIRA_REQUEST WHERE R.REQUEST_ID = @p0", req2));
            Assert.Equal(3, Row(req3, "STAV"));
            // Type 3 is answered in free text: the bank's name, the number of accounts, the holder
            // and the question.
            Assert.StartsWith("Druhá testovacia banka, a.s.: 1 account(s)", (string)Db.Scalar("SELECT D.ANSWER FROM LORVIRA_DETAILS D JOIN LORVIRA_REQUESTS R ON R.JEDIN = D.LORVIRA_REQUESTS WHERE R.REQUEST_ID = @p0", req3));
            Assert.Equal(9001, Db.Scalar("SELECT TYP FROM LORVIRA_PN WHERE REQUEST_ID = @p0", req2));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM LORVIRA_PAYMENTS_ITEMS I JOIN LORVIRA_PAYMENTS P ON P.JEDIN = I.LORVIRA_PAYMENTS WHERE I.REQUEST_ID = @p0 AND P.PERIOD = @p1", req3, DateTime.Today.ToString("yyyy-MM"))));
        }

        [Fact]
        public void MessageStatusesArePolled()
        {
            var c = Ready();
            int req = Request(2, 111);
            string msgId = Send(c, req, 111, 2).MsgID;
            Call(c, "MassiveCheckMessageStatus", new MassiveCheckMessageStatusRequest.MsgIDsType { msgId });
            Assert.Equal("01205", Row(req, "MSG_STATUS"));
        }

        [Fact]
        public void AnsweredWithoutAccountIsRepeated()
        {
            var c = Ready();
            // A request with this RC is expected to end at state -1 once its answer has been
            // received.
            int req = Request(2, 111, "900101/0001");
            Send(c, req, 111, 2);
            Receive(c);
            Assert.Equal(-1, Row(req, "STAV"));
            Db.Setting("LORVIRA_AUTOMATICKE_OPAKOVANIE", "CISLO", 1);
            // Firebird's UPDATE OR INSERT ... MATCHING updates the row for PREMENNA or inserts it;
            // the number of days is set to 1.
            Db.Exec("UPDATE OR INSERT INTO NASTAVENIA (PREMENNA, CISLO, DATUM) VALUES ('LORVIRA_AUTOMATICKE_OPAKOVANIE_DNI', 1, NULL) MATCHING (PREMENNA)");
            c = Ready();
            // The repeat switch is reset right after Ready has read it, before
            // AutomatickeOpakovanieExecute runs.
            Db.Setting("LORVIRA_AUTOMATICKE_OPAKOVANIE", "CISLO", 0);
            Assert.True(c.AutomatickeOpakovanieExecute());
            // A repeat is a newer request row on the same LORVIRA row, still in state 0.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM LORVIRA_REQUESTS N JOIN LORVIRA_REQUESTS R ON R.LORVIRA = N.LORVIRA WHERE R.REQUEST_ID = @p0 AND N.REQUEST_ID > R.REQUEST_ID AND N.STAV = 0", req)));
        }

        [Fact]
        public void UnknownTypeIsNotSentAndRefusedMessageIsMarkedFailed()
        {
            var c = Ready();
            int unknown = Request(1, 111);
            // Send writes no rows when the response is null, so the state of -2 checked next is
            // written by the connector's own SendMessage.
            Assert.Null(Send(c, unknown, 111, 1));
            Assert.Equal(-2, Row(unknown, "STAV"));
            // A bank the portal does not know, with a certificate in the directory.
            Db.Exec("UPDATE OR INSERT INTO LORVIRA_USERS (USER_ID, CERT) VALUES (333, (SELECT CERT FROM LORVIRA_USERS WHERE USER_ID = 111)) MATCHING (USER_ID)");
            int refused = Request(2, 333);
            Assert.Equal("02301", Send(c, refused, 333, 2).Status.Code);
            Assert.Equal(-2, Row(refused, "STAV"));
            Assert.Equal("02301", Row(refused, "MSG_STATUS"));
        }

        [Fact]
        public void BadSignatureOnlyWarnsButUndecryptableMessageIsConfirmedUnsaved()
        {
            var c = Ready();
            int req = Request(2, 111);
            // The first 17 characters of a sent MsgID are also the first 17 of each bank's reply
            // id, so "0100000000090200" + "0" matches the replies to it (InReplyTo = prefix +
            // "111").
            string prefix = Send(c, req, 111, 2).MsgID.Substring(0, 17);
            Receive(c, list =>
            {
                foreach (var e in list.Where(x => x.InReplyTo != null && x.InReplyTo[0].StartsWith(prefix)))
                    e.Message.PlaintextMsgSignature[0] ^= 0xFF;
                foreach (var e in list.Where(x => x.TypeID == 9001))
                    e.Message.Encryption.EncryptedKey[0] ^= 0xFF;
            });
            // The answer is still stored in spite of its bad signature, the notice is not stored,
            // and no envelope is left unconfirmed.
            Assert.Equal(2, Row(req, "STAV"));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM LORVIRA_PN WHERE REQUEST_ID = @p0", req)));
            Assert.Empty(Module(c).RetrieveMessages(10).Envelopes);
        }
    }
}
