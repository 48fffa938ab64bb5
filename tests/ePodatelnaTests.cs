/*
 * Calls the connector's private steps one at a time through reflection and then checks the rows
 * they write. The steps covered are sending the outbox, fetching and parsing messages, reading
 * delivery reports, assigning messages to cases and syncing contacts. The static constructor
 * starts the local service only if nothing answers on its port, then writes the ini file. Ready
 * builds a connector with its settings and certificates loaded, and Outbox and Deliver write the
 * queued messages and case rows a send needs. Max records the highest key before a step runs, so
 * assertions count only the rows that step added.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using FenmeTec.ePodatelna;
using Xunit;

namespace FenmeTec.Tests
{
    /// <summary>
    /// ePodatelna's steps behind its running-permission check, against the eDesk stand-in
    /// (stubs/ePodatelna.sh) on rows the tests write. Each test uses an eDesk of its own (a new
    /// clientId), which the stand-in fills with its sample messages.
    /// </summary>
    public class ePodatelnaTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        const string Court = "ico://sk/35697270";
        static readonly Random Rnd = new Random();

        static ePodatelnaTests()
        {
            // A successful connection means the service is already running and is reused. Only a
            // SocketException leads to Db.Stub starting it.
            try { new TcpClient("127.0.0.1", 9100).Close(); }
            catch (SocketException) { Db.Stub("ePodatelna"); }
            Db.WriteIni("FenmeTec.Tests", "ePodatelna.ini", Db.Path);
        }

        /// <summary>
        /// Finds the method by name and by the runtime types of the arguments, whatever its
        /// visibility. With no arguments it matches the parameterless overload. A null argument
        /// cannot be passed, since GetType is called on each one.
        /// </summary>
        static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(o, args);

        /// <summary>
        /// Reads the connector's private module field, so tests can change its settings directly.
        /// </summary>
        static ArdacoCommunicationModule Module(ArdacoConnector c) => (ArdacoCommunicationModule)typeof(ArdacoConnector).GetField("module", Any).GetValue(c);

        /// <summary>A connector with its settings loaded, on an eDesk of its own.</summary>
        static ArdacoConnector Ready()
        {
            var c = new ArdacoConnector(new string[0]);
            Assert.True(c.LoadConfig());
            Assert.True(Module(c).LoadCertificates());
            Module(c).URI = "ico://sk/9" + Rnd.Next(1000000, 9999999);
            return c;
        }

        /// <summary>
        /// Unlike the RegOb helper, this takes a whole SELECT statement.
        /// </summary>
        static int Count(string sql, params object[] args) => Convert.ToInt32(Db.Scalar(sql, args));

        /// <summary>
        /// COALESCE returns 0 for an empty table, so the mark still works on a fresh database.
        /// </summary>
        static int Max(string table) => Convert.ToInt32(Db.Scalar("SELECT COALESCE(MAX(JEDIN), 0) FROM " + table));

        /// <summary>An outbox message (queued) to the court's eDesk, as the case program writes it.</summary>
        static int Outbox(string messageId, string recipient = Court, object spis = null, object naVedomie = null)
        {
            // Inserts a recipient row keyed from the generator and marked DELIVERABLE, and returns
            // its key for the outbox row.
            int edesk = Convert.ToInt32(Db.Scalar("INSERT INTO ARDACO_EDESK_INFO (JEDIN, GENERAL_DATA_URI, UPVS_EDESK_STATUS) VALUES (GEN_ID(ARDACO_EDESK_INFO_ID, 1), @p0, 'DELIVERABLE') RETURNING JEDIN", recipient));
            // STAV 2 is the queued state the send step picks up. The form is stored as UTF-8
            // bytes, and the new row's key is returned.
            return Convert.ToInt32(Db.Scalar("INSERT INTO ARDACO_OUTBOX (STAV, MESSAGE_ID, FORM_MSG_ID, XML_FORMULAR, XML_FORMULAR_MIME_TYPE, XML_FORMULAR_FILENAME, CLASS, MESSAGE_TYPE, POSP_ID, POSP_VERSION, MESSAGE_SUBJECT, ARDACO_EDESK_INFO, SPISY, NA_VEDOMIE) " +
                "VALUES (2, @p0, @p1, @p2, 'application/x-eform-xml', 'form.xml', 'EGOV_APPLICATION', 'App.GeneralAgenda', 'App.GeneralAgenda', '1.9', 'Upovedomenie o začatí exekúcie', @p3, @p4, @p5) RETURNING JEDIN",
                messageId, Guid.NewGuid().ToString(), Encoding.UTF8.GetBytes("<GeneralAgenda xmlns=\"http://schemas.gov.sk/form/App.GeneralAgenda/1.9\"><subject>Upovedomenie</subject></GeneralAgenda>"), edesk, spis, naVedomie));
        }

        [Fact]
        public void OutboxMessageIsSentAndMarked()
        {
            var c = Ready();
            string id = Guid.NewGuid().ToString();
            int row = Outbox(id);
            // One PDF attachment with DOKUMENTY 0.
            Db.Exec("INSERT INTO ARDACO_OUTBOX_FILES (ARDACO_OUTBOX, DOKUMENTY, CONTENT, FILENAME, OBJECT_ID, MIME_TYPE) VALUES (@p0, 0, @p1, 'priloha.pdf', @p2, 'application/pdf')", row, Encoding.ASCII.GetBytes("%PDF-1.4"), Guid.NewGuid().ToString());
            Assert.True((bool)Call(c, "SendMessages"));
            // A successful send moves STAV from 2 to 3, records the result "OK" and sets SENT.
            Assert.Equal(3, Db.Scalar("SELECT STAV FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row));
            Assert.Equal("OK", Db.Scalar("SELECT SEND_RESULT FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row));
            Assert.NotEqual(DBNull.Value, Db.Scalar("SELECT SENT FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row));
            // The stored message XML must contain the message ID, an attachment entry and the
            // form.
            string xml = Encoding.UTF8.GetString((byte[])Db.Scalar("SELECT XML_MESSAGE FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row));
            Assert.Contains(id, xml);
            Assert.Contains("Class=\"ATTACHMENT\"", xml);
            Assert.Contains("GeneralAgenda", xml);
        }

        [Fact]
        public void MessagesOfEveryFormatAreReceivedAndParsed()
        {
            var c = Ready();
            int before = Max("ARDACO_MESSAGES");
            Assert.True((bool)Call(c, "GetMessages"));
            Assert.True((bool)Call(c, "ParseMessages"));
            Assert.True((bool)Call(c, "ParseEDDeliveryReports"));
            // The service hands over eight messages, and each must end up with PARSOVANE = 1.
            Assert.Equal(8, Count("SELECT COUNT(*) FROM ARDACO_MESSAGES WHERE JEDIN > @p0 AND PARSOVANE = 1", before));
            // one delivery report of each format: plain XML, eform, ASiC-E, XAdES ZEP 1.0, 1.1, 2.0
            for (int i = 1; i <= 6; i++)
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ARDACO_MESSAGES_DORUCENKY WHERE ARDACO_MESSAGES > @p0 AND MESSAGE_ID = @p1", before, "9e00000" + i + "-0000-4000-8000-00000000000" + i));
            Assert.Equal(new DateTime(2026, 11, 30, 10, 16, 0), Db.Scalar("SELECT CREATED FROM ARDACO_MESSAGES WHERE JEDIN > @p0 AND CORRELATION_ID STARTING '1a000002'", before));
            // Two object rows are expected across the multipart-document messages.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM ARDACO_MESSAGES M JOIN ARDACO_MESSAGES_OBJ O ON O.ARDACO_MESSAGES = M.JEDIN WHERE M.JEDIN > @p0 AND M.MESSAGE_TYPE = 'MULTI_PART_DOCUMENT'", before));
            Assert.Equal("SKTALK-0042", Db.Scalar("SELECT SENDER_REFERENCE FROM ARDACO_MESSAGES WHERE JEDIN > @p0 AND MESSAGE_TYPE_ID = 9", before));
            // what was received is confirmed, so the eDesk has nothing more to hand over
            Assert.True((bool)Call(c, "GetMessages"));
            // Still eight rows after the second fetch, so nothing already confirmed is received
            // again.
            Assert.Equal(8, Count("SELECT COUNT(*) FROM ARDACO_MESSAGES WHERE JEDIN > @p0", before));
        }

        /// <summary>A case whose notice is sent to a party by eDesk; the delivery report and the reply come back.</summary>
        static (long spis, long naVedomie, string id, int before) Deliver(ArdacoConnector c)
        {
            // The party, the case and its link through SPISY_POV.
            long party = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (NAZOV_UPLNY) VALUES ('Okresný súd Bratislava I') RETURNING JEDIN"));
            long spis = Convert.ToInt64(Db.Scalar("INSERT INTO SPISY (CISLO_TEXT, VYBAVENY) VALUES ('EX 1/26', 0) RETURNING JEDIN"));
            Db.Exec("INSERT INTO SPISY_POV (SPIS, ADRESAR) VALUES (@p0, @p1)", spis, party);
            // The template asks for a 15-day diary entry with the given text and for both notice
            // dates to be set on delivery.
            int sablona = Convert.ToInt32(Db.Scalar("INSERT INTO SABLONY (DENNIK_DORUCENIE_PRIDAT, DENNIK_DORUCENIE_POVINNY, DENNIK_DORUCENIE_DNI, DENNIK_DORUCENIE_POPIS, DORUCENIE_UPOVEDOMENIA, DORUCENIE_UPOVEDOMENIA_DT) VALUES (1, 1, 15, 'Lehota na námietky', 1, 1) RETURNING JEDIN"));
            long dokument = Convert.ToInt64(Db.Scalar("INSERT INTO DOKUMENTY (SPIS, DATUM, SABLONA, VYTVORIL) VALUES (@p0, CURRENT_DATE, @p1, 7) RETURNING JEDIN", spis, sablona));
            long naVedomie = Convert.ToInt64(Db.Scalar("INSERT INTO NA_VEDOMIE (DOKUMENT, ADRESAR) VALUES (@p0, @p1) RETURNING JEDIN", dokument, party));
            string id = Guid.NewGuid().ToString();
            // Outbox runs first, as an argument, and its returned key is the row that gets the
            // party.
            Db.Exec("UPDATE ARDACO_OUTBOX SET ADRESAR = @p0 WHERE JEDIN = @p1", party, Outbox(id, Court, spis, naVedomie));
            // Taken before sending, so that only messages from this exchange are newer than the
            // mark.
            int before = Max("ARDACO_MESSAGES");
            // The results are ignored here; the tests check the rows instead.
            Call(c, "SendMessages");
            Call(c, "GetMessages");
            Call(c, "ParseMessages");
            return (spis, naVedomie, id, before);
        }

        [Fact]
        public void DeliveryReportIsDatedIntoItsCase()
        {
            var c = Ready();
            var d = Deliver(c);
            Assert.True((bool)Call(c, "ParseEDDeliveryReports"));
            var date = (DateTime)Db.Scalar("SELECT DELIVERY_DATE FROM ARDACO_OUTBOX WHERE MESSAGE_ID = @p0", d.id);
            // Only the date part of the delivery time is stored against the notice.
            Assert.Equal(date.Date, Db.Scalar("SELECT DATUM_DORUCENIA FROM NA_VEDOMIE WHERE JEDIN = @p0", d.naVedomie));
            // The diary entry falls 15 days after delivery, following the template; delivery on
            // day D gives an entry dated D + 15.
            Assert.Equal(date.Date.AddDays(15), Db.Scalar("SELECT DATUM FROM DENNIK WHERE SPIS = @p0 AND PREDMET = 'Lehota na námietky'", d.spis));
            Assert.Equal(date.Date, Db.Scalar("SELECT UPOVEDOMENIE_DORUCENE FROM SPISY WHERE JEDIN = @p0", d.spis));
            Assert.Equal(date.Date, Db.Scalar("SELECT UPOVEDOMENIE_DT_DORUCENE FROM SPISY WHERE JEDIN = @p0", d.spis));
            // The delivery report is linked to the case as a message of type 1 with STAV 2.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM ARDACO_MESSAGES_SPISY S JOIN ARDACO_MESSAGES M ON M.JEDIN = S.ARDACO_MESSAGES WHERE S.SPISY = @p0 AND M.MESSAGE_TYPE_ID = 1 AND M.STAV = 2", d.spis));
        }

        [Fact]
        public void ReplyIsAssignedToItsCase()
        {
            var c = Ready();
            var d = Deliver(c);
            Assert.True((bool)Call(c, "AssignToCases"));
            // The reply is found by its REFERENCE_ID, which equals the ID of the message that was
            // sent, and it reaches STAV 2.
            Assert.Equal(2, Db.Scalar("SELECT STAV FROM ARDACO_MESSAGES WHERE JEDIN > @p0 AND REFERENCE_ID = @p1", d.before, d.id));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM ARDACO_MESSAGES_SPISY S JOIN ARDACO_MESSAGES M ON M.JEDIN = S.ARDACO_MESSAGES WHERE S.SPISY = @p0 AND M.REFERENCE_ID = @p1", d.spis, d.id));
        }

        /// <summary>
        /// Ten digits: 80–89, then 51–62, then 10–28, then 1000–9998.
        /// </summary>
        static string Rc() => (80 + Rnd.Next(10)).ToString() + (Rnd.Next(1, 13) + 50).ToString() + Rnd.Next(10, 29) + Rnd.Next(1000, 9999);

        [Fact]
        public void UnknownSenderIsLookedUp()
        {
            var c = Ready();
            string rc = Rc(), uri = "rc://sk/" + rc + "_novakova_jana";
            // The sender's URI carries the birth number followed by a name. The message is marked
            // as already parsed.
            Db.Exec("INSERT INTO ARDACO_MESSAGES (UPVS_MESSAGE_ID, SENDER_ID, PARSOVANE, MESSAGE_DATA) VALUES (@p0, @p1, 1, @p2)", Guid.NewGuid().ToString(), uri, new byte[] { 60 });
            Assert.True((bool)Call(c, "SynchronizeUnknownContacts"));
            Assert.Equal("Novakova", Db.Scalar("SELECT PERSON_FAMILY_NAME FROM ARDACO_EDESK_INFO WHERE GENERAL_DATA_URI = @p0", uri));
            // The birth number is stored with a slash after its sixth digit; for example,
            // "8555121234" becomes "855512/1234".
            Assert.Equal(rc.Substring(0, 6) + "/" + rc.Substring(6), Db.Scalar("SELECT RODNE_CISLO FROM ARDACO_EDESK_INFO WHERE GENERAL_DATA_URI = @p0", uri));
            Assert.Equal("DELIVERABLE", Db.Scalar("SELECT UPVS_EDESK_STATUS FROM ARDACO_EDESK_INFO WHERE GENERAL_DATA_URI = @p0", uri));
        }

        [Fact]
        public void EDeskDetailsAreSyncedIntoTheAddressBook()
        {
            var c = Ready();
            string rc = Rc();
            long person = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (RODNE_CISLO, PRAVNA_FORMA, NOVY_FORMAT_MENA) VALUES (@p0, 0, 1) RETURNING JEDIN", rc.Substring(0, 6) + "/" + rc.Substring(6)));
            Db.Exec("INSERT INTO ADRESAR3 (ADRESAR, MENO, PRIEZVISKO) VALUES (@p0, 'Jana', 'Horváthová')", person);
            long company = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (ICO, PRAVNA_FORMA, MESTO) VALUES ('35697270', 2, 'Bratislava') RETURNING JEDIN"));
            // A short IČO, asked for padded to 8 digits, is linked all the same.
            long shortIco = Convert.ToInt64(Db.Scalar("INSERT INTO ADRESAR (ICO, PRAVNA_FORMA, MESTO) VALUES ('151742', 2, 'Bratislava') RETURNING JEDIN"));
            // Companies are flagged with the _PO column, the person with the other column.
            Db.Exec("INSERT INTO ADRESAR_DETAILY (ADRESAR, UPDATE_ARDACO_EDESK_INFO_PO) VALUES (@p0, 1)", shortIco);
            Db.Exec("INSERT INTO ADRESAR_DETAILY (ADRESAR, UPDATE_ARDACO_EDESK_INFO) VALUES (@p0, 1)", person);
            Db.Exec("INSERT INTO ADRESAR_DETAILY (ADRESAR, UPDATE_ARDACO_EDESK_INFO_PO) VALUES (@p0, 1)", company);
            Assert.True((bool)Call(c, "SynchronizeContactsFORodneCislo"));
            Assert.True((bool)Call(c, "SynchronizeContactsPOICO"));
            // Links the address-book rows to the fetched eDesk records.
            Call(c, "AdresarParovanie");
            Assert.Equal("Horváthová", Db.Scalar("SELECT E.PERSON_FAMILY_NAME FROM ADRESAR A JOIN ARDACO_EDESK_INFO E ON E.JEDIN = A.ARDACO_EDESK_INFO WHERE A.JEDIN = @p0", person));
            Assert.Equal("Okresný súd Bratislava I", Db.Scalar("SELECT E.CORPORATE_NAME FROM ADRESAR A JOIN ARDACO_EDESK_INFO E ON E.JEDIN = A.ARDACO_EDESK_INFO WHERE A.JEDIN = @p0", company));
            Assert.Equal("Sociálna poisťovňa", Db.Scalar("SELECT E.CORPORATE_NAME FROM ADRESAR A JOIN ARDACO_EDESK_INFO E ON E.JEDIN = A.ARDACO_EDESK_INFO WHERE A.JEDIN = @p0", shortIco));
            Assert.Equal("Bratislava", Db.Scalar("SELECT D.MUNICIPALITY FROM ADRESAR A JOIN ARDACO_EDESK_ADDRESS D ON D.ARDACO_EDESK_INFO = A.ARDACO_EDESK_INFO WHERE A.JEDIN = @p0", company));
            // The sum is 0 only if both flags are 0, so the person's flags are cleared as well.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT UPDATE_ARDACO_EDESK_INFO + UPDATE_ARDACO_EDESK_INFO_PO FROM ADRESAR_DETAILY WHERE ADRESAR = @p0", person)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT UPDATE_ARDACO_EDESK_INFO + UPDATE_ARDACO_EDESK_INFO_PO FROM ADRESAR_DETAILY WHERE ADRESAR = @p0", company)));
        }

        [Fact]
        public void RefusedSendIsRetriedAsTheSettingsSay()
        {
            var c = Ready();
            var m = Module(c);
            // One retry, with a delay of 30 in whatever unit the module uses.
            m.SendingRetryCounter = 1;
            m.SendingRetryDelay = 30;
            // the register says this eDesk is disabled, the address book still has it deliverable
            int row = Outbox(Guid.NewGuid().ToString(), "ico://sk/31322832");
            // Reads both columns again at each call, so every assertion sees the current row.
            Func<object[]> state = () => new[] { Db.Scalar("SELECT STAV FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row), Db.Scalar("SELECT RETRY_COUNTER FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row) };
            Call(c, "SendMessages");
            // The first refusal sets STAV 4, counts one retry and stores "SystemError".
            Assert.Equal(new object[] { 4, 1 }, state());
            Assert.Equal("SystemError", Db.Scalar("SELECT SEND_RESULT FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row));
            Call(c, "SendMessages");
            Assert.Equal(new object[] { 4, 1 }, state());   // within the retry delay: not sent again
            m.SendingRetryDelay = 0;
            Call(c, "SendMessages");
            Assert.Equal(-2, state()[0]);                    // retries used up
        }
        [Fact]
        public void OversizedMessageIsNotSent()
        {
            var c = Ready();
            // A limit of 0 makes the 64 KiB attachment below too large.
            Module(c).MessageMaxSize = 0;
            int row = Outbox(Guid.NewGuid().ToString());
            Db.Exec("INSERT INTO ARDACO_OUTBOX_FILES (ARDACO_OUTBOX, DOKUMENTY, CONTENT) VALUES (@p0, 0, @p1)", row, new byte[65536]);
            Call(c, "SendMessages");
            Assert.Equal(-2, Db.Scalar("SELECT STAV FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row));
            // The as byte[] cast turns DBNull into null, so the assertion holds whether or not the
            // column is NULL.
            Assert.Null(Db.Scalar("SELECT XML_MESSAGE FROM ARDACO_OUTBOX WHERE JEDIN = @p0", row) as byte[]);
        }

        [Fact]
        public void ParserTriesMultipartFirstAndMarksWhatItCannotRead()
        {
            var c = Ready();
            string container = "<MessageDataType xmlns=\"http://web.qsign.ardaco.com/Registry/\"><MessageHeader><SenderID>ico://sk/00151742</SenderID><ReferenceID>r1</ReferenceID></MessageHeader><MessageBody>" +
                "<MessageContainer xmlns=\"http://schemas.gov.sk/core/MessageContainer/1.0\"><MessageSubject>Oznámenie</MessageSubject></MessageContainer></MessageBody></MessageDataType>";
            // Inserts a message of the given type and content with PARSOVANE left unset, and
            // returns its key.
            Func<string, string, int> row = (type, xml) => Convert.ToInt32(Db.Scalar("INSERT INTO ARDACO_MESSAGES (UPVS_MESSAGE_ID, MESSAGE_TYPE, MESSAGE_DATA) VALUES (@p0, @p1, @p2) RETURNING JEDIN", Guid.NewGuid().ToString(), type, Encoding.UTF8.GetBytes(xml)));
            // Three rows: a valid container under a notification type, and unreadable content
            // under a document type and under an error-report type.
            int unknownType = row("EGOV_NOTIFICATION", container), unreadable = row("EGOV_DOCUMENT", "<x/>"), badError = row("ERROR_REPORT", "<x/>");
            Assert.True((bool)Call(c, "ParseMessages"));
            // not a multipart document: read as a message container after all
            Assert.Equal(1, Db.Scalar("SELECT PARSOVANE FROM ARDACO_MESSAGES WHERE JEDIN = @p0", unknownType));
            Assert.Equal("Oznámenie", Db.Scalar("SELECT MESSAGE_SUBJECT FROM ARDACO_MESSAGES WHERE JEDIN = @p0", unknownType));
            // Content that cannot be read under a document type is marked -1.
            Assert.Equal(-1, Db.Scalar("SELECT PARSOVANE FROM ARDACO_MESSAGES WHERE JEDIN = @p0", unreadable));
            // an error notice that cannot be read is left to be read again
            Assert.Equal(0, Db.Scalar("SELECT PARSOVANE FROM ARDACO_MESSAGES WHERE JEDIN = @p0", badError));
            // The row is removed so that it does not stay at PARSOVANE 0 in the shared table for
            // later parse runs.
            Db.Exec("DELETE FROM ARDACO_MESSAGES WHERE JEDIN = @p0", badError);
        }
    }
}
