using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// Mail > Emergency mail (frmemergencyEmail) with Tools > Number generator (frmAutoGenerateNo): mail
    /// through the SMTP sink of stubs/servers/start-mail.sh, SMS through the GSM modem stand-in as
    /// frmemail.srv, a MailReport row per recipient. www.google.com must resolve (.ci/run: /etc/hosts).
    /// </summary>
    [Collection("Database")]
    public class EmergencyMailTests
    {
        static readonly string Sink = MailDir + "/smtp/new/";

        /// <summary>Saves the account and the SMTP server, logs in and opens the form from the menu.</summary>
        static frmemergencyEmail OpenForm(int port, out frmMain mdi)
        {
            ClsAccounts.ConnString = Login.ConnString;
            new Login("", "").checkuser("delete * from Login");
            new Login("", "").checkuser("delete * from AccountDetails");
            new ClsAccounts().insertAccountDetails("test@localhost.com", "secret", 0, "Asha", "", "10", "5");
            new ClsAccounts().insertMailServer("localhost", port, true);
            mdi = LogIn("admin", "secret");
            return Open<frmemergencyEmail>(mdi, "tsmEmergencyMail");
        }

        /// <summary>Fills subject and body, ticks "Set For Sms" as asked, presses Send and waits for the worker.</summary>
        static string Send(frmemergencyEmail form, string subject, string html, bool sms)
        {
            Ctl<TextBox>(form, "txtsubject").Text = subject;
            Ctl<onlyconnect.HtmlEditor>(form, "rtbbody").HtmlDocument2.GetBody().innerHTML = html;
            Ctl<CheckBox>(form, "checkBox1").Checked = sms;
            string shown = Click(Ctl<Button>(form, "btnSend"));
            Assert.True(WaitFor(() => !Ctl<ProgressBar>(form, "pbaremail").Visible, 60), "timed out");
            return shown;
        }

        static string[] Report(string token)
        {
            return new ClsAccounts().getReport(DateTime.Today, DateTime.Today.AddDays(1)).Select("Subject LIKE '%" + token + "%'")
                .Select(r => r["Status"].ToString()).OrderBy(s => s).ToArray();
        }

        /// <summary>The modem stand-in as frmemail's Connect leaves it; returns where its record ends now.</summary>
        static long ConnectModem()
        {
            frmemail.srv = SmsTests.Connect();
            return SentEnd();
        }

        static string[][] SentSms(long start)
        {
            frmemail.srv.Disconnect();
            frmemail.srv = null;
            return Sent(start);
        }

        [Fact]
        public void GeneratedNumbersGetMailWithPictureAndSms()
        {
            string token = Guid.NewGuid().ToString("N").Substring(0, 8);
            string picture = Path.Combine(Path.GetTempPath(), "alert " + token + ".jpg");
            new Bitmap(4, 4).Save(picture, ImageFormat.Jpeg);
            frmMain mdi;
            frmemergencyEmail form = OpenForm(10025, out mdi);
            DateTime began = DateTime.Now.AddSeconds(-1);
            long start = ConnectModem();

            frmAutoGenerateNo generator = Open<frmAutoGenerateNo>(mdi, "tsmNumberGenerator");
            Ctl<CheckBox>(generator, "CboxAddCountryCode").Checked = true;
            Ctl<TextBox>(generator, "txtCountryCode").Text = "91";
            Ctl<TextBox>(generator, "txtStart").Text = "99430";
            Ctl<TextBox>(generator, "txtStartingNo").Text = "12345";
            Ctl<RadioButton>(generator, "rdbIncrement").Checked = true;
            Ctl<TextBox>(generator, "txtIncrement").Text = "1";
            Ctl<TextBox>(generator, "txtHowmany").Text = "3";
            Click(Ctl<Button>(generator, "btnGenerate"));
            Click(Ctl<Button>(generator, "btnAdd"));
            DataGridView grid = Ctl<DataGridView>(form, "dgvEmemail");
            string[] names = { "Ravi", "Mina", "Omar" }, mails = { "ravi@example.org", "not-an-address", "omar@example.org" };
            for (int i = 0; i < 3; i++)
            {
                grid.Rows[i].Cells[0].Value = names[i];
                grid.Rows[i].Cells[1].Value = mails[i];
            }

            Send(form, "Alert for [UserName] " + token, "Flood: <B>evacuate</B> now<DIV><IMG src=\"" + picture + "\"/></DIV>", true);

            MimeKit.MimeMessage[] mail = Directory.GetFiles(Sink).Select(f => MimeKit.MimeMessage.Load(f)).Where(m => m.Subject.Contains(token)).OrderBy(m => m.Subject).ToArray();
            Assert.Equal(new[] { "Alert for Omar " + token, "Alert for Ravi " + token }, mail.Select(m => m.Subject));
            foreach (MimeKit.MimeMessage m in mail)
            {
                Assert.Contains("<B>evacuate</B>", m.HtmlBody);
                Assert.Contains("src=\"cid:pic0\"", m.HtmlBody);
                Assert.Single(m.BodyParts.OfType<MimeKit.MimePart>(), p => p.ContentId == "pic0");
            }
            Assert.Equal(new[] { "Sent", "Sent", "To Address Not Valid" }, Report(token));
            string[][] sms = SentSms(start);
            Assert.Equal(new[] { "+919943012345", "+919943012346", "+919943012347" }, sms.Select(l => l[0]));
            Assert.All(sms, l => Assert.Equal("Flood: evacuate now", l[4]));
            Assert.Equal(3, new ClsAccounts().getSMSReport(began, DateTime.Now.AddSeconds(1)).Select("MobileNo LIKE '+91994301234%' AND Message = 'Flood: evacuate now' AND Status = 'Sent'").Length);
            Assert.Equal("Mail Sent Count: 3 Sms Count: 3", Ctl<Label>(form, "lblSentcount").Text);
            Assert.Contains("Sms Sent to +919943012347", Ctl<RichTextBox>(form, "rtbstatus").Text);
            mdi.Dispose();
        }

        [Fact]
        public void MissingPictureAndClosedServerEachWriteOneFailedRow()
        {
            string token = Guid.NewGuid().ToString("N").Substring(0, 8);
            frmMain mdi;
            frmemergencyEmail form = OpenForm(1, out mdi);
            DataGridView grid = Ctl<DataGridView>(form, "dgvEmemail");
            grid.Rows.Add("Ravi", "ravi@example.org", "");
            grid.Rows.Add("Omar", "omar@example.org", "");

            // The picture is gone before the send: each recipient gets "Failed" and the worker goes on.
            Send(form, "Gone " + token, "See <IMG src=\"/tmp/none-" + token + ".jpg\"/>", false);
            Assert.Equal(new[] { "Failed", "Failed" }, Report("Gone " + token));
            Assert.Equal("Mail Sent Count: 2 Sms Count: 0", Ctl<Label>(form, "lblSentcount").Text);

            // Nothing listens on the port: "Failed" only, no "Sent" after it.
            Send(form, "Closed " + token, "Plain text", false);
            Assert.Equal(new[] { "Failed", "Failed" }, Report("Closed " + token));
            mdi.Dispose();
        }

        [Fact]
        public void SmsGoesToTheMobileColumnOfATextImport()
        {
            string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "ravi,ravi@example.org,+919943000001\nomar,omar@example.org,+919943000002\n");
            frmMain mdi;
            frmemergencyEmail form = OpenForm(10025, out mdi);
            new ImporterAndExporter.Importer().ImportTextFile(Ctl<DataGridView>(form, "dgvEmemail"), file, "\n", ",", 3, new ListBox());
            Assert.Equal("colMobile", Ctl<DataGridView>(form, "dgvEmemail").Columns[2].Name);
            long start = ConnectModem();

            Send(form, "Imported " + Guid.NewGuid().ToString("N"), "Stay <B>indoors</B>", true);

            Assert.Equal(new[] { "+919943000001", "+919943000002" }, SentSms(start).Select(l => l[0]));
            mdi.Dispose();
        }
    }
}
