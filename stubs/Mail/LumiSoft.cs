// Stand-in for LumiSoft.Net (not served by any registry): the IMAP client, sequence sets, fetch
// items, envelopes, Mime parsing and the POP3 client, with only the members BulkEmail calls.
// The work is handed on to MailKit (IMAP/POP3) and MimeKit (parsing). Message numbers are
// 1-based, as the callers use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace LumiSoft.Net.IMAP
{
    /// <summary>An IMAP sequence set such as "1:*", "3:7", "5" or "1,4:6".</summary>
    public class IMAP_SequenceSet
    {
        /// <summary>Each range as (start, end); end is -1 for "*".</summary>
        internal List<KeyValuePair<long, long>> Ranges = new List<KeyValuePair<long, long>>();

        /// <summary>Replaces the set with the one written in the text.</summary>
        public void Parse(string sequenceSet)
        {
            Ranges.Clear();
            foreach (string part in sequenceSet.Split(','))
            {
                string[] ends = part.Trim().Split(':');
                long start = ParseEnd(ends[0]);
                long end = ends.Length > 1 ? ParseEnd(ends[1]) : start;
                // "b:a" means the same as "a:b"; "*" is the largest.
                if (start == -1 || (end != -1 && end < start))
                {
                    long t = start; start = end; end = t;
                }
                Ranges.Add(new KeyValuePair<long, long>(start, end));
            }
        }

        private static long ParseEnd(string value)
        {
            return value == "*" ? -1 : long.Parse(value);
        }
    }

    [Flags]
    public enum IMAP_FetchItem_Flags
    {
        UID = 1,
        Size = 2,
        InternalDate = 4,
        MessageFlags = 8,
        Envelope = 16,
        Message = 32
    }

    /// <summary>One fetched message: only the parts asked for are filled.</summary>
    public class IMAP_FetchItem
    {
        public IMAP_FetchItem_Flags FetchFlags { get; internal set; }
        public IMAP_Envelope Envelope { get; internal set; }
        public long Size { get; internal set; }
        public long UID { get; internal set; }
        public byte[] MessageData { get; internal set; }
    }

    public class IMAP_Envelope
    {
        public LumiSoft.Net.Mime.MailboxAddress[] From { get; internal set; }
        public LumiSoft.Net.Mime.MailboxAddress[] To { get; internal set; }
        /// <summary>Null when the message has no subject.</summary>
        public string Subject { get; internal set; }
        /// <summary>Local time; DateTime.MinValue when the message has no date.</summary>
        public DateTime Date { get; internal set; }

        internal IMAP_Envelope(Envelope e)
        {
            From = LumiSoft.Net.Mime.MailboxAddress.From(e.From);
            To = LumiSoft.Net.Mime.MailboxAddress.From(e.To);
            Subject = e.Subject;
            Date = e.Date.HasValue ? e.Date.Value.LocalDateTime : DateTime.MinValue;
        }
    }
}

namespace LumiSoft.Net.IMAP.Client
{
    /// <summary>An IMAP session working on one selected folder.</summary>
    public class IMAP_Client
    {
        private readonly ImapClient client = new ImapClient();
        private IMailFolder folder;

        /// <summary>Connects with SSL from the start when ssl is true, else in plain text.</summary>
        public void Connect(string host, int port, bool ssl)
        {
            client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string userName, string password)
        {
            client.Authenticate(userName, password);
        }

        public void SelectFolder(string folderName)
        {
            folder = client.GetFolder(folderName);
            folder.Open(FolderAccess.ReadWrite);
        }

        public int MessagesCount
        {
            get { return folder.Count; }
        }

        public int RecentMessagesCount
        {
            get { return folder.Recent; }
        }

