using System;
using FenmeTec.Log;
using FenmeTec.LORVIRACommunication;

namespace FenmeTec.LORVIRA
{
    internal class Program
    {
        /// <summary>
        /// Main method - instantiates connector and waits for connections.
        /// </summary>
        private static void Main()
        {
            // Any exception escaping the connector ends the process after it is logged.
            try
            {
                var Connector = new LORVIRAConnector();
                // starts thread for each Connection - keeps working as long as connection is opened 
                Connector.Execute();
            }
            catch (Exception ex)
            {
                // A logger named after Exception is created here because the connector, and any
                // logger it owns, may not have been built.
                var logger = new CommunicationLogger(nameof(Exception));
                logger.LogIt("General exception - Message", ex.Message);
                if (ex.InnerException != null) logger.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
                logger.LogIt("General exception - StackTrace", ex.StackTrace);
            }
        }
    }
}
