using System;
using System.Collections.Generic;
using System.Text;

namespace SMS_Library
{
    /// <summary>
    /// A message to send. GetPDU builds the SMS-SUBMIT PDU (hex, SMSC header first) for the whole
    /// text or, when IsBig(), for one part of it with a concatenation header (16-bit reference).
    /// </summary>
    [Serializable]
    public class COutgoingMessage : CMessage
    {
        // Units (septets, octets or UCS2 characters) of a single message and of one part
        // (140 octets less the 7-octet concatenation header).
        private const int MAX_7BIT = 160, PART_7BIT = 152, MAX_8BIT = 140, PART_8BIT = 133, MAX_UCS2 = 70, PART_UCS2 = 66;

        public string recipient = "";
        public int refNo = 0;
        public DateTime dispatchDate = DateTime.MinValue;
        /// <summary>Validity in hours; 0 or less leaves it to the network.</summary>
        public int validityPeriod = 0;
        public int index = 0;
        public string PersonName = "";
        private bool statusReport = false;

        public COutgoingMessage(string recipient, string text)
        {
            this.recipient = recipient;
            this.text = text;
        }

        public COutgoingMessage(string personName, string recipient, string text) : this(recipient, text)
        {
            PersonName = personName;
        }

        public bool StatusReport
        {
            get { return statusReport; }
            set { statusReport = value; }
        }

        public int ValidityPeriod
        {
            get { return validityPeriod; }
            set { validityPeriod = value; }
        }

        public bool IsBig()
        {
            return GetNoOfParts() > 1;
        }

        public int GetNoOfParts()
        {
            int max = encoding == MessageEncoding.Enc7Bit ? MAX_7BIT : encoding == MessageEncoding.Enc8Bit ? MAX_8BIT : MAX_UCS2;
            return Units().Count <= max ? 1 : SplitUnits().Count;
        }

        /// <summary>
        /// partNo 0 gives the whole text; 1..GetNoOfParts() gives that part, tagged with mpRefNo.
        /// </summary>
        public string GetPDU(string smsc, int mpRefNo, int partNo)
        {
            StringBuilder pdu = new StringBuilder();
            // SMSC: "00" takes the one stored in the device.
            if (string.IsNullOrEmpty(smsc))
                pdu.Append("00");
            else
            {
                string digits = smsc.TrimStart('+');
                pdu.Append(((digits.Length + 1) / 2 + 1).ToString("X2"));
                pdu.Append(smsc.StartsWith("+") ? "91" : "81").Append(ToSemiOctets(digits));
            }
            // First octet: SMS-SUBMIT, relative validity, status report request, UDH present.
            int first = 0x01;
            if (validityPeriod > 0) first |= 0x10;
            if (statusReport) first |= 0x20;
            if (partNo > 0) first |= 0x40;
            pdu.Append(first.ToString("X2")).Append("00");
            string da = recipient.TrimStart('+');
            pdu.Append(da.Length.ToString("X2")).Append(recipient.StartsWith("+") ? "91" : "81").Append(ToSemiOctets(da));
            pdu.Append("00");
            pdu.Append(encoding == MessageEncoding.Enc7Bit ? "00" : encoding == MessageEncoding.Enc8Bit ? "04" : "08");
            if (validityPeriod > 0)
                pdu.Append(ValidityOctet(validityPeriod).ToString("X2"));

            List<int> units = partNo > 0 ? SplitUnits()[partNo - 1] : Units();
            byte[] udh = new byte[0];
            if (partNo > 0)
                udh = new byte[] { 6, 0x08, 4, (byte)(mpRefNo >> 8), (byte)mpRefNo, (byte)GetNoOfParts(), (byte)partNo };
            if (encoding == MessageEncoding.Enc7Bit)
            {
                // The header takes whole septets: fill bits pad it to the next septet boundary.
                int headerSeptets = (udh.Length * 8 + 6) / 7;
                byte[] ud = PackSeptets(units.ConvertAll(u => (byte)u), headerSeptets * 7);
                Array.Copy(udh, ud, udh.Length);
                pdu.Append((headerSeptets + units.Count).ToString("X2")).Append(ToHex(ud));
            }
            else
            {
                List<byte> ud = new List<byte>(udh);
                foreach (int u in units)
                {
                    if (encoding == MessageEncoding.EncUcs2)
                        ud.Add((byte)(u >> 8));
                    ud.Add((byte)u);
                }
                pdu.Append(ud.Count.ToString("X2")).Append(ToHex(ud.ToArray()));
            }
            return pdu.ToString();
        }

        /// <summary>TP-VP (relative) for a number of hours.</summary>
        private static int ValidityOctet(int hours)
        {
            if (hours <= 12) return hours * 12 - 1;
            if (hours <= 24) return 143 + (hours - 12) * 2;
            if (hours <= 30 * 24) return 166 + (hours + 23) / 24;
            return Math.Min(255, 192 + (hours + 167) / 168);
        }

        /// <summary>
        /// The text as units: septets (7-bit), Latin-1 octets (8-bit) or UTF-16 code units (UCS2).
        /// </summary>
        private List<int> Units()
        {
            if (encoding == MessageEncoding.Enc7Bit)
                return ToSeptets(text).ConvertAll(b => (int)b);
            if (encoding == MessageEncoding.Enc8Bit)
                return new List<byte>(System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(text)).ConvertAll(b => (int)b);
            return new List<char>(text).ConvertAll(c => (int)c);
        }

        private List<List<int>> SplitUnits()
        {
            List<List<int>> parts = new List<List<int>>();
            List<int> all = Units();
            int size = encoding == MessageEncoding.Enc7Bit ? PART_7BIT : encoding == MessageEncoding.Enc8Bit ? PART_8BIT : PART_UCS2;
            for (int i = 0; i < all.Count; )
            {
                int n = Math.Min(size, all.Count - i);
                // An escape and the character after it stay in the same part.
                if (encoding == MessageEncoding.Enc7Bit && n == size && all[i + n - 1] == 0x1B)
                    n--;
                parts.Add(all.GetRange(i, n));
                i += n;
            }
            return parts;
        }
    }
}
