using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// Saving an attachment over IMAP and POP (no job's test reaches it: the inbox asks for a folder),
    /// reading and listing over IMAP (ClsIMAP, ClsIMAPs),
    /// through dovecot of stubs/servers/start-mail.sh (started by .ci/run) as user test / secret.
    /// "localhost" because Mono checks the certificate by host name only.
    /// Its FillInbox empties the mailbox, so it runs apart from InboxTests (in the same collection).
    /// </summary>
    [Collection("Database")]
    public class MailTests
    {
        /// <summary>Empties the test user's INBOX and writes three messages, each text + HTML (the third text only) with one attachment (the second one after an attachment with no name).</summary>
        static void FillInbox()
        {
            string box = MailDir + "/home/test/Maildir/";
            foreach (string sub in new[] { "new", "cur" })
                foreach (string f in Directory.GetFiles(box + sub)) File.Delete(f);
            // Fresh names each time (dovecot keeps UIDs by name), led by a time that orders them.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            for (int i = 1; i <= 3; i++)
                File.WriteAllText(box + "new/" + (now + i) + "." + Guid.NewGuid().ToString("N"), string.Format(
                    "From: Sender <s{0}@example.com>\r\nTo: test@localhost\r\nSubject: Hello {0}\r\nDate: 0{0} Jan 2024 10:00:00 +0000\r\n" +
                    "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=M\r\n\r\n--M\r\nContent-Type: multipart/alternative; boundary=A\r\n\r\n" +
                    "--A\r\nContent-Type: text/plain\r\n\r\nText {0}\r\n" + (i == 3 ? "" : "--A\r\nContent-Type: text/html\r\n\r\n<p>Body&nbsp;{0}</p>\r\n") + "--A--\r\n" +
                    (i == 2 ? "--M\r\nContent-Disposition: attachment\r\n\r\nno name\r\n" : "") +
                    "--M\r\nContent-Type: text/plain\r\nContent-Disposition: attachment; filename=a{0}.txt\r\n\r\nattached {0}\r\n--M--\r\n", i));
        }

        static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        [Fact]
        public void ImapSavesAnAttachment()
        {
            FillInbox();
            ClsIMAP imap = new ClsIMAP();
            Assert.False(imap.ServerConnect("localhost", 10993, "test", "wrong", true));
            Assert.True(imap.ServerConnect("localhost", 10993, "test", "secret", true));
            int uid = int.Parse((string)imap.ReadAllMaills().Rows[1]["Uid"]);
            string folder = NewFolder();
            Assert.True(imap.SaveAttachments(uid, "a2.txt", folder));
            Assert.Equal("attached 2", File.ReadAllText(Path.Combine(folder, "a2.txt")));
            imap.DisConnect();
        }

        [Fact]
        public void ImapReadsByUidListsWithinTheBoxAndGivesAPlainTextBody()
        {
            FillInbox();
            ClsIMAP imap = new ClsIMAP();
            Assert.True(imap.ServerConnect("localhost", 10993, "test", "secret", true));
            DataTable all = imap.ReadAllMaills();
            // With the first message gone, sequence numbers and UIDs differ.
            imap.DeleteMsg(int.Parse((string)all.Rows[0]["Uid"]));
            int uid = int.Parse((string)all.Rows[1]["Uid"]);
            Assert.Equal("Text 2", imap.ReadTEXTBody(uid).Trim());
            Assert.Equal(new[] { "s2@example.com", "Hello 2" }, imap.ReadHTMLBodys(uid).Take(2));
            Assert.Equal(2, imap.FetchMessages(20).Rows.Count);
            Assert.Equal("Text 3", imap.Readmail(2).Last());
            imap.DisConnect();
        }

        [Fact]
        public void ImapsListsTheBoxOnEveryCall()
        {
            FillInbox();
            ClsIMAPs imaps = new ClsIMAPs();
            Assert.True(imaps.ServerConnect("localhost", 10993, "test", "secret"));
            Assert.Equal(3, imaps.FetchMessage().Rows.Count);
            Assert.Equal(3, imaps.FetchMessage(20).Rows.Count);
            Assert.Equal(new[] { "Hello 3", "Hello 2" }, imaps.FetchMessag(3, 2).Rows.Cast<DataRow>().Select(r => r["Subject"].ToString()));
            imaps.Disconnect();
        }

        [Fact]
        public void PopSavesAnAttachment()
        {
            FillInbox();
            ClsPOP pop = new ClsPOP();
            pop.ConnectServer("localhost", 10995, "test", "secret", true);
            string folder = NewFolder();
            Assert.True(pop.SaveAttachments(2, "a2.txt", folder));
            Assert.Equal("attached 2", File.ReadAllText(Path.Combine(folder, "a2.txt")));
            pop.DisConnect();
        }
    }
}
