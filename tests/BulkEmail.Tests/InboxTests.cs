/*
 * Tests the inbox classes and forms against local IMAP, POP3 and SMTP servers, through accounts
 * stored in the database. The constructor runs before each test and rewrites both test accounts,
 * which undoes the wrong password one test sets. Each mail test writes three tagged messages
 * straight into the Maildir. It then reads them either through ClsInboxmain's paging calls or
 * through frmInbox, whose background worker is waited on by hooking an extra Click handler. Each
 * test ends by deleting only its own tagged messages, so they do not pile up in the shared
 * mailbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The inbox against the shared local servers (stubs/servers/start-mail.sh): each test
    /// puts its own three messages, named by a unique tag, into the test user's Maildir, finds them
    /// by subject and deletes only those. Dovecot logs in "test" for any "test@..." user name; the
    /// SMTP sink takes only test@localhost.com, the IMAP account that replies.
    /// </summary>
    [Collection("Database")]
    public class InboxTests
    {
        const string Imap = "test@localhost.com";
        const string Pop = "test@localhost";

        public InboxTests()
        {
            ClsInboxAccount.ConnString = Login.ConnString;
            ClsInboxAccount accounts = new ClsInboxAccount();
            // Removed before inserting, so repeated runs and the wrong-password test do not leave
            // a second row for the same address.
            accounts.RemoveAddress(Imap);
            accounts.RemoveAddress(Pop);
            accounts.InsertAccount(Imap, "secret", "localhost", 10993, true, "localhost", 10025, true, false, true);
            accounts.InsertAccount(Pop, "secret", "localhost", 10995, true, "localhost", 10025, true, true, false);
        }

        /// <summary>Three new messages "tag 1".."tag 3" (newest last), the second with the attachment a.txt, the third plain text.</summary>
        static string Fill()
        {
            // Eight hex digits of a new GUID, so subjects from earlier runs or other tests never
            // match this test's rows.
            string tag = "Inbox " + Guid.NewGuid().ToString("N").Substring(0, 8);
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // File names start with the current Unix time plus i, so now=1000 gives 1001, 1002 and
            // 1003. The GUID suffix keeps each name unique in the new folder.
            for (int i = 1; i <= 3; i++)
                File.WriteAllText(MailDir + "/home/test/Maildir/new/" + (now + i) + "." + Guid.NewGuid().ToString("N"), string.Format(
                    "From: s{0}@example.com\r\nSubject: {1} {0}\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=M\r\n\r\n" +
                    "--M\r\nContent-Type: text/" + (i == 3 ? "plain\r\n\r\nBody {0}" : "html\r\n\r\n<p>Body {0}</p>") + "\r\n" + (i == 2 ? "--M\r\nContent-Disposition: attachment; filename=a.txt\r\n\r\nattached\r\n" : "") + "--M--\r\n", i, tag));
            return tag;
        }

        static DataRow Row(DataTable dt, string subject)
        {
            // Returns null when no row has that subject; the checks after a deletion rely on this.
            return dt.Rows.Cast<DataRow>().FirstOrDefault(r => r["Subject"].ToString() == subject);
        }

        static DataGridViewCell Cell(DataGridView dgv, string subject)
        {
            // Returns the row's first cell so it can be set as CurrentCell, or null once the
            // message is gone.
            return dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["Subject"].Value.ToString() == subject).Select(r => r.Cells[0]).FirstOrDefault();
        }

        /// <summary>Presses the inbox's button and waits until its page is read, closing the message boxes shown; returns their text.</summary>
        static string ClickAndWait(frmInbox frm, string button)
        {
            BackgroundWorker bgw = (BackgroundWorker)typeof(frmInbox).GetField("bgwInbox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            // This handler is added after the form's own Click handler, which starts the worker,
            // so it runs second. It pumps messages until the worker finishes, so the click returns
            // only after the page is read and any message boxes have been caught by Press.
            EventHandler wait = delegate { while (bgw.IsBusy) { Application.DoEvents(); Thread.Sleep(20); } };
            Button btn = Ctl<Button>(frm, button);
            btn.Click += wait;
            string shown = Click(btn);
            // Detached so the button does not keep the waiting handler.
            btn.Click -= wait;
            return shown;
        }

        static frmMain Admin()
        {
            // A Windows Forms synchronization context makes the background worker raise its
            // completion events on this thread, where DoEvents pumps them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            new Login("", "").checkuser("delete * from Login");
            return LogIn("admin", "secret");
        }

        [Fact]
        public void AccountsFormSavesChangesShowsAndRemovesAnAccount()
        {
            frmMain mdi = Admin();
            frmInboxAccount frm = Open<frmInboxAccount>(mdi, "tsmInboxAccount");
            Ctl<TextBox>(frm, "txtUserName").Text = "me@example.org";
            Ctl<TextBox>(frm, "txtPassword").Text = "pw";
            Ctl<TextBox>(frm, "txtServerName").Text = "imap.example.org";
            Ctl<TextBox>(frm, "txtPortNo").Text = "993";
            Ctl<TextBox>(frm, "txtSmtpServer").Text = "smtp.example.org";
            Ctl<TextBox>(frm, "txtSmtpPort").Text = "587";
            Ctl<RadioButton>(frm, "rdbSSLFalse").Checked = true;
            Ctl<RadioButton>(frm, "rdbIMAP").Checked = true;
            // The first save must report success. The second save on the same address updates it
            // rather than adding a row, as CheckAccount returning 1 shows.
            Assert.Contains("saved", Click(Ctl<Button>(frm, "btnSave")));
            Ctl<TextBox>(frm, "txtPortNo").Text = "143";
            Ctl<RadioButton>(frm, "rdbSSLIFalse").Checked = true;
            Ctl<RadioButton>(frm, "rdbSSLTrue").Checked = true;
            Click(Ctl<Button>(frm, "btnSave"));
            // These edits are left unsaved; clicking the grid row must replace them with the
            // stored values.
            Ctl<TextBox>(frm, "txtPortNo").Text = "";
            Ctl<RadioButton>(frm, "rdbPOP").Checked = true;

            ClsInboxAccount accounts = new ClsInboxAccount();
            Assert.Equal(1, accounts.CheckAccount("me@example.org"));
            DataGridView dgv = Ctl<DataGridView>(frm, "dgvAccounts");
            int row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["UserName"].Value.ToString() == "me@example.org").Index;
            // The cell-click handler is private, so it is invoked by reflection with the row index
            // of the saved account.
            typeof(frmInboxAccount).GetMethod("dgvAccounts_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(0, row) });
            Assert.Equal("143", Ctl<TextBox>(frm, "txtPortNo").Text);
            // From the second save: SSL on and IMAP chosen, not POP. The other SSL pair stays
            // false because its False button was checked.
            Assert.Equal(new[] { false, true, false, true }, new[] { "rdbSSLITrue", "rdbSSLTrue", "rdbPOP", "rdbIMAP" }.Select(n => Ctl<RadioButton>(frm, n).Checked));

            // Remove acts on the account that the row click loaded.
            Click(Ctl<Button>(frm, "btnRemove"));
            Assert.Equal(0, accounts.CheckAccount("me@example.org"));
            mdi.Dispose();
        }

        /// <summary>
        /// Runs once over IMAP and once over POP3, both reading the same Maildir.
        /// </summary>
        [Theory]
        [InlineData(Imap)]
        [InlineData(Pop)]
        public void InboxListsPagesPreviewsAndDeletes(string user)
        {
            string tag = Fill();
            ClsInboxmain inbox = new ClsInboxmain();
            // Pages of 2, newest first, until the oldest of the three (others may have added mail since).
            DataTable page = inbox.ReadAllEmaills(user, 2), before = null, all = page.Clone();
            LinkLabel next = new LinkLabel(), previous = new LinkLabel();
            // Before any Next, the previous link must be hidden.
            inbox.CheckMailPrevious(previous, 2);
            Assert.False(previous.Visible);
            while (true)
            {
                all.Merge(page);
                if (Row(page, tag + " 1") != null) break;
                // Every page before the one holding the oldest tagged message must be full with 2
                // rows.
                Assert.Equal(2, page.Rows.Count);
                inbox.CheckMailNext(next, 2);
                Assert.True(next.Visible);
                before = page;
                page = inbox.ReadNextmails(user, 2);
            }
            List<string> subjects = all.Rows.Cast<DataRow>().Select(r => r["Subject"].ToString()).ToList();
            // Newest first: tag 3 comes before tag 2, which comes before tag 1, across the merged
            // pages.
            Assert.True(subjects.IndexOf(tag + " 3") < subjects.IndexOf(tag + " 2") && subjects.IndexOf(tag + " 2") < subjects.IndexOf(tag + " 1"));
            inbox.CheckMailPrevious(previous, 2);
            Assert.True(previous.Visible);
            // Three tagged messages need at least two pages of 2, so before is set here. Previous
            // must return that earlier page, matched by the Uid of its first row.
            Assert.Equal(before.Rows[0]["Uid"].ToString(), inbox.ReadPreviousmails(user, 2).Rows[0]["Uid"].ToString());

            int uid = Convert.ToInt32(Row(all, tag + " 2")["Uid"]);
            // Returns sender, subject, body text and attachment names; the HTML body "<p>Body
            // 2</p>" comes back as "Body 2".
            Assert.Equal(new List<string> { "s2@example.com", tag + " 2", "Body 2", "a.txt" }, inbox.ReadMessage(uid));
            inbox.DeleteMsg(uid);
            inbox.DisConnect();
            // The deletion is checked on a new listing taken after DisConnect.
            DataTable left = inbox.ReadAllEmaills(user, 10);
            Assert.Null(Row(left, tag + " 2"));
            // Trim removes the line end that follows the plain-text body.
            Assert.Equal("Body 3", inbox.ReadMessage(Convert.ToInt32(Row(left, tag + " 3")["Uid"]))[2].Trim());
            // Cleans up the two tagged messages that remain.
            foreach (string s in new[] { " 3", " 1" })
                inbox.DeleteMsg(Convert.ToInt32(Row(left, tag + s)["Uid"]));
            inbox.DisConnect();
        }

        [Fact]
        public void InboxFormReadsAPagePreviewsDeletesAndTheReplyArrivesAtTheSink()
        {
            string tag = Fill();
            frmMain mdi = Admin();
            frmInbox frm = Open<frmInbox>(mdi, "tsmInboxMessages");
            // Selects the IMAP account; Refresh then fills the grid from it.
            Ctl<ComboBox>(frm, "cmbAccount").SelectedItem = Imap;
            DataGridView dgv = Ctl<DataGridView>(frm, "dgvInbox");
            ClickAndWait(frm, "btnRefresh");
            // Setting the current cell loads the preview boxes and the attachment list for that
            // message.
            dgv.CurrentCell = Cell(dgv, tag + " 2");
            Assert.Equal(new[] { "s2@example.com", tag + " 2", "Body 2" }, new[] { "txtFrom", "txtSubject", "txtBody" }.Select(n => Ctl<TextBox>(frm, n).Text));
            Assert.Equal("a.txt", Ctl<ListBox>(frm, "lstAttachments").Items[0]);

            // Reply opens exactly one compose form in the main window, addressed to the sender.
            Click(Ctl<Button>(frm, "btnReply"));
            frmComposeMail compose = mdi.MdiChildren.OfType<frmComposeMail>().Single();
            Assert.Equal("s2@example.com", Ctl<TextBox>(compose, "txtTo").Text);
            Ctl<TextBox>(compose, "txtCc").Text = "copy@example.org";
            // The attachment is named after the tag, so the sent mail can be matched to this run.
            string attach = Path.Combine(Path.GetTempPath(), tag.Replace(' ', '-') + ".txt");
            File.WriteAllText(attach, "reply file");
            Ctl<TextBox>(compose, "txtAttachment").Text = attach;
            ((onlyconnect.IHTMLDocument2)Ctl<onlyconnect.HtmlEditor>(compose, "rtbbody")).GetBody().innerHTML = "<b>Thanks</b>";
            Assert.Contains("was sent", Click(Ctl<Button>(compose, "btnSend")));
            // The SMTP sink stores each mail as a file. The reply is found by its "Re: " subject,
            // and exactly one file must match.
            MimeKit.MimeMessage mail = Directory.GetFiles(MailDir + "/smtp/new").Select(f => MimeKit.MimeMessage.Load(f)).Single(m => m.Subject == "Re: " + tag + " 2");
            // From is the IMAP account the reply was sent through.
            Assert.Equal(new[] { "s2@example.com", "copy@example.org", "test@localhost.com" }, new[] { mail.To.ToString(), mail.Cc.ToString(), mail.From.Mailboxes.Single().Address });
            Assert.Contains("<b>Thanks</b>", mail.HtmlBody);
            Assert.Equal(Path.GetFileName(attach), mail.Attachments.Single().ContentDisposition.FileName);

            // Deletes the message still current, tag 2, and waits for the page to reload without
            // it.
            ClickAndWait(frm, "btnDelete");
            Assert.Null(Cell(dgv, tag + " 2"));
            // Cleans up the two other tagged messages through the form.
            foreach (string s in new[] { " 3", " 1" })
            {
                dgv.CurrentCell = Cell(dgv, tag + s);
                ClickAndWait(frm, "btnDelete");
            }
            mdi.Dispose();
        }

        [Fact]
        public void SwitchingToAnAccountWithAWrongPasswordGivesAMessageAndEmptySubjectIsRefused()
        {
            ClsInboxAccount accounts = new ClsInboxAccount();
            accounts.RemoveAddress(Pop);
            // Stores a wrong password for the POP account; the constructor puts the right one back
            // before the next test.
            accounts.InsertAccount(Pop, "wrong", "localhost", 10995, true, "localhost", 10025, true, true, false);
            frmMain mdi = Admin();
            frmInbox frm = Open<frmInbox>(mdi, "tsmInboxMessages");
            DataGridView dgv = Ctl<DataGridView>(frm, "dgvInbox");
            Ctl<ComboBox>(frm, "cmbAccount").SelectedItem = Imap;
            // The IMAP refresh shows no message box, so the failure below belongs to the POP
            // account.
            Assert.Equal("", ClickAndWait(frm, "btnRefresh"));
            Ctl<ComboBox>(frm, "cmbAccount").SelectedItem = Pop;
            Assert.Contains("Could not connect", ClickAndWait(frm, "btnRefresh"));
            // The failed refresh leaves the grid empty rather than keeping the IMAP page.
            Assert.Equal(0, dgv.Rows.Count);

            frmComposeMail compose = Open<frmComposeMail>(mdi, "tsmComposeMail");
            Ctl<TextBox>(compose, "txtTo").Text = "rcpt@example.org";
            // A mail with a recipient but no subject is refused with a message.
            Assert.Contains("Subject not given", Click(Ctl<Button>(compose, "btnSend")));
            mdi.Dispose();
        }
    }
}
