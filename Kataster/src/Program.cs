/*
 * Loads the Firebird connection settings into the parser, runs it and turns its true or false
 * result into exit code 0 or 1. Any exception is written to an "Exception" log before the process
 * exits with code 1.
 */
using System;
using System.IO;
using FenmeTec.FirebirdConnection;
using FenmeTec.Log;
using FenmeTec.Xml;

namespace FenmeTec.KatasterModule
{
    class Program
    {
        /// <summary>
        /// Reads the database settings (DBSettings.ConfigFile, settings.xml beside the exe) and runs
        /// the parser. Exit code 1 means the login failed or something threw.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                KatasterParser tKatasterParser = new KatasterParser();
                // The XML file named by DBSettings.ConfigFile is resolved against the exe's folder
                // rather than the working directory, deserialized into
                // FirebirdConnectionProperties, and assigned to Settings before Execute runs.
                tKatasterParser.DBSettings.Settings = XmlCommon.Deserialize<FirebirdConnectionProperties>(
                    File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tKatasterParser.DBSettings.ConfigFile)));
                if (tKatasterParser.Execute())
                    Environment.Exit(0);
                else
                    Environment.Exit(1);
            }
            catch (Exception exe)
            {
                CommunicationLogger CommunicationLogger1 = new CommunicationLogger("Exception");
                CommunicationLogger1.LogIt("General exception - Message", exe.Message);
                // The inner message is logged only when there is one, and it comes before the
                // stack trace.
                if (exe.InnerException != null)
                    CommunicationLogger1.LogIt("General exception - InnerException.Message", exe.InnerException.Message);
                CommunicationLogger1.LogIt("General exception - StackTrace", exe.StackTrace);
                Environment.Exit(1);
            }
        }
    }
}
