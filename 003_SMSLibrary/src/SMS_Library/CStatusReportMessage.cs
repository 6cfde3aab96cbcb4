using System;

namespace SMS_Library
{
    /// <summary>
    /// A delivery report read from the device: decodes an SMS-STATUS-REPORT PDU (reference of
    /// the sent message, its recipient, when the centre took it, when it was delivered, status).
    /// </summary>
    public class CStatusReportMessage : CIncomingMessage
    {
        public int refNo;
        public string recipient;
        public DateTime dateOriginal;
        public DateTime dateReceived;
        public int status;

        public CStatusReportMessage(string pdu, int memIndex, string mem) : base(pdu, memIndex, mem)
        {
            pos++; // first octet
            refNo = octets[pos++];
            recipient = ReadAddress();
            dateOriginal = ReadDate();
            dateReceived = ReadDate();
            status = octets[pos];
            date = dateReceived;
            originator = recipient;
            text = "Status report for message " + refNo + " to " + recipient + ": " + (status < 0x20 ? "delivered" : status < 0x40 ? "pending" : "failed") + " (" + status.ToString("X2") + ")";
        }
    }
}
