/*
 * Tests whether an encoding can represent a character by encoding it with a fallback that produces
 * nothing, so an unencodable character yields zero bytes.
 */
using System;
using System.Text;

namespace FenmeTec
{
    public static class EncodingExtensions
    {
        public static Boolean Contains(this Encoding encoding, Char character)
        {
            Encoding encodingA = encoding;
            if (!(encodingA.EncoderFallback is EncoderFallbackCheckExists))
            {
                // The clone gives a writable copy, leaving the caller's encoding and its fallback
                // unchanged.
                encodingA = (Encoding)encoding.Clone();
                encodingA.EncoderFallback = new EncoderFallbackCheckExists();
            }

            return encodingA.GetByteCount(new Char[] { character }, 0, 1) > 0;
        }
    }

    internal class EncoderFallbackCheckExists : EncoderFallback
    {
        public override Int32 MaxCharCount { get { return 1; } }

        public override EncoderFallbackBuffer CreateFallbackBuffer()
        { return new FallbackBufferCheckExists(); }
    }

    internal class FallbackBufferCheckExists : EncoderFallbackBuffer
    {
        public override Int32 Remaining { get { return 0; } }

        /// <summary>
        /// Returning false supplies no replacement characters, so the unknown character adds no
        /// bytes to the count.
        /// </summary>
        public override Boolean Fallback(Char charUnknown, Int32 index) { return false; }

        public override Boolean Fallback(Char charUnknownHigh, Char charUnknownLow, Int32 index) { return false; }

        public override Char GetNextChar() { return '\u0000'; }

        public override Boolean MovePrevious() { return false; }
    }
}
