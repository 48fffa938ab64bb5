/*
 * Splits a dash-separated publication file name into its parts and records in Parsed whether that
 * worked; the year, issue number and issue date are stored as given. A name qualifies when its
 * third dash-separated part is "v" in any case. The parts around it give CisloZverejnenia,
 * KodPodania and Verzia, and a name with exactly one '@' also yields GUID and NazovPrilohy. Errors
 * raised while parsing are logged and leave Parsed false.
 */
using System;
using System.Linq;

using FenmeTec.Log;

namespace FenmeTec.OV
{
    public class FileNameParser
    {
        /// <summary>
        /// Supplied by the caller and used for parse errors and for the empty-name message.
        /// </summary>
        private CommunicationLogger Log;

        public Boolean Parsed;

        public Int16 Rocnik;
        public Int16 Cislo;
        public DateTime DenVydania;

        public String Filename;
        public FileType Type;

        public String CisloZverejnenia;
        public String KodPodania;
        public String Verzia;
        
        public String GUID;
        public String NazovPrilohy;

        public FileNameParser(CommunicationLogger iLog, String iFilename, Int16 iRocnik, Int16 iCislo, DateTime iDenVydania)
        {
            Log = iLog;

            Filename = iFilename;
            Rocnik = iRocnik;
            Cislo = iCislo;
            DenVydania = iDenVydania;

            if (!iFilename.Trim().Equals(String.Empty))
            {
                try
                {
                    // Only the extension picks the type: ".pdf" gives PDF, while ".xml" and any
                    // other ending give Xml.
                    Type = iFilename.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? FileType.Xml : iFilename.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? FileType.PDF : FileType.Xml;

                    String[] Temp = iFilename.Split('-');

                    // A name with fewer than three dash-separated parts throws here, and the catch
                    // leaves Parsed false. A name whose third part is not "v" is not parsed either.
                    if (Temp[2].Equals("v", StringComparison.OrdinalIgnoreCase))
                    {
                        // Example: "123-ABC-v-2.xml" gives CisloZverejnenia "123", KodPodania
                        // "ABC" and Verzia "2", which is the fourth part up to its first dot. With
                        // exactly three parts, reading the fourth throws and Parsed stays false.
                        CisloZverejnenia = Temp[0];
                        KodPodania = Temp[1];
                        Verzia = Temp[3].Split('.')[0];

                        if (iFilename.Contains("@"))
                        {
                            String[] Temp2 = iFilename.Split('@');

                            if (Temp2.Length == 2)
                            {
                                // GUID is taken with Common.SafeSubstring starting 36 characters
                                // before the end of the text before '@', the length of a GUID in
                                // its usual hyphenated form. NazovPrilohy is everything after '@'.
                                // With more than one '@' neither is set, yet Parsed still becomes
                                // true.
                                GUID = Common.SafeSubstring(Temp2[0], Temp2[0].Length - 36, Temp2[0].Length);
                                NazovPrilohy = Temp2[1];
                            }
                        }

                        Parsed = true;
                    }
                }
                catch (Exception exc)
                {
                    // Errors are written both to the caller's log and to a separate
                    // "FileNameParser Exception" log.
                    Log.LogIt("General exception - Message", exc.Message);
                    if (exc.InnerException != null)
                    {
                        Log.LogIt("General exception - InnerException.Message", exc.InnerException.Message);
                    }
                    Log.LogIt("General exception - StackTrace", exc.StackTrace);

                    CommunicationLogger FileLog = new CommunicationLogger("FileNameParser Exception");
                    FileLog.LogIt("General exception - Message", exc.Message);
                    if (exc.InnerException != null)
                    {
                        FileLog.LogIt("General exception - InnerException.Message", exc.InnerException.Message);
                    }
                    FileLog.LogIt("General exception - StackTrace", exc.StackTrace);

                    Parsed = false;
                }
            }
            else
            {
                // A blank name is only logged; Parsed stays false and Type keeps its default.
                Log.LogIt("FileNameParser - ERROR empty file name", String.Empty);
            }
        }
    }
}
