/*
 * Builds the backup job from the command-line arguments, runs it, and turns the outcome into the
 * process exit code.
 */
namespace FenmeTec.ExeBackup
{
    using System;
    using FenmeTec.Log;

    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                ExeBackup tExeBackup = new ExeBackup(args);
                // Execute returns true on every path, so exit code 1 comes only from an exception,
                // such as a configuration or connection failure while constructing ExeBackup.
                if (tExeBackup.Execute())
                    Environment.Exit(0);
                else
                    Environment.Exit(1);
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
