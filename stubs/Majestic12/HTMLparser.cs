// Stand-in for the Majestic12 HTML parser (HTMLparser, HTMLchunk, HTMLchunkType): the members 010's
// HTMLParserRTS calls. HtmlAgilityPack parses the text; the chunks are its elements in document order.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HtmlAgilityPack;

namespace Majestic12
{
    public enum HTMLchunkType
    {
        OpenTag,
        CloseTag
    }

    public class HTMLchunk
    {
        public HTMLchunkType oType;
        public string sTag;
        public int iParams;
        public string[] sParams;
        public string[] sValues;
    }

    public class HTMLparser
    {
        public bool bKeepRawHTML;
        public bool bDecodeEntities;
        public bool bDecodeMiniEntities;
        public bool bAutoExtractBetweenTagsOnly;
        public bool bAutoKeepComments;
        public bool bAutoKeepScripts;
        public bool bCompressWhiteSpaceBeforeTag;
        // A tag closed in itself (<input ... />) with parameters is a CloseTag unless this is set.
        public bool bAutoMarkClosedTagsWithParamsAsOpen;

        private string Html;
        private IEnumerator<HtmlNode> Nodes;

        // Chunks always carry the sParams/sValues arrays (the parser's mode without a hash).
        public void SetChunkHashMode(bool iHashMode)
        {
        }

        // HtmlAgilityPack decodes the few mini entities (&amp; &lt; &gt; &quot; &nbsp;) together with the rest.
        public void InitMiniEntities()
        {
        }

        public void Init(string iHtml)
        {
            Html = iHtml;
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(iHtml);
            Nodes = doc.DocumentNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Element).GetEnumerator();
        }

        // Init takes text, so there are no bytes left to decode.
        public void SetEncoding(Encoding iEncoding)
        {
        }

        public HTMLchunk ParseNext()
        {
            if (Nodes == null || !Nodes.MoveNext())
                return null;
            HtmlNode n = Nodes.Current;
            int end = Html.IndexOf('>', n.OuterStartIndex);
            bool closed = end > 0 && Html[end - 1] == '/' && n.Attributes.Count > 0 && !bAutoMarkClosedTagsWithParamsAsOpen;
            return new HTMLchunk()
            {
                oType = closed ? HTMLchunkType.CloseTag : HTMLchunkType.OpenTag,
                sTag = n.Name.ToLowerInvariant(),
                iParams = n.Attributes.Count,
                sParams = n.Attributes.Select(a => a.Name.ToLowerInvariant()).ToArray(),
                sValues = n.Attributes.Select(a => bDecodeEntities || bDecodeMiniEntities ? HtmlEntity.DeEntitize(a.Value) : a.Value).ToArray()
            };
        }

        public void Close()
        {
            Nodes = null;
            Html = null;
        }
    }
}
