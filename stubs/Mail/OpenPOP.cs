// Stand-in for OpenPOP (not served by any registry): the POP3 client and the parsed message with
// its attachments, with only the members BulkEmail calls. The work is handed on to MailKit's POP3
// client and MimeKit's parser. Message numbers are 1-based, as the callers use them.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace OpenPOP.MIMEParser
{
    public class Attachment
    {
        internal MimeKit.MimeEntity Entity;

        internal Attachment(MimeKit.MimeEntity entity)
        {
            Entity = entity;
        }
    }

    public class Message
    {
        private readonly MimeKit.MimeMessage message;
        private readonly Attachment[] attachments;

        internal Message(byte[] data)
        {
            message = MimeKit.MimeMessage.Load(new MemoryStream(data));
            attachments = message.Attachments.Select(a => new Attachment(a)).ToArray();
            MessageBody = new ArrayList();
            foreach (MimeKit.TextPart part in message.BodyParts.OfType<MimeKit.TextPart>())
            {
                if (!part.IsAttachment) MessageBody.Add(part.Text);
            }
            // The body as it stands after the header block.
            string raw = System.Text.Encoding.UTF8.GetString(data);
            int end = raw.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            RawMessageBody = end < 0 ? "" : raw.Substring(end + 4);
        }

        /// <summary>
        /// The Date header in RFC 1123 form (e.g. "Mon, 01 Jan 2024 10:00:00 GMT"), which
        /// DateTime.Parse reads as local time.
        /// </summary>
        public string Date
        {
            get { return message.Date.UtcDateTime.ToString("r"); }
        }

        public string Subject
        {
            get { return message.Subject; }
        }

        public string FromEmail
        {
            get { return message.From.Mailboxes.Select(m => m.Address).FirstOrDefault(); }
        }

        /// <summary>The text parts in message order: in a text/HTML alternative the HTML comes last.</summary>
        public ArrayList MessageBody { get; private set; }

        public string RawMessageBody { get; private set; }

        public int AttachmentCount
        {
            get { return attachments.Length; }
        }

        public Attachment GetAttachment(int index)
        {
            return attachments[index];
        }

        public string GetAttachmentFileName(Attachment attachment)
        {
            MimeKit.MimePart part = attachment.Entity as MimeKit.MimePart;
            return part != null ? part.FileName : attachment.Entity.ContentDisposition.FileName;
        }
    }
}

namespace OpenPOP.POP3
{
    public class POPClient
    {
        private readonly Pop3Client client = new Pop3Client();

        /// <summary>A new session each time: ClsPOP3 connects on every poll and disconnects only after reading mail.</summary>
        public void Connect(string host, int port, bool useSsl)
        {
            if (client.IsConnected) client.Disconnect(true);
            client.Connect(host, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string userName, string password)
        {
            client.Authenticate(userName, password);
        }

        public int GetMessageCount()
        {
            return client.GetMessageCount();
        }

        public OpenPOP.MIMEParser.Message GetMessage(int messageNumber, bool headersOnly)
        {
            using (Stream stream = client.GetStream(messageNumber - 1, headersOnly))
            using (MemoryStream data = new MemoryStream())
            {
                stream.CopyTo(data);
                return new OpenPOP.MIMEParser.Message(data.ToArray());
            }
        }

        public void Disconnect()
        {
            client.Disconnect(true);
        }
    }
}
