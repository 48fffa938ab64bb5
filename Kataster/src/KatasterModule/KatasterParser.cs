/*
 * Runs an unattended session against a cadastral web portal. It reads pending rows of the KATASTER
 * table from a Firebird database and logs in with credentials from the NASTAVENIA settings. For
 * each row it searches owners by birth number, company ID and, if enabled, name plus birth date.
 * It queues an extract report for every ownership sheet found, polls the portal's report list
 * until all are created, downloads each one into KATASTER_LV and then sets the row's STAV. All
 * HTTP calls share one cookie container, so the session opened by Login carries through every
 * later request, and rate-limit pages are handled by waiting and sending the same request again.
 * Execute is the entry point: it runs the guard checks, then Login, the owner loop, Logout and
 * SetLastExecution in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Web;
using HtmlAgilityPack;
using System.Security;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using FenmeTec.FirebirdConnection;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace FenmeTec.KatasterModule
{
    /// <summary>
    /// Holds the state of one portal session: the cookie container, the URL scheme chosen from the
    /// settings, the settings themselves and the id of the KATASTER row being processed. Its
    /// methods read and write these fields, so one instance serves one sequential run.
    /// </summary>
    internal class KatasterParser
    {
        /// <summary>
        /// Receives every request URL and response body, along with the progress and outcome
        /// messages of each step.
        /// </summary>
        public FenmeTec.Log.CommunicationLogger Log = new FenmeTec.Log.CommunicationLogger("");
        /// <summary>
        /// Read by BuildExekutorConnectionString each time a connection is opened, so it must be
        /// filled before Execute is called.
        /// </summary>
        public FirebirdConnectionSettings DBSettings = new FirebirdConnectionSettings("");
        /// <summary>
        /// The numbers match the STAV values used by the SQL in this class: 0 marks a pending row
        /// selected by VyhladajVlastnikov, while AktualizujStav writes -1 when nothing was stored
        /// and 1 when at least one sheet was stored.
        /// </summary>
        private enum StavZiadosti
        {
            Nenajdena = -1,
            Neodoslana = 0,
            Najdena = 1
        }

        /// <summary>
        /// Id of the KATASTER row now being processed. VyhladajVlastnikov sets it at the start of
        /// each row, and AktualizujStav and UlozZostavu use it as the key, so they must run while
        /// the loop is still on that row.
        /// </summary>
        private int KatasterJedin;
        /// <summary>
        /// Filled by LoadKatasterLoginData with every KATASTER_ setting. The code reads the user
        /// name, the password, the SSL switch and the flag that enables the name and birth-date
        /// search from it.
        /// </summary>
        private LoginData LoginProps = new LoginData();
        /// <summary>
        /// Prefix of every portal URL. LoadKatasterLoginData overwrites it from KATASTER_USE_SSL
        /// before the first request is sent.
        /// </summary>
        private string RequestProtocol = "https://";

        /// <summary>
        /// Shared by every request of the instance, so cookies set during login go along with all
        /// later searches, report actions and downloads.
        /// </summary>
        private CookieContainer LocalCookieContainer;

        /// <summary>
        /// Set to the final response URI by Get and by each method that posts a form.
        /// </summary>
        public string LastUri;
        // The encoding Get read its last response with.
        public Encoding LastEncoding;

        /// <summary>
        /// Starts with an empty cookie jar; the session cookies arrive with the first response from
        /// the portal.
        /// </summary>
        public KatasterParser()
        {
            LocalCookieContainer = new CookieContainer();
        }

        /// <summary>
        /// Encodes the string as UTF-16 and converts those bytes to code page 1250, giving one byte
        /// per character. Characters outside that code page are replaced by the encoding's fallback
        /// character.
        /// </summary>
        private byte[] ToWin1250(string text)
        {
            System.Text.Encoding Unicode = System.Text.Encoding.Unicode;
            System.Text.Encoding Win1250 = System.Text.Encoding.GetEncoding(1250);
            byte[] unicodeBytes = Unicode.GetBytes(text);
            return System.Text.Encoding.Convert(
               Unicode,
               Win1250,
               unicodeBytes);
        }

        private byte[] ToUTF8(string text)
        {
            System.Text.Encoding Unicode = System.Text.Encoding.Unicode;
            System.Text.Encoding Win1250 = System.Text.Encoding.GetEncoding(1250);
            byte[] unicodeBytes = Win1250.GetBytes(text);
            return System.Text.Encoding.Convert(
               Win1250,
               Unicode,
               unicodeBytes);
        }

        /// <summary>
        /// Blocks the calling thread for about one second per count and prints the remaining count
        /// before each sleep. Because this is a do-while loop, an argument of 0 or less still
        /// sleeps once. For example, Cakaj(3) prints 3, 2 and 1 and waits about three seconds.
        /// </summary>
        public void Cakaj(int iPocetSekund)
        {
            do
            {
                Console.WriteLine("Čakám {0} sekúnd...", iPocetSekund);
                iPocetSekund--;
                System.Threading.Thread.Sleep(1000);

            } while (iPocetSekund > 0);
        }

        /// <summary>
        /// Detects the portal's rate-limit page. When that page is found, it sleeps for the number
        /// of seconds the page states plus two and returns true, and callers then send the same
        /// request again. It returns false for any other page, and also when the text matches but
        /// no number follows the marker word, in which case it does not wait.
        /// </summary>
        public bool OpakujPoziadavku(string html)
        {
            bool Result = false;

            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);

            if (doc.DocumentNode.InnerText.Contains("Prekročili ste počet"))
            {
                HtmlNode Node = doc.DocumentNode.SelectSingleNode("//div[@id='main']");
                // Splits the trimmed text of the main div on single spaces. The wait time is the
                // token that comes right after a token containing "počkať", so "... počkať 30 ..."
                // leads to Cakaj(32).
                string[] Parts = Node.InnerText.Trim().Split(' ');
                string PrevPart = "";
                foreach (string s in Parts)
                {
                    int i = 0;
                    // The single & evaluates both sides, so TryParse runs on every token. Only a
                    // token that follows the marker and parses as an integer causes a wait, and
                    // each such token waits separately.
                    if ((PrevPart.Contains("počkať")) & (Int32.TryParse(s, out i)))
                    {
                        Cakaj(i + 2);
                        Result = true;
                    }
                    // Remembers the current token so the next iteration can check whether it
                    // followed the marker word.
                    PrevPart = s;
                }
            }

            return Result;
        }

        /// <summary>
        /// Appends each character's code as lowercase hex with at least two digits. The output is
        /// not fixed-width for characters above 0xFF: "A" gives "41", but "č" (U+010D) gives "10d".
        /// </summary>
        public string ConvertStringToHex(String asciiString)
        {
            string hex = "";

            string input = asciiString;
            for (int i = 0; i < input.Length; i++)
            {
                int value = Convert.ToInt32(input[i]);
                //Convert the decimal value to a hexadecimal value in string form.     
                hex += String.Format("{0:x2}", Convert.ToUInt32(value.ToString()));
            }

            return hex;
        }

        /// <summary>
        /// Copies cookies from Set-Cookie headers into the given container by hand, always with
        /// path "/". The name is the text before the first '=' and the value runs up to the first
        /// ';'. The domain comes from a lower-case "domain=" attribute, or is the portal's domain
        /// with a leading dot when that attribute is absent. It returns true whenever it completes.
        /// </summary>
        public bool ParseHeadersForCookies(HttpWebResponse res, CookieContainer cc)
        {
            foreach (string header in res.Headers.AllKeys)
            {
                // The header name must match "Set-Cookie" exactly, including case.
                if (header.Equals("Set-Cookie"))
                {
                    Console.WriteLine("header={0}", header);
                    string[] vals = res.Headers.GetValues(header);
                    for (int i = 0; i < vals.Length; i++)
                    {
                        string aString = vals[i];
                        // A value that contains "expires" is joined with the next value, and the
                        // pair is parsed as one cookie. The index then skips past the piece that
                        // was joined.
                        if (aString.IndexOf("expires") != -1)
                        {
                            i++;
                            aString += vals[i];
                        }
                        int pos1 = aString.IndexOf("=");
                        if (pos1 != -1)
                        {
                            string NameAndValue = aString.Substring(0, pos1);
                            string value2 = aString.Substring(pos1 + 1, aString.IndexOf(";") - pos1 - 1);

                            string domain = "";
                            int i2 = aString.IndexOf("domain");
                            if (i2 != -1)
                            {
                                // The domain runs from the '=' after "domain" to the next ';', or
                                // to the end of the string when no ';' follows.
                                int i3 = aString.IndexOf(";", i2);
                                int i4 = aString.IndexOf("=", i2);
                                if (i3 != -1)
                                {
                                    domain = aString.Substring(i4 + 1, i3 - i4 - 1);
                                }
                                else
                                {
                                    domain = aString.Substring(i4 + 1);
                                }
                                cc.Add(new Cookie(NameAndValue, value2, "/", domain));
                            }
                            else
                            {
                                // With a leading dot, the container sends the cookie to the portal
                                // host and to any of its subdomains.
                                cc.Add(new Cookie(NameAndValue, value2, "/", ".katasterportal.sk"));
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Performs a GET with the shared cookies and returns the body decoded as text. Redirects
        /// are not followed, so a redirect response is read as it stands. It records LastUri and
        /// LastEncoding, and logs both the URL and the body.
        /// </summary>
        public string Get(string strURL)
        {
            Log.LogIt("Get", strURL);
            // These ServicePointManager settings are process-wide and apply to every request the
            // process makes. They are set again before each request in this class. Turning off
            // Expect100Continue sends a POST body without waiting for a 100-continue reply.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 |
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strURL);
            request.AllowAutoRedirect = false;
            request.Credentials = CredentialCache.DefaultCredentials;
            // With a container attached, HttpWebRequest already stores the cookies of the
            // response. ParseHeadersForCookies then adds them again with path "/" and an explicit
            // domain.
            request.CookieContainer = LocalCookieContainer;
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            ParseHeadersForCookies(response, request.CookieContainer);

            string charSet = response.CharacterSet;
            // Maps the "cp1250" label some servers send to the name that Encoding.GetEncoding
            // recognises.
            if (charSet.ToLower() == "cp1250") charSet = "windows-1250";
            System.Text.Encoding encoding;
            // With no charset in the response, the body is decoded with Encoding.Default.
            if (String.IsNullOrEmpty(charSet))
            {
                encoding = System.Text.Encoding.Default;
            }
            else
            {
                encoding = System.Text.Encoding.GetEncoding(charSet);
            }

            Stream responseStream = response.GetResponseStream();

            LastUri = response.ResponseUri.OriginalString;
            // UlozZostavu turns a downloaded report back into bytes with this encoding. The Get
            // that fetched the report must therefore be the last Get before the insert runs.
            LastEncoding = encoding;

            StreamReader responseStreamReader = new StreamReader(responseStream, encoding);

            string responseString = responseStreamReader.ReadToEnd();

            // Closing the reader also closes the underlying response stream.
            responseStreamReader.Close();
            response.Close();

            Log.LogIt("Get - Response", responseString);
            return responseString;
        }

        /// <summary>
        /// Loads the settings first, because they supply the URL scheme and the credentials. It
        /// then opens the start page so that the cookies this page sets are in the container before
        /// the login form is posted.
        /// </summary>
        private bool Login()
        {
            if (LoadKatasterLoginData())
            {
                Get(RequestProtocol + "www.katasterportal.sk/kapor/");
                return IntLogin(LoginProps.GetStringValue("KATASTER_USERNAME"),
                    LoginProps.GetStringValue("KATASTER_PASSWORD"));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the login form and decides success from the returned page. User name and password
        /// are URL-encoded in code page 1250, so "č" becomes "%e8". The encoded body is therefore
        /// plain ASCII, and converting it with UTF8.GetBytes keeps those exact bytes.
        /// </summary>
        private bool IntLogin(string username, string password)
        {
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 |
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RequestProtocol + "www.katasterportal.sk/kapor/logInAction.do");
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = LocalCookieContainer;
            request.Method = "POST";
            System.Text.Encoding MyEncoding = System.Text.Encoding.GetEncoding(1250);
            string postData = "username=" + HttpUtility.UrlEncode(username, MyEncoding) + "&" +
                                "password=" + HttpUtility.UrlEncode(password, MyEncoding) + "&" +
                                "x=33&y=10";
            var Win1250Bytes = System.Text.Encoding.UTF8.GetBytes(postData);
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must equal the number of bytes written and must be set before the
            // request stream is opened.
            request.ContentLength = Win1250Bytes.Length;
            var stream = request.GetRequestStream();
            stream.Write(Win1250Bytes, 0, Win1250Bytes.Length);
            stream.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string charSet = response.CharacterSet;
            if (charSet.ToLower() == "cp1250") charSet = "windows-1250";
            System.Text.Encoding encoding;
            if (String.IsNullOrEmpty(charSet))
            {
                encoding = System.Text.Encoding.Default;
            }
            else
            {
                encoding = System.Text.Encoding.GetEncoding(charSet);
            }

            LastUri = response.ResponseUri.OriginalString;

            Stream responseStream = response.GetResponseStream();
            StreamReader responseStreamReader = new StreamReader(responseStream, encoding);
            string responseString = responseStreamReader.ReadToEnd();
            responseStreamReader.Close();
            responseStream.Close();
            response.Close();

            Log.LogIt("Login - Response", responseString);
            // Login counts as successful only if the page contains both the greeting text and a
            // span holding the user name. The name is inserted unchanged, so it must appear in the
            // page exactly as typed. Both IndexOf checks require a position above 0, so a match at
            // the very start does not count.
            string navratovaHodnota = "<span class=\"zona-meno\">" + username + "</span>";
            if (responseString.IndexOf("Dobrý deň") > 0 & responseString.IndexOf(navratovaHodnota) > 0)
            {
                Log.LogIt("Login - Response", "Úspešné prihlásenie.");
                return true;
            }
            else
            {
                Log.LogIt("Login - Response", "Neúspešné prihlásenie!!!");
                return false;
            }
        }

        /// <summary>
        /// Requests the logout page and returns true whatever the response is. An exception thrown
        /// by Get passes to the caller.
        /// </summary>
        private bool Logout()
        {
            //Odhlásenie
            Get(RequestProtocol + "www.katasterportal.sk/kapor/logOutAction.do");
            Log.LogIt("Logout", "Úspešné odhlásenie.");
            return true;
        }

        /// <summary>
        /// Works through pending KATASTER rows in JEDIN order. For each row it clears the portal's
        /// report list, then runs up to four owner searches that collect ownership sheets into one
        /// list. It queues and stores the reports for those sheets and updates STAV only if every
        /// search that ran succeeded. An outage reported by any search breaks out of the whole
        /// loop, so the remaining rows stay pending. The reader's transaction stays open during all
        /// network work, while each write uses its own connection and transaction.
        /// </summary>
        private bool VyhladajVlastnikov()
        {
            FbConnection Connection = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = Connection;
            FbTransaction Transaction = Command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            Command.Transaction = Transaction;

            StringBuilder SQLText = new StringBuilder();
            // Column positions used by the reads below: 0 JEDIN, 1 long name, 2 street, 3
            // orientation number, 4 registry number, 5 city, 6 first name, 7 surname, 8 birth
            // surname, 9 birth number, 10 ICO, 11 birth date.
            SQLText.Append("SELECT A.JEDIN,UPPERRTS2(B.NAZOV_DLHY),UPPERRTS2(B.ULICA),B.ORIENTACNE_CISLO,B.SUPISNE_CISLO,UPPERRTS2(B.MESTO), ");
            SQLText.Append("UPPERRTS2(C.MENO),UPPERRTS2(C.PRIEZVISKO),UPPERRTS2(C.PRIEZVISKO_RODNE),B.RODNE_CISLO,B.ICO,B.DATUM_NARODENIA ");
            SQLText.Append("FROM KATASTER A ");
            SQLText.Append("LEFT JOIN ADRESAR B ON B.JEDIN=A.ADRESAR ");
            SQLText.Append("LEFT JOIN ADRESAR3 C ON C.ADRESAR=B.JEDIN ");
            SQLText.Append("WHERE A.SPRACOVANA=0 AND A.STAV=0 ");
            SQLText.Append("ORDER BY A.JEDIN");
            Command.CommandText = SQLText.ToString();
            FbDataReader DataReader = Command.ExecuteReader();
            while (DataReader.Read())
            {
                // Set before any search or write, because AktualizujStav and UlozZostavu take the
                // row key from this field.
                KatasterJedin = DataReader.GetInt32(0);

                DateTime? doUnpackeDatum;
                doUnpackeDatum = null;
                // Only the birth date is checked for NULL, and it stays null when absent, which
                // disables the name-and-date search.
                if (!DataReader.IsDBNull(11))
                {
                    doUnpackeDatum = DataReader.GetDateTime(11);
                }

                bool jeVyhladavanieUspesne = true;
                bool UkonciVyhladavanie = false;

                Osoba osoba = new Osoba()
                {
                    Nazov = DataReader.GetString(1),
                    Meno = DataReader.GetString(6),
                    Priezvisko = DataReader.GetString(7),
                    RodnePriezvisko = DataReader.GetString(8),
                    ICO = DataReader.GetString(10),
                    DatumNarodenia = doUnpackeDatum,
                    RodneCislo = DataReader.GetString(9),
                    Mesto = DataReader.GetString(5),
                    Ulica = DataReader.GetString(2),
                    OrientacneCislo = DataReader.GetString(3),
                    SupisneCislo = DataReader.GetString(4)
                };

                ListyVlastnictva oListyVlastnictva = new ListyVlastnictva();

                // Deletes reports left on the portal from earlier work. NacitajVsetkyZostavy
                // stores every report in the list under the current row's id, so leftovers would
                // otherwise be saved to this row.
                VymazVsetkyZostavy();

                // Each search gets a new Osoba carrying only the one key, so every other field of
                // the search form is sent empty.
                if (osoba.RodneCislo.Length > 0)
                {
                    Osoba oOsoba = new Osoba();
                    oOsoba.RodneCislo = osoba.RodneCislo;
                    jeVyhladavanieUspesne &= VyhladajVlastnika(oOsoba, true, out UkonciVyhladavanie, oListyVlastnictva);
                    if (UkonciVyhladavanie)
                    {
                        break;
                    }
                }

                if (osoba.ICO.Length > 0)
                {
                    Osoba oOsoba = new Osoba();
                    // First ICO search uses the value with leading zeros removed, so "00123456" is
                    // sent as "123456".
                    oOsoba.ICO = osoba.ICO.TrimStart('0');
                    jeVyhladavanieUspesne &= VyhladajVlastnika(oOsoba, true, out UkonciVyhladavanie, oListyVlastnictva);
                    if (UkonciVyhladavanie)
                    {
                        break;
                    }
                }

                // Second ICO search pads the stored value to 8 characters with zeros, and runs
                // only when the value without its leading zeros is shorter than 8. For a stored
                // "00123456" both searches run, with "123456" and "00123456". For "12345678" only
                // the first search runs.
                if ((osoba.ICO.Length > 0) && (osoba.ICO.TrimStart('0').Length < 8))
                {
                    Osoba oOsoba = new Osoba();
                    oOsoba.ICO = osoba.ICO.PadLeft(8, '0');
                    jeVyhladavanieUspesne &= VyhladajVlastnika(oOsoba, true, out UkonciVyhladavanie, oListyVlastnictva);
                    if (UkonciVyhladavanie)
                    {
                        break;
                    }
                }

                // The name-and-birth-date search runs only when the setting equals 1 and all three
                // values are present. It passes false as the highlight flag, while the key-based
                // searches pass true.
                if (
                    (LoginProps.GetIntValue("KATASTER_MENO_PRIEZ_DAT_NAR") == 1) &&
                    (osoba.DatumNarodenia.HasValue) &&
                    (osoba.Meno.Length > 0) &&
                    (osoba.Priezvisko.Length > 0))
                {
                    Osoba oOsoba = new Osoba();
                    oOsoba.DatumNarodenia = osoba.DatumNarodenia;
                    oOsoba.Meno = osoba.Meno;
                    oOsoba.Priezvisko = osoba.Priezvisko;

                    jeVyhladavanieUspesne &= VyhladajVlastnika(
                        oOsoba,
                        false,
                        out UkonciVyhladavanie,
                        oListyVlastnictva);

                    if (UkonciVyhladavanie)
                    {
                        break;
                    }
                }

                // Reports are requested for every collected sheet first. The report list is then
                // polled until all of them are created, and each one is saved.
                if (oListyVlastnictva.Items.Count > 0)
                {
                    ZaraditZostavy(oListyVlastnictva);
                    NacitajVsetkyZostavy(true);
                }

                // If any search failed, STAV stays 0 and the row is selected again on the next
                // run.
                if (jeVyhladavanieUspesne)
                {
                    AktualizujStav();
                }
            }
            DataReader.Close();

            // Commits the reading transaction once the loop ends, whether it finished normally or
            // through a break.
            Transaction.Commit();
            Command.Dispose();
            Connection.Close();

            return true;
        }

        /// <summary>
        /// Sets STAV from the KATASTER_LV rows actually stored for the current id: -1 when there
        /// are none and 1 otherwise. It also stamps DATUM_ZMENY with the server's current time.
        /// </summary>
        private bool AktualizujStav()
        {
            FbConnection Connection = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = Connection;
            FbTransaction Transaction = Command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            Command.Transaction = Transaction;

            StringBuilder SQLText = new StringBuilder();
            SQLText.Append(
                "update kataster a set a.stav=iif((select count(*) from kataster_lv where kataster=a.jedin)=0, -1, 1), ");
            SQLText.Append("a.datum_zmeny=current_timestamp ");
            SQLText.Append("where a.JEDIN=@JEDIN");
            Command.CommandText = SQLText.ToString();
            Command.Parameters.Add("@JEDIN", KatasterJedin);
            Command.ExecuteNonQuery();

            Transaction.Commit();
            Command.Dispose();
            Connection.Close();

            return true;
        }

        /// <summary>
        /// Reads the report list until VsetkyVytvorene reports that every report is created, or
        /// until 101 reads have been made, since iPocet is checked after it is incremented. There
        /// is no delay between reads apart from any rate-limit wait. Reports are saved only if the
        /// last read showed all of them created; otherwise nothing is saved and the method returns
        /// false.
        /// </summary>
        private bool NacitajVsetkyZostavy(bool iZvyraznit)
        {
            int iPocet = 0;
            bool Result = false;
            Zostavy zostavy = new Zostavy();
            do
            {
                NacitajZostavy(out zostavy);
                iPocet++;
                Result = zostavy.VsetkyVytvorene();
            } while ((iPocet <= 100) && (!Result));

            if (Result)
            {
                Result = UlozVsetkyZostavy(zostavy, iZvyraznit);
            }

            return Result;
        }

        /// <summary>
        /// Reads the current report list and posts a delete request only when the list has at least
        /// one report.
        /// </summary>
        private bool VymazVsetkyZostavy()
        {
            bool Result = true;
            Zostavy zostavy = new Zostavy();
            NacitajZostavy(out zostavy);
            if (zostavy.Items.Count > 0)
            {
                Result = VymazatZostavy(zostavy);
            }

            return Result;
        }

        /// <summary>
        /// Deletes the given reports with a single POST in which the selectedReports field is
        /// repeated once per report. A rate-limit page causes the whole POST to be sent again after
        /// the wait. Otherwise it returns true without inspecting the page.
        /// </summary>
        private bool VymazatZostavy(Zostavy zostavy)
        {
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 |
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;
            
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RequestProtocol + "www.katasterportal.sk/kapor/deleteReportsAction.do");
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = LocalCookieContainer;
            request.Method = "POST";
            string PostData = HttpUtility.UrlEncode("refresh") + "=true&" +
                                HttpUtility.UrlEncode("submitActiondeleteReportsAction.do.x") + "=30&" +
                                HttpUtility.UrlEncode("submitActiondeleteReportsAction.do.y") + "=7";
            foreach (Zostava z in zostavy.Items)
            {
                // Each report's checkbox value is appended exactly as it was read from the list
                // page.
                PostData = PostData + "&" + HttpUtility.UrlEncode("selectedReports") + "=" + z.CheckBoxValue;
            }

            var Win1250Bytes = System.Text.Encoding.UTF8.GetBytes(PostData);
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = Win1250Bytes.Length;
            var stream = request.GetRequestStream();
            stream.Write(Win1250Bytes, 0, Win1250Bytes.Length);
            stream.Close();

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string charSet = response.CharacterSet;
            if (charSet.ToLower() == "cp1250") charSet = "windows-1250";
            System.Text.Encoding encoding;
            if (String.IsNullOrEmpty(charSet))
            {
                encoding = System.Text.Encoding.Default;
            }
            else
            {
                encoding = System.Text.Encoding.GetEncoding(charSet);
            }

            this.LastUri = response.ResponseUri.OriginalString;

            Stream responseStream = response.GetResponseStream();
            StreamReader responseStreamReader = new StreamReader(responseStream, encoding);
            string responseString = responseStreamReader.ReadToEnd();
            responseStreamReader.Close();
            responseStream.Close();
            response.Close();

            Log.LogIt("VymazatZostavy - Response", responseString);
            if (OpakujPoziadavku(responseString))
            {
                return VymazatZostavy(zostavy);
            };
            return true;
        }

        /// <summary>
        /// Fetches the report list and builds one Zostava for each selectedReports checkbox that
        /// has a value. The checkbox's grandparent is the table row, whose fourth cell gives the
        /// parameters, fifth cell the status, and zostava-link anchor the download href. It returns
        /// true when at least one report was added. When the page has no checkboxes it either
        /// retries after a rate-limit wait or returns false with an empty list.
        /// </summary>
        private bool NacitajZostavy(out Zostavy zostavy)
        {
            string html = "";
            bool Result = false;
            html = Get(RequestProtocol + "www.katasterportal.sk/kapor/viewReportListAction.do");
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNodeCollection NodeCollection = doc.DocumentNode.SelectNodes("//input[@name='selectedReports']");
            zostavy = new Zostavy();
            if (NodeCollection != null)
            {
                foreach (HtmlNode Node in NodeCollection)
                {
                    HTMLParserRTS htmlParser = new HTMLParserRTS();
                    HtmlParamsValues htmlParams = new HtmlParamsValues();
                    htmlParams.Add("name", "selectedReports");
                    htmlParams.Add("type", "checkbox");
                    string checkboxValue = htmlParser.GetValueFromHtml(Node.OuterHtml, "input", htmlParams, "value", "iso-8859-1");
                    string Url = Node.ParentNode.ParentNode.SelectSingleNode("td[2]").InnerText;
                    htmlParams.Items.Clear();
                    htmlParams.Add("class", "zostava-link");
                    //				<a class="zostava-link" href="getAtomicGeoElementsPDFReportAction_1418195131415" target="_blank" 
                    string url = htmlParser.GetValueFromHtml(Node.ParentNode.ParentNode.OuterHtml, "a", htmlParams, "href", "iso-8859-1");

                    string Parametre = Node.ParentNode.ParentNode.SelectSingleNode("td[4]").InnerText;
                    string Stav = Node.ParentNode.ParentNode.SelectSingleNode("td[5]").InnerText;
                    HtmlNode stav = Node.ParentNode.ParentNode.SelectSingleNode("td[4]");
                    //				<input type="checkbox" name="selectedReports" value="1418196576144" checked="checked" />
                    if (checkboxValue.Length > 0)
                    {
                        bool Vytvorene = false;
                        // A report counts as created when its status cell contains either "Vytvor"
                        // or "Odobrat".
                        if ((Stav.IndexOf("Vytvor") >= 0) || (Stav.IndexOf("Odobrat") >= 0))
                        {
                            Vytvorene = true;
                        }

                        zostavy.Items.Add(new Zostava()
                        {
                            CheckBoxValue = checkboxValue,
                            Parametre = Parametre,
                            Url = url,
                            Stav = Vytvorene
                        });
                        Result = true;
                    }
                }
            }
            else
            {
                // With no checkbox nodes on the page, the only retry case is the rate-limit page;
                // any other page ends the read with an empty list.
                if (OpakujPoziadavku(html))
                {
                    return NacitajZostavy(out zostavy);
                }

                return false;
            }
            return Result;
        }

        /// <summary>
        /// Downloads each report from its href relative to the kapor path, fetching again for as
        /// long as the rate-limit page comes back. Each report is stored right after its download
        /// so that LastEncoding still belongs to that response. Progress is logged as position over
        /// total, for example "2/5".
        /// </summary>
        private bool UlozVsetkyZostavy(Zostavy zostavy, bool iZvyraznit)
        {
            Log.LogIt("UlozVsetkyZostavy", "Pocet zostav = " + zostavy.Items.Count.ToString());
            int i = 1;
            foreach (Zostava z in zostavy.Items)
            {
                z.PDF = Get(RequestProtocol + "www.katasterportal.sk/kapor/" + z.Url);
                while (OpakujPoziadavku(z.PDF))
                {
                    z.PDF = Get(RequestProtocol + "www.katasterportal.sk/kapor/" + z.Url);
                }

                UlozZostavu(z, iZvyraznit);
                Log.LogIt("UlozVsetkyZostavy", "Zostava č. " + i.ToString() + "/" + zostavy.Items.Count.ToString() +
                    " bola uložená.");
                i++;
            }

            return true;
        }

        /// <summary>
        /// Inserts one KATASTER_LV row for a report in its own connection and transaction. The row
        /// holds the report bytes, the parameter text from the list, the sheet number, the current
        /// KATASTER id, and the highlight flag stored as 1 or 0.
        /// </summary>
        private bool UlozZostavu(Zostava zostava, bool iZvyraznit)
        {
            FbConnection Connection = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = Connection;
            FbTransaction Transaction = Command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            Command.Transaction = Transaction;
            StringBuilder SQLText = new StringBuilder();
            SQLText.Append("INSERT INTO KATASTER_LV (KATASTER,PDF,POPIS,CISLO_LV,ZVYRAZNIT)");
            SQLText.Append("VALUES (@KATASTER, @PDF, @POPIS, @CISLO_LV,@ZVYRAZNIT)");
            Command.CommandText = SQLText.ToString();
            Command.Parameters.Clear();
            // Back to the bytes served, with the encoding Get read the extract with.
            Encoding encoding = LastEncoding;
            Command.Parameters.Add("@PDF", encoding.GetBytes(zostava.PDF));
            Command.Parameters.Add("@POPIS", zostava.Parametre);
            Command.Parameters.Add("@CISLO_LV", zostava.CisloLV);
            Command.Parameters.Add("@KATASTER", KatasterJedin);
            Command.Parameters.Add("@ZVYRAZNIT", iZvyraznit ? 1 : 0);
            Command.ExecuteNonQuery();

            Transaction.Commit();
            Command.Dispose();
            Connection.Close();
            return true;
        }

        /// <summary>
        /// Posts the owner search form built from the given Osoba and classifies the returned page
        /// by its text. A rate-limit page leads to a wait and a retry with the same arguments.
        /// Either outage message sets the stop flag and returns false. A "no owner found" page
        /// returns true, so an empty result counts as success. The multi-sheet list and the
        /// single-sheet page each add their sheets to the list, and any other page returns false.
        /// </summary>
        private bool VyhladajVlastnika(Osoba iOsoba, bool iZvyraznit, out bool oUkonciVyhladavanie,
            ListyVlastnictva oListyVlastnictva)
        {
            oUkonciVyhladavanie = false;

            string oDatumNarodenia = "";

            if (iOsoba.DatumNarodenia.HasValue)
            {
                // A date such as 5 March 1970 is sent as "05.03.1970".
                oDatumNarodenia = iOsoba.DatumNarodenia.Value.ToString("dd.MM.yyyy");
            }

            Log.LogIt("Vyhľadaj vlastníka", "Osoba.Priezvisko=" + iOsoba.Priezvisko +
                " Osoba.Meno=" + iOsoba.Meno +
                " Rodné číslo=" + iOsoba.RodneCislo +
                " Dátum narodenia=" + oDatumNarodenia +
                " IČO=" + iOsoba.ICO);

            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 |
                SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 |
                SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RequestProtocol + "www.katasterportal.sk/kapor/vyhladajVlastniciAction.do");
            request.Credentials = CredentialCache.DefaultCredentials;
            request.CookieContainer = LocalCookieContainer;
            request.Method = "POST";
            // Values are URL-encoded with HttpUtility.UrlEncode's default UTF-8, so "č" becomes
            // "%c4%8d". Fields the Osoba leaves empty are sent as empty values.
            string PostData = HttpUtility.UrlEncode("selectedKrajKod") + "=&" +
                HttpUtility.UrlEncode("selectedOkresKod") + "=&" +
                HttpUtility.UrlEncode("okresVzor") + "=&" +
                HttpUtility.UrlEncode("selectedObecKod") + "=&" +
                HttpUtility.UrlEncode("obecVzor") + "=&" +
                HttpUtility.UrlEncode("selectedKuKod") + "=&" +
                HttpUtility.UrlEncode("kuVzor") + "=&" +
                HttpUtility.UrlEncode("nazov") + "=" + HttpUtility.UrlEncode(iOsoba.NazovNestrukturovany) + "&" +
                HttpUtility.UrlEncode("ico") + "=" + HttpUtility.UrlEncode(iOsoba.ICO) + "&" +
                HttpUtility.UrlEncode("priezviskoNazov") + "=" + HttpUtility.UrlEncode(iOsoba.PriezviskoNazov) + "&" +
                HttpUtility.UrlEncode("rodneMeno") + "=" + HttpUtility.UrlEncode(iOsoba.RodnePriezvisko) + "&" +
                HttpUtility.UrlEncode("meno") + "=" + HttpUtility.UrlEncode(iOsoba.Meno) + "&" +
                HttpUtility.UrlEncode("datumNarodenia") + "=" + HttpUtility.UrlEncode(oDatumNarodenia) + "&" +
                HttpUtility.UrlEncode("rodneCislo") + "=" + HttpUtility.UrlEncode(iOsoba.RodneCislo) + "&" +
                HttpUtility.UrlEncode("adrMesto") + "=" + HttpUtility.UrlEncode(iOsoba.Mesto) + "&" +
                HttpUtility.UrlEncode("adrUlica") + "=" + HttpUtility.UrlEncode(iOsoba.Ulica) + "&" +
                HttpUtility.UrlEncode("adrSupisneCislo") + "=" + HttpUtility.UrlEncode(iOsoba.SupisneOrientacneCislo) + "&" +
                HttpUtility.UrlEncode("enableBooking") + "=True&" +
                HttpUtility.UrlEncode("submitActionvyhladajVlastniciAction.do.x=44") + "&" +
                HttpUtility.UrlEncode("submitActionvyhladajVlastniciAction.do.y=6") + "&" +
                HttpUtility.UrlEncode("idLV") + "=&" +
                HttpUtility.UrlEncode("idVlastnik") + "=&" +
                HttpUtility.UrlEncode("hash") + "=";

            var Win1250Bytes = System.Text.Encoding.UTF8.GetBytes(PostData);
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = Win1250Bytes.Length;
            var stream = request.GetRequestStream();
            stream.Write(Win1250Bytes, 0, Win1250Bytes.Length);
            stream.Close();

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string charSet = response.CharacterSet;
            if (charSet.ToLower() == "cp1250") charSet = "windows-1250";
            System.Text.Encoding encoding;
            if (String.IsNullOrEmpty(charSet))
            {
                encoding = System.Text.Encoding.Default;
            }
            else
            {
                encoding = System.Text.Encoding.GetEncoding(charSet);
            }

            LastUri = response.ResponseUri.OriginalString;

            Stream responseStream = response.GetResponseStream();
            StreamReader responseStreamReader = new StreamReader(responseStream, encoding);
            string responseString = responseStreamReader.ReadToEnd();
            responseStreamReader.Close();
            responseStream.Close();
            response.Close();

            Log.LogIt("VyhladajVlastnika - Response", responseString);
            if (OpakujPoziadavku(responseString))
            {
                return VyhladajVlastnika(iOsoba, iZvyraznit, out oUkonciVyhladavanie, oListyVlastnictva);
            }
            else if (responseString.Contains("Cadastral portal is not accessible by reason of scheduled outage or data update"))
            {
                Log.LogIt("VyhladajVlastnika - Response", "Katastrálny portál nie je prístupný z dôvodu plánovanej odstávky alebo aktualizácie údajov!");
                oUkonciVyhladavanie = true;
                return false;
            }
            else if (responseString.Contains("Cadastral portal is not accessible by reason of data update preparation"))
            {
                Log.LogIt("VyhladajVlastnika - Response", "Katastrálny portál z dôvodu prí\u00ADpravy na aktualizáciu údajov nie je prí\u00ADstupný!");
                oUkonciVyhladavanie = true;
                return false;
            }
            else if (responseString.IndexOf("Žiadny vlastník nebol podľa zadaných údajov nájdený!") > 0)
            {
                Log.LogIt("VyhladajVlastnika - Response", "Žiadny vlastník nebol podľa zadaných údajov nájdený!");
                return true;
            }
            else if (responseString.IndexOf("Zoznam neobsahuje vlastníkov z vojenských katastrálnych území.") > 0)
            {
                Log.LogIt("VyhladajVlastnika - Response", "Úspešné vyhľadanie viacerých LVčkok.");
                // The first result page only supplies the search state; the pages actually
                // processed are fetched again from the paging form.
                List<string> zoznamLvciek = ZobrazVsetkyLVCka(responseString);
                return SpracujViaceroLVcok(zoznamLvciek, oListyVlastnictva, iZvyraznit);
            }
            else if (responseString.IndexOf("Ak požadujete vytvorenie výpisu z listu vlastníctva vo formáte PDF") > 0)
            {
                Log.LogIt("VyhladajVlastnika - Response", "Úspešné vyhľadanie jedného LVčka.");
                return SpracujJednotliveLVCko(responseString, oListyVlastnictva, iZvyraznit);
            }
            else
            {
                Log.LogIt("VyhladajVlastnika - Response", "Neúspešné vyhľadanie!!!");
                return false;
            }
        }

        /// <summary>
        /// Reads the search criteria and paging state from the hidden inputs of the first result
        /// page. It then posts the paging form from startItem in steps of 20 until rowsCount is
        /// reached and collects the HTML of each page. For example, startItem 0 and rowsCount 45
        /// fetch the pages at 0, 20 and 40. If startItem is already at or past rowsCount, the list
        /// comes back empty.
        /// </summary>
        private List<string> ZobrazVsetkyLVCka(string html)
        {
            List<string> zoznamHTMLTxt = new List<string>();
            HTMLParserRTS htmlParser = new HTMLParserRTS();
            HtmlParamsValues htmlParams = new HtmlParamsValues();

            htmlParams.Items.Clear();
            htmlParams.Add("name", "nazov");
            string nazov = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "ico");
            string ico = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "datumNarodenia");
            string datumNarodenia = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "rodneCislo");
            string rodneCislo = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "typVlastnika");
            string typVlastnika = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "priezviskoNazov");
            string priezviskoNazov = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "meno");
            string meno = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "rodneMeno");
            string rodneMeno = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "adrMesto");
            string adrMesto = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "adrUlica");
            string adrUlica = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "adrSupisneCislo");
            string adrSupisneCislo = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "selectedOrderBy");
            string selectedOrderBy = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "selectedKrajKod");
            string selectedKrajKod = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "selectedOkresKod");
            string selectedOkresKod = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "selectedObecKod");
            string selectedObecKod = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "selectedKuKod");
            string selectedKuKod = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "startItem");
            // startItem and rowsCount are converted to integers because they drive the paging
            // loop; the other inputs are sent back as text.
            int startItem = Convert.ToInt32(htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1"));

            htmlParams.Items.Clear();
            htmlParams.Add("name", "searchId");
            string searchId = htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1");

            htmlParams.Items.Clear();
            htmlParams.Add("name", "rowsCount");
            int rowsCount = Convert.ToInt32(htmlParser.GetValueFromHtml(html, "input", htmlParams, "value", "iso-8859-1"));

            // Sent as itemsPerPage and added to startItem after each page, so the post size and
            // the loop step always match.
            int itemsPerPage = 20;

            while (startItem < rowsCount)
            {
                ServicePointManager.Expect100Continue = false;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 |
                    SecurityProtocolType.Tls |
                    SecurityProtocolType.Tls11 |
                    SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(RequestProtocol + "www.katasterportal.sk/kapor/setItemsPerPage_vyhladavanieVlastnikForm.do");
                request.Credentials = CredentialCache.DefaultCredentials;
                request.CookieContainer = LocalCookieContainer;
                request.Method = "POST";
                // Personal fields are URL-encoded, while the order, region codes and searchId go
                // in exactly as they were read from the page.
                string PostData = HttpUtility.UrlEncode("nazov") + "=" + HttpUtility.UrlEncode(nazov) + "&" +
                    HttpUtility.UrlEncode("ico") + "=" + HttpUtility.UrlEncode(ico) + "&" +
                    HttpUtility.UrlEncode("datumNarodenia") + "=" + HttpUtility.UrlEncode(datumNarodenia) + "&" +
                    HttpUtility.UrlEncode("rodneCislo") + "=" + HttpUtility.UrlEncode(rodneCislo) + "&" +
                    HttpUtility.UrlEncode("typVlastnika") + "=" + HttpUtility.UrlEncode(typVlastnika) + "&" +
                    HttpUtility.UrlEncode("priezviskoNazov") + "=" + HttpUtility.UrlEncode(priezviskoNazov) + "&" +
                    HttpUtility.UrlEncode("meno") + "=" + HttpUtility.UrlEncode(meno) + "&" +
                    HttpUtility.UrlEncode("rodneMeno") + "=" + HttpUtility.UrlEncode(rodneMeno) + "&" +
                    HttpUtility.UrlEncode("adrMesto") + "=" + HttpUtility.UrlEncode(adrMesto) + "&" +
                    HttpUtility.UrlEncode("adrUlica") + "=" + HttpUtility.UrlEncode(adrUlica) + "&" +
                    HttpUtility.UrlEncode("adrSupisneCislo") + "=" + HttpUtility.UrlEncode(adrSupisneCislo) + "&" +
                    HttpUtility.UrlEncode("selectedOrderBy") + "=" + selectedOrderBy + "&" +
                    HttpUtility.UrlEncode("selectedKrajKod") + "=" + selectedKrajKod + "&" +
                    HttpUtility.UrlEncode("selectedOkresKod") + "=" + selectedOkresKod + "&" +
                    HttpUtility.UrlEncode("selectedObecKod") + "=" + selectedObecKod + "&" +
                    HttpUtility.UrlEncode("selectedKuKod") + "=" + selectedKuKod + "&" +
                    HttpUtility.UrlEncode("startItem") + "=" + startItem.ToString() + "&" +
                    HttpUtility.UrlEncode("searchId") + "=" + searchId + "&" +
                    HttpUtility.UrlEncode("rowsCount") + "=" + rowsCount.ToString() + "&" +
                    HttpUtility.UrlEncode("itemsPerPage") + "=" + itemsPerPage.ToString();

                var Win1250Bytes = System.Text.Encoding.UTF8.GetBytes(PostData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = Win1250Bytes.Length;
                var stream = request.GetRequestStream();
                stream.Write(Win1250Bytes, 0, Win1250Bytes.Length);
                stream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string charSet = response.CharacterSet;
                if (charSet.ToLower() == "cp1250") charSet = "windows-1250";
                System.Text.Encoding encoding;
                if (String.IsNullOrEmpty(charSet))
                {
                    encoding = System.Text.Encoding.Default;
                }
                else
                {
                    encoding = System.Text.Encoding.GetEncoding(charSet);
                }

                LastUri = response.ResponseUri.OriginalString;

                Stream responseStream = response.GetResponseStream();
                StreamReader responseStreamReader = new StreamReader(responseStream, encoding);
                string responseString = responseStreamReader.ReadToEnd();
                responseStreamReader.Close();
                responseStream.Close();
                response.Close();
                Log.LogIt("ZobrazVsetkyLVCka - Response from item " + startItem.ToString() + " to " + (itemsPerPage + startItem).ToString() + " Total: " + rowsCount.ToString(), responseString);

                // On a rate-limit page the method starts over from the first page's HTML and
                // returns that fresh result, dropping the pages gathered so far.
                while (OpakujPoziadavku(responseString))
                {
                    return ZobrazVsetkyLVCka(html);
                }

                zoznamHTMLTxt.Add(responseString);

                startItem += itemsPerPage;
            }

            return zoznamHTMLTxt;
        }

        /// <summary>
        /// Takes the sheet number from the single-owner detail page. It tries the second cell of
        /// the fourth row of the vypis-list table, then the third row, then the first second cell
        /// anywhere in the table that parses as an integer. Empty text in the fourth row ends the
        /// search with false. Int32.TryParse allows surrounding spaces, so " 1234 " is accepted.
        /// </summary>
        private bool SpracujJednotliveLVCko(string html, ListyVlastnictva listyVlastnictva, bool iZvyraznit)
        {
            bool Result = false;

            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            HtmlNode Node = doc.DocumentNode.SelectSingleNode("//table[@class='vypis-list']/tr[4]/td[2]");
            if (Node == null)
            {
                return false;
            }
            string cislo_lv = Node.InnerText;
            ListVlastnictva LV = new ListVlastnictva();
            if (cislo_lv.Length > 0)
            {
                int i;
                if (Int32.TryParse(cislo_lv, out i))
                {
                    LV.CisloLV = cislo_lv;
                    Result = true;
                }
                else
                {
                    Node = doc.DocumentNode.SelectSingleNode("//table[@class='vypis-list']/tr[3]/td[2]");
                    if (Node != null)
                    {
                        cislo_lv = Node.InnerText;
                        if (Int32.TryParse(cislo_lv, out i))
                        {
                            LV.CisloLV = cislo_lv;
                            Result = true;
                        }
                    }

                    if (!Result)
                    {
                        HtmlNodeCollection NodeCollection = doc.DocumentNode.SelectNodes("//table[@class='vypis-list']/tr/td[2]");
                        foreach (HtmlNode Nod in NodeCollection)
                        {
                            cislo_lv = Nod.InnerText;
                            if (Int32.TryParse(cislo_lv, out i))
                            {
                                LV.CisloLV = cislo_lv;
                                Result = true;
                                break;
                            }
                        }
                    }
                }
            }

            // The sheet is added only when the zaraditView link exists. Without the link the
            // method still returns true but adds nothing.
            if (Result)
            {
                HtmlNode vyrazitLVNode = doc.DocumentNode.SelectSingleNode(
                    "//table[@class='vypis-form']/tr[1]/td[@id='zaraditView']/a");
                if (vyrazitLVNode != null)
                {
                    HTMLParserRTS htmlParser = new HTMLParserRTS();
                    HtmlParamsValues htmlParams = new HtmlParamsValues();
                    // The link node alone is passed in, so an empty parameter set is enough to
                    // read its href.
                    LV.URL = htmlParser.GetValueFromHtml(vyrazitLVNode.OuterHtml, "a", htmlParams, "href", "iso-8859-1");
                    LV.Zvyraznit = iZvyraznit;
                    listyVlastnictva.Add(LV);
                }
            }

            return Result;
        }

        /// <summary>
        /// For each result page, pairs the i-th selectedVlastnici checkbox with the i-th link whose
        /// href starts with vyhladajVlastnikByIdAction. The sheet number is read from the sixth
        /// cell of the checkbox's row. Any page with a missing collection or unequal counts makes
        /// the method return false at once, although sheets from earlier pages stay in the list.
        /// Otherwise it returns true when at least one sheet was added, and false for an empty page
        /// list.
        /// </summary>
        private bool SpracujViaceroLVcok(List<string> iHtml, ListyVlastnictva listyVlastnictva, bool iZvyraznit)
        {
            bool Result = false;

            foreach (string html in iHtml)
            {

                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                HtmlNodeCollection NodeCollection = doc.DocumentNode.SelectNodes("//input[@name='selectedVlastnici']");
                HtmlNodeCollection AhrefNodeCollection = doc.DocumentNode.SelectNodes(
                    "//a[starts-with(@href, 'vyhladajVlastnikByIdAction')]");
                if (NodeCollection == null) return false;
                if (AhrefNodeCollection == null) return false;
                // The pairing relies on position alone, so the two counts must be equal for a
                // checkbox and a link to belong to the same row.
                if (NodeCollection.Count() != AhrefNodeCollection.Count()) return false;
                for (int i = 0; i <= NodeCollection.Count - 1; i++)
                {
                    HtmlNode Node = NodeCollection[i];
                    HtmlNode AhrefNode = AhrefNodeCollection[i];

                    HTMLParserRTS htmlParser = new HTMLParserRTS();
                    HtmlParamsValues htmlParams = new HtmlParamsValues();
                    htmlParams.Add("name", "selectedVlastnici");
                    htmlParams.Add("type", "checkbox");
                    string checkboxValue = htmlParser.GetValueFromHtml(Node.OuterHtml, "input", htmlParams, "value", "iso-8859-1");

                    string cislo_lv = Node.ParentNode.ParentNode.SelectSingleNode("td[6]").InnerText;

                    htmlParams.Items.Clear();
                    // The queue URL is "enqueueReportAction_" followed by the href that the helper
                    // returns for the paired link.
                    string url = "enqueueReportAction_" + htmlParser.GetValueFromHtml(AhrefNode.OuterHtml, "a", htmlParams, "href", "iso-8859-1");

                    if (checkboxValue.Length > 0 & cislo_lv.Length > 0)
                    {
                        listyVlastnictva.Add(new ListVlastnictva()
                        {
                            CheckBoxValue = checkboxValue,
                            CisloLV = cislo_lv,
                            URL = url,
                            Zvyraznit = iZvyraznit
                        });
                        Result = true;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Requests each sheet's URL relative to the kapor path, which is the step whose reports
        /// NacitajZostavy later lists. It repeats a request for as long as the rate-limit page
        /// returns, logs each response under the sheet number, and returns true.
        /// </summary>
        private bool ZaraditZostavy(ListyVlastnictva listyVlastnictva)
        {
            Log.LogIt("ZaraditZostavy - Počet zostáv k zaradeniu: " + listyVlastnictva.Items.Count.ToString(), "");
            foreach (ListVlastnictva LV in listyVlastnictva.Items)
            {
                string responseString = Get(RequestProtocol + "www.katasterportal.sk/kapor/" + LV.URL);
                while (OpakujPoziadavku(responseString))
                {
                    responseString = Get(RequestProtocol + "www.katasterportal.sk/kapor/" + LV.URL);
                }

                Log.LogIt("ZaraditZostavy - " + LV.CisloLV, responseString);
            }

            return true;
        }

        private string BuildExekutorConnectionString()
        {
            return DBSettings.BuildConnectionString();
        }

        /// <summary>
        /// Opens a new connection for each call. If opening throws, it logs the exception through
        /// its own logger and returns null.
        /// </summary>
        private FbConnection CreateAndOpenConnection()
        {
            FbConnection Connection = new FbConnection(BuildExekutorConnectionString());
            try
            {
                if (!(Connection.State == System.Data.ConnectionState.Open))
                {
                    Connection.Open();
                }

                return Connection;
            }
            catch (Exception ex0)
            {
                FenmeTec.Log.CommunicationLogger ComLogger = new FenmeTec.Log.CommunicationLogger("FirebirdConnection");
                ComLogger.LogIt("CreateAndOpenConnection()", ex0.ToString());
                return null;
            }
        }

        /// <summary>
        /// Read-write transactions that wait on lock conflicts and use read committed with record
        /// versions, so reads see the latest committed version of each row.
        /// </summary>
        private FbTransactionOptions GetDefaultTransactionBehavior()
        {
            return new FbTransactionOptions()
            {
                TransactionBehavior = FbTransactionBehavior.Write |
                    FbTransactionBehavior.Wait |
                    FbTransactionBehavior.ReadCommitted |
                    FbTransactionBehavior.RecVersion
            };
        }

        /// <summary>
        /// Returns true when this run must not go on. It checks three conditions in order: another
        /// attachment whose remote process name contains KATASTER.EXE in any case, other than this
        /// connection; a newest database version below the build part of Exekutor.exe two folders
        /// up; and a "!update.txt" file in that same folder. For example, a database version of 950
        /// against a build part of 960 stops the run. The relative paths resolve against the
        /// current working directory.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            bool Result = false;

            FbConnection Connection = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = Connection;
            FbTransaction Transaction = Command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            Command.Transaction = Transaction;

            Command.CommandText = "SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$ATTACHMENT_ID <> CURRENT_CONNECTION AND UPPER(MON$REMOTE_PROCESS) CONTAINING 'KATASTER.EXE'";
            FbDataReader DataReader = Command.ExecuteReader();
            // Only the single COUNT row is read.
            while (DataReader.Read())
            {
                Result = DataReader.GetInt32(0) > 0;
                Log.LogIt("IsAlreadyRunning", Result ? "Other running instance was found, execution will be aborted" : "Other running instance was not found");
                break;
            }
            DataReader.Close();

            if (!Result)
            {
                int CommunicationBuildPart = FenmeTec.Common.GetFileVersionBuildPart(Path.Combine("..", "..", "Exekutor.exe"));
                // ROWS 1 TO 1 with descending order returns only the highest version.
                Command.CommandText = "SELECT VERSION FROM DATABASE_UPDATES ORDER BY VERSION DESC ROWS 1 TO 1";
                DataReader = Command.ExecuteReader();
                while (DataReader.Read())
                {
                    if (DataReader.GetInt32(0) < CommunicationBuildPart)
                    {
                        Result = true;
                        Log.LogIt("IsAlreadyRunning", "Database version " + DataReader.GetString(0) + " was found, communication module needs at least version " + CommunicationBuildPart.ToString() + ". Execution will stop.");
                        break;
                    }
                }
            }

            if (!Result)
            {
                // This check runs only when the earlier checks have not already stopped the run.
                if (File.Exists(Path.Combine("..", "..", "!update.txt")))
                {
                    Result = true;
                    Log.LogIt("IsAlreadyRunning", "\"!update.txt\" file was found. Execution will stop.");
                }
            }
            Transaction.Commit();
            Command.Dispose();
            Connection.Close();
            return Result;
        }

        private void VymazStareProtokoly()
        {
            // Removes old log files through the logger, passing the value 14.
            Log.VymazStareProtokoly(14);
        }

        /// <summary>
        /// Runs one whole pass. When IsAlreadyRunning reports a reason to stop, it returns true
        /// without contacting the portal. A failed login logs out and returns false. A finished
        /// pass logs out and records the execution time. Any exception is logged as message, inner
        /// message and stack trace, and the result is then Logout's return value; an exception
        /// thrown by that Logout leaves the method.
        /// </summary>
        public bool Execute()
        {
            bool Result;
            Log.LogIt("Database", DBSettings.Settings.DBPath);
            try
            {
                if (!IsAlreadyRunning())
                {
                    VymazStareProtokoly();
                    if (Login())
                    {
                        VyhladajVlastnikov();
                    }
                    else
                    {
                        Logout();
                        return false;
                    }
                    Logout();
                    SetLastExecution();
                }
                Result = true;
            }
            catch (Exception ex1)
            {
                FenmeTec.Log.CommunicationLogger Logger = new FenmeTec.Log.CommunicationLogger("Exception");
                Logger.LogIt("General exception - Message", ex1.Message);
                if (ex1.InnerException != null)
                {
                    Logger.LogIt("General exception - InnerException.Message", ex1.InnerException.Message);
                }
                Logger.LogIt("General exception - StackTrace", ex1.StackTrace);
                Result = Logout();
            }
            return Result;
        }

        public bool SetLastExecution()
        {
            FbConnection Connection = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = Connection;
            FbTransaction Transaction = Command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            Command.Transaction = Transaction;

            // UPDATE OR INSERT ... MATCHING keeps a single KATASTER_LAST_EXECUTION row and
            // overwrites its time on every run.
            Command.CommandText = "UPDATE OR INSERT INTO NASTAVENIA (DATUM_CAS, PREMENNA) VALUES(CURRENT_TIMESTAMP, 'KATASTER_LAST_EXECUTION')MATCHING (PREMENNA)";
            Command.Parameters.Clear();
            Command.ExecuteNonQuery();

            Transaction.Commit();
            Command.Dispose();
            Connection.Close();

            Log.LogIt("SetLastExecution", String.Empty);

            return true;
        }

        /// <summary>
        /// Loads every NASTAVENIA row whose PREMENNA starts with KATASTER_ into LoginProps, with
        /// its text and its number (NULL numbers read as 0). It then sets the URL scheme to https
        /// only when KATASTER_USE_SSL equals 1 and to http otherwise. It returns true once it
        /// completes.
        /// </summary>
        private bool LoadKatasterLoginData()
        {
            FbConnection Connection = CreateAndOpenConnection();
            FbCommand Command = new FbCommand();
            Command.Connection = Connection;
            FbTransaction Transaction = Command.Connection.BeginTransaction(GetDefaultTransactionBehavior());
            Command.Transaction = Transaction;

            // STARTING is a case-sensitive prefix match, so only upper-case KATASTER_ names are
            // loaded.
            Command.CommandText = "select premenna,text,coalesce(cislo, 0) from nastavenia where premenna starting 'KATASTER_'";
            FbDataReader DataReader = Command.ExecuteReader();
            while (DataReader.Read())
            {
                LoginProps.Add(
                    DataReader.GetString(0),
                    DataReader.GetString(1),
                    DataReader.GetInt32(2));
            }
            DataReader.Close();

            Transaction.Commit();
            Command.Dispose();
            Connection.Close();

            if (LoginProps.GetIntValue("KATASTER_USE_SSL") == 1)
            {
                RequestProtocol = "https://";
            }
            else
            {
                RequestProtocol = "http://";
            }

            return true;
        }
    }
}
