using System;
using System.Collections.Generic;
using System.Text;

namespace SMS_Library
{
    /// <summary>
    /// A message read from the device: decodes an SMS-DELIVER PDU (hex, SMSC header first) into
    /// originator, service-centre date, text and, for a part of a concatenated message, its
    /// reference, sequence number and part count.
    /// </summary>
    public class CIncomingMessage : CMessage
    {
        /// <summary>Which messages +CMGL lists; the values are its PDU-mode status codes.</summary>
        public enum MessageClass
        {
            ClassUnread = 0,
            ClassRead = 1,
            ClassUnsent = 2,
            ClassSent = 3,
            ClassAll = 4
        }

        public int memIndex;
        public string memLocation;
        public int mpRefNo = 0;
        public int mpSeqNo = 0;
        public int mpMaxNo = 0;
        public string mpMemIndex = "";
        public string originator = "";
        public DateTime date = DateTime.MinValue;

        /// <summary>Byte position of the TPDU's first octet (after the SMSC header).</summary>
        protected int pos;
        protected byte[] octets;

        public CIncomingMessage(string pdu, int memIndex, string mem)
        {
            this.memIndex = memIndex;
            this.memLocation = mem;
            octets = FromHex(pdu.Trim());
            pos = octets[0] + 1;
            if (GetType() == typeof(CIncomingMessage))
                Decode();
        }

        private void Decode()
        {
            int first = octets[pos++];
            originator = ReadAddress();
            pos++; // TP-PID
            int dcs = octets[pos++];
            date = ReadDate();
            int udl = octets[pos++];
            int alphabet = (dcs & 0xF0) == 0xF0 ? ((dcs & 0x04) != 0 ? 1 : 0) : (dcs >> 2) & 0x03;
            encoding = alphabet == 1 ? MessageEncoding.Enc8Bit : alphabet == 2 ? MessageEncoding.EncUcs2 : MessageEncoding.Enc7Bit;
            int start = pos, udhLen = 0;
            if ((first & 0x40) != 0)
            {
                udhLen = octets[pos] + 1;
                for (int i = pos + 1; i < pos + udhLen; i += octets[i + 1] + 2)
                {
                    // Concatenation element: 00 (8-bit reference) or 08 (16-bit reference).
                    if (octets[i] == 0x00 || octets[i] == 0x08)
                    {
                        int j = i + 2;
                        mpRefNo = octets[i] == 0x00 ? octets[j++] : (octets[j++] << 8) | octets[j++];
                        mpMaxNo = octets[j++];
                        mpSeqNo = octets[j];
                    }
                }
            }
            if (encoding == MessageEncoding.Enc7Bit)
            {
                int headerSeptets = (udhLen * 8 + 6) / 7;
                text = FromSeptets(UnpackSeptets(octets, start, udl, 0).GetRange(headerSeptets, udl - headerSeptets));
            }
            else if (encoding == MessageEncoding.Enc8Bit)
                text = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(octets, start + udhLen, udl - udhLen);
            else
                text = System.Text.Encoding.BigEndianUnicode.GetString(octets, start + udhLen, udl - udhLen);
        }

        /// <summary>Reads an address field: digit count, type of address, semi-octets.</summary>
        protected string ReadAddress()
        {
            int digits = octets[pos++];
            int type = octets[pos++];
            int len = (digits + 1) / 2;
            string value;
            if ((type & 0x70) == 0x50)
                value = FromSeptets(UnpackSeptets(octets, pos, digits * 4 / 7, 0));
            else
                value = (type & 0x70) == 0x10 ? "+" + FromSemiOctets(ToHex(SubArray(len))) : FromSemiOctets(ToHex(SubArray(len)));
            pos += len;
            return value;
        }

        /// <summary>Reads a 7-octet time stamp (swapped semi-octets; the zone is in quarters of an hour).</summary>
        protected DateTime ReadDate()
        {
            string s = FromSemiOctets(ToHex(SubArray(7)));
            pos += 7;
            return new DateTime(2000 + int.Parse(s.Substring(0, 2)), int.Parse(s.Substring(2, 2)), int.Parse(s.Substring(4, 2)),
                int.Parse(s.Substring(6, 2)), int.Parse(s.Substring(8, 2)), int.Parse(s.Substring(10, 2)));
        }

        private byte[] SubArray(int len)
        {
            byte[] b = new byte[len];
            Array.Copy(octets, pos, b, 0, len);
            return b;
        }

        public void AddText(string moreText)
        {
            text += moreText;
        }
    }
}
