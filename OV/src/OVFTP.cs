using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

using FenmeTec.Log;

namespace FenmeTec.OV
{
    /// <summary>
    /// Processing status of one issue in OV_FILES (no row means Stiahnut).
    /// </summary>
    enum OVFilesStav { Stiahnut, Stiahnute, Spracovany, ChybaStahovania, ChybaParsovania }

    public enum TypBin { Nenastavene, PlainText }

    public enum VztahOsoby { Nenastavene, Dlznik, Oznamovatel, Navrhovatel, AkciovaSpolocnost, Akcionar, Subjekt, Poskytovatel, Vyhlasovatel, Vykonavatel, Povinny, Exekutor, ExekutorZastupca, Drazobnik, Licitator, Notar, Dodavatel, Odberatel }

    public enum FileType { Xml, PDF }

    /// <summary>
    /// Login to the download host; the host asks for none.
    /// </summary>
    class WSCredentials
    {
    }

    static class OVDownloader
    {
        /// <summary>
        /// The folder the issue zips are downloaded to, "download" beside the program.
        /// </summary>
        public static string DownloadDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "download")).FullName;
        }
    }

    /// <summary>
    /// Lists and downloads the bulletin issues from the vendor's web host.
    /// </summary>
    class OVFTP
    {
        private const string Url = "http://www.software-vendor.example/_subdomeny/exekutor/downloads/_ov/";
        private CommunicationLogger Log;

        public IEnumerable<string> FTPFileList = new string[0];

        public OVFTP(CommunicationLogger iLog, WSCredentials iCredentials)
        {
            Log = iLog;
        }

        /// <summary>
        /// Reads the listing (one file name a line) into FTPFileList; string.Empty on failure.
        /// </summary>
        public string DownloadFileList()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string FileList = client.DownloadString(Url + "getfiles.php");
                    FTPFileList = FileList.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    Log.LogIt("DownloadFileList", FileList);
                    return FileList;
                }
            }
            catch (Exception e)
            {
                Log.LogIt("DownloadFileList - ERROR", e.Message);
                return string.Empty;
            }
        }

        public bool DownloadFileFromWeb(string iFileName)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(Url + iFileName, Path.Combine(OVDownloader.DownloadDir(), iFileName));
                }
                Log.LogIt("DownloadFileFromWeb", iFileName);
                return true;
            }
            catch (Exception e)
            {
                Log.LogIt("DownloadFileFromWeb - ERROR " + iFileName, e.Message);
                return false;
            }
        }
    }
}
