/*
 * Groups a logger, supplied at construction, with service start and finish timestamps.
 */
using System;


namespace FenmeTec.ExeBackup
{
    internal class Config
    {
        public LogToDB Log;
        public DateTime ServiceStarted;
        public DateTime ServiceFinished;

        public Config(LogToDB iLog)
        {
            Log = iLog;
        }
    }
}
