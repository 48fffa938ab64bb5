// Stand-in for ComponentAce zlib (zlib.net) ZOutputStream, which no package registry serves:
// only what SocPoist calls, the one-argument (inflating) constructor and Write. A zlib stream is
// a 2-byte header, raw deflate data (handed on to the framework's DeflateStream) and the
// Adler-32 of the inflated bytes; Write takes one whole zlib stream and writes it inflated.
using System.IO;
using System.IO.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
    public class ZOutputStream
    {
        private readonly Stream Out;

        public ZOutputStream(Stream iOut)
        {
            Out = iOut;
        }

        public void Write(byte[] iBuffer, int iOffset, int iCount)
        {
            if (iCount < 6 || (iBuffer[iOffset] & 0x0F) != 8 || ((iBuffer[iOffset] << 8) | iBuffer[iOffset + 1]) % 31 != 0)
                throw new IOException("incorrect header check");
            MemoryStream tData = new MemoryStream();
            using (DeflateStream tInflate = new DeflateStream(new MemoryStream(iBuffer, iOffset + 2, iCount - 2), CompressionMode.Decompress))
                tInflate.CopyTo(tData);
            uint a = 1, b = 0;
            foreach (byte x in tData.ToArray())
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            int e = iOffset + iCount - 4;
            if (((b << 16) | a) != (uint)(iBuffer[e] << 24 | iBuffer[e + 1] << 16 | iBuffer[e + 2] << 8 | iBuffer[e + 3]))
                throw new IOException("incorrect data check");
            tData.WriteTo(Out);
        }
    }
}
