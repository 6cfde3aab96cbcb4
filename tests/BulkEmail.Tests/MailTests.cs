using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using BulkEmail.EmailInbox;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// Reads and sends mail through the local servers of stubs/servers/start-mail.sh (started by
    /// .ci/run): dovecot as user test / secret, the SMTP sink as test@localhost.com / secret.
    /// "localhost" because Mono checks the certificate by host name only.
    /// Its FillInbox empties the mailbox, so it runs apart from InboxTests (in the same collection).
    /// </summary>
    [Collection("Database")]
    public class MailTests
    {
        static readonly string Dir = MailDir;

        /// <summary>Empties the test user's INBOX and writes three messages, each HTML + text with one attachment.</summary>
        static void FillInbox()
        {
            string box = Dir + "/home/test/Maildir/";
            foreach (string sub in new[] { "new", "cur" })
                foreach (string f in Directory.GetFiles(box + sub)) File.Delete(f);
            // Fresh names each time (dovecot keeps UIDs by name), led by a time that orders them.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            for (int i = 1; i <= 3; i++)
                File.WriteAllText(box + "new/" + (now + i) + "." + Guid.NewGuid().ToString("N"), string.Format(
                    "From: Sender <s{0}@example.com>\r\nTo: test@localhost\r\nSubject: Hello {0}\r\nDate: 0{0} Jan 2024 10:00:00 +0000\r\n" +
                    "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=M\r\n\r\n--M\r\nContent-Type: multipart/alternative; boundary=A\r\n\r\n" +
                    "--A\r\nContent-Type: text/plain\r\n\r\nText {0}\r\n--A\r\nContent-Type: text/html\r\n\r\n<p>Body&nbsp;{0}</p>\r\n--A--\r\n" +
                    "--M\r\nContent-Type: text/plain\r\nContent-Disposition: attachment; filename=a{0}.txt\r\n\r\nattached {0}\r\n--M--\r\n", i));
        }

        static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        [Fact]
        public void ImapListsReadsSavesAndDeletes()
        {
            FillInbox();
            ClsIMAP imap = new ClsIMAP();
            Assert.False(imap.ServerConnect("localhost", 10993, "test", "wrong", true));
            Assert.True(imap.ServerConnect("localhost", 10993, "test", "secret", true));
            DataTable all = imap.ReadAllMaills();
            Assert.Equal(3, all.Rows.Count);
            DataRow second = all.Rows[1];
            Assert.Equal("s2@example.com", second["From"]);
            Assert.Equal("Hello 2", second["Subject"]);
            Assert.Equal(new DateTime(2024, 1, 2, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), DateTime.Parse((string)second["Date"]));
            Assert.EndsWith(" kb", (string)second["Size"]);
            int uid = int.Parse((string)second["Uid"]);

            Assert.Equal(new List<string> { "s2@example.com", "Hello 2", "Body 2", "a2.txt" }, imap.ReadHTMLBody(uid));
            string folder = NewFolder();
            Assert.True(imap.SaveAttachments(uid, "a2.txt", folder));
            Assert.Equal("attached 2", File.ReadAllText(Path.Combine(folder, "a2.txt")));

            imap.DeleteMsg(uid);
            DataTable left = imap.FetchMessage(1, 10);
            Assert.Equal(new[] { "Hello 1", "Hello 3" }, new[] { left.Rows[0]["Subject"], left.Rows[1]["Subject"] });
            imap.DisConnect();
        }

        [Fact]
        public void PopClassesReadTheSameMailbox()
        {
            FillInbox();
            ClsPOP pop = new ClsPOP();
            pop.ConnectServer("localhost", 10995, "test", "secret", true);
            Assert.Equal(3, pop.MessageCount());
            DataTable all = pop.ReadAllMaills();
            Assert.Equal(new object[] { "s3@example.com", "Hello 3", "3" }, new[] { all.Rows[2]["From"], all.Rows[2]["Subject"], all.Rows[2]["Uid"] });
            Assert.Equal(new List<string> { "s2@example.com", "Hello 2", "Body 2", "a2.txt" }, pop.ReadHTMLBodys(2));
            string folder = NewFolder();
            Assert.True(pop.SaveAttachments(2, "a2.txt", folder));
            Assert.Equal("attached 2", File.ReadAllText(Path.Combine(folder, "a2.txt")));
            pop.DisConnect();

            ClsPOP3 pop3 = new ClsPOP3();
            pop3.connect("localhost", 10995, "test", "secret");
            Assert.Equal(3, pop3.MessageCount());
            List<string> head = pop3.Readmail(1);
            Assert.Equal(new DateTime(2024, 1, 1, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), DateTime.Parse(head[0]));
            Assert.Equal(new DateTime(2024, 1, 3, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), DateTime.Parse(head[1]));
            Assert.Equal(new[] { "s1@example.com", "Hello 1" }, head.GetRange(2, 2));
            Assert.Equal("Body 1", pop3.ReadMailBody(1));
            pop3.Disconnect();
        }

        [Fact]
        public void SendEmailDeliversHtmlWithAttachmentOverStartTls()
        {
            // SmtpClient failures end in a MessageBox, which would wait: fail first when the sink is down.
            new TcpClient("127.0.0.1", 10025).Close();
            string sink = Dir + "/smtp/new";
            foreach (string f in Directory.GetFiles(sink)) File.Delete(f);
            string attach = Path.Combine(NewFolder(), "report.txt");
            File.WriteAllText(attach, "report body");

            bool sent = new ClsSendEmail().send("test@localhost.com", "secret", "rcpt@example.com", "", "", "localhost", 10025,
                "Monthly report", "<h1>Report</h1>", true, attach, new DataTable());
            Assert.True(sent);
            MimeKit.MimeMessage mail = MimeKit.MimeMessage.Load(Assert.Single(Directory.GetFiles(sink)));
            Assert.Equal("Monthly report", mail.Subject);
            Assert.Equal("rcpt@example.com", mail.To.ToString());
            Assert.Contains("<h1>Report</h1>", mail.HtmlBody);
            Assert.Equal("report.txt", Assert.Single(mail.Attachments).ContentDisposition.FileName);
        }
    }
}
