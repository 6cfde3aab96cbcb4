using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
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

        /// <summary>
        /// Fills subject and body, ticks "Set For Sms" as asked, presses Send (answering its question
        /// as given) and, unless told not to, waits for the worker.
        /// </summary>
        static string Send(frmemergencyEmail form, string subject, string html, bool sms, string answer = null, bool wait = true)
        {
            Ctl<TextBox>(form, "txtsubject").Text = subject;
            Ctl<onlyconnect.HtmlEditor>(form, "rtbbody").HtmlDocument2.GetBody().innerHTML = html;
            Ctl<CheckBox>(form, "checkBox1").Checked = sms;
            string shown = Click(Ctl<Button>(form, "btnSend"), answer);
            Assert.True(!wait || WaitFor(() => !Ctl<ProgressBar>(form, "pbaremail").Visible, 60), "timed out");
            return shown;
        }

        /// <summary>A small JPEG named with the token.</summary>
        static string Picture(string token)
        {
            string picture = Path.Combine(Path.GetTempPath(), "alert " + token + ".jpg");
            new Bitmap(4, 4).Save(picture, ImageFormat.Jpeg);
            return picture;
        }

        static MimeKit.MimeMessage[] Delivered(string token)
        {
            return Directory.GetFiles(Sink).Select(f => MimeKit.MimeMessage.Load(f)).Where(m => m.Subject.Contains(token)).OrderBy(m => m.Subject).ToArray();
        }

        /// <summary>
        /// Picks every listed size and a custom colour (orange) in the form's editor; what the editor
        /// gets must be what MSHTML takes: FONT sizes 1 to 7 and a colour name or #rrggbb.
        /// </summary>
        static void SizesAndColour(Form form, string dialog)
        {
            onlyconnect.HtmlEditor editor = Ctl<onlyconnect.HtmlEditor>(form, "rtbbody");
            ToolStrip bar = Ctl<ToolStrip>(form, "tbbodyoptions");
            ToolStripComboBox sizes = (ToolStripComboBox)bar.Items["cmbfontsize"];
            editor.LoadDocument("");
            for (int i = 0; i < sizes.Items.Count; i++)
                sizes.SelectedIndex = i;
            ((ColorDialog)form.GetType().GetField(dialog, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Color = Color.FromArgb(255, 128, 0);
            Click(bar.Items["btncolor"], "OK");
            string source = editor.GetDocumentSource();
            Assert.Equal("1234567", string.Concat(Regex.Matches(source, "size=(\\w+)").Cast<Match>().Select(m => m.Groups[1].Value)));
            Assert.Contains("<FONT color=#ff8000>", source);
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
            string picture = Picture(token);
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
            // A count past 16 bits is refused with a message.
            Ctl<TextBox>(generator, "txtHowmany").Text = "70000";
            Assert.Contains("Int16", Click(Ctl<Button>(generator, "btnGenerate")));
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

            MimeKit.MimeMessage[] mail = Delivered(token);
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
        public void MailGoesOutWithTheModemOffWithOnlyAPictureWithAWebPictureAndOncePerSend()
        {
            frmMain mdi;
            frmemergencyEmail form = OpenForm(10025, out mdi);
            DataGridView grid = Ctl<DataGridView>(form, "dgvEmemail");
            grid.Rows.Add("Ravi", "ravi@example.org", "");
            string token = Guid.NewGuid().ToString("N").Substring(0, 8);
            string picture = Picture(token);

            // The modem set up but disconnected: the mail still goes.
            frmemail.srv = SmsTests.Connect();
            frmemail.srv.Disconnect();
            Send(form, "Modem off " + token, "Plain text", false);
            frmemail.srv = null;
            Assert.Equal(new[] { "Sent" }, Report("Modem off " + token));

            // A body of only a picture, sent on "continue": that picture, not the last send's body.
            Send(form, "Only picture " + token, "<DIV><IMG src=\"" + picture + "\"/></DIV>", false, "Yes");
            MimeKit.MimeMessage only = Delivered("Only picture " + token).Single();
            Assert.Contains("src=\"cid:pic0\"", only.HtmlBody);
            Assert.DoesNotContain("Plain text", only.HtmlBody);

            // A web picture after a local one keeps its address; only the local one is embedded.
            string web = "http://127.0.0.1:8090/index.html";
            Send(form, "Web picture " + token, "See<IMG src=\"" + picture + "\"/> and <IMG src=\"" + web + "\"/>", false);
            Assert.Equal(new[] { "Sent" }, Report("Web picture " + token));
            MimeKit.MimeMessage both = Delivered("Web picture " + token).Single();
            Assert.Contains("src=\"" + web + "\"", both.HtmlBody);
            Assert.Single(both.BodyParts.OfType<MimeKit.MimePart>(), p => p.ContentId == "pic0");

            // Send pressed again during a send changes nothing of it and starts nothing.
            grid.Rows.Add("Omar", "omar@example.org", "");
            grid.Rows.Add("Mina", "mina@example.org", "");
            Send(form, "First " + token, "First body", false, null, false);
            Send(form, "Second " + token, "Second body", false);
            Assert.Equal(new[] { "Sent", "Sent", "Sent" }, Report("First " + token));
            Assert.Empty(Report("Second " + token));
            Assert.All(Delivered("First " + token), m => Assert.Contains("First body", m.HtmlBody));
            mdi.Dispose();
        }

        [Fact]
        public void EditorTakesEachListedSizeACustomColourAndKeepsEditsOfTheHtmlTab()
        {
            frmMain mdi;
            frmemergencyEmail form = OpenForm(10025, out mdi);
            SizesAndColour(form, "cld1");
            Ctl<ToolStrip>(form, "tbbodyoptions").Items["TsbFullView"].PerformClick();
            Preview full = (Preview)Application.OpenForms["Preview"];
            SizesAndColour(full, "ClrDialog");
            full.Close();

            // The HTML tab shows the editor's source when shown; a repaint keeps what is typed there.
            onlyconnect.HtmlEditor editor = Ctl<onlyconnect.HtmlEditor>(form, "rtbbody");
            editor.LoadDocument("<P>Start</P>");
            Ctl<TabControl>(form, "tbbody").SelectedIndex = 1;
            RichTextBox html = Ctl<RichTextBox>(form, "rtbhtml");
            Assert.True(WaitFor(() => html.Text == editor.GetDocumentSource(), 5), "the HTML tab shows no source");
            html.Text = "<P>Edited";
            Ctl<TabPage>(form, "tphtml").Refresh();
            Assert.Equal("<P>Edited", html.Text);
            Assert.Equal("<P>Edited", editor.HtmlDocument2.GetBody().innerHTML);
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
