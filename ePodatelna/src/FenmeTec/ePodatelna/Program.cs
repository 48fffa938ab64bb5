using System;
using FenmeTec.Log;

namespace FenmeTec.ePodatelna
{
    internal class Program
    {
        /// <summary>
        /// Sends and receives the eDesk messages once; /INI=file and /EDESK_INFO_ONLY are passed on.
        /// </summary>
        private static void Main(string[] args)
        {
            try
            {
                new ArdacoConnector(args).Execute();
            }
            catch (Exception ex)
            {
                var logger = new CommunicationLogger(nameof(Exception));
                logger.LogIt("General exception - Message", ex.Message);
                logger.LogIt("General exception - StackTrace", ex.StackTrace);
            }
        }
    }
}
