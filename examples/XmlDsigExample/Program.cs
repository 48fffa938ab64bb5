// Example of 010's XmlDsig: signs a small document with the test certificate made by .ci/setup
// (out/certs/test.pfx), verifies it, and shows that a changed document fails. Run: ./start XmlDsigExample
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using FenmeTec;

static class Program
{
    static int Main(string[] args)
    {
        var cert = new X509Certificate2(args.Length > 0 ? args[0] : Path.Combine("..", "..", "certs", "test.pfx"), "test", X509KeyStorageFlags.Exportable);
        var document = XDocument.Parse("<Podanie><Spis>EX 45/2021</Spis><Suma>100.50</Suma></Podanie>");
        XDocument signed = XmlDsig.SignXml256(document, cert);
        Console.WriteLine("signed (SHA-256), verifies: " + XmlDsig.VerifySignedXml256(signed, cert));
        signed.Descendants().First(e => e.Name.LocalName == "Suma").Value = "999.00";
        bool changed = XmlDsig.VerifySignedXml256(signed, cert);
        Console.WriteLine("changed document verifies: " + changed);
        return changed ? 1 : 0;
    }
}
