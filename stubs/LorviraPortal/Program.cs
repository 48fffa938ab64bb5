// Stand-in for the banks' web portal ("WebPortalService") that LORVIRA.exe (012) talks to, on
// http://127.0.0.1:PORT/WebPortalService (PORT = first argument). Its users (the banks and the
// central node 4) come from banks.txt, the banks' accounts from accounts.txt, keys and
// certificates from out/lorvira (certs.sh). A message sent is decrypted with the recipient's key
// and its signature checked against the bailiff's certificate; each bank addressed then answers a
// request for information (types 2, 3) from its accounts, and the node charges requests (9001 new,
// 9003 repeated) and orders 101 (9004, 9005) with a payment notice plus the period's payment
// summary (9002). Answers are encrypted for the bailiff and signed by their sender.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Threading;
using System.Xml.Serialization;
using Lorvira;
using Lorvira.WPA;

/// <summary>
/// Runs as one service instance, so its user, certificate, queue, confirmation, status and charge
/// collections and the Seq counter are shared by every call. SendMessage does all the work before
/// it returns: it checks and decrypts the message, then each addressed bank answers at once and the
/// node charges, so Enqueue fills the queue with envelopes encrypted for the bailiff, and Statuses
/// reaches "01205" for each answered bank. Recipient 900000 is taken as node 4 and fans out to
/// every user but 4. RetrieveMessages hands out queued envelopes whose MsgID has not been
/// confirmed, and ConfirmMessageRetrieval adds the MsgID to Confirmed; nothing is ever taken out of
/// the queue. Ids are "01" (sent) or "02" (queued), the shared 10-digit Seq, the type modulo 100 as
/// two digits, and a six-digit organisation number; a bank's own id keeps the first 17 characters
/// and appends its three-digit number.
/// </summary>
[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
class Portal : IWebPortalService
{
    readonly Dictionary<int, string[]> Users = new Dictionary<int, string[]>();
    readonly Dictionary<int, X509Certificate2> Certs = new Dictionary<int, X509Certificate2>();
    readonly string[][] Accounts;
    readonly X509Certificate2 Bailiff;
    readonly List<ctReceivingEnvelope> Queue = new List<ctReceivingEnvelope>();
    readonly HashSet<string> Confirmed = new HashSet<string>();
    readonly Dictionary<string, string> Statuses = new Dictionary<string, string>();
    readonly List<PaymentSummaryPriceGroupItem> Charged = new List<PaymentSummaryPriceGroupItem>();
    readonly HashSet<string> ChargedKeys = new HashSet<string>();
    static readonly ctPayment Price = new ctPayment { Amount = 0.50m, VAT = 0.10m, AmountInclVAT = 0.60m };
    long Seq;

    static string[][] Read(string file) =>
        File.ReadAllLines(file).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split(';')).ToArray();

    Portal(string dir, string certDir)
    {
        foreach (var u in Read(Path.Combine(dir, "banks.txt")))
        {
            Users[int.Parse(u[0])] = u;
            Certs[int.Parse(u[0])] = new X509Certificate2(Path.Combine(certDir, u[0] + ".pfx"), "test", X509KeyStorageFlags.Exportable);
        }
        Accounts = Read(Path.Combine(dir, "accounts.txt"));
        Bailiff = new X509Certificate2(Path.Combine(certDir, "bailiff.cer"));
    }

    static void Main(string[] args)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        var host = new ServiceHost(new Portal(dir, Path.Combine(dir, "..", "..", "lorvira")), new Uri("http://127.0.0.1:" + args[0] + "/WebPortalService"));
        host.AddServiceEndpoint(typeof(IWebPortalService), new BasicHttpBinding { MaxReceivedMessageSize = 64 << 20 }, "");
        host.Open();
        Console.WriteLine("LORVIRA portal stand-in listening on port " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    static T Fail<T>(string code, string description) where T : ctResponse, new() =>
        new T { Status = new ctStatus { Code = code, Description = description, Value = string.Empty } };

    public SendMessageResponse SendMessage(SendMessageRequest request)
    {
        var e = request.Envelope;
        int to = e.Recipients[0], node = to == 900000 ? 4 : to;
        if (!Users.ContainsKey(node))
            return Fail<SendMessageResponse>("02301", "Unknown recipient " + to);
        if (e.FPcertCR != Certs[node].Thumbprint)
            return Fail<SendMessageResponse>("02302", "The message is not encrypted for the recipient's certificate");
        string body;
        try { body = Helper.DecryptText(e.Message.Encryption.EncryptedKey, e.Message.Encryption.EncryptedIV, e.Message.EncryptedMsgBody, Certs[node]); }
        catch (CryptographicException ex) { return Fail<SendMessageResponse>("02303", "The message cannot be decrypted: " + ex.Message); }
        if (e.FPcertEP != Bailiff.Thumbprint || !Helper.ValidateSignature(body, Bailiff, e.Message.PlaintextMsgSignature))
            return Fail<SendMessageResponse>("02304", "The bailiff's signature is not valid");

        string msgId = "01" + (++Seq).ToString("D10") + (e.TypeID % 100).ToString("D2") + to.ToString("D6");
        foreach (int bank in to == 900000 ? Users.Keys.Where(k => k != 4).ToArray() : new[] { to })
        {
            string id = msgId.Substring(0, 17) + bank.ToString("D3");
            Statuses[id] = "01201";
            if (e.TypeID == 2 || e.TypeID == 3)
            {
                Answer(e, body, bank, id);
                Charge(e, bank, 9001);
            }
            else if (e.TypeID == 101)
                Charge(e, bank, 9004);
        }
        Console.WriteLine("SendMessage type " + e.TypeID + " request " + e.RequestID + " to " + to + " -> " + msgId);
        return new SendMessageResponse { MsgID = msgId };
    }

    // A bank's answer, from the accounts it holds for the person the request names.
    void Answer(ctSendingEnvelope e, string body, int bank, string id)
    {
        bool complex = e.TypeID == 2;
        var ser = new XmlSerializer(complex ? typeof(RequestComplex) : typeof(RequestOther));
        object req = ser.Deserialize(new StringReader(body));
        ctCaseIdentBailiff ci = complex ? ((RequestComplex)req).CaseIdent : ((RequestOther)req).CaseIdent;
        object p = (complex ? ((RequestComplex)req).ObligedIdent : ((RequestOther)req).ObligedIdent).Item;
        string rc = (string)p.GetType().GetProperty("RC")?.GetValue(p), name = (string)p.GetType().GetProperty("Name").GetValue(p);
        string surname = (string)p.GetType().GetProperty("Surname")?.GetValue(p);
        string holder = string.IsNullOrEmpty(rc) ? (string)p.GetType().GetProperty("ICO").GetValue(p) : rc.Replace("/", "");
        var accounts = Accounts.Where(a => a[0] == bank.ToString() && a[1] == holder).Select(a => new ctAccountsInfoAccount
        {
            AccountNumber = a[2], AccountType = a[3], Currency = "EUR", DateValid = DateTime.Today,
            BalanceTotal = decimal.Parse(a[4], CultureInfo.InvariantCulture),
            ItemElementName = ItemChoiceType.BalanceDisponible, Item = decimal.Parse(a[5], CultureInfo.InvariantCulture),
            Surname = surname, Item1ElementName = surname == null ? Item1ChoiceType.CompanyName : Item1ChoiceType.PersonName,
            Item1 = surname == null ? name : name + " " + surname
        }).ToArray();
        var caseIdent = new ctCaseIdentBank { RequestID = ci.RequestID, BailiffID = ci.BailiffID, CaseID = ci.CaseID, AssignmentID = ci.AssignmentID, AssignedBy = ci.AssignedBy };
        object answer = complex
            ? new ResponseComplex { CaseIdent = caseIdent, AccountsInfo = new ctAccountsInfo { Accounts = accounts.Length > 0 ? accounts : null, Note = accounts.Length > 0 ? null : "No account", DateCreated = DateTime.Now } }
            : (object)new ResponseOther { CaseIdent = caseIdent, DateCreated = DateTime.Now,
                Answer = Users[bank][1] + ": " + (accounts.Length > 0 ? accounts.Length + " account(s) of " : "no account of ") + holder + " (" + ((RequestOther)req).Question + ")" };
        Enqueue(e.TypeID, answer, bank, id);
        Statuses[id] = "01205";
    }

    // type 9001 (a request) or 9004 (an order); the same request to the same bank again is 9003 or 9005.
    void Charge(ctSendingEnvelope e, int bank, int type)
    {
        if (!ChargedKeys.Add(e.RequestID + "/" + bank + "/" + type))
            type = type == 9001 ? 9003 : 9005;
        var item = new PaymentSummaryPriceGroupItem { ID = Charged.Count + 1, DateReceived = DateTime.Now, RequestID = e.RequestID, CaseID = e.MetaData.CaseID };
        Charged.Add(item);
        var pn = type == 9001 ? new PNNewRequest() : type == 9003 ? new PNRepeatedRequest() : type == 9004 ? (ctPaymentNotification)new PNNewOrder() : new PNRepeatedOrder();
        pn.Period = DateTime.Today.ToString("yyyy-MM");
        pn.Payment = Price;
        pn.Case = new ctCaseIdentPayment
        {
            ID = item.ID, DateReceived = item.DateReceived, RequestID = e.RequestID, CaseID = e.MetaData.CaseID,
            DateExecutionStart = DateTime.Parse(e.MetaData.DateExecutionStart, CultureInfo.InvariantCulture),
            IdentityHashes = e.MetaData.IdentityHashes.Select(h => Enumerable.Range(0, h.Length / 2).Select(i => Convert.ToByte(h.Substring(i * 2, 2), 16)).ToArray()).ToArray()
        };
        Enqueue(type, pn, 4, null);
        var items = Charged.Where(c => c.DateReceived.ToString("yyyy-MM") == pn.Period).ToArray();
        Enqueue(9002, new PaymentSummary
        {
            Period = pn.Period,
            TotalPayment = new ctPayment { Amount = items.Length * Price.Amount, VAT = items.Length * Price.VAT, AmountInclVAT = items.Length * Price.AmountInclVAT },
            PriceGroups = new[] { new PaymentSummaryPriceGroup { ItemPrice = Price, Items = items } }
        }, 4, null);
    }

    void Enqueue(int type, object body, int from, string inReplyTo)
    {
        var mem = new MemoryStream();
        new XmlSerializer(body.GetType()).Serialize(mem, body);
        string xml = new StreamReader(new MemoryStream(mem.ToArray())).ReadToEnd();
        Helper.EncryptText(xml, Bailiff, out byte[] key, out byte[] iv, out byte[] text);
        Queue.Add(new ctReceivingEnvelope
        {
            MsgID = "02" + (++Seq).ToString("D10") + (type % 100).ToString("D2") + from.ToString("D6"),
            TypeID = type, InReplyTo = inReplyTo == null ? null : new List<string> { inReplyTo },
            Sender = new ctSender { OrganisationID = from }, FPcertCR = Bailiff.Thumbprint, FPcertEP = Certs[from].Thumbprint,
            Message = new ctMessage
            {
                Encryption = new ctMessage.EncryptionType { EncryptedKey = key, EncryptedIV = iv },
                EncryptedMsgBody = text, PlaintextMsgSignature = Helper.SignText(xml, Certs[from])
            }
        });
    }

    public RetrieveMessagesResponse RetrieveMessages(RetrieveMessagesRequest request)
    {
        var list = new ctReceivingEnvelopes();
        list.AddRange(Queue.Where(x => !Confirmed.Contains(x.MsgID)).Take(request.MaxCount));
        return new RetrieveMessagesResponse { Envelopes = list };
    }

    // An id is a sent message's id (or its first 17 characters and a bank's USER_ID): the answers
    // that bank gave to it, confirmed or not.
    public RetrieveMessagesByIDResponse RetrieveMessagesByID(RetrieveMessagesByIDRequest request)
    {
        var list = new ctReceivingEnvelopes();
        foreach (string id in request.MsgIds)
            list.AddRange(Queue.Where(x => x.InReplyTo != null && x.InReplyTo[0].StartsWith(id.Substring(0, 17)) && x.Sender.OrganisationID == int.Parse(id.Substring(17))));
        return new RetrieveMessagesByIDResponse { Envelopes = list };
    }

    public ConfirmMessageRetrievalResponse ConfirmMessageRetrieval(ConfirmMessageRetrievalRequest request)
    {
        foreach (var c in request.Confirms)
        {
            Confirmed.Add(c.MsgID);
            Console.WriteLine("Confirmed " + c.MsgID + " " + c.Status.Code + " " + c.Status.Description);
        }
        return new ConfirmMessageRetrievalResponse();
    }

    public MassiveCheckMessageStatusResponse MassiveCheckMessageStatus(MassiveCheckMessageStatusRequest request) =>
        new MassiveCheckMessageStatusResponse
        {
            MsgStatuses = request.MsgIDs.Select(id => new MsgStatus
            {
                MsgID = id,
                Status = Statuses.TryGetValue(id, out string code)
                    ? new ctStatus { Code = code, Description = code == "01205" ? "Answered" : "Delivered", Value = string.Empty }
                    : new ctStatus { Code = "02310", Description = "Unknown message", Value = string.Empty }
            }).ToList()
        };

    public GetUsersListResponse GetUsersList(GetUsersListRequest request) =>
        string.IsNullOrEmpty(request.Credentials?.Login) ? Fail<GetUsersListResponse>("00401", "Login required")
            : new GetUsersListResponse { Users = Users.Keys.Where(k => k != 4).Select(k => new ctUser { UserID = k }).ToList() };

    public GetUserInfoResponse GetUserInfo(GetUserInfoRequest request)
    {
        if (!Users.TryGetValue(request.UserID, out string[] u))
            return Fail<GetUserInfoResponse>("01001", "Unknown user " + request.UserID);
        return new GetUserInfoResponse
        {
            UserInfo = new ctUserInfo
            {
                Name = u[1], Address = new ctAddress { Street = u[2], City = u[3], ZIP = u[4] },
                ICO = u[5], TaxID = u[6], VATID = u[7], ContactPerson = u[8], FPCert = Certs[request.UserID].Thumbprint
            }
        };
    }

    public GetCertificateByUserIdResponse GetCertificateByUserId(GetCertificateByUserIdRequest request) =>
        Certs.TryGetValue(request.UserID, out X509Certificate2 c) ? new GetCertificateByUserIdResponse { Certificate = c.RawData }
            : Fail<GetCertificateByUserIdResponse>("01001", "Unknown user " + request.UserID);

    // Not called by the program's cycle.
    public GetMessageIdAndDateOfCreationForRequestIdResponse GetMessageIdAndDateOfCreationForRequestId(GetMessageIdAndDateOfCreationForRequestIdRequest request) => new GetMessageIdAndDateOfCreationForRequestIdResponse();
    public RetrieveMessagesByTypeIDResponse RetrieveMessagesByTypeID(RetrieveMessagesByTypeIDRequest request) => new RetrieveMessagesByTypeIDResponse();
    public GetCertificateByFPResponse GetCertificateByFP(GetCertificateByFPRequest request) => new GetCertificateByFPResponse();
    public IsAliveResponse IsAlive() => new IsAliveResponse();
    public GetChannelSynchronizationStatusResponse GetChannelSynchronizationStatus(GetChannelSynchronizationStatusRequest request) => new GetChannelSynchronizationStatusResponse();
}
