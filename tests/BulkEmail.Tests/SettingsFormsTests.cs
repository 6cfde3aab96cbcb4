/*
 * Drives the Settings and Reports forms through the main window's menus and checks what each form
 * writes to the database and reads back. Start empties the Login table, then logs in as admin. The
 * tests open forms with Open and press buttons with Click, whose returned text the tests compare
 * with the expected message. Some tests dispose the main window and log in again, so that a new
 * form has to load the saved values. PrintedPages answers the print dialogs from a timer while the
 * Print button's click is still blocking.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// Settings (account, SMTP server, blocked addresses, groups) and Reports (mail, SMS, activity
    /// log, printing), driven from the main window's menus.
    /// </summary>
    [Collection("Database")]
    public class SettingsFormsTests
    {
        /// <summary>
        /// ClsAccounts is given Login's connection string first, so both classes work on the same
        /// database.
        /// </summary>
        static frmMain Start()
        {
            ClsAccounts.ConnString = Login.ConnString;
            // checkuser is used here only to run a DELETE, so the login below starts from an empty
            // Login table.
            new Login("", "").checkuser("delete * from Login");
            return LogIn("admin", "secret");
        }

        [Fact]
        public void AccountAndSmtpServerAreSavedAndReadBackByANewForm()
        {
            new Login("", "").checkuser("delete * from AccountDetails");
            frmMain mdi = Start();
            frmSettings settings = Open<frmSettings>(mdi, "tsmAccount");
            Ctl<TextBox>(settings, "txtPassword").Text = "secret";
            // Saving with a password but no e-mail id stops at this prompt.
            Assert.Equal("Enter the e-mail id.\n", Click(Ctl<Button>(settings, "btnSave")));
            Ctl<TextBox>(settings, "txtEmailId").Text = "test@localhost.com";
            Ctl<TextBox>(settings, "txtFromName").Text = "Asha";
            Ctl<TextBox>(settings, "txtReplyToAddress").Text = "reply@localhost.com";
            Ctl<TextBox>(settings, "txtNOMails").Text = "10";
            Ctl<TextBox>(settings, "txtDelay").Text = "x";
            Click(Ctl<Button>(settings, "btnSave"));
            // A delay of "x" is not numeric, so nothing is saved and the account table stays
            // empty.
            Assert.Equal(0, new ClsAccounts().getAccountDetails().Rows.Count);
            Ctl<TextBox>(settings, "txtDelay").Text = "5";
            Assert.Equal("The account was saved.\n", Click(Ctl<Button>(settings, "btnSave")));
            // The delay is entered in seconds and held in milliseconds: 5 becomes 5000.
            Assert.Equal(5000, clsGlobalFields.Delay);
            Assert.Equal(1, Ctl<DataGridView>(settings, "dgvAccounts").Rows.Count);
            Ctl<TextBox>(settings, "txtServerName").Text = "localhost";
            // NumericUpDown.Value is a decimal, which is why the read-back below expects 10025m.
            Ctl<NumericUpDown>(settings, "nudPortNo").Value = 10025;
            Ctl<CheckBox>(settings, "chkSSL").Checked = true;
            Click(Ctl<Button>(settings, "btnSaveServer"));
            Ctl<TextBox>(settings, "txtDelay").Text = "7";
            // The update changes the delay from 5 to 7, and the new form below has to show 7.
            Click(Ctl<Button>(settings, "btnUpdate"));
            mdi.Dispose();

            mdi = LogIn("admin", "secret");
            settings = Open<frmSettings>(mdi, "tsmAccount");
            // All nine values come from a new form opened after logging in again, so they must
            // have been read back from the database.
            Assert.Equal(new object[] { "test@localhost.com", "secret", "Asha", "reply@localhost.com", "10", "7", "localhost", 10025m, true },
                new object[] { Ctl<TextBox>(settings, "txtEmailId").Text, Ctl<TextBox>(settings, "txtPassword").Text, Ctl<TextBox>(settings, "txtFromName").Text,
                    Ctl<TextBox>(settings, "txtReplyToAddress").Text, Ctl<TextBox>(settings, "txtNOMails").Text, Ctl<TextBox>(settings, "txtDelay").Text,
                    Ctl<TextBox>(settings, "txtServerName").Text, Ctl<NumericUpDown>(settings, "nudPortNo").Value, Ctl<CheckBox>(settings, "chkSSL").Checked });
            // Deleting needs the password too.
            Ctl<TextBox>(settings, "txtPassword").Text = "wrong";
            // With the wrong password the delete does nothing, so one account row remains.
            Click(Ctl<Button>(settings, "btnDelete"));
            Assert.Equal(1, new ClsAccounts().getAccountDetails().Rows.Count);
            Ctl<TextBox>(settings, "txtPassword").Text = "secret";
            Click(Ctl<Button>(settings, "btnDelete"));
            Assert.Equal(0, new ClsAccounts().getAccountDetails().Rows.Count);
            mdi.Dispose();
        }

        [Fact]
        public void BlockedAddressesAreAddedAndOneDeleted()
        {
            frmMain mdi = Start();
            frmBlockedList blocked = Open<frmBlockedList>(mdi, "tsmBlockedList");
            ListBox list = Ctl<ListBox>(blocked, "lstMailids");
            // Opening the form registers its list box as the target of the import/export helper.
            Assert.Same(list, ImporterAndExporter.GlobalClass.TargetControl);
            // Deleting everything first means the list holds only the two addresses added below.
            Click(Ctl<Button>(blocked, "btnDeleteAll"));
            foreach (string address in new[] { "spam@example.org", "junk@example.org" })
            {
                Ctl<TextBox>(blocked, "txtEmailId").Text = address;
                Click(Ctl<Button>(blocked, "btnAdd"));
            }
            list.SelectedItem = "spam@example.org";
            Click(Ctl<Button>(blocked, "btnDelete"));
            Assert.Equal(new[] { "junk@example.org" }, list.Items.Cast<string>());
            // The database table agrees with the list box: only the address that was not deleted
            // remains.
            Assert.Equal("junk@example.org", new ClsAccounts().getBlokedMailIds().Rows.Cast<DataRow>().Single()[0]);
            mdi.Dispose();
        }

        [Fact]
        public void GroupOfTwoMembersIsSavedListedAndDeleted()
        {
            frmMain mdi = Start();
            frmGroups groups = Open<frmGroups>(mdi, "tsmGroups");
            Ctl<TextBox>(groups, "txtGroupName").Text = "Friends";
            DataGridView grid = Ctl<DataGridView>(groups, "dgvGroups");
            // Members are typed straight into the grid as name, e-mail and phone.
            grid.Rows.Add("Asha", "asha@example.org", "9840012345");
            grid.Rows.Add("Ravi", "ravi@example.org", "9840067890");
            Click(Ctl<Button>(groups, "btnSave"));
            // Saved again, the group keeps its two members.
            Click(Ctl<Button>(groups, "btnSave"));
            mdi.Dispose();

            mdi = LogIn("admin", "secret");
            groups = Open<frmGroups>(mdi, "tsmGroups");
            ComboBox names = Ctl<ComboBox>(groups, "cmbGroups");
            // Selecting the group's name loads its members into the grid.
            names.SelectedItem = "Friends";
            grid = Ctl<DataGridView>(groups, "dgvGroups");
            // The grid's empty new-row placeholder is skipped, and column 1 holds the e-mail
            // address.
            Assert.Equal(new[] { "asha@example.org", "ravi@example.org" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value));
            Click(Ctl<Button>(groups, "btnDelete"));
            // After the delete, the group's name is also gone from the combo box.
            Assert.DoesNotContain("Friends", names.Items.Cast<string>());
            mdi.Dispose();
        }

        [Fact]
        public void MailReportShowsTodaysRowsPrintsTwoPagesAndDeletesThem()
        {
            frmMain mdi = Start();
            ClsAccounts accounts = new ClsAccounts();
            string subject = "Report " + Guid.NewGuid();
            for (int i = 0; i < 60; i++)
                accounts.insertReport("test@localhost.com", "to" + i + "@example.org", subject, new string('x', 80), "Sent");
            frmReports report = Open<frmReports>(mdi, "tsmMailReport");
            DataGridView grid = Ctl<DataGridView>(report, "dgvLogDetails");
            DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => subject.Equals(r.Cells["Subject"].Value)).ToArray();
            Assert.Equal(60, rows.Length);
            // The MailMessage column shows 50 of the 80 characters.
            Assert.Equal(50, rows[0].Cells["MailMessage"].Value.ToString().Length);

            // Sixty rows are more than one printed page holds.
            Assert.True(PrintedPages(report) > 1);

            Click(Ctl<Button>(report, "btnDelete"));
            // The range runs from today to tomorrow. The subject is a GUID with only hex digits
            // and hyphens, so the quoted filter literal needs no escaping.
            Assert.Empty(accounts.getReport(DateTime.Today, DateTime.Today.AddDays(1)).Select("Subject = '" + subject + "'"));
            mdi.Dispose();
        }

        [Fact]
        public void SmsReportShowsTodaysRowAndDeletesIt()
        {
            frmMain mdi = Start();
            new ClsAccounts().insertSMSReport(DateTime.Now, "COM7", "9840012345", "SmsReportTest", "Sent");
            frmReports report = Open<frmReports>(mdi, "tsmSmsReport");
            DataGridView grid = Ctl<DataGridView>(report, "dgvLogDetails");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "SmsReportTest".Equals(r.Cells["Message"].Value));
            // With the range ending yesterday, the delete finds no row from today, so today's row
            // survives.
            Ctl<DateTimePicker>(report, "dtpFrom").Value = DateTime.Today.AddDays(-2);
            Ctl<DateTimePicker>(report, "dtpTo").Value = DateTime.Today.AddDays(-1);
            Click(Ctl<Button>(report, "btnDelete"));
            Ctl<DateTimePicker>(report, "dtpTo").Value = DateTime.Today;
            // View, with the range ending today again, must show the row once more, proving the
            // earlier delete left it in place.
            Click(Ctl<Button>(report, "btnView"));
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "SmsReportTest".Equals(r.Cells["Message"].Value));
            Click(Ctl<Button>(report, "btnDelete"));
            Assert.Empty(grid.Rows.Cast<DataGridViewRow>().Where(r => "SmsReportTest".Equals(r.Cells["Message"].Value)));
            mdi.Dispose();
        }

        [Fact]
        public void LogListsTheLoginAndIsCleared()
        {
            frmMain mdi = Start();
            frmReports log = Open<frmReports>(mdi, "tsmLog");
            DataGridView grid = Ctl<DataGridView>(log, "dgvLogDetails");
            // Start's login is recorded in the activity log.
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "admin logged in".Equals(r.Cells["Description"].Value));
            Click(Ctl<Button>(log, "btnDelete"));
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal(0, new Log().getlog().Rows.Count);
            mdi.Dispose();
        }

        /// <summary>Presses Print: OK in the print dialog, No to centring, and counts the preview's pages.</summary>
        static int PrintedPages(frmReports report)
        {
            // pages counts preview pages; ticks limits how long the preview waits for a page, at
            // 25 ticks of 200 ms, about 5 seconds.
            int pages = 0, ticks = 0;
            // printDocument1 is a private field, so it is reached through reflection.
            PrintDocument doc = (PrintDocument)typeof(frmReports).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
            // A page drawn for the preview lands on a screen-resolution image, not on the printer.
            doc.PrintPage += delegate (object s, PrintPageEventArgs e) { if (e.Graphics.DpiX < 100) pages++; };
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the modal
            // dialogs while PerformClick below blocks.
            Timer t = new Timer();
            t.Interval = 200;
            // Each tick handles at most one window: it accepts the Print dialog, closes a message
            // box, or closes the preview once a page is counted or the tick limit is passed.
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Text == "Print" && f.AcceptButton != null)
                        ((Button)f.AcceptButton).PerformClick();
                    else if (f.GetType().Name == "MessageBoxForm" || (f is PrintPreviewDialog && (pages > 0 || ++ticks > 25)))
                        f.Close();
                    else
                        continue;
                    // Closing or accepting a form can change Application.OpenForms, so enumeration
                    // stops right after acting, and the next window waits for the next tick.
                    break;
                }
            };
            t.Start();
            // The click returns only after every dialog it opened has been closed by the timer.
            Ctl<Button>(report, "btnPrint").PerformClick();
            t.Dispose();
            return pages;
        }
    }
}
