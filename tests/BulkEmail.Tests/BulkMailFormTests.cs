/*
 * Drives frmemail, the bulk mail form, on a new database: sending mail and SMS while skipping a
 * blocked address, resuming an unfinished send, saving and reopening a draft, and refusing a send
 * that lacks a recipient or an account. Every test starts with NewDatabase, which disposes the
 * global form and deletes the database file, and then opens the form through OpenForm. Results are
 * read from the SMTP sink through MailsWith, from the report tables of ClsAccounts, from the
 * pending tables of Cls_DbStroages and from the modem's record through Sent. Tags built from the
 * clock ticks keep this run's mail apart from mail already in the sink.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// frmemail (Mail > Bulk mail) against the SMTP sink and the GSM modem stand-in, with an account
    /// and server saved through ClsAccounts as the settings forms save them.
    /// </summary>
    [Collection("Database")]
    public class BulkMailFormTests
    {
        /// <summary>
        /// Shared by every run, so lookups here filter by tag.
        /// </summary>
        static readonly string Sink = MailDir + "/smtp/new";

        /// <summary>A new database, with the sink's account and server when asked.</summary>
        static void NewDatabase(bool account)
        {
            ClsAccounts.ConnString = Login.ConnString;
            // The form kept in clsGlobalFields.frmmail is disposed, so the next OpenForm makes a
            // new one; the first test checks that the opened form is this global.
            clsGlobalFields.frmmail.Dispose();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsService/DataBase/BulkEmail.mdb"));
            if (account)
            {
                // The last two arguments are the number of mails and the pause in seconds;
                // DatabaseTests reads "10", "5" back as NOFMails 10 and Delay 5000.
                new ClsAccounts().insertAccountDetails("test@localhost.com", "secret", 0, "Asha", "", "2", "1");
                new ClsAccounts().insertMailServer("localhost", 10025, true);
            }
        }

        /// <summary>Logs in (the first login makes the administrator) and opens Mail > Bulk mail.</summary>
        static frmemail OpenForm(out frmMain mdi)
        {
            mdi = LogIn("admin", "secret");
            return Open<frmemail>(mdi, "tsmBulkMail");
        }

        static string[] MailsWith(string tag)
        {
            // Matches the raw file text, so a tag in the subject or in the body both count.
            return Directory.GetFiles(Sink).Select(File.ReadAllText).Where(m => m.Contains(tag)).ToArray();
        }

        [Fact]
        public void ConnectsTheModemAndSendsMailAndSmsSkippingTheBlockedAddress()
        {
            string tag = "bulk" + DateTime.Now.Ticks;
            // Where the modem's record ends before this test, so Sent(start) later returns only
            // this test's SMS.
            long start = SentEnd();
            NewDatabase(true);
            // The blocked address is stored in lower case while the grid row below uses "MIRA-";
            // two mails for three rows shows the match ignores case.
            new ClsAccounts().insertBlockedList("mira-" + tag + "@example.org");
            frmMain mdi;
            frmemail frm = OpenForm(out mdi);
            Assert.Same(clsGlobalFields.frmmail, frm);
            Assert.Same(Ctl<DataGridView>(frm, "dgvToMail"), ImporterAndExporter.GlobalClass.TargetControl);
            Assert.Contains("mira-" + tag + "@example.org", Ctl<ListBox>(frm, "lstblocked").Items.Cast<object>().Select(o => o.ToString()));
            try
            {
                // The port is a path under ModemDir; connecting finishes in the background, so the
                // test polls the device label until "Model" appears.
                Ctl<ComboBox>(frm, "cmbPort").Text = ModemDir + "COM7";
                Click(Ctl<Button>(frm, "btnConnect"));
                Assert.True(WaitFor(() => Ctl<Label>(frm, "lblDeviceInfo").Text.Contains("Model"), 60), "timed out");
                Assert.Contains("Manufacturer: StandIn   Model: PTY-GSM", Ctl<Label>(frm, "lblDeviceInfo").Text);
                Assert.True(frmemail.srv.Connected);

                DataGridView dgv = Ctl<DataGridView>(frm, "dgvToMail");
                // Ravi gets mail only, Mira is blocked and Sita gets mail and an SMS: two mails
                // and one SMS are expected.
                dgv.Rows.Add("Ravi", "ravi-" + tag + "@example.org", "");
                dgv.Rows.Add("Mira", "MIRA-" + tag + "@example.org", "");
                dgv.Rows.Add("Sita", "sita-" + tag + "@example.org", "+15551230077");
                // [Name] is filled in per recipient, e.g. "Hello [Name] tag" becomes "Hello Ravi
                // tag" and "Hi [Name]" becomes "Hi Sita".
                Ctl<TextBox>(frm, "txtsubject").Text = "Hello [Name] " + tag;
                Ctl<onlyconnect.HtmlEditor>(frm, "rtbbody").LoadDocument("<P>Dear <B>[Name]</B>, our offer.</P>");
                Ctl<TextBox>(frm, "txtMobileMessage").Text = "Hi [Name]";
                // An empty result means Send showed no message box; the send then runs on, and
                // btnSend is enabled again when it ends, which the next line waits for.
                Assert.Equal("", Click(Ctl<Button>(frm, "btnSend")));
                Assert.True(WaitFor(() => Ctl<Button>(frm, "btnSend").Enabled, 60), "timed out");
            }
            finally
            {
                // In finally, so the modem is disconnected even when an assertion above fails.
                Click(Ctl<Button>(frm, "btnDisconnect"));
            }
            string[] mails = MailsWith(tag);
            Assert.Equal(2, mails.Length);
            Assert.Contains(mails, m => m.Contains("Hello Ravi " + tag) && m.Contains("Dear <B>Ravi</B>"));
            Assert.Contains(mails, m => m.Contains("Hello Sita " + tag));
            // Today's report rows for the tag are both "Sent", and there are only two, so the
            // blocked address gets no row.
            DataRow[] report = new ClsAccounts().getReport(DateTime.Today, DateTime.Today.AddDays(1)).Select("Subject LIKE '*" + tag + "'");
            Assert.Equal(new[] { "Sent", "Sent" }, report.Select(r => r["Status"].ToString()));
            // The database is new, so the first SMS report row is this test's only SMS.
            DataRow sms = new ClsAccounts().getSMSReport(DateTime.Today, DateTime.Today.AddDays(1)).Rows[0];
            Assert.Equal(new object[] { "+15551230077", "Hi Sita", "Sent" }, new[] { sms["MobileNo"], sms["Message"], sms["Status"] });
            // Each record line splits into five fields, the number first and the text last.
            Assert.Equal(new[] { "+15551230077", "0", "0", "0", "Hi Sita" }, Assert.Single(Sent(start)));
            // A finished send leaves no pending message.
            Assert.Equal(0, new Cls_DbStroages().ReadpendingMessage().Rows.Count);
            mdi.Dispose();
        }

        [Fact]
        public void UnfinishedSendIsPendingWhenTheFormOpensAgainAndResumes()
        {
            string tag = "pending" + DateTime.Now.Ticks;
            NewDatabase(false);
            // A pause of 8 s after each mail.
            new ClsAccounts().insertAccountDetails("test@localhost.com", "secret", 0, "Asha", "", "1", "8");
            new ClsAccounts().insertMailServer("localhost", 10025, true);
            // What Send keeps before the first mail, with one recipient already done.
            Cls_DbStroages db = new Cls_DbStroages();
            // Stores a pending message and its three recipients the way Send does, then removes
            // Ravi as if his mail had already gone.
            db.InsertPendingMSG("<P>Dear [Name]</P>", "Resumed " + tag, "Dear [Name]", "");
            DataTable to = db.convertTable(new DataGridView());
            to.Rows.Add("Ravi", "ravi-" + tag + "@example.org", "");
            to.Rows.Add("Sita", "sita-" + tag + "@example.org", "+15551230078");
            to.Rows.Add("Uma", "uma-" + tag + "@example.org", "");
            db.StoreToAddress(to);
            db.DeleteToAddress("ravi-" + tag + "@example.org");

            frmMain mdi;
            frmemail frm = OpenForm(out mdi);
            DataGridView pending = Ctl<DataGridView>(frm, "dgvPending");
            Assert.Equal(2, pending.Rows.Count);
            // DataGridView's indexer is [column, row]: these are the address and the mobile number
            // of the first row, Sita's.
            Assert.Equal(new object[] { "sita-" + tag + "@example.org", "+15551230078" }, new[] { pending[0, 0].Value, pending[1, 0].Value });
            Click(Ctl<Button>(frm, "btnResume"));
            // A mail sent leaves the pending list before the pause, so a close then would not send it again.
            Assert.True(WaitFor(() => MailsWith(tag).Length == 1, 30), "timed out");
            // Within 4 of the 8-second pause, the pending table already holds one recipient, and
            // the next line confirms that only one mail went out meanwhile.
            Assert.True(WaitFor(() => db.ReadpendingToAddress().Rows.Count == 1, 4), "still pending");
            Assert.Single(MailsWith(tag));
            Assert.True(WaitFor(() => Ctl<Button>(frm, "btnSend").Enabled, 60), "timed out");
            string[] mails = MailsWith(tag);
            // Two mails for the two pending recipients, so Ravi is not sent again; the grid and
            // the table both end up empty.
            Assert.Equal(2, mails.Length);
            Assert.Contains(mails, m => m.Contains("sita-" + tag));
            Assert.Equal(0, pending.Rows.Count);
            Assert.Equal(0, db.ReadpendingToAddress().Rows.Count);
            mdi.Dispose();
        }

        [Fact]
        public void DraftIsSavedOpenedAfterARestartAndDeleted()
        {
            // A real temporary file, so the attachment list holds a path that exists.
            string file = Path.GetTempFileName();
            NewDatabase(false);
            frmMain mdi;
            frmemail frm = OpenForm(out mdi);
            DataGridView dgv = Ctl<DataGridView>(frm, "dgvToMail");
            dgv.Rows.Add("Ravi", "ravi@example.org", "+15551230001");
            // The apostrophe in this name must come back unchanged after the restart.
            dgv.Rows.Add("O'Neil", "oneil@example.org", "");
            Ctl<TextBox>(frm, "txtsubject").Text = "Offer for [Name]";
            Ctl<onlyconnect.HtmlEditor>(frm, "rtbbody").LoadDocument("<P>Dear [Name]</P>");
            Ctl<TextBox>(frm, "txtMobileMessage").Text = "Hi";
            Ctl<ListBox>(frm, "lstattach").Items.Add(file);
            ((DataTable)Ctl<DataGridView>(frm, "dgvPending").DataSource).Rows.Add("sita@example.org", "+15551230078");
            Ctl<ComboBox>(frm, "cmbSaved").Text = "Spring offer";
            Assert.Contains("was saved", Click(Ctl<Button>(frm, "btnSave")));
            mdi.Dispose();

            // Disposing the main window and logging in again works as a restart; the only saved
            // draft listed is "Spring offer".
            frm = OpenForm(out mdi);
            ComboBox saved = Ctl<ComboBox>(frm, "cmbSaved");
            Assert.Equal(new[] { "Spring offer" }, saved.Items.Cast<object>().Select(o => o.ToString()));
            saved.Text = "Spring offer";
            Assert.Equal("", Click(Ctl<Button>(frm, "btnOpen")));
            Assert.Equal("Offer for [Name]", Ctl<TextBox>(frm, "txtsubject").Text);
            Assert.Contains("<P>Dear [Name]</P>", Ctl<onlyconnect.HtmlEditor>(frm, "rtbbody").GetDocumentSource());
            Assert.Equal("Hi", Ctl<TextBox>(frm, "txtMobileMessage").Text);
            dgv = Ctl<DataGridView>(frm, "dgvToMail");
            Assert.Equal(new[] { "Ravi|ravi@example.org|+15551230001", "O'Neil|oneil@example.org|" },
                dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value));
            Assert.Equal(new object[] { file }, Ctl<ListBox>(frm, "lstattach").Items.Cast<object>());
            DataGridView pending = Ctl<DataGridView>(frm, "dgvPending");
            // First pending row: address in column 0, mobile in column 1.
            Assert.Equal(new object[] { "sita@example.org", "+15551230078" }, new[] { pending[0, 0].Value, pending[1, 0].Value });

            // Delete empties the draft list, and Open then answers that there is no draft.
            Click(Ctl<Button>(frm, "btnDelete"));
            Assert.Empty(saved.Items);
            Assert.Contains("No draft", Click(Ctl<Button>(frm, "btnOpen")));
            mdi.Dispose();
            File.Delete(file);
        }

        [Fact]
        public void SendIsRefusedWithoutRecipientOrAccount()
        {
            NewDatabase(false);
            frmMain mdi;
            frmemail frm = OpenForm(out mdi);
            // With an empty grid, Send asks for at least one recipient.
            Assert.Contains("at least one recipient", Click(Ctl<Button>(frm, "btnSend")));
            Ctl<DataGridView>(frm, "dgvToMail").Rows.Add("Ravi", "ravi@example.org", "");
            Ctl<TextBox>(frm, "txtsubject").Text = "Offer";
            // With a recipient but no account in the new database, Send is refused, btnSend stays
            // enabled and no pending message is stored.
            Assert.Contains("account and the mail server", Click(Ctl<Button>(frm, "btnSend")));
            Assert.True(Ctl<Button>(frm, "btnSend").Enabled);
            Assert.Equal(0, new Cls_DbStroages().ReadpendingMessage().Rows.Count);
            mdi.Dispose();
        }
    }
}
