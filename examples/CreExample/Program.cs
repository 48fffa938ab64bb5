// Example of the CRE client (001): a search by surname, birth date and municipality, answered
// through a ticket, then a batch of one execution. Run: ./start CreExample
using System;
using FenmeTec.Cre.Lustracie;
using FenmeTec.Cre.ServiceReference;
using FenmeTec.Xml;
using Search = Galrano.Cre.Lustracie.Request1;

static class Program
{
    static int Main()
    {
        // The using block disposes the client on every exit, including the early return of 1.
        using (var client = new ExekutorServiceClient())
        {
            var request = new Search.Lustracia
            {
                Header = new Search.LustraciaHeader { Email = "kancelaria@example.sk", Datum = DateTime.Today, VasaZnacka = "EX 1/2024" },
                Body = new Search.LustraciaBody { Item = new Search.LustraciaBodyCRE2 { Priezvisko = "Novák", DatumNarodenia = "1970-01-02", Obec = "Bratislava" } }
            };
            // The search goes as one XML string, and this first call returns only a ticket in
            // Data; its err decides whether to continue.
            Result ticket = client.PoziadavkaLustracia(XmlCommon.SerializeObject(request));
            Console.WriteLine("PoziadavkaLustracia: " + ticket.err);
            // Main's return value is the process exit code: 1 when the ticket request fails, 0
            // after the batch.
            if (ticket.err != Error.OK)
                return 1;
            string id = XmlCommon.Deserialize<Galrano.Cre.Lustracie.Ticket.Lustracia>(ticket.Data).Header.Ticket;
            // The ticket id read from the header of the first reply asks for the answer in a
            // second call.
            ResultLustracia answer = client.OdpovedLustracia(id);
            Console.WriteLine("OdpovedLustracia(" + id + "): " + answer.err);
            var found = XmlCommon.Deserialize<Galrano.Cre.Lustracie.Response1.ResultLustracia>(answer.Data);
            // Povinni[0] is read for each execution, so every returned execution needs at least
            // one obligor.
            foreach (var e in found.Exekucie)
                Console.WriteLine("  " + e.ExZnPrefix + " " + e.ExZnCislo + "/" + e.ExZnRok + ": " + e.Povinni[0].Meno + " " + e.Povinni[0].Priezvisko);

            // The batch header carries a new GUID on every run, next to the fixed UID 1.
            var batch = new Galrano.Cre.Request
            {
                Header = new Galrano.Cre.RequestHeader { UID = 1, GUID = Guid.NewGuid().ToString(), ExU = "Exekútorský úrad" },
                Body = new Galrano.Cre.RequestBody
                {
                    Exekucie = new[] { new Galrano.Cre.RequestBodyExekucia
                    {
                        ExOp = 1, ID_Sud = 101, Datum = new DateTime(2021, 3, 5), Typ = 1, SudZn = "1Er/200/2021",
                        ExZnPrefix = "EX", ExZnCislo = 46, ExZnRok = "2021", VyskaPlnenia = 100.50m, ID_Mena = 1, PopisNaroku = "istina",
                        Povinni = new[] { new Galrano.Cre.RequestBodyExekuciaPovinny { Typ = 1, Meno = "Eva", Priezvisko = "Malá", DatumNarodenia = "02.01.1980", Typ_adresa = 1, Ulica = "Krátka 3", Mesto = "Trnava", PSC = "91701" } }
                    } }
                }
            };
            // The batch is serialized the same way as the search, and each string in
            // result.Exekucie is printed on its own line.
            ResultEx result = client.ExekuciaSpracujDavku(XmlCommon.SerializeObject(batch));
            Console.WriteLine("ExekuciaSpracujDavku: " + result.err);
            foreach (string line in result.Exekucie)
                Console.WriteLine("  " + line);
            return 0;
        }
    }
}
