/*
 * Keeps settings as a list of name/value pairs, each with an optional integer, and looks them up
 * by exact, case-sensitive name.
 */
using System.Collections.Generic;

namespace FenmeTec
{
    public class LoginDataItem
    {
        public string Param;
        public string Value;
        public int IntValue;
    }

    /// <summary>
    /// Name/value pairs of a module's login settings (read from NASTAVENIA or a view); an unknown
    /// name gives "" or 0.
    /// </summary>
    public class LoginData
    {
        public List<LoginDataItem> Items = new List<LoginDataItem>();

        public void Add(string iParam, string iValue, int iIntValue = 0)
        {
            Items.Add(new LoginDataItem() { Param = iParam, Value = iValue, IntValue = iIntValue });
        }

        /// <summary>
        /// List.Find returns the first match, so if a name was added twice, the earlier pair wins.
        /// </summary>
        private LoginDataItem Find(string iParam)
        {
            return Items.Find(i => i.Param == iParam);
        }

        public string GetValue(string iParam)
        {
            LoginDataItem tItem = Find(iParam);
            return tItem == null ? string.Empty : tItem.Value;
        }

        public string GetStringValue(string iParam)
        {
            return GetValue(iParam);
        }

        /// <summary>
        /// Returns the IntValue stored at Add; Value is never parsed, so a pair added without
        /// iIntValue reads 0.
        /// </summary>
        public int GetIntValue(string iParam)
        {
            LoginDataItem tItem = Find(iParam);
            return tItem == null ? 0 : tItem.IntValue;
        }
    }
}
