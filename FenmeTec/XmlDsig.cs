/*
 * Creates enveloping XML digital signatures over an XDocument using an X509 certificate, then
 * verifies them. Each signing path copies the root element into an Object with Id "message",
 * references it by "#message" with exclusive canonicalization, signs with the certificate's
 * private key and embeds the certificate in KeyInfo. The Signature element alone becomes the new
 * document, which is checked against the same certificate before it is returned. The 256 variants
 * add SHA-256 digest and RSA-SHA256 signature URIs, and their verifier rejects any other signature
 * method.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;

namespace FenmeTec
{
    public static class XmlDsig
    {
        private const LoadOptions SafeLoadOptions = LoadOptions.PreserveWhitespace;
        private const SaveOptions SafeSaveOptions = SaveOptions.DisableFormatting;
        public static XDocument SignXml(XDocument originalDocument, X509Certificate2 certificate)
        {
            if (originalDocument.Root == null)
            {
                throw new ArgumentException("Invalid XML document; no root element found.", nameof(originalDocument));
            };

            var signature = GetSignature(originalDocument, certificate);
            var signedDocument = GetSignedDocument(signature);

            return VerifySignedXml(signedDocument, certificate)
                ? signedDocument
                : null;
        }


        /// <summary>
        /// Follows the same flow as SignXml but sets SHA-256 for both the digest and the signature,
        /// and checks the result with VerifySignedXml256.
        /// </summary>
        public static XDocument SignXml256(XDocument originalDocument, X509Certificate2 certificate)
        {

            if (originalDocument.Root == null)
            {
                throw new ArgumentException("Invalid XML document; no root element found.", nameof(originalDocument));
            };

            var signature = GetSignature256(originalDocument, certificate);
            var signedDocument = GetSignedDocument(signature);

            return VerifySignedXml256(signedDocument, certificate)
                ? signedDocument
                : null;
        }

        private static SignedXml GetSignature(XNode originalDocument, X509Certificate2 certificate)
        {
            var xmlDocument = GetXmlDocument(originalDocument);

            if (xmlDocument.DocumentElement == null)
            {
                throw new InvalidOperationException("Invalid XML document; no root element found.");
            };

            var signedXml = new SignedXml(xmlDocument);
            // The Id "message" must match the "#message" URI of the reference so that
            // ComputeSignature can find what to digest. Empty strings are passed for MIME type and
            // encoding.
            var dataObject = new DataObject("message", "", "", xmlDocument.DocumentElement);

            signedXml.AddReference(GetSignatureReference());
            signedXml.AddObject(dataObject);

            // The certificate must carry a private key. KeyInfo holds the public certificate, so
            // the signed output carries it too.
            signedXml.SigningKey = certificate.PrivateKey;
            signedXml.KeyInfo = GetCertificateKeyInfo(certificate);
            // Exclusive canonicalization applies to SignedInfo here and, through the reference
            // transform, to the referenced Object.
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;

            signedXml.ComputeSignature();

            return signedXml;
        }

        private static SignedXml GetSignature256(XNode originalDocument, X509Certificate2 certificate)
        {

            var xmlDocument = GetXmlDocument(originalDocument);
            if (xmlDocument.DocumentElement == null)
            {
                throw new InvalidOperationException("Invalid XML document; no root element found.");
            };


            var signedXml = new SignedXml(xmlDocument);
            var dataObject = new DataObject("message", "", "", xmlDocument.DocumentElement);

            signedXml.AddReference(GetSignatureReference256());
            signedXml.AddObject(dataObject);

            signedXml.SigningKey = certificate.PrivateKey;
            signedXml.KeyInfo = GetCertificateKeyInfo(certificate);
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            // The matching SHA-256 digest URI is set separately, in GetSignatureReference256.
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

            signedXml.ComputeSignature();

            return signedXml;
        }

        private static XmlDocument GetXmlDocument(XNode originalDocument)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            // Serializing without formatting and loading with PreserveWhitespace keeps whitespace
            // text nodes intact. The digested content then matches what a verifier rebuilds from
            // the same text.
            document.LoadXml(originalDocument.ToString(SaveOptions.DisableFormatting));
            return document;
        }

        private static Reference GetSignatureReference()
        {
            const string messageReferenceUri = "#message";
            var reference = new Reference(messageReferenceUri);
            reference.AddTransform(new XmlDsigExcC14NTransform());
            return reference;
        }
        private static Reference GetSignatureReference256()
        {
            const string messageReferenceUri = "#message";
            var reference = new Reference(messageReferenceUri);
            reference.AddTransform(new XmlDsigExcC14NTransform());
            reference.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            return reference;
        }

        private static KeyInfo GetCertificateKeyInfo(X509Certificate certificate)
        {
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificate));
            return keyInfo;
        }

        /// <summary>
        /// Only the Signature element is parsed into the result, so document-level nodes outside
        /// the original root are not carried over.
        /// </summary>
        private static XDocument GetSignedDocument(SignedXml signedXml)  
        {
            return XDocument.Parse(signedXml.GetXml().OuterXml, LoadOptions.PreserveWhitespace);
        }

        /// <summary>
        /// The document is reloaded with the same whitespace handling used when signing, because
        /// reformatting would change the canonical bytes and make CheckSignature fail.
        /// </summary>
        public static bool VerifySignedXml(XNode signedDocument, X509Certificate2 certificate)
        {
            var xmlDocument = new XmlDocument { PreserveWhitespace = true };
            xmlDocument.LoadXml(signedDocument.ToString(SaveOptions.DisableFormatting));

            if (xmlDocument.DocumentElement == null)
            {
                throw new InvalidOperationException("Invalid XML document; no root element found.");
            };

            var signedXml = new SignedXml(xmlDocument);
            // Only the first Signature element in the dsig namespace, in document order, is loaded
            // and checked.
            signedXml.LoadXml((XmlElement)xmlDocument
                .GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);

            // With true as the second argument, only the signature value is checked against the
            // certificate's public key. The certificate chain and its validity are not validated.
            return signedXml.CheckSignature(certificate, true);
        }

        public static bool VerifySignedXml256(XNode signedDocument, X509Certificate2 certificate)  
        {
            var xmlDocument = new XmlDocument { PreserveWhitespace = true };
            xmlDocument.LoadXml(signedDocument.ToString(SaveOptions.DisableFormatting));

            if (xmlDocument.DocumentElement == null)
            {
                throw new InvalidOperationException("Invalid XML document; no root element found.");
            };

            var signedXml = new SignedXml(xmlDocument);
            signedXml.LoadXml((XmlElement)xmlDocument
                .GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);

            // The comparison ignores case. Any other method, even one whose signature would
            // verify, raises an exception instead of returning false.
            if (!string.Equals(signedXml.SignatureMethod, "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256", StringComparison.OrdinalIgnoreCase))
                throw new Exception("SignatureMethod Algorithm is not a sha256");


            return signedXml.CheckSignature(certificate, true);
        }

        /// <summary>
        /// Performs the same check as VerifySignedXml and places no restriction on the signature
        /// method.
        /// </summary>
        public static bool VerifySignedZepx(XNode signedDocument, X509Certificate2 certificate)
        {
            var xmlDocument = new XmlDocument { PreserveWhitespace = true };
            xmlDocument.LoadXml(signedDocument.ToString(SaveOptions.DisableFormatting));

            if (xmlDocument.DocumentElement == null)
            {
                throw new InvalidOperationException("Invalid XML document; no root element found.");
            };

            var signedXml = new SignedXml(xmlDocument);
            signedXml.LoadXml((XmlElement)xmlDocument
                .GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);

            return signedXml.CheckSignature(certificate, true);
        }
        public static bool HasSignatureElement(XDocument doc)
        {
            XNamespace ds = "http://www.w3.org/2000/09/xmldsig#";

            // Counts SignatureValue elements at any depth in the dsig namespace. It reports only
            // whether one exists, not whether the signature is valid.
            var sigElement = doc.Descendants(ds + "SignatureValue").Count();
            return (sigElement > 0);
        }
    }

}
