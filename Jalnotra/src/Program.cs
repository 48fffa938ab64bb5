namespace FenmeTec.JalnotraModule
{
    using System;
    using FenmeTec.Log;

    class Program
    {
        /// <summary>
        /// Jalnotra.exe: runs the module once; an exception that leaves it is logged to its own
        /// "Exception" log and ends with exit code 1.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                new Jalnotra().Execute();
            }
            catch (Exception ex)
            {
                CommunicationLogger cl = new CommunicationLogger("Exception");
                cl.LogIt("General exception - Message", ex.Message);
                cl.LogIt("General exception - StackTrace", ex.StackTrace);
                if (ex.InnerException != null)
                    cl.LogIt("General exception - Inner exception", ex.InnerException.Message);
                Environment.Exit(1);
            }
        }
    }
}
