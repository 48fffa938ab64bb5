/*
 * Runs the OV job once and turns its result into the process exit code; an exception from the
 * constructor or Execute is written to the "Exception" log before the exit.
 */
namespace FenmeTec.OV
{
    using System;
    using FenmeTec.Log;

    class Program
    {
        /// <summary>
        /// Exit code 1 here means the constructor or Execute threw, or a step of the cycle failed.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                // Environment.Exit ends the process at once, so nothing after this if runs.
                if (new OV().Execute())
                    Environment.Exit(0);
                else
                    Environment.Exit(1);
            }
            catch (Exception exe)
            {
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", exe.Message);
                // Only the first inner exception's message is logged.
                if (exe.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", exe.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", exe.StackTrace);
                Environment.Exit(1);
            }
        }
    }
}
