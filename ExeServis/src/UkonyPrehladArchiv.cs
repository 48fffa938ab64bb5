/*
 * Runs a single SQL statement stored in the resources that marks actions of closed cases as
 * archived, and reports how many rows it changed. When a run changes no rows, it sets the
 * SERVIS_UKONY_PREHLAD_ARCHIV setting to false. The run is done only when
 * settings.UkonyPrehladArchiv is true. Execute applies the web gate, clears old logs, loads the
 * configuration and then calls the processing method.
 */
using FirebirdSql.Data.FirebirdClient;
using FenmeTec.Log;
using System;

namespace FenmeTec.ExeServis
{
    /// <summary>
    /// Dodatočné doplnenie príznaku archivovaného záznamu v úkonoch nad spisom, ak je spis ukončený
    /// </summary>
    class UkonyPrehladArchiv : Servis
    {
        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="iArgs">Argumenty odovzdané do aplikácie</param>
        /// <param name="iLog">Máme vytvorený log</param>

        public UkonyPrehladArchiv(string[] iArgs, CommunicationLogger iLog)
            : base(iArgs, iLog)
        {
            Log.LogIt("Spustený modul dodatočného doplnenia príznaku archivovaného záznamu v úkonoch nad spisom", string.Empty);
        }

        /// <summary>
        /// Spracovaný záznam nad Úkonmi
        /// </summary>
        internal bool IntenalUkonyPrehladArchiv()
        {
            try
            {
                // When the flag is false, the method only logs that all records were already
                // processed.
                if (settings.UkonyPrehladArchiv)
                {
                    FbConnection myConn = CreateAndOpenConnection();

                    FbCommand cmd = new FbCommand();
                    cmd.Connection = myConn;
                    FbTransaction tr = cmd.Connection.BeginTransaction(Common.GetDefaultTransactionBehavior(false));
                    cmd.Transaction = tr;

                    // The statement text comes from the resource UkonyPrehladArchiv; the count is
                    // the number of rows it affected.
                    cmd.CommandText = Properties.Resources.UkonyPrehladArchiv;
                    int count = cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    cmd.Dispose();
                    myConn.Close();

                    Log.LogIt("UkonyPrehladArchiv", "Počet spracovaných záznamov: " + count.ToString());
                    // A run that changes nothing sets SERVIS_UKONY_PREHLAD_ARCHIV to false.
                    if (count == 0)
                    {
                        SetNastaveniaBool("SERVIS_UKONY_PREHLAD_ARCHIV", false);
                    }
                }
                else
                {
                    Log.LogIt("UkonyPrehladArchiv", "Nebolo vykonané, lebo všetky záznamy boli spracované.");
                }
            }
            catch (Exception e)
            {
                // The method catches its own exceptions and still returns true, so Execute's
                // result is not changed by a failure here.
                CommunicationLogger _log = new CommunicationLogger("Exception");
                _log.LogIt("General exception - Message", e.Message);
                _log.LogIt("General exception - StackTrace", e.StackTrace);
            }
            return true;
        }

        /// <summary>
        /// Spracovaný záznam nad Úkonmi
        /// </summary>

        public override bool Execute()
        {
            // When IsExecutableFromWeb refuses, false is returned before any work is done.
            if (!IsExecutableFromWeb())
                return false;

            bool vysledok = true;
            try
            {
                Log.VymazStareProtokoly(14);
                if (LoadConfig())
                {
                    vysledok &= IntenalUkonyPrehladArchiv();
                }
                SetLastExecution();
            }
            catch (Exception e)
            {
                // Unlike the other modules, this catch does not set vysledok to false, so the
                // returned value stays as it was before the exception.
                CommunicationLogger _log = new CommunicationLogger("Exception");
                _log.LogIt("General exception - Message", e.Message);
                _log.LogIt("General exception - StackTrace", e.StackTrace);
            }

            return vysledok;
        }

    }

}
