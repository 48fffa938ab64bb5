using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml.Linq;
using ConsoleApplication1.ServiceReference;
using FenmeTec.Cre.Lustracie;
using FenmeTec.Cre.ServiceReference;
using FenmeTec.Xml;
using Xunit;
using Search = Galrano.Cre.Lustracie.Request1;

namespace FenmeTec.Tests
{
    /// <summary>
    /// The libraries without a caller (001 CRE, 014 death register, 010 XmlDsig), as their examples use them.
    /// </summary>
    public class LibrariesTests
    {
        static ExekutorServiceClient Cre()
        {
            Db.Stub("CreExample");
            return new ExekutorServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:9301/cre"));
        }

        /// <summary>
        /// Serializes a CRE2 search with the given surname and a fixed birth date and town.
        /// </summary>
        static string SearchFor(string priezvisko) => XmlCommon.SerializeObject(new Search.Lustracia
        {
            Header = new Search.LustraciaHeader { Email = "a@example.sk", Datum = DateTime.Today },
            Body = new Search.LustraciaBody { Item = new Search.LustraciaBodyCRE2 { Priezvisko = priezvisko, DatumNarodenia = "1970-01-02", Obec = "Bratislava" } }
        });

        [Fact]
        public void CreSearchThroughTicketThenBatch()
        {
            using (var client = Cre())
            {
                Result ticket = client.PoziadavkaLustracia(SearchFor("Novák"));
                Assert.Equal(Error.OK, ticket.err);
                // The search is two calls: the first returns XML carrying a ticket in its header,
                // and the ticket is passed to OdpovedLustracia to fetch the answer.
                ResultLustracia answer = client.OdpovedLustracia(XmlCommon.Deserialize<Galrano.Cre.Lustracie.Ticket.Lustracia>(ticket.Data).Header.Ticket);
                var found = XmlCommon.Deserialize<Galrano.Cre.Lustracie.Response1.ResultLustracia>(answer.Data);
                Assert.Equal(1u, found.Pocet);
                Assert.Equal("Novák", found.Exekucie[0].Povinni[0].Priezvisko);
                Assert.Equal(Galrano.Cre.Lustracie.Response1.ResultLustraciaExekuciaOpravnenyTyp.Item3, found.Exekucie[0].Opravneni[0].Typ);

                // A batch of two executions. The first has a known court and one debtor; the
                // second has court 999.
                var batch = new Galrano.Cre.Request
                {
                    Header = new Galrano.Cre.RequestHeader { UID = 1 },
                    Body = new Galrano.Cre.RequestBody { Exekucie = new[] {
                        new Galrano.Cre.RequestBodyExekucia { ID_Sud = 101, ExZnPrefix = "EX", ExZnCislo = 7, ExZnRok = "2021",
                            Povinni = new[] { new Galrano.Cre.RequestBodyExekuciaPovinny { Typ = 1, Meno = "Eva", Priezvisko = "Malá" } } },
                        new Galrano.Cre.RequestBodyExekucia { ID_Sud = 999, ExZnPrefix = "EX", ExZnCislo = 8, ExZnRok = "2021" } } }
                };
                ResultEx result = client.ExekuciaSpracujDavku(XmlCommon.SerializeObject(batch));
                Assert.Equal(Error.OK, result.err);
                // Results come back in batch order. Each starts with the case mark built from
                // prefix, number and year, as in "EX 7/2021".
                Assert.StartsWith("EX 7/2021: OK", result.Exekucie[0]);
                Assert.Contains("neznámy súd", result.Exekucie[1]);
            }
        }

        [Fact]
        public void CreErrorValuesComeBackAsTheEnum()
        {
            using (var client = Cre())
            {
                // Malformed request XML gives ChybnaPoziadavka, and a random ticket the service
                // never issued gives NeznamyTicket.
                Assert.Equal(Error.ChybnaPoziadavka, client.PoziadavkaLustracia("<nie xml").err);
                Assert.Equal(Error.NeznamyTicket, client.OdpovedLustracia(Guid.NewGuid().ToString()).err);
                Assert.Equal(Error.ChybnaPoziadavka, client.ExekuciaSpracujDavku("<Request").err);
            }
        }

        [Fact]
        public void DeathRegisterAnswersKnownAndUnknownPerson()
        {
            Db.Stub("UmrtiaExample");
            using (var client = new UmrtiaManagementClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:9302/umrtia")))
            {
                umrtia[] known = client.getUmrtieBy("Ján", "Novák", "7001021234");
                Assert.Equal(new DateTime(2024, 3, 15), known.Single().DatumUmrtia);
                // The ?? lets a null reply count as an empty result.
                Assert.Empty(client.getUmrtieBy("Peter", "Horváth", "8506301234") ?? new umrtia[0]);
            }
        }

        static X509Certificate2 Cert(string name) =>
            new X509Certificate2(Path.Combine(Db.OutBin, "..", "certs", name + ".pfx"), "test", X509KeyStorageFlags.Exportable);

        [Fact]
        public void XmlSignatureVerifiesOnlyUnchangedWithItsCertificate()
        {
            var cert = Cert("test");
            var document = XDocument.Parse("<Podanie><Suma>100.50</Suma></Podanie>");
            // The same document is signed by both signing variants, and each is verified with its
            // matching method.
            XDocument signed1 = XmlDsig.SignXml(document, cert), signed256 = XmlDsig.SignXml256(document, cert);
            Assert.True(XmlDsig.HasSignatureElement(signed1));
            Assert.True(XmlDsig.VerifySignedXml(signed1, cert));
            Assert.True(XmlDsig.VerifySignedXml256(signed256, cert));
            // Verifying with a different certificate fails.
            Assert.False(XmlDsig.VerifySignedXml256(signed256, Cert("other")));
            // Changing a signed element's text afterwards makes verification fail.
            signed1.Descendants().First(e => e.Name.LocalName == "Suma").Value = "999";
            Assert.False(XmlDsig.VerifySignedXml(signed1, cert));
        }
    }
}
