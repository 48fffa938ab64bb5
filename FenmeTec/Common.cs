using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace FenmeTec
{
    /// <summary>
    /// Helpers shared by the suite's programs (transactions, safe string cutting, files, hashes).
    /// </summary>
    public static class Common
    {
        private static readonly Encoding Win1250 = Encoding.GetEncoding(1250);

        /// <summary>
        /// Read committed, record version, no wait; read-only or read-write.
        /// </summary>
        public static FbTransactionOptions GetDefaultTransactionBehavior(bool iReadOnly = false)
        {
            return new FbTransactionOptions()
            {
                TransactionBehavior = FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.RecVersion | FbTransactionBehavior.NoWait
                                      | (iReadOnly ? FbTransactionBehavior.Read : FbTransactionBehavior.Write)
            };
        }

        /// <summary>
        /// Substring that never throws: null gives "", the range is clipped to the string.
        /// </summary>
        public static string SafeSubstring(string iText, int iStart, int iLength)
        {
            if (iText == null || iStart < 0 || iStart >= iText.Length || iLength <= 0)
                return string.Empty;
            return iText.Substring(iStart, Math.Min(iLength, iText.Length - iStart));
        }

        /// <summary>
        /// As SafeSubstring, but null stays null.
        /// </summary>
        public static string SafeSubstringOrNull(string iText, int iStart, int iLength)
        {
            return iText == null ? null : SafeSubstring(iText, iStart, iLength);
        }

        public static void DriveFreeBytes(string iDirectory, out ulong oFreeBytes)
        {
            oFreeBytes = (ulong)new DriveInfo(Path.GetFullPath(iDirectory)).AvailableFreeSpace;
        }
        /// <summary>
        /// FileBuildPart of the file's version resource; 0 when the file is missing.
        /// </summary>
        public static int GetFileVersionBuildPart(string iFileName)
        {
            if (!File.Exists(iFileName))
                return 0;
            return FileVersionInfo.GetVersionInfo(Path.GetFullPath(iFileName)).FileBuildPart;
        }

        /// <summary>
        /// Replaces every character that code page 1250 cannot hold with '?'; null stays null.
        /// </summary>
        public static string AssureValidWin1250(string iText)
        {
            if (iText == null)
                return null;
            StringBuilder sb = new StringBuilder(iText.Length);
            foreach (char c in iText)
                sb.Append(Win1250.Contains(c) ? c : '?');
            return sb.ToString();
        }

        public static void IncreaseArray<T>(ref T[] ioArray, int iCount)
        {
            Array.Resize(ref ioArray, (ioArray == null ? 0 : ioArray.Length) + iCount);
        }

        /// <summary>
        /// The text between the first iFrom and the next iTo after it (to the end when iTo is not
        /// there); "" when iFrom is not found.
        /// </summary>
        public static string ParseStringBetweenStrings(string iText, string iFrom, string iTo)
        {
            if (iText == null)
                return string.Empty;
            int tStart = iText.IndexOf(iFrom, StringComparison.Ordinal);
            if (tStart < 0)
                return string.Empty;
            tStart += iFrom.Length;
            int tEnd = iText.IndexOf(iTo, tStart, StringComparison.Ordinal);
            return tEnd < 0 ? iText.Substring(tStart) : iText.Substring(tStart, tEnd - tStart);
        }

        /// <summary>
        /// SHA-256 of the UTF-8 text as 64 lower-case hex digits.
        /// </summary>
        public static string GetHashSHA256String(string iText)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(iText ?? string.Empty)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static string FileToString(string iFileName)
        {
            return File.ReadAllText(iFileName);
        }

        public static void StringToFile(string iFileName, string iText)
        {
            File.WriteAllText(iFileName, iText);
        }
    }
}
