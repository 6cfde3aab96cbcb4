/*
 * Holds a message's text and encoding and supplies the static conversions that the incoming and
 * outgoing PDU code builds on. Text becomes septet values through two parallel lookup tables.
 * Septets are packed into octets, or unpacked from them, at any bit offset. Phone numbers and time
 * stamps use nibble-swapped digits, and hex strings link these byte forms to the PDU text. The
 * helpers keep no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SMS_Library
{
    /// <summary>
    /// Base of the incoming and outgoing messages: the text, its encoding, and the PDU helpers
    /// both directions share (GSM 03.38 default alphabet, septet packing, semi-octet numbers).
    /// </summary>
    [Serializable]
    public class CMessage
    {
        public enum MessageEncoding
        {
            Enc7Bit,
            Enc8Bit,
            EncUcs2
        }

        public string text = "";
        /// <summary>
        /// Stays 7-bit until it is set through Encoding or by a decoded data coding scheme.
        /// </summary>
        protected MessageEncoding encoding = MessageEncoding.Enc7Bit;

        public string Text
        {
            get { return text; }
        }

        public MessageEncoding Encoding
        {
            get { return encoding; }
            set { encoding = value; }
        }

        #region PDU helpers

        // GSM 03.38 default alphabet (index = septet value) and its extension table (after ESC).
        private const string GsmBasic = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u001bÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        private const string GsmExtChars = "\f^{}\\[~]|€";
        /// <summary>
        /// Kept in the same order as GsmExtChars: the index found in one table picks the entry in
        /// the other, in both directions.
        /// </summary>
        private static readonly byte[] GsmExtCodes = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };

        /// <summary>Text to septet values; an extension character takes two (ESC + code), others become '?'.</summary>
        protected static List<byte> ToSeptets(string s)
        {
            List<byte> septets = new List<byte>();
            foreach (char c in s)
            {
                int i = GsmBasic.IndexOf(c);
                int e = GsmExtChars.IndexOf(c);
                // The ESC position in GsmBasic is skipped, so a literal escape in the text cannot
                // start a false extension pair; it falls through to '?'.
                if (i >= 0 && c != '\u001b')
                    septets.Add((byte)i);
                else if (e >= 0)
                {
                    septets.Add(0x1B);
                    septets.Add(GsmExtCodes[e]);
                }
                else
                    septets.Add((byte)'?');
            }
            return septets;
        }

        protected static string FromSeptets(IList<byte> septets)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < septets.Count; i++)
            {
                // An escape with no septet after it is not paired and is read from the basic table
                // like any other value.
                if (septets[i] == 0x1B && i + 1 < septets.Count)
                {
                    int e = Array.IndexOf(GsmExtCodes, septets[++i]);
                    // An unknown extension code becomes a space.
                    sb.Append(e >= 0 ? GsmExtChars[e] : ' ');
                }
                else
                    sb.Append(GsmBasic[septets[i] & 0x7F]);
            }
            return sb.ToString();
        }

        /// <summary>Packs septets into octets, the first one starting at bit fillBits.</summary>
        protected static byte[] PackSeptets(IList<byte> septets, int fillBits)
        {
            int bits = fillBits + septets.Count * 7;
            // Rounds up to whole octets: eight septets with no fill bits need 56 bits, so seven
            // octets.
            byte[] octets = new byte[(bits + 7) / 8];
            for (int i = 0; i < septets.Count; i++)
            {
                int bit = fillBits + i * 7;
                int v = (septets[i] & 0x7F) << (bit % 8);
                octets[bit / 8] |= (byte)v;
                // With fillBits 0, septet 1 starts at bit 7, so its lowest bit lands in octet 0
                // and the other six in octet 1. At offset 0 or 1 all seven bits fit in one octet,
                // which is why the spill needs bit % 8 > 1.
                if ((bit % 8) > 1)
                    octets[bit / 8 + 1] |= (byte)(v >> 8);
            }
            return octets;
        }

        protected static List<byte> UnpackSeptets(byte[] octets, int start, int count, int fillBits)
        {
            List<byte> septets = new List<byte>();
            for (int i = 0; i < count; i++)
            {
                int bit = fillBits + i * 7;
                int idx = start + bit / 8;
                int v = octets[idx] >> (bit % 8);
                // The bounds check lets the last septet end in the final octet without reading
                // past the array.
                if ((bit % 8) > 1 && idx + 1 < octets.Length)
                    v |= octets[idx + 1] << (8 - bit % 8);
                septets.Add((byte)(v & 0x7F));
            }
            return septets;
        }

        /// <summary>Phone number as swapped semi-octets, "F" padded ("+12345" -> "214365F").</summary>
        protected static string ToSemiOctets(string digits)
        {
            if (digits.Length % 2 != 0)
                digits += "F";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < digits.Length; i += 2)
                sb.Append(digits[i + 1]).Append(digits[i]);
            return sb.ToString();
        }

        protected static string FromSemiOctets(string hex)
        {
            StringBuilder sb = new StringBuilder();
            // A trailing odd character is dropped: "2143F5" gives "12345F", and the trim leaves
            // "12345".
            for (int i = 0; i + 1 < hex.Length; i += 2)
                sb.Append(hex[i + 1]).Append(hex[i]);
            return sb.ToString().TrimEnd('F', 'f');
        }

        protected static byte[] FromHex(string hex)
        {
            // An odd-length string loses its last character, and byte.Parse throws on a non-hex
            // pair.
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return b;
        }

        protected static string ToHex(byte[] b)
        {
            // The result is uppercase with no separators, for example { 0x0A, 0xFF } gives "0AFF".
            return BitConverter.ToString(b).Replace("-", "");
        }

        #endregion
    }
}
