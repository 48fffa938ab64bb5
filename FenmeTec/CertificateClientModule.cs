/*
 * Loads a bailiff certificate from a PFX file next to the program and builds one WCF client that
 * presents it. Call LoadCertificates before CheckClient. CheckClient creates the client only once
 * and copies whatever BailiffCertificate holds at that moment, so a certificate loaded later never
 * reaches a client that already exists.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using FenmeTec.Log;

namespace FenmeTec
{
    /// <summary>
    /// What the certificate-based communication modules (LORVIRA, ePodatelna) share: the bailiff's
    /// certificate from a PFX beside the program, the module's logger and a WCF client made once.
    /// </summary>
    public abstract class CertificateClientModule<TClient, TChannel> where TChannel : class where TClient : ClientBase<TChannel>, new()
    {
        public string BailiffCertificateFile = string.Empty;
        public string BailiffCertificatePassword = string.Empty;
        protected TClient Client;
        public X509Certificate2 BailiffCertificate;
        public DateTime BailiffCertificateNotAfter;

        public CommunicationLogger Log = new CommunicationLogger(string.Empty);

        protected bool CheckClient()
        {
            if (Client == null)
            {
                Log.LogIt("CheckClient",
                    "creating " + typeof(TClient).Name + " object\r\n\r\nLoading certificate " +
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BailiffCertificateFile));
                Client = new TClient();
                Client.ClientCredentials.ClientCertificate.Certificate = BailiffCertificate;
                // NotAfter is recorded only when a certificate was set, so
                // BailiffCertificateNotAfter keeps its default if CheckClient ran before
                // LoadCertificates.
                if (Client.ClientCredentials.ClientCertificate.Certificate != null)
                    BailiffCertificateNotAfter = Client.ClientCredentials.ClientCertificate.Certificate.NotAfter;
            }

            return true;
        }

        /// <summary>
        /// Loads only while BailiffCertificate is null, with the path resolved against the
        /// program's base directory. MachineKeySet puts the private key in the machine key store. A
        /// missing file or a wrong password throws from the constructor, so the success line is not
        /// logged.
        /// </summary>
        public virtual bool LoadCertificates()
        {
            if (BailiffCertificate == null)
            {
                Log.LogIt("LoadCertificates", "Loading actual certificate from " + BailiffCertificateFile);
                BailiffCertificate = new X509Certificate2(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BailiffCertificateFile),
                    BailiffCertificatePassword,
                    X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                Log.LogIt("LoadCertificates", "OK, certificate has been sucessfully loaded.");
            }

            return BailiffCertificateFile != null;
        }
    }
}
