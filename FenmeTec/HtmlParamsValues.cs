using System.Collections.Generic;

namespace FenmeTec
{
    /// <summary>
    /// The attribute name/value pairs a tag must carry for HTMLParserRTS.GetValueFromHtml; an empty
    /// list matches any tag.
    /// </summary>
    public class HtmlParamsValues
    {
        public List<HtmlParamValue> Items = new List<HtmlParamValue>();

        public void Add(string iParam, string iValue)
        {
            Items.Add(new HtmlParamValue() { Param = iParam, Value = iValue });
        }

        public void ResetFoundFlags()
        {
            Items.ForEach(i => i.Found = false);
        }

        public bool AllFound()
        {
            return Items.TrueForAll(i => i.Found);
        }
    }
}
