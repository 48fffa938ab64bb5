/*
 * Reads values from a Windows INI file through the kernel32 profile functions, keeping only the
 * file path checked at construction. ReadString fetches one key's value; ReadSection returns a
 * section's raw key=value lines.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace FenmeTec.IniFiles
{
    public class IniFile
    {
        string fileName;

        [DllImport("kernel32")]
        private static extern
        int GetPrivateProfileString(String section,
                                    String key, String def,
                                    StringBuilder retVal, int size,
                                    String filePath);

        [DllImport("kernel32")]
        extern static int GetPrivateProfileSection(string section, IntPtr lpReturnedString, int nSize, string lpFileName);

        public IniFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new System.IO.FileNotFoundException(fileName + " does not exist", fileName);

            this.fileName = fileName;
        }

        public string ReadString(string section, string key)
        {
            // The 255-character buffer includes the terminating null, so longer values come back
            // cut short, and a missing key yields the empty default.
            StringBuilder strBuilder = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", strBuilder, 255, fileName);
            return strBuilder.ToString();
        }

        public string[] ReadSection(string section)
        {
            StringBuilder sb = new StringBuilder();

            IntPtr pReturnedString = Marshal.AllocCoTaskMem(2048);

            try
            {
                // The buffer holds each entry as a null-terminated "key=value" string, and the
                // count returned leaves out the list's final null.
                var bytesReturned = GetPrivateProfileSection(section, pReturnedString, 2048, fileName);

                // Stopping one short drops the last entry's null, so "a=1\0b=2\0" (count 8) splits
                // into just "a=1" and "b=2"; an empty or missing section gives count 0 and an
                // array holding one empty string.
                for (var i = 0; i < bytesReturned - 1; i++)
                {
                    sb.Append((char) Marshal.ReadByte(pReturnedString + i));
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(pReturnedString);
            }
            
            var retval = sb.ToString();
 
            return retval.Split('\0');
        }
    }
}
