/*
 * Runs the SocPoist job once; on an exception it logs the message, any first inner message and the
 * stack trace under "Exception", then exits with code 1, while a normal return gives 0.
 */
namespace FenmeTec.SocPoistModule
{
  using System;
  using FenmeTec.Log;

  class Program
  {
    static void Main(string[] args)
    {
      try
      {
        new SocPoist().Execute();
      }
      catch (Exception ex)
      {
        CommunicationLogger cl = new CommunicationLogger("Exception");
        cl.LogIt("General exception - Message", ex.Message);
        if (ex.InnerException != null)
          cl.LogIt("General exception - InnerException.Message", ex.InnerException.Message);
        cl.LogIt("General exception - StackTrace", ex.StackTrace);
        Environment.Exit(1);
      }
    }
  }
}
