/*
 * Writes timestamped entries to a log file in a folder beside the executable, echoing them to the
 * console, and deletes old log files judged by the stamp in their names. Each instance opens one
 * file in its constructor and keeps it for all LogIt calls; the object overload serializes its
 * argument to XML and passes the text to the string overload.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FenmeTec.Log
{
    public class CommunicationLogger
    {
        private StreamWriter LogFile;
        private string LogFileName = "";
        private string ProtocolDir = "";
        public bool LogToFile = true;

        public CommunicationLogger(string fileNameSuffix)
        {
            // CreateDirectory does nothing when the folder already exists, so every logger can
            // call it.
            ProtocolDir = Path.GetDirectoryName(Application.ExecutablePath) + @"\log\";

            Directory.CreateDirectory(ProtocolDir);

            // This 15-character stamp at the start of the name is what JeStarsiSubor later parses
            // to judge a file's age.
            string prefix = DateTime.Now.ToString("yyyyMMdd-HHmmss ");
            string loginFileName = prefix + fileNameSuffix; 

            //Zapisovanie do suboru LoginFileName  v protocoli
            LogFileName = ProtocolDir + loginFileName.Trim() + ".log";
            // Two loggers of the same name started within one second share the file, each adding
            // to it, rather than the second failing on the file the first holds open.
            LogFile = new StreamWriter(new FileStream(LogFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            // Each write reaches the file at once, so entries are on disk even if the process ends
            // before the writer is closed.
            LogFile.AutoFlush = true;  
        }

        public bool LogIt(string header, string detail)
        {
            string oddelovac = new string('=', 50);

            Console.WriteLine("Header = " + header);
            Console.WriteLine("");
            Console.WriteLine(detail);
            // With LogToFile false the entry goes only to the console; the method returns true
            // either way.
            if (!LogToFile) return true;

            LogFile.WriteLine("DateTime = {0}", DateTime.Now.ToString());
            LogFile.WriteLine("Header   = {0}\n", header);
            if (detail.Length > 0)
            {
                LogFile.WriteLine(detail + "\n");
            }

            LogFile.WriteLine(oddelovac);
            
            return true;
        }

        public bool LogIt(string header, object detail)
        {
            var stream = new MemoryStream();
            // The serializer is built for the runtime type, so detail must be non-null and of a
            // type XmlSerializer can handle.
            var xmlSerializer = new XmlSerializer(detail.GetType());
            xmlSerializer.Serialize(stream, detail);

            var streamReader = new StreamReader(stream);
            // Serializing leaves the stream at its end; without rewinding, ReadToEnd would return
            // an empty string.
            stream.Position = 0;

            string xmlDetail = streamReader.ReadToEnd();

            return this.LogIt(header, xmlDetail);
        }

        private bool JeStarsiSubor(string iFile, DateTime iDatum)
        {
            string filename = Path.GetFileName(iFile);

            // Names shorter than 15 characters, or whose first 15 do not parse as the stamp, count
            // as not older, so VymazStareProtokoly never deletes them.
            if (filename.Length >= 15)
            {
                filename = filename.Substring(0, 15);

                DateTime subordat;

                try
                {
                    subordat = DateTime.ParseExact(filename, "yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
                }
                catch
                {
                    return false;
                }

                int datum = Convert.ToDateTime(iDatum).CompareTo(Convert.ToDateTime(subordat));

                // Only a stamp strictly before the cutoff counts as older; a file stamped exactly
                // at the cutoff is kept.
                return datum > 0;
            }
            else
            return false;
        }

        public void VymazStareProtokoly(int pocetDni)
        {
            DateTime datum = default(DateTime);

            // The cutoff is midnight pocetDni days back: with 7, a log stamped eight days ago is
            // deleted and one from today is kept; with 0, every log from before today goes.
            datum = DateTime.Today.AddDays(-pocetDni);

            // Every .log file in the folder is checked, whatever suffix its logger used.
            String[] files = Directory.GetFiles(ProtocolDir, "*.log");

            foreach (string file in files)
            {
                if (JeStarsiSubor(file, datum))
                {
                    Console.WriteLine("Mažem súbor " + file);
                    File.Delete(file);
                }
            }
        }

    }
}
