/*
 * Runs the RU job once; an exception escaping it is logged under "Exception" with its message,
 * stack trace and any inner message, and the process then exits with code 1.
 */
using System;
using FenmeTec.Log;

namespace FenmeTec.RU
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Main is void, so a normal return from Execute ends the process with exit code 0.
                new RU().Execute();
            }
            catch (Exception exe)
            {
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", exe.Message);
                if (exe.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", exe.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", exe.StackTrace);
                Environment.Exit(1);
            }
        }
    }
}
