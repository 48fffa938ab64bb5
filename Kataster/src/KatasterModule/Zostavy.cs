using System.Collections.Generic;

namespace FenmeTec.KatasterModule
{
    /// <summary>
    /// A report (LV extract) in the portal's report list; Stav is true once it is made, PDF holds it
    /// once downloaded.
    /// </summary>
    internal class Zostava
    {
        public string CheckBoxValue;
        public string Parametre;
        public string Url;
        public string PDF;
        public string CisloLV;
        public bool Stav;
    }

    internal class Zostavy
    {
        public List<Zostava> Items = new List<Zostava>();

        public bool VsetkyVytvorene()
        {
            return Items.TrueForAll(z => z.Stav);
        }
    }
}
