using Majestic12;
using System.Text;

namespace FenmeTec
{
    public class HtmlParamValue
    {
        public string Param;
        public string Value;
        public bool Found;
    }
    
    /// <summary>
    /// HTML parse için
    /// http://majestic12.co.uk/projects/html_parser.php
    /// </summary>
    public class HTMLParserRTS
    {
        private bool HasParams(HTMLchunk oChunk, HtmlParamsValues iParams)
        {
            // Found flags live on the shared items, so they are cleared first or a match from an
            // earlier tag would leak into this one.
            iParams.ResetFoundFlags();

            for (int j = 0; j < oChunk.iParams; j++)
            {
                for (int y = 0; y < iParams.Items.Count; y++)
                {
                    // Names and values compare by exact, case-sensitive string equality; an empty
                    // item list makes AllFound decide alone.
                    if (oChunk.sParams[j] == iParams.Items[y].Param && oChunk.sValues[j] == iParams.Items[y].Value)
                    {
                        iParams.Items[y].Found = true;
                    }
                }
            }

            return iParams.AllFound();
        }

        private string GetValue(HTMLchunk oChunk, string iParam)
        {
            string rResult = "";

            for (int j = 0; j < oChunk.iParams; j++)
            {
                // No break here: if an attribute repeats, the last occurrence wins; if absent, the
                // empty string is returned.
                if (oChunk.sParams[j] == iParam)
                {
                    rResult = oChunk.sValues[j];
                }
            }

            return rResult;
        }

        public string GetValueFromHtml(string iHtml, string iTag, HtmlParamsValues iParams, string iWantedParam, string iEncoding = "iso-8859-1")
        {
            string rResult = "";

            HTMLparser p = new HTMLparser();

            p.SetChunkHashMode(false);
            p.bKeepRawHTML = false;
            p.bDecodeEntities = true;
            p.bDecodeMiniEntities = true;

            // With bDecodeEntities set to true just above, this branch never runs.
            if ((!p.bDecodeEntities) && (p.bDecodeMiniEntities))
            {
                p.InitMiniEntities();
            }

            //parse only whats between HTML tag
            p.bAutoExtractBetweenTagsOnly = true;

            // automatically keep HTML comments ?
            p.bAutoKeepComments = true;

            // keep whole script tag content ?
            p.bAutoKeepScripts = true;

            // compress multiple input whitespace into single space whenever encountered (and
            // if its not important whitespace, ex. not between <pre></pre> etc.)
            p.bCompressWhiteSpaceBeforeTag = true;

            // mark all closed tags that contain parameters as open
            // some websites use this to define stand alone tags (which is not HTML standard)
            p.bAutoMarkClosedTagsWithParamsAsOpen = false;

            // init the parser with our HTML text
            p.Init(iHtml);

            HTMLchunk oChunk = null;

            // The encoding must name a valid .NET encoding or GetEncoding throws before any
            // parsing.
            p.SetEncoding(Encoding.GetEncoding(iEncoding));

            while ((oChunk = p.ParseNext()) != null)
            {
                // Only the first open tag with this exact tag name and all required pairs is used;
                // later matches are ignored.
                if (oChunk.oType == HTMLchunkType.OpenTag
                    && oChunk.sTag == iTag
                    && HasParams(oChunk, iParams)
                )
                {
                    rResult = GetValue(oChunk, iWantedParam);
                    break; 
                }
            }

            // close parser
            p.Close();

            // An empty string means either no matching tag or a matching tag without the wanted
            // attribute.
            return rResult;
        }

    }
}
