/*
 * Wraps two generated web-service clients behind one class. Both clients are created lazily by
 * CheckClient, which every public method calls first, and both use the same service login. Each
 * call then adds the account name and IRIS password held in this instance to the request it
 * forwards. The constructor sets those values. It also installs a certificate check that applies
 * to the whole process, so it must run before any call.
 */
using FenmeTec.RFO;
using FenmeTec.WSE;
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace FenmeTec.ISEB
{
    partial class ISEB
    {
        /// <summary>
        /// WSUsername and WSPassword become client credentials, while KontoDodavatel and
        /// IRISPassword travel inside each request.
        /// </summary>
        private string WSUsername, WSPassword, KontoDodavatel, IRISPassword;
        private SpracovanieExekuciiSoapClient ClientWSE;
        private IwsexekucieClient ClientRFO;

        /// <summary>
        /// Accepts a certificate only when there are no SSL policy errors and its subject contains
        /// the fixed wildcard CN. Every other certificate is rejected.
        /// </summary>
        private static bool ValidateRemoteCertificate(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors policyErrors)
        {
            bool validCertificate = false;

            if (policyErrors == System.Net.Security.SslPolicyErrors.None && cert.Subject.Contains("CN=*.registry-service.example"))
                validCertificate = true;

            return validCertificate;
        }

        /// <summary>
        /// Credentials are copied only when a client is first created, so later changes to the
        /// fields do not reach an existing client.
        /// </summary>
        private bool CheckClient()
        {
            if (this.ClientWSE == null)
            {
                ClientWSE = new SpracovanieExekuciiSoapClient();
                ClientWSE.ClientCredentials.UserName.UserName = this.WSUsername;
                ClientWSE.ClientCredentials.UserName.Password = this.WSPassword;
            }
            if (this.ClientRFO == null)
            {
                ClientRFO = new IwsexekucieClient();
                ClientRFO.ClientCredentials.UserName.UserName = this.WSUsername;
                ClientRFO.ClientCredentials.UserName.Password = this.WSPassword;
            }
            return true;
        }

        public VlozExekuciuResponse VlozExekuciu(
            string ICE, Int32? idExekucie, string idPovinny, string CER, string CEX, string ROZ, DateTime DVP, int OKR, string MNO, string PRZ,
            DateTime DNR, string RDC, string NZF, string ICO, string ULC, string MST, DateTime? UEX, string IU)
        {
            // A default DateTime means the date is unset and is sent as an empty string. For
            // example, 5 March 2021 becomes "05.03.2021".
            string DNR_String = "";
            if (DNR != new DateTime())
                DNR_String = DNR.ToString("dd.MM.yyyy");
            // UEX is passed on only when it holds a non-default value. Otherwise null is sent.
            DateTime? UEX_String = null;
            if (UEX != null && UEX != new DateTime())
                UEX_String = UEX;
            int idE = 0;
            if (idExekucie == null)
                idE = 0;
            else
                idE = (Int32)idExekucie;
            CheckClient();
            // DVP is formatted even when unset, so a default value is sent as "01.01.0001".
            VlozExekuciuResponse vlozExekuciuResponse1 = new VlozExekuciuResponse(new VlozExekuciuResponseBody(this.ClientWSE.VlozExekuciu(
                ICE, idE, idPovinny, CER, CEX, ROZ, DVP.ToString("dd.MM.yyyy"), OKR, MNO, PRZ, DNR_String, RDC, NZF, ICO, ULC, MST,UEX_String, KontoDodavatel, IRISPassword, IU)));
            return vlozExekuciuResponse1;
        }


        public MsgTransEnvTypeOutVyhladanie VyhladanieOsoby(RegobIn regobIn)
        {
            CheckClient();
            // The caller's request object is modified and keeps these values after the call.
            regobIn.KontoDodavatel = this.KontoDodavatel;
            regobIn.IrisPassword = this.IRISPassword;
            return ClientRFO.GetVyhladanieOsoby(regobIn);
        }

        public MsgUOO DataOsoby(GetZoznamRequest request)
        {
            CheckClient();
            request.KontoDodavatel = this.KontoDodavatel;
            request.IrisPassword = this.IRISPassword;
            return ClientRFO.GetDataOsoby(request);
        }

        public ISEB()
        {
            // Replaces the process-wide callback, so every ServicePointManager-based HTTPS
            // connection in the process uses this check.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateRemoteCertificate);
            this.WSUsername = "WSExekucieUser";
            this.WSPassword = "<WS_PASSWORD>";
            this.KontoDodavatel = "fenmetec";
            this.IRISPassword = "<IRIS_PASSWORD>";
        }

    }
}
