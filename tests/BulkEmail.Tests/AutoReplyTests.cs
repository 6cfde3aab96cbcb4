/*
 * Drives the auto-reply rules through the frmAutoReply form and through processing cycles of
 * ClsAutoReplyUI against the local mail servers. Each test first calls Rules, which points
 * ClsAutoReply and ClsAccounts at their databases and empties the rule table. The form test adds,
 * reads back, updates, switches off and deletes one rule. The processing test inserts rules
 * directly, drops three messages into the Maildir, runs two cycles and then checks the SMTP sink
 * and the blocked list.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The auto-reply rules through frmAutoReply, and one cycle of the processing against
    /// the shared local mail servers (dovecot as test@localhost.com, the SMTP sink). Others use the
    /// same mailbox: each run's mail, keywords and subjects carry a fresh tag.
    /// </summary>
    [Collection("Database")]
    public class AutoReplyTests
    {
        static ClsAutoReply Rules()
        {
            // The rule database path comes from renaming the file in Login's connection string; if
            // that string has no "BulkEmail.mdb", Replace leaves it as it is and the rules share
            // Login's database.
            ClsAutoReply.ConnString = Login.ConnString.Replace("BulkEmail.mdb", "BulkEmail1.mdb");
            ClsAccounts.ConnString = Login.ConnString;
            ClsAutoReply rules = new ClsAutoReply();
            // Emptying the rules here lets each test start from zero rows, which the form test's
            // first count relies on.
            rules.DeleteAll();
            return rules;
        }

        [Fact]
        public void RuleIsRefusedWithoutKeywordThenAddedGivenItsActionReadBackAndUpdated()
        {
            ClsAutoReply rules = Rules();
            // Deleting every Login row lets the LogIn below make admin/secret as the first user.
            new Login("", "").checkuser("delete * from Login");
            frmMain mdi = LogIn("admin", "secret");
            frmAutoReply frm = Open<frmAutoReply>(mdi, "tsmAutoReply");
            Ctl<ComboBox>(frm, "CmbUserId").Text = "test@localhost.com";
            Ctl<TextBox>(frm, "txtPassword").Text = "secret";
            Ctl<TextBox>(frm, "txtserver").Text = "localhost";
            Ctl<NumericUpDown>(frm, "nmrimap").Value = 10995;
            Ctl<CheckBox>(frm, "cboxImap").Checked = true;
            Ctl<RadioButton>(frm, "rtbPop").Checked = true;
            Ctl<TextBox>(frm, "txtsmtpServer").Text = "localhost";
            Ctl<NumericUpDown>(frm, "nmrSmtp").Value = 10025;
            Ctl<TextBox>(frm, "txtSubject").Text = "Prices";
            Ctl<KryptonTextBox>(frm, "txtReplyMsg").Text = "Our price list";
            Ctl<RadioButton>(frm, "rtbBoth").Checked = true;
            // Click returns the text of the message box shown: an Add with no keyword in
            // cmbReceived is refused, and nothing is stored.
            Assert.Equal("Enter the account and the keyword.\n", Click(Ctl<Button>(frm, "btnAdd")));
            Assert.Equal(0, rules.ReadAll().Rows.Count);

            Ctl<ComboBox>(frm, "cmbReceived").Text = "price";
            Click(Ctl<Button>(frm, "btnAdd"));
            // The keyword is entered again and Blocked chosen before Save; the read-back below
            // expects both Both and Blocked set on the one stored rule.
            Ctl<ComboBox>(frm, "cmbReceived").Text = "price";
            Ctl<RadioButton>(frm, "rtbBlocked").Checked = true;
            Click(Ctl<Button>(frm, "btnSave"));
            // One grid row after an Add and a Save for the same account and keyword shows that no
            // second rule was made.
            Assert.Equal(1, Ctl<KryptonDataGridView>(frm, "dgvAutoreply").Rows.Count);
            frm.Dispose();

            frm = Open<frmAutoReply>(mdi, "tsmAutoReply");
            Ctl<ComboBox>(frm, "CmbUserId").SelectedIndex = 0;
            // NumericUpDown.Value is a decimal, hence 10995m and 10025m in the expected values.
            Assert.Equal(new object[] { "localhost", 10995m, true, 10025m, "price", "Prices", "Our price list" }, new object[] {
                Ctl<TextBox>(frm, "txtserver").Text, Ctl<NumericUpDown>(frm, "nmrimap").Value, Ctl<CheckBox>(frm, "cboxImap").Checked,
                Ctl<NumericUpDown>(frm, "nmrSmtp").Value, Ctl<ComboBox>(frm, "cmbReceived").Text, Ctl<TextBox>(frm, "txtSubject").Text,
                Ctl<KryptonTextBox>(frm, "txtReplyMsg").Text });
            Assert.True(Ctl<RadioButton>(frm, "rtbPop").Checked && Ctl<RadioButton>(frm, "rtbBoth").Checked && Ctl<RadioButton>(frm, "rtbBlocked").Checked);
            // Neither box was set in this test, so this checks what the reopened form shows for
            // them.
            Assert.True(Ctl<CheckBox>(frm, "cboxArrived").Checked && Ctl<CheckBox>(frm, "cboxStart").Checked);

            Ctl<KryptonTextBox>(frm, "txtReplyMsg").Text = "The new list";
            Click(Ctl<Button>(frm, "btnUpdate"));
            Assert.Equal("The new list", rules.ReadAll().Rows[0]["ReplyMessage"]);
            Ctl<KryptonTextBox>(frm, "txtReplyMsg").Text = "";
            // Moving the keyword selection away and back reloads the rule, so the emptied reply
            // box is refilled with the text Update stored.
            Ctl<ComboBox>(frm, "cmbReceived").SelectedIndex = -1;
            Ctl<ComboBox>(frm, "cmbReceived").SelectedIndex = 0;
            Assert.Equal("The new list", Ctl<KryptonTextBox>(frm, "txtReplyMsg").Text);

            Click(Ctl<Button>(frm, "btnOffAll"));
            // After Off all, no account is listed under "Working".
            Assert.Empty(rules.GetAccountName("Working", true));
            Click(Ctl<Button>(frm, "btnDelete"));
            Assert.Equal(0, rules.ReadAll().Rows.Count);
            mdi.Dispose();
        }

        /// <summary>
        /// Writes a message straight into the test user's Maildir "new" folder, named by Unix
        /// seconds and a Guid so names don't collide; the Date header (RFC 1123, "r") is moved by
        /// the given minutes, so -60 dates a mail an hour back.
        /// </summary>
        static void Deliver(string from, string subject, string body, int minutes)
        {
            File.WriteAllText(MailDir + "/home/test/Maildir/new/" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + "." + Guid.NewGuid().ToString("N"),
                "From: <" + from + ">\r\nTo: test@localhost.com\r\nSubject: " + subject + "\r\nDate: " + DateTimeOffset.UtcNow.AddMinutes(minutes).ToString("r") +
                "\r\nContent-Type: text/plain\r\n\r\n" + body + "\r\n");
        }

        [Fact]
        public void OneCycleRepliesOverImapBlocksOverPopAndTheNextCycleSendsNothing()
        {
            ClsAutoReply rules = Rules();
            // Eight hex characters of a Guid tag this run's keywords, subjects and senders.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            rules.InsertAutoReply("price" + tag, "Our list", "Prices " + tag, "test@localhost.com", "secret", "localhost", "10993", true, "localhost", "10025", true, "1", true, true, false);
            rules.UpdateForward("test@localhost.com", "price" + tag, "", "1");
            rules.InsertAutoReply("stop" + tag, "", "", "test@localhost.com", "secret", "localhost", "10995", true, "localhost", "10025", true, "2", true, false, true);
            rules.UpdateForward("test@localhost.com", "stop" + tag, "", "3");
            rules.InsertAutoReply("off" + tag, "No", "Off " + tag, "test@localhost.com", "secret", "localhost", "10993", true, "localhost", "10025", true, "3", false, true, false);
            rules.UpdateForward("test@localhost.com", "off" + tag, "", "1");
            // The first subject holds both the price and the off keyword, yet only the price reply
            // is expected; the second mail has its stop keyword in the body only; the third
            // matches price but is dated an hour earlier and gets no reply.
            Deliver("asker-" + tag + "@example.org", "What is the price" + tag + "? off" + tag, "Hello", 1);
            Deliver("leaver-" + tag + "@example.org", "Unsubscribe", "Please stop" + tag + " mailing me", 1);
            Deliver("other-" + tag + "@example.org", "price" + tag, "Dated before the rule", -60);

            new ClsAutoReplyUI().ProcessAutoReply();
            // A second cycle straight after the first; finding only one reply shows it sends
            // nothing for mail already handled.
            new ClsAutoReplyUI().ProcessAutoReply();

            // The sink keeps mail from every run, so replies are picked by a subject ending in
            // this run's tag.
            MimeKit.MimeMessage[] replies = Directory.GetFiles(MailDir + "/smtp/new").Select(f => MimeKit.MimeMessage.Load(f))
                .Where(m => m.Subject.EndsWith(tag)).ToArray();
            Assert.Single(replies);
            Assert.Equal(new[] { "Prices " + tag, "asker-" + tag + "@example.org", "Our list" },
                new[] { replies[0].Subject, replies[0].To.Mailboxes.Single().Address, replies[0].HtmlBody.Trim() });
            // The sender of the stop mail ends up blocked; the sender of the price mail does not.
            DataTable blocked = new ClsAccounts().getBlokedMailIds();
            Assert.Single(blocked.Select("BlockedMailId = 'leaver-" + tag + "@example.org'"));
            Assert.Empty(blocked.Select("BlockedMailId = 'asker-" + tag + "@example.org'"));
            rules.DeleteAll();
        }
    }
}