        /// <summary>
        /// Fetches the messages of the set (sequence numbers, or UIDs when uidMode), in mailbox
        /// order. With Message asked for, the whole message is read; setSeen then marks it seen.
        /// </summary>
        public IMAP_FetchItem[] FetchMessages(IMAP_SequenceSet sequenceSet, IMAP_FetchItem_Flags fetchFlags, bool setSeen, bool uidMode)
        {
            MessageSummaryItems items = MessageSummaryItems.UniqueId;
            if ((fetchFlags & IMAP_FetchItem_Flags.Envelope) != 0) items |= MessageSummaryItems.Envelope;
            if ((fetchFlags & IMAP_FetchItem_Flags.Size) != 0) items |= MessageSummaryItems.Size;
            if ((fetchFlags & IMAP_FetchItem_Flags.MessageFlags) != 0) items |= MessageSummaryItems.Flags;
            if ((fetchFlags & IMAP_FetchItem_Flags.InternalDate) != 0) items |= MessageSummaryItems.InternalDate;

            List<IMAP_FetchItem> result = new List<IMAP_FetchItem>();
            foreach (IMessageSummary summary in folder.Fetch(Resolve(sequenceSet, uidMode), items).OrderBy(s => s.Index))
            {
                IMAP_FetchItem item = new IMAP_FetchItem();
                item.FetchFlags = fetchFlags;
                item.UID = summary.UniqueId.Id;
                if (summary.Envelope != null) item.Envelope = new IMAP_Envelope(summary.Envelope);
                if (summary.Size.HasValue) item.Size = summary.Size.Value;
                if ((fetchFlags & IMAP_FetchItem_Flags.Message) != 0)
                {
                    using (Stream stream = folder.GetStream(summary.UniqueId))
                    using (MemoryStream data = new MemoryStream())
                    {
                        stream.CopyTo(data);
                        item.MessageData = data.ToArray();
                    }
                    if (setSeen) folder.AddFlags(summary.UniqueId, MessageFlags.Seen, true);
                }
                result.Add(item);
            }
            return result.ToArray();
        }

        /// <summary>Flags the messages of the set \Deleted and expunges them.</summary>
        public void DeleteMessages(IMAP_SequenceSet sequenceSet, bool uidMode)
        {
            IList<UniqueId> uids = Resolve(sequenceSet, uidMode);
            folder.AddFlags(uids, MessageFlags.Deleted, true);
            folder.Expunge(uids);
        }

        public void Disconnect()
        {
            client.Disconnect(true);
        }

        /// <summary>Turns the set into the UIDs of the messages it names, as the server reports them.</summary>
        private IList<UniqueId> Resolve(IMAP_SequenceSet sequenceSet, bool uidMode)
        {
            List<UniqueId> uids = new List<UniqueId>();
            foreach (KeyValuePair<long, long> r in sequenceSet.Ranges)
            {
                IList<IMessageSummary> found;
                if (uidMode)
                {
                    UniqueId end = r.Value == -1 ? UniqueId.MaxValue : new UniqueId((uint)r.Value);
                    found = folder.Fetch(new UniqueIdRange(new UniqueId((uint)r.Key), end), MessageSummaryItems.UniqueId);
                }
                else
                {
                    found = folder.Fetch((int)r.Key - 1, r.Value == -1 ? -1 : (int)r.Value - 1, MessageSummaryItems.UniqueId);
                }
                uids.AddRange(found.Select(s => s.UniqueId));
            }
            return uids;
        }
    }
}

namespace LumiSoft.Net.IMAP.Server
{
    // ClsXtracterDB names this namespace in a using directive and calls nothing in it; this empty
    // class only lets the directive resolve.
    internal static class NamespaceMarker
    {
    }
}

namespace LumiSoft.Net.Mime
{
    public class MailboxAddress
    {
        public string EmailAddress { get; private set; }

        internal MailboxAddress(string emailAddress)
        {
            EmailAddress = emailAddress;
        }

        internal static MailboxAddress[] From(MimeKit.InternetAddressList list)
        {
            return list.Mailboxes.Select(m => new MailboxAddress(m.Address)).ToArray();
        }
    }

