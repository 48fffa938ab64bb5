/*
 * Runs the export module once and, if an exception reaches Main, records its message, stack trace
 * and any inner message in a new log file with the "Exception" suffix, then reports the error on
 * the console.
 */
using System;

namespace FenmeTec.WebExport
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                WebExportModule m = new WebExportModule();

                m.Execute();
            }
            catch (Exception ex)
            {
                // A fresh logger is made here, so each failure gets its own timestamped file.
                FenmeTec.Log.CommunicationLogger cl = new Log.CommunicationLogger("Exception");

                cl.LogIt("General exception - Message", ex.Message);
                cl.LogIt("General exception - StackTrace", ex.StackTrace);

                if (ex.InnerException != null)
                    cl.LogIt("General exception - Inner exception", ex.InnerException.Message);

                System.Console.WriteLine("General exception - Message");
                System.Console.WriteLine(ex.Message);
                System.Console.WriteLine("");
                System.Console.WriteLine("An error has occured.");

                System.Console.WriteLine("Press any key to end the application.");
            }
        }
    }
}
