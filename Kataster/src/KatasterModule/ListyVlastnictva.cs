using System.Collections.Generic;

namespace FenmeTec.KatasterModule
{
    /// <summary>
    /// An ownership sheet (LV) found for an owner; URL queues its extract on the portal.
    /// </summary>
    internal class ListVlastnictva
    {
        public string CheckBoxValue;
        public string CisloLV;
        public string URL;
        public bool Zvyraznit;
    }

    internal class ListyVlastnictva
    {
        public List<ListVlastnictva> Items = new List<ListVlastnictva>();

        public void Add(ListVlastnictva iListVlastnictva)
        {
            Items.Add(iListVlastnictva);
        }
    }
}