    public class AddressList : IEnumerable<MailboxAddress>
    {
        private readonly MailboxAddress[] addresses;

        internal AddressList(MimeKit.InternetAddressList list)
        {
            addresses = MailboxAddress.From(list);
        }

        public IEnumerator<MailboxAddress> GetEnumerator()
        {
            return ((IEnumerable<MailboxAddress>)addresses).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The main entity (headers of the message) or one attachment.</summary>
    public class MimeEntity
    {
        private readonly MimeKit.MimeMessage message;
        private readonly MimeKit.MimeEntity entity;

        internal MimeEntity(MimeKit.MimeMessage message, MimeKit.MimeEntity entity)
        {
            this.message = message;
            this.entity = entity;
        }

        public AddressList From
        {
            get { return new AddressList(message.From); }
        }

        public string Subject
        {
            get { return message.Subject; }
        }

        public DateTime Date
        {
            get { return message.Date.LocalDateTime; }
        }

        public string ContentDisposition_FileName
        {
            get { return entity.ContentDisposition == null ? null : entity.ContentDisposition.FileName; }
        }

        /// <summary>Writes the decoded content of the entity to the file.</summary>
        public void DataToFile(string fileName)
        {
            using (FileStream file = File.Create(fileName))
            {
                MimeKit.MimePart part = entity as MimeKit.MimePart;
                if (part != null)
                {
                    part.Content.DecodeTo(file);
                }
                else
                {
                    ((MimeKit.MessagePart)entity).Message.WriteTo(file);
                }
            }
        }
    }

    public class Mime
    {
        private readonly MimeKit.MimeMessage message;

        private Mime(MimeKit.MimeMessage message)
        {
            this.message = message;
        }

        public static Mime Parse(byte[] data)
        {
            return new Mime(MimeKit.MimeMessage.Load(new MemoryStream(data)));
        }

        public MimeEntity MainEntity
        {
            get { return new MimeEntity(message, message.Body); }
        }

        /// <summary>Null when the message has no HTML part.</summary>
        public string BodyHtml
        {
            get { return message.HtmlBody; }
        }

        /// <summary>Null when the message has no plain-text part.</summary>
        public string BodyText
        {
            get { return message.TextBody; }
        }

        public MimeEntity[] Attachments
        {
            get { return message.Attachments.Select(a => new MimeEntity(message, a)).ToArray(); }
        }
    }
}

namespace LumiSoft.Net.POP3.Client
{
    public class POP3_MessageInfo
    {
        public int MessageNumber { get; internal set; }
    }

    public class POP3_MessagesInfo : IEnumerable<POP3_MessageInfo>
    {
        internal List<POP3_MessageInfo> Messages = new List<POP3_MessageInfo>();

        public IEnumerator<POP3_MessageInfo> GetEnumerator()
        {
            return Messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class POP3_Client
    {
        private readonly Pop3Client client = new Pop3Client();

        public void Connect(string host, int port, bool ssl)
        {
            client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        /// <summary>tryApop is left to MailKit, which picks the mechanisms the server offers.</summary>
        public void Authenticate(string userName, string password, bool tryApop)
        {
            client.Authenticate(userName, password);
        }

        public POP3_MessagesInfo GetMessagesInfo()
        {
            POP3_MessagesInfo info = new POP3_MessagesInfo();
            for (int i = 1; i <= client.Count; i++)
            {
                info.Messages.Add(new POP3_MessageInfo { MessageNumber = i });
            }
            return info;
        }

        /// <summary>The whole message as sent by the server.</summary>
        public byte[] GetMessage(int messageNumber)
        {
            using (Stream stream = client.GetStream(messageNumber - 1))
            using (MemoryStream data = new MemoryStream())
            {
                stream.CopyTo(data);
                return data.ToArray();
            }
        }
    }
}
