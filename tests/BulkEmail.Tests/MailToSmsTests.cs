/*
 * Drives the Mail to SMS alert form through the FormDriver helpers. It checks that accounts
 * entered in the form are written to XMLMailtoSMS.xml and read back into the grid, account list
 * and option controls when the form is reopened, and that the form rejects incomplete or repeated
 * accounts. It also checks that polling the mailbox texts each new mail once to the numbers of the
 * account whose sender filter matches. OpenFresh deletes the accounts file and logs in again
 * before each test, and Reopen answers the prompt the form shows when stored accounts exist.
 * Deliver writes messages straight into the maildir so that the next poll finds them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// Mail to SMS alert (SMS > Mail to SMS alert): accounts kept in XMLMailtoSMS.xml, and a poll
    /// of the shared dovecot mailbox (user test) sending through the GSM modem stand-in.
    /// </summary>
    [Collection("Database")]
    public class MailToSmsTests
    {
        /// <summary>
        /// Maildir root of user test. Deliver writes under its tmp and new folders, and the last
        /// test empties new and cur before it polls.
        /// </summary>
        static readonly string Maildir = MailDir + "/home/test/Maildir/";

        /// <summary>
        /// The accounts file lives beside the assembly that holds SendSMS, so deleting it there
        /// means every test starts with no stored accounts and no Yes/No prompt.
        /// </summary>
        static SendSMS OpenFresh(out frmMain mdi)
        {
            File.Delete(Path.Combine(Path.GetDirectoryName(typeof(SendSMS).Assembly.Location), "XMLMailtoSMS.xml"));
            // The statement sent through checkuser is a plain delete that empties the Login table
            // before logging in as admin; ClsAccounts is pointed at the same connection string.
            ClsAccounts.ConnString = Login.ConnString;
            new Login("", "").checkuser("delete * from Login");
            mdi = LogIn("admin", "secret");
            return Open<SendSMS>(mdi, "tsmMailToSms");
        }

        /// <summary>Opens the form again, answering Yes to "continue with the stored accounts".</summary>
        static SendSMS Reopen(frmMain mdi)
        {
            // A Windows Forms timer ticks on the UI thread, so it still runs while Open is blocked
            // on the modal question box. Every 100 ms it looks for that box and clicks its Yes
            // button.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                // The button text is compared with "&" removed because a mnemonic marker may come
                // before a letter.
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                        foreach (Control c in f.Controls)
                            if (c.Text.Replace("&", "") == "Yes") { ((Button)c).PerformClick(); return; }
            };
            t.Start();
            SendSMS frm = Open<SendSMS>(mdi, "tsmMailToSms");
            // Disposing the timer once Open returns stops it from clicking Yes on any later
            // message box.
            t.Dispose();
            return frm;
        }

        /// <summary>
        /// The choice argument is the name of the option radio button to check, such as
        /// rdbtFromSubject, rdbUserOption or rdbFullMsg. These tests pair IMAP with port 10993 and
        /// POP with port 10995.
        /// </summary>
        static void Account(SendSMS frm, string port, bool pop, string user, string filter, string choice)
        {
            Ctl<TextBox>(frm, "txtpopserver").Text = "localhost";
            Ctl<TextBox>(frm, "txtpopport").Text = port;
            Ctl<RadioButton>(frm, pop ? "rdbPop" : "rdbImap").Checked = true;
            Ctl<TextBox>(frm, "txtUserName").Text = user;
            Ctl<TextBox>(frm, "txtUserPassword").Text = "secret";
            Ctl<TextBox>(frm, "txtfilterfrom").Text = filter;
            Ctl<RadioButton>(frm, choice).Checked = true;
        }

        /// <summary>
        /// Typing a number and clicking btnAddMobile puts it into lstaddmobileno for the account
        /// that is saved next.
        /// </summary>
        static void AddMobile(SendSMS frm, string number)
        {
            Ctl<TextBox>(frm, "txtUserCell").Text = number;
            Click(Ctl<Button>(frm, "btnAddMobile"));
        }

        /// <summary>
        /// Returns the cell values in column order: server, port, user name, option, N, filter,
        /// IsImap, IsPop and four mobile numbers, which is the layout of the expected arrays below.
        /// </summary>
        static object[] Row(DataGridView dgv, int i)
        {
            return dgv.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
        }

        [Fact]
        public void AccountsAddedInTheFormComeBackAfterARestart()
        {
            frmMain mdi;
            SendSMS frm = OpenFresh(out mdi);
            Account(frm, "10993", false, "test", "a@example.com", "rdbtFromSubject");
            AddMobile(frm, "5551230001");
            // A number typed but not added goes with the account.
            Ctl<TextBox>(frm, "txtUserCell").Text = "5551230002";
            // Click returns the text of any message the click shows, so an empty string means the
            // account was stored without complaint.
            Assert.Equal("", Click(Ctl<Button>(frm, "btnAlert")));
            Account(frm, "10995", true, "test@localhost", "", "rdbUserOption");
            Ctl<TextBox>(frm, "txtUserOption").Text = "50";
            AddMobile(frm, "5551230003");
            Assert.Equal("", Click(Ctl<Button>(frm, "btnAlert")));
            frm.Close();

            frm = Reopen(mdi);
            DataGridView dgv = Ctl<DataGridView>(frm, "dgvEmail");
            // Row 0 is an empty row with every cell null, and the stored accounts follow newest
            // first. The POP account added second is row 1 and shows its option as "Choice"; the
            // IMAP account is row 2 and shows "FS".
            Assert.Equal(3, dgv.Rows.Count);
            Assert.All(Row(dgv, 0), Assert.Null);
            Assert.Equal(new object[] { "localhost", "10995", "test@localhost", "Choice", "50", "", "False", "True", "5551230003", "", "", "" }, Row(dgv, 1));
            Assert.Equal(new object[] { "localhost", "10993", "test", "FS", "", "a@example.com", "True", "False", "5551230001", "5551230002", "", "" }, Row(dgv, 2));
            ListBox accounts = Ctl<ListBox>(frm, "lstaddmailid");
            // The account list, unlike the grid, keeps the order in which the accounts were added.
            Assert.Equal(new object[] { "test", "test@localhost" }, accounts.Items.Cast<object>());
            accounts.SelectedIndex = 0;
            Assert.Equal("a@example.com", Ctl<TextBox>(frm, "txtfilterfrom").Text);
            Assert.Equal(new object[] { "5551230001", "5551230002" }, Ctl<ListBox>(frm, "lstaddmobileno").Items.Cast<object>());
            Assert.True(Ctl<RadioButton>(frm, "rdbtFromSubject").Checked);
            // The POP3 account chosen after the IMAP one and saved unchanged keeps its choice and N.
            accounts.SelectedIndex = 1;
            Assert.True(Ctl<RadioButton>(frm, "rdbPop").Checked);
            Click(Ctl<Button>(frm, "btnSave"));
            // The attribute array starts with user, password, server, port and option code, so
            // Skip(5) leaves N, filter, IsImap, IsPop and the first mobile number.
            Assert.Equal(new[] { "50", "", "False", "True", "5551230003" }, new ClsReadwriteXML().GetAttributesByUsername("test@localhost").Skip(5));
            frm.Close();
            mdi.Dispose();
        }

        [Fact]
        public void AccountNeedsAChoiceAndANewNameAndOkNeedsTheModemPort()
        {
            frmMain mdi;
            SendSMS frm = OpenFresh(out mdi);
            // With no modem port, btnok shows a complaint and the form stays open.
            Assert.Contains("plz Enter PortName", Click(Ctl<Button>(frm, "btnok")));
            Assert.True(frm.Visible);
            Account(frm, "10993", false, "test", "", "rdbFullMsg");
            // Unchecking the only checked option leaves no option chosen, which btnAlert refuses.
            Ctl<RadioButton>(frm, "rdbFullMsg").Checked = false;
            Assert.Contains("Choose Any One option", Click(Ctl<Button>(frm, "btnAlert")));
            Ctl<RadioButton>(frm, "rdbFullMsg").Checked = true;
            Assert.Equal("", Click(Ctl<Button>(frm, "btnAlert")));
            // The same user name entered a second time is refused as already stored.
            Account(frm, "10993", false, "test", "", "rdbFullMsg");
            Assert.Contains("Already stored", Click(Ctl<Button>(frm, "btnAlert")));
            frm.Close();
            mdi.Dispose();
        }

        [Fact]
        public void EveryStoredAccountShowsAndAnEditedRowKeepsItsOwnPassword()
        {
            frmMain mdi;
            OpenFresh(out mdi).Close();
            ClsReadwriteXML xml = new ClsReadwriteXML();
            // A fifth number (a file saved by hand) neither hides its entry nor the next one.
            xml.WriteXML("localhost", "10993", "five", "pwd5", new List<string> { "5551230001", "5551230002", "5551230003", "5551230004", "5551230005" }, "1", "", "", "True", "False");
            xml.WriteXML("localhost", "10995", "next", "pwdn", new List<string> { "5551230006" }, "1", "", "", "False", "True");
            // With no user name, GetAttributesByUsername returns a table with one row per account
            // in the order written. The first account's fifth number sits in column MobileNo4.
            Assert.Equal("5551230005", xml.GetAttributesByUsername().Rows[0]["MobileNo4"]);
            SendSMS frm = Reopen(mdi);
            DataGridView dgv = Ctl<DataGridView>(frm, "dgvEmail");
            // The grid again starts with the empty row, followed by the accounts newest first.
            Assert.Equal(new object[] { null, "next", "five" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["UserName"].Value));
            // A user name edited in the grid is saved with no password, not the row above's.
            dgv.Rows[2].Cells["UserName"].Value = "renamed";
            Click(Ctl<Button>(frm, "btnSave"));
            // Index 1 of the attribute array is the password.
            Assert.Equal("", xml.GetAttributesByUsername("renamed")[1]);
            // An edit of row 0 whose user name cell is empty changes the account named in the box.
            foreach (string[] cell in new[] { new[] { "ServerName", "mail.example" }, new[] { "PortNumber", "995" }, new[] { "Options", "FULL" },
                new[] { "FilterId", "" }, new[] { "IsImap", "False" }, new[] { "IsPop", "True" }, new[] { "Mobile1", "5551230007" } })
                dgv.Rows[0].Cells[cell[0]].Value = cell[1];
            Ctl<TextBox>(frm, "txtUserName").Text = "next";
            // EditRecord is called directly here, not through a button. The stored result shows
            // the grid option FULL saved as code "2", an empty N, and the password pwdn of the
            // named account kept.
            new ClsMain().EditRecord(dgv, Ctl<TextBox>(frm, "txtUserName"));
            Assert.Equal(new[] { "next", "pwdn", "mail.example", "995", "2", "", "", "False", "True", "5551230007" }, xml.GetAttributesByUsername("next"));
            frm.Close();
            mdi.Dispose();
        }

        /// <summary>
        /// The file is written in tmp and then moved into new, so the mail server never reads a
        /// half-written message. Formatting the Date header with the invariant culture keeps day
        /// and month names in English.
        /// </summary>
        static void Deliver(string from, string subject, string body)
        {
            string name = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + "." + Guid.NewGuid().ToString("N") + ".i16";
            File.WriteAllText(Maildir + "tmp/" + name, "From: <" + from + ">\r\nTo: test@localhost\r\nSubject: " + subject +
                "\r\nDate: " + DateTime.UtcNow.ToString("ddd, dd MMM yyyy HH:mm:ss +0000", CultureInfo.InvariantCulture) +
                "\r\nContent-Type: text/plain\r\n\r\n" + body + "\r\n");
            File.Move(Maildir + "tmp/" + name, Maildir + "new/" + name);
        }

        [Fact]
        public void NewMailIsTextedToEachAccountsNumbersOnce()
        {
            // The random id makes the sender addresses and subjects unique, so each account's
            // filter matches only this run's mail.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string a = "a" + id + "@example.com", b = "b" + id + "@example.com";
            // The start of the window for the SMS report at the end; it is one second early so
            // that sends in the current second are counted.
            DateTime began = DateTime.Now.AddSeconds(-1);
            // The first poll takes the newest mail's date as the start: another test's mail dated ahead would hide these.
            foreach (string sub in new[] { "new/", "cur/" })
                foreach (string f in Directory.GetFiles(Maildir + sub)) File.Delete(f);
            frmMain mdi;
            OpenFresh(out mdi).Close();
            ClsReadwriteXML xml = new ClsReadwriteXML();
            // Option "2" with filter a sends the full message; option "1" with filter b sends
            // sender and subject only. Both accounts log in to the same mailbox.
            xml.WriteXML("localhost", "10993", "test", "secret", new List<string> { "5551230001", "5551230002" }, "2", "", a, "True", "False");
            xml.WriteXML("localhost", "10995", "test@localhost", "secret", new List<string> { "5551230003", "5551230004" }, "1", "", b, "False", "True");
            SendSMS frm = Reopen(mdi);
            Ctl<TextBox>(frm, "txtpopserver").Text = "localhost";
            Ctl<TextBox>(frm, "txtpopport").Text = "10993";
            Ctl<TextBox>(frm, "txtportno").Text = "COM7";
            // frmemail.srv is set for this test and then disconnected and reset to null in
            // finally, so later tests start without it.
            frmemail.srv = SmsTests.Connect();
            // The position returned by SentEnd is passed to Sent, so only sends made after this
            // point are counted.
            long start = SentEnd();
            try
            {
                Assert.Equal("", Click(Ctl<Button>(frm, "btnok")));
                Assert.True(WaitFor(() => !frm.Visible, 5), "still shown");
                int polls = 0;
                // Each completion of the static AlertEmail worker counts as one poll.
                ClsMain.AlertEmail.RunWorkerCompleted += delegate { polls++; };
                ((Timer)typeof(SendSMS).GetField("tmrwait", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Interval = 1000;
                // The first poll marks what is already in the mailbox as seen.
                Assert.True(WaitFor(() => polls >= 1, 60), "no poll");
                // It marks the start to the second, and only mail dated after that second is new.
                System.Threading.Thread.Sleep(1100);
                // The body is eight copies of a 24-character phrase minus the last space, 191
                // characters in all.
                string body = string.Concat(Enumerable.Repeat("Mail to SMS alert test. ", 8)).TrimEnd();
                Deliver(a, "Full " + id, body);
                Deliver(b, "Short " + id, "not in the SMS");
                // Six sends are expected: the full message split into two parts, each sent to two
                // numbers, plus the subject-only mail sent to two numbers.
                Assert.True(WaitFor(() => Sent(start).Length >= 6, 120), "SMS missing: " + Sent(start).Length);
                int seen = polls;
                // Two more polls pass before the sends are counted again, which shows that no mail
                // is texted a second time.
                Assert.True(WaitFor(() => polls >= seen + 2, 60), "no later poll");
                string[][] sent = Sent(start);
                Assert.Equal(6, sent.Length);
                // Sent records are grouped by number (field 0) and mapped to their texts (field
                // 4), in order.
                Dictionary<string, string[]> to = sent.GroupBy(l => l[0]).ToDictionary(g => g.Key, g => g.Select(l => l[4]).ToArray());
                string full = "Sender : " + a + " Content : " + body;
                // The text is 9 + 21 + 11 + 191 = 232 characters, so it goes out as the first 160
                // characters and then the remaining 72.
                Assert.Equal(new[] { full.Substring(0, 160), full.Substring(160) }, to["5551230001"]);
                Assert.Equal(to["5551230001"], to["5551230002"]);
                Assert.Equal(new[] { "Sender: " + b + " Sub : Short " + id }, to["5551230003"]);
                Assert.Equal(to["5551230003"], to["5551230004"]);
                // The report between began and one second from now must hold six rows with status
                // Sent for these numbers.
                Assert.Equal(6, new ClsAccounts().getSMSReport(began, DateTime.Now.AddSeconds(1)).Select("MobileNo LIKE '555123000%' AND Status = 'Sent'").Length);
            }
            finally
            {
                frm.Close();
                frmemail.srv.Disconnect();
                frmemail.srv = null;
                mdi.Dispose();
            }
        }
    }
}
