using ePodatelna.Ardaco;

namespace FenmeTec.ePodatelna
{
    /// <summary>
    /// The eDesk service of Ardaco (in front of UPVS) as ArdacoConnector uses it, with the settings
    /// LoadConfig reads. The bailiff's own eDesk URI is the clientId of every call.
    /// </summary>
    internal class ArdacoCommunicationModule : CertificateClientModule<EpoUpvsWebServicesClient, EpoUpvsWebServices>
    {
        public string URI = string.Empty;
        public bool DataDirect;
        public bool Enabled;
        public string MasterDBPath = string.Empty;
        public string MasterDBUsername = string.Empty;
        public string MasterDBPassword = string.Empty;
        public int SendingRetryCounter;
        /// <summary>Minutes before a refused message is sent again.</summary>
        public int SendingRetryDelay;
        /// <summary>Megabytes of attachments a message may carry.</summary>
        public int MessageMaxSize;

        public GetUnprocessedMessagesResponse GetUnprocessedMessages()
        {
            CheckClient();
            return Client.getUnprocessedMessages(URI);
        }

        public GetMessageResponse GetMessage(long iId)
        {
            CheckClient();
            return Client.getMessage(URI, iId);
        }

        public ConfirmUnprocessedMessagesResponse ConfirmUnprocessedMessages(long[] iIds)
        {
            CheckClient();
            return Client.confirmUnprocessedMessages(URI, iIds);
        }

        public SendMessageResponse SendMessage(RegistryRequestType iRequest)
        {
            CheckClient();
            return Client.sendMessage(iRequest);
        }

        public IdentityData[] GetEdeskInfo2(IdentityRequestType iRequest, SearchType iSearchType, PagingType iPaging)
        {
            CheckClient();
            return Client.getEdeskInfo2(URI, iRequest, iSearchType, iPaging);
        }
    }
}
