namespace Lorvira {
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;

    /// <summary>
    /// Message crypto of the bank portal. A body travels AES-256-CBC encrypted under a fresh key
    /// and IV, both RSA-OAEP encrypted for the recipient's certificate (FPcertCR); the plaintext is
    /// signed with the sender's key (FPcertEP), RSA PKCS#1 over SHA-256.
    /// </summary>
    public static class Helper {
        public static void EncryptText(string iText, X509Certificate2 iRecipient, out byte[] oEncryptedKey, out byte[] oEncryptedIV, out byte[] oEncryptedText) {
            using (Aes aes = Aes.Create()) {
                aes.KeySize = 256;
                aes.GenerateKey();
                aes.GenerateIV();
                RSA rsa = iRecipient.GetRSAPublicKey();
                oEncryptedKey = rsa.Encrypt(aes.Key, RSAEncryptionPadding.OaepSHA1);
                oEncryptedIV = rsa.Encrypt(aes.IV, RSAEncryptionPadding.OaepSHA1);
                byte[] plain = Encoding.UTF8.GetBytes(iText);
                using (ICryptoTransform t = aes.CreateEncryptor())
                    oEncryptedText = t.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        /// <summary>Throws a CryptographicException when the message was not encrypted for this certificate.</summary>
        public static string DecryptText(byte[] iEncryptedKey, byte[] iEncryptedIV, byte[] iEncryptedText, X509Certificate2 iOwn) {
            RSA rsa = iOwn.GetRSAPrivateKey();
            using (Aes aes = Aes.Create()) {
                aes.Key = rsa.Decrypt(iEncryptedKey, RSAEncryptionPadding.OaepSHA1);
                aes.IV = rsa.Decrypt(iEncryptedIV, RSAEncryptionPadding.OaepSHA1);
                using (ICryptoTransform t = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(iEncryptedText, 0, iEncryptedText.Length));
            }
        }

        public static byte[] SignText(string iText, X509Certificate2 iSigner) {
            return iSigner.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes(iText), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        /// <summary>False, not an exception, when the signer's certificate is unknown (null).</summary>
        public static bool ValidateSignature(string iText, X509Certificate2 iSigner, byte[] iSignature) {
            if (iSigner == null || iSignature == null) return false;
            return iSigner.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(iText), iSignature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
    }
}
