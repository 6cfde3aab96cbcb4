// Stand-in for Aspose.Network (not served by any registry): the POP3 client, message listings and
// the fetched message with its attachments, with only the members BulkEmail calls. The work is
// handed on to MailKit's POP3 client and MimeKit's parser. Message numbers are 1-based, as the
// callers use them; deletions take effect at Disconnect, as POP3 commits them on QUIT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace Aspose.Network.Mail
{
    public class Attachment
    {
        private readonly MimeKit.MimePart part;

        internal Attachment(MimeKit.MimePart part)
        {
            this.part = part;
        }

        public string Name
        {
            get { return part.FileName; }
        }

        /// <summary>Writes the decoded content to the file.</summary>
        public void Save(string fileName)
        {
            using (FileStream file = File.Create(fileName))
            {
                part.Content.DecodeTo(file);
            }
        }
    }

    public class AttachmentCollection : List<Attachment>
    {
    }

    public class MailMessage
    {
        internal MailMessage(MimeKit.MimeMessage message)
        {
            From = message.From.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? "";
            Subject = message.Subject ?? "";
            Date = message.Date.LocalDateTime;
            HtmlBody = message.HtmlBody ?? "";
            TextBody = message.TextBody ?? "";
            Attachments = new AttachmentCollection();
            Attachments.AddRange(message.Attachments.OfType<MimeKit.MimePart>().Select(p => new Attachment(p)));
        }

        /// <summary>The sender's address.</summary>
        public string From { get; private set; }
        public string Subject { get; private set; }
        public DateTime Date { get; private set; }
        /// <summary>"" when the message has no HTML part.</summary>
        public string HtmlBody { get; private set; }
        /// <summary>"" when the message has no plain-text part.</summary>
        public string TextBody { get; private set; }
        public AttachmentCollection Attachments { get; private set; }
    }
}

namespace Aspose.Network.Pop3
{
    public enum Pop3SslSecurityMode
    {
        None
    }

    public class Pop3MailboxInfo
    {
        public int MessageCount { get; internal set; }
        public long OccupiedSize { get; internal set; }
    }

    /// <summary>The headers of one message, read without its body.</summary>
    public class Pop3MessageInfo
    {
        /// <summary>The sender's address.</summary>
        public string From { get; internal set; }
        public string Subject { get; internal set; }
        public DateTime Date { get; internal set; }
        public long Size { get; internal set; }
        public int SequenceNumber { get; internal set; }
    }

    public class Pop3MessageInfoCollection : List<Pop3MessageInfo>
    {
    }

    public class Pop3Client
    {
        private readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        public string Host { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; }
        /// <summary>Kept only; EnableSsl alone chooses SSL from the start.</summary>
        public Pop3SslSecurityMode SecurityMode { get; set; }
        public bool EnableSsl { get; set; }

        public void Connect()
        {
            if (Timeout > 0) client.Timeout = Timeout;
            client.Connect(Host, Port, EnableSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Login()
        {
            client.Authenticate(Username, Password);
        }

        public int GetMessageCount()
        {
            return client.GetMessageCount();
        }

        public Pop3MailboxInfo GetMailboxInfo()
        {
            return new Pop3MailboxInfo { MessageCount = client.Count, OccupiedSize = client.GetMessageSizes().Sum(s => (long)s) };
        }

        public Pop3MessageInfoCollection ListMessages()
        {
            Pop3MessageInfoCollection list = new Pop3MessageInfoCollection();
            for (int i = 1; i <= client.Count; i++)
            {
                list.Add(ListMessage(i));
            }
            return list;
        }

        public Pop3MessageInfo ListMessage(int sequenceNumber)
        {
            MimeKit.HeaderList headers = client.GetMessageHeaders(sequenceNumber - 1);
            MimeKit.InternetAddressList from;
            DateTimeOffset date;
            MimeKit.InternetAddressList.TryParse(headers[MimeKit.HeaderId.From] ?? "", out from);
            MimeKit.Utils.DateUtils.TryParse(headers[MimeKit.HeaderId.Date] ?? "", out date);
            return new Pop3MessageInfo
            {
                From = from == null ? "" : from.Mailboxes.Select(m => m.Address).FirstOrDefault() ?? "",
                Subject = headers[MimeKit.HeaderId.Subject] ?? "",
                Date = date.LocalDateTime,
                Size = client.GetMessageSize(sequenceNumber - 1),
                SequenceNumber = sequenceNumber
            };
        }

        public Aspose.Network.Mail.MailMessage FetchMessage(int sequenceNumber)
        {
            return new Aspose.Network.Mail.MailMessage(client.GetMessage(sequenceNumber - 1));
        }

        public void DeleteMessage(int sequenceNumber)
        {
            client.DeleteMessage(sequenceNumber - 1);
        }

        /// <summary>Ends the session with QUIT, which commits the deletions.</summary>
        public void Disconnect()
        {
            client.Disconnect(true);
        }
    }
}
