/*
 * Runs the ISEB module once and turns any exception it throws into a log record and a console
 * message, so a failure ends the program with a report rather than an unhandled crash. A separate
 * routine exercises the person-lookup service through the generated client, first searching for a
 * person by name and birth date and then fetching a person's data by ID.
 */
using FenmeTec.Log;
using FenmeTec.RFO;
using FenmeTec.WSE;
using System;
using System.Net;
using System.Net.Security;
using System.ServiceModel;

namespace FenmeTec.ISEB
{
    class Program
    {
        /// <summary>
        /// Sends a name and birth-date search through GetVyhladanieOsoby, then a lookup by ID
        /// through GetDataOsoby, on one client that sends user-name credentials.
        /// </summary>
        static void WebServiceTest()
        {
            IwsexekucieClient proxy = new IwsexekucieClient();
            proxy.ClientCredentials.UserName.UserName = "WsExekutorUser";
            proxy.ClientCredentials.UserName.Password = "<service-password>";            

            // ServicePointManager holds this callback for the whole process, so from here on every
            // HTTPS connection accepts a certificate only when validation found no errors.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => { return errors == SslPolicyErrors.None; };

            GetZoznamRequest x = new GetZoznamRequest();
            RegobIn xr = new RegobIn();
            xr.ICU = "0011";
            xr.IdExekucie = 23048;
            xr.IrisPassword = "<iris-password>";
            xr.IU = "test.user";
            xr.KontoDodavatel = "test.user";

            xr.DN = new DateTime(1971,3,17);
            
            xr.ME = "Jana";

            xr.PE = "Novakova";

            proxy.GetVyhladanieOsoby(xr);

            x.ID = "1658334951";
            x.IDExekucie = 23048;
            x.ICU = "0011";
            x.IU = "test.user";
            x.IrisPassword = "<iris-password>";
            x.KontoDodavatel = "test.user";

            proxy.GetDataOsoby(x);
        }

        static void Main(string[] args)
        {
            try
            {

                var iseb = new ISEBModul();
                iseb.Execute();
                




            }
            catch (Exception ex)
            {
                
                var logger = new CommunicationLogger("Exception");
                logger.LogIt("General exception - Message", ex.Message);
                logger.LogIt("General exception - StackTrace", ex.StackTrace);
                // Only one level of inner exception is logged, and only its message.
                if(ex.InnerException!=null)
                    logger.LogIt("General exception - Inner exception", ex.InnerException.Message);

                Console.WriteLine("General exception - Message");
                Console.WriteLine(ex.Message);
                Console.WriteLine();
                Console.WriteLine("An error has occured.");
                Console.WriteLine("Press any key to end the application.");
            }
       }
    }
}
