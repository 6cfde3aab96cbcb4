/*
 * Drives the web SMS site features through their forms, together with a site service and a local
 * mail sink. The facts run in the "Database" collection. Start copies the application settings
 * from the program's config into Properties.Settings and points the site and account database
 * classes at the login connection string. It then empties Login and Smster, can store the site
 * account test/secret with sender id TESTID, and logs in as the first administrator. The facts
 * then click form buttons, match the text each Click returns, and compare the grids' bound
 * DataTables with what the site and database hold.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using BulkEmail.SiteIntegration;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The web SMS site jobs against its stand-in (stubs/servers/start-websms.sh: account test /
    /// secret, sender id TESTID): the site account form, with-name SMS and its points, the tracking
    /// links of a mail body and the reports of what they recorded.
    /// </summary>
    [Collection("Database")]
    public class WebSmsTests
    {
        static frmMain Start(bool withAccount)
        {
            // Mono reads the settings from the entry program's config, and the test host has
            // none: the service addresses are taken from the program's config.
            XmlDocument config = new XmlDocument();
            // The config is read from the test's base directory, next to the program it was copied
            // with.
            config.Load(AppDomain.CurrentDomain.BaseDirectory + "/BulkEmail.exe.config");
            // Every setting element under applicationSettings is copied by its name attribute with
            // trimmed text. This has to happen before any form reads a service address.
            foreach (XmlElement setting in config.SelectNodes("//applicationSettings/*/setting"))
                Properties.Settings.Default[setting.GetAttribute("name")] = setting.InnerText.Trim();
            // Both database classes take the login connection string, so they work on the same
            // database that the deletes below empty.
            ClsSiteDB.ConnString = Login.ConnString;
            ClsAccounts.ConnString = Login.ConnString;
            new Login("", "").checkuser("delete * from Login");
            new Login("", "").checkuser("delete * from Smster");
            if (withAccount)
                new ClsSiteDB().AddUserInfo("test", "secret", true, true, false, true, true, "TESTID");
            // Login was just emptied, so this login creates the administrator.
            return LogIn("admin", "secret");
        }

        static int Count(DataGridView dgv, string column, string value)
        {
            // Counts the rows of the grid's bound DataTable whose column equals value, through a
            // DataTable.Select filter. The grid must be bound to a DataTable or the cast throws.
            return ((DataTable)dgv.DataSource).Select(column + " = '" + value + "'").Length;
        }

        [Fact]
        public void SiteAccountIsStoredOnlyWithTheSitesLogin()
        {
            // No account is stored, so activation depends only on the site accepting the login.
            frmMain mdi = Start(false);
            frmSiteAccount frm = Open<frmSiteAccount>(mdi, "tsmSiteAccount");
            Ctl<ComboBox>(frm, "CboxUserName").Text = "test";
            Ctl<TextBox>(frm, "txtPwd").Text = "wrong";
            Ctl<CheckBox>(frm, "cboxReadRecipt").Checked = true;
            // The site refuses the wrong password, and nothing is stored.
            Assert.Contains("Invalid site user name or password", Click(Ctl<Button>(frm, "btnActivate")));
            Ctl<TextBox>(frm, "txtPwd").Text = "secret";
            Ctl<CheckBox>(frm, "cboxWithName").Checked = true;
            Ctl<TextBox>(frm, "txtsenderId").Text = "TESTID";
            Assert.Contains("Activate Successfully", Click(Ctl<Button>(frm, "btnActivate")));
            // Activating the same user name a second time is refused.
            Assert.Contains("UserName already Exist", Click(Ctl<Button>(frm, "btnActivate")));

            // An update without any tracking option keeps the stored account.
            Ctl<CheckBox>(frm, "cboxReadRecipt").Checked = false;
            // With read receipt unticked and no other option ticked, the update is refused. The
            // stored row still shows secret, read receipt and with-name on, and TESTID.
            Assert.Contains("Please select any one Option", Click(Ctl<Button>(frm, "btnUpdate")));
            DataRow stored = new ClsSiteDB().ReadAllAccountInfo("test").Rows[0];
            Assert.Equal(new object[] { "secret", true, true, "TESTID" }, new object[] { stored["SmsterPassword"], stored["IsReadRecipt"], stored["IsWithName"], stored["SenderId"] });
            Ctl<CheckBox>(frm, "cboxUnsubscripe").Checked = true;
            // With unsubscribe ticked the update succeeds and replaces the flags: unsubscribe is
            // on and read receipt is off.
            Assert.Contains("Activate Successfully", Click(Ctl<Button>(frm, "btnUpdate")));
            stored = new ClsSiteDB().ReadAllAccountInfo("test").Rows[0];
            Assert.Equal(new object[] { true, false }, new object[] { stored["IsUnsubscripe"], stored["IsReadRecipt"] });

            Click(Ctl<Button>(frm, "btnDelete"));
            // After delete, the unfiltered read of all accounts returns no rows.
            Assert.Equal(0, new ClsSiteDB().ReadAllAccountInfo().Rows.Count);
            mdi.Dispose();
        }

        [Fact]
        public void WithNameSmsSpendsPointsAndIsReported()
        {
            frmMain mdi = Start(true);
            ClsSiteAccount site = new ClsSiteAccount();
            // Reads the with-name points from the site before any sending, as the baseline for the
            // later checks.
            long points = site.GetWithNamePoints("test", "secret", "TESTID");
            frmWithNameSMS frm = Open<frmWithNameSMS>(mdi, "tsmWithNameSMS");
            Assert.Equal("TESTID", Ctl<TextBox>(frm, "txtSenderId").Text);
            Assert.Contains("Your Current Points is " + points, Click(Ctl<Button>(frm, "btnPoints")));

            // The number is "9" followed by ticks modulo 10^9, at most ten digits, so report rows
            // from earlier runs don't match it.
            string number = "9" + DateTime.Now.Ticks % 1000000000;
            Ctl<TextBox>(frm, "txtMobileNo").Text = number;
            Ctl<TextBox>(frm, "txtMessage").Text = "Offer";
            Assert.Contains("Sent 1 SMS", Click(Ctl<Button>(frm, "btnSend")));
            Ctl<DateTimePicker>(frm, "dtpSchedule").Value = DateTime.Now.AddDays(2);
            // Schedules the same message two days ahead.
            Assert.Contains("Scheduled 1 SMS", Click(Ctl<Button>(frm, "btnSchedule")));
            DataTable bulk = (DataTable)Ctl<DataGridView>(frm, "dgvBulk").DataSource;
            // Bulk rows are number and message, added straight to the grid's bound table.
            bulk.Rows.Add(number, "Bulk one");
            bulk.Rows.Add(number, "Bulk two");
            Assert.Contains("Sent 2 SMS", Click(Ctl<Button>(frm, "btnSendBulk")));
            // Four points are gone: 1 sent, 1 scheduled and 2 bulk, so each message costs one
            // point, the scheduled one included.
            Assert.Equal(points - 4, site.GetWithNamePoints("test", "secret", "TESTID"));

            Click(Ctl<Button>(frm, "btnReport"));
            DataGridView report = Ctl<DataGridView>(frm, "dgvReport");
            // Three rows for this number, as many as were sent at once (1 + 2).
            Assert.Equal(3, Count(report, "MobileNo", number));
            Click(Ctl<Button>(frm, "btnReportAll"));
            // The full report also holds the scheduled message, once, with status Scheduled.
            Assert.Equal(1, ((DataTable)report.DataSource).Select("MobileNo = '" + number + "' AND Status = 'Scheduled'").Length);
            Click(Ctl<Button>(frm, "btnStatus"));
            Assert.Equal(3, Count(report, "MobileNo", number));

            // A wrong sender id sends nothing and spends nothing.
            Ctl<TextBox>(frm, "txtSenderId").Text = "NOSUCHID";
            // The site rejects the unknown sender id, and the points stay at the baseline minus
            // four.
            Assert.Contains("Unknown sender id", Click(Ctl<Button>(frm, "btnSend")));
            Assert.Equal(points - 4, site.GetWithNamePoints("test", "secret", "TESTID"));
            mdi.Dispose();
        }

        [Fact]
        public void TrackingLinksOfAMailRecordReadReceiptAndUnsubscribeShownInTheReports()
        {
            frmMain mdi = Start(true);
            ClsAccounts accounts = new ClsAccounts();
            // Empties MailReport, so the last mail id read next is 0.
            new Login("", "").checkuser("delete * from MailReport");
            Assert.Equal(0, accounts.GetLastUID());
            // Eight hex characters of a new Guid make the subject and the recipient unique to this
            // run.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string from = "test@localhost.com", to = "to" + id + "@example.org";
            accounts.insertAccountDetails(from, "secret", 0, "Asha", "", "", "");
            // The mail goes out through the SMTP server on localhost, port 10025.
            accounts.insertMailServer("localhost", 10025, true);

            // A bulk mail carries the links, with the id its report row is expected to get.
            frmemail mail = Open<frmemail>(mdi, "tsmBulkMail");
            // Recipient row: name, address and an empty third cell.
            Ctl<DataGridView>(mail, "dgvToMail").Rows.Add("Ravi", to, "");
            Ctl<TextBox>(mail, "txtsubject").Text = "Tracked " + id;
            Click(Ctl<Button>(mail, "btnSend"));
            // Sending runs in the background, and btnSend is enabled again when it ends. Up to 60
            // is allowed for that.
            Assert.True(WaitFor(() => Ctl<Button>(mail, "btnSend").Enabled, 60), "timed out");
            string sink = MailDir + "/smtp/new";
            // Picks the received file in the sink's new folder whose text holds this run's
            // subject, and loads its HTML body with MimeKit.
            string body = MimeKit.MimeMessage.Load(System.IO.Directory.GetFiles(sink).First(f => System.IO.File.ReadAllText(f).Contains("Tracked " + id))).HtmlBody;
            // The image's address read as a mail reader reads it: quoted, or else up to a space or
            // '>'. It ends in the account's auto-reply option (off).
            string image = Regex.Match(body, "<IMG src=(?:\"(?<v>[^\"]*)\"|(?<v>[^\\s>]*))").Groups["v"].Value;
            Assert.EndsWith("&reply=False", image);
            // The unsubscribe address is the unquoted href of the body's first matching link.
            string unsubscribe = Regex.Match(body, "<a href=(\\S+)>").Groups[1].Value;
            // The mail id comes from the image address's mailid parameter and is used below to
            // read the receipt list.
            long mailId = long.Parse(Regex.Match(image, "mailid=(\\d+)").Groups[1].Value);
            // The links name the site's public host; they are opened on the stand-in.
            string site = new Uri(Properties.Settings.Default.Advanced_Email_All_EmailService_EmailService).GetLeftPart(UriPartial.Authority);
            using (WebClient web = new WebClient())
            {
                // Fetching the image records the read receipt. The unsubscribe page's answer names
                // the recipient.
                web.DownloadData(site + new Uri(image).PathAndQuery);
                Assert.Contains(to, web.DownloadString(site + new Uri(unsubscribe).PathAndQuery));
            }
            // The site's read receipt list for this mail id holds the recipient.
            Assert.Equal(to, new ClsSiteAccount().SiteGetReadReceiptList("test", "secret", mailId).Select("ToAddress = '" + to + "'")[0]["ToAddress"]);

            frmSiteReports frm = Open<frmSiteReports>(mdi, "tsmSiteReports");
            DataGridView report = Ctl<DataGridView>(frm, "dgvReport");
            Ctl<ComboBox>(frm, "CmbFrom").Text = from;
            Ctl<TextBox>(frm, "txtToAddress").Text = to;
            // Every filter mode, with this sender and recipient entered, shows exactly one blocked
            // row and one read row for the address.
            foreach (string radio in new string[] { "rtbAll", "rtbdate", "rtbFrom", "rtbBoth", "rtbToAddress" })
            {
                Ctl<RadioButton>(frm, radio).Checked = true;
                Click(Ctl<Button>(frm, "btnBlocked"));
                Assert.Equal(1, Count(report, "BlockedAdress", to));
                Click(Ctl<Button>(frm, "btnRead"));
                Assert.Equal(1, Count(report, "ToAddress", to));
            }
            Ctl<DateTimePicker>(frm, "DtFrom").Value = DateTime.Today.AddDays(-3);
            Ctl<DateTimePicker>(frm, "DtTo").Value = DateTime.Today.AddDays(-2);
            Click(Ctl<Button>(frm, "btnRead"));
            // rtbToAddress stays selected, and a date range ending two days before today leaves no
            // read row for today's receipt.
            Assert.Equal(0, Count(report, "ToAddress", to));
            mdi.Dispose();
        }
    }
}
