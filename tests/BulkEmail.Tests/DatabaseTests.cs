/*
 * Exercises the product's data classes directly, without forms: login and log, site accounts,
 * account details and mail reports, imported tables, the service's queue and tasks, and the
 * AccessData example's Access, Excel and text files. Held looks through /proc/self/fd to see
 * whether this process still has a file open. DayFirst runs code under en-GB and then restores the
 * thread's culture. Tests point the ConnString statics at Login's connection string, and some
 * delete a database file before they start.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AccessData;
using BulkEmail;
using Xunit;

namespace BulkEmail.Tests
{
    /// <summary>The database jobs through the product's classes, on a database made from the schema script.</summary>
    [Collection("Database")]
    public class DatabaseTests
    {
        /// <summary>
        /// libc readlink writes a link's target into the buffer without a terminating zero and
        /// returns the byte count, or -1 on failure.
        /// </summary>
        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>Whether this process still has the file open, as a connection left open keeps it.</summary>
        internal static bool Held(string path)
        {
            byte[] target = new byte[4096];
            // Each /proc/self/fd entry links to an open file; the buffer is reused across entries,
            // which works because only the first n bytes are decoded.
            return Directory.GetFiles("/proc/self/fd").Any(fd => { int n = readlink(fd, target, target.Length); return n > 0 && Encoding.UTF8.GetString(target, 0, n) == Path.GetFullPath(path); });
        }

        /// <summary>Runs the action under a culture that writes the day before the month.</summary>
        internal static void DayFirst(Action action)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-GB writes 13/11/2025 where en-US writes 11/13/2025, so dates formatted from the
            // culture come out day first.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so a failing action does not leave later tests on this
                // thread in en-GB.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LoginLogAndSiteAccountRoundTrip()
        {
            // The test host's base directory has no trailing separator: the path the product
            // builds with a leading "\\" (Login's) is the one that holds there.
            SiteIntegration.ClsSiteDB.ConnString = Login.ConnString;
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsService/DataBase/BulkEmail.mdb"));
            Login admin = new Login("admin", "secret");
            // An empty string means the insert worked; inserting the same user again returns a
            // non-empty message.
            Assert.Equal("", admin.insertLoginDetails(1));
            // "ADMIN" finds the admin row, so the user-name check ignores case; a wrong password
            // finds none.
            Assert.Equal(1, new Login("ADMIN", "secret").checkingLoginDetails().Rows.Count);
            Assert.Equal(0, new Login("admin", "wrong").checkingLoginDetails().Rows.Count);
            Assert.NotEqual("", admin.insertLoginDetails(1));

            DayFirst(() => new Log().WriteLog("Info", "Login", "signed in"));
            DataRow log = new Log().getlog().Rows[0];
            Assert.Equal("signed in", log["Description"]);
            // The log is written day first but read back with today's date, so day and month are
            // not swapped in storage.
            Assert.Equal(DateTime.Today, ((DateTime)log["Dtime"]).Date);

            Assert.True(new SiteIntegration.ClsSiteDB().AddUserInfo("user", "pw", true, false, true, false, true, "SENDER"));
            DataRow site = new SiteIntegration.ClsSiteDB().ReadAllAccountInfo("user").Rows[0];
            Assert.Equal(true, site["Authendication"]);
            Assert.Equal(false, site["IsUnsubscripe"]);
        }

        [Fact]
        public void AccountAndMailReportRoundTrip()
        {
            ClsAccounts.ConnString = Login.ConnString;
            ClsAccounts accounts = new ClsAccounts();
            Assert.Equal(1, accounts.insertAccountDetails("sender@example.org", "pw", 0, "Asha", "reply@example.org", "10", "5"));
            DataRow account = accounts.getAccountDetails().Select("Username = 'sender@example.org'")[0];
            // Delay "5" is read back as 5000, the seconds given stored as milliseconds.
            Assert.Equal(new object[] { "Asha", 10, 5000 }, new object[] { account["FromName"], Convert.ToInt32(account["NOFMails"]), Convert.ToInt32(account["Delay"]) });

            Assert.Equal(1, accounts.insertReport("sender@example.org", "to@example.org", "Offer", new string('x', 300), "Sent"));
            DataTable today = accounts.getReport(DateTime.Today, DateTime.Today.AddDays(1));
            DataRow report = today.Select("Subject = 'Offer'")[0];
            // A 300-character message is stored cut to 255 characters.
            Assert.Equal(255, report["MailMessage"].ToString().Length);
            // A range ending yesterday leaves out today's row.
            Assert.Equal(0, accounts.getReport(DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1)).Select("Subject = 'Offer'").Length);
        }

        [Fact]
        public void ImportedTableWithALastIdCaptionAndLastIdOfNoDatabase()
        {
            // An imported table whose last caption is ID: its values go into the autonumber ID.
            ClsAccounts.ConnString = Login.ConnString;
            DataTable imported = new DataTable();
            foreach (string caption in new[] { "Name", "E Mail", "ID" })
                imported.Columns.Add(caption);
            imported.Rows.Add("Asha", "asha@example.org", "7");
            string name = "Imported" + Guid.NewGuid().ToString("N");
            ClsAccounts accounts = new ClsAccounts();
            // The Guid in the name makes a new table each run; the query below reads the "E Mail"
            // caption back as column EMail.
            Assert.True(accounts.createTempTable(imported, name));
            accounts.insertTempPendingTable(imported, name);
            Assert.Equal("asha@example.org", accounts.GetMailReport("select EMail from [" + name + "] where ID = 7").Rows[0][0]);
            // A sheet without a header row (columns F1, F2, ...) gives no table, and no crash.
            DataTable headerless = new DataTable();
            headerless.Columns.Add("F1");
            // A table with only F-named columns gives false.
            Assert.False(new ClsAccounts().createTempTable(headerless, name + "F"));

            // A database that cannot be opened gives the last mail id 0.
            ClsAccounts.ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=/nonexistent/BulkEmail.mdb";
            Assert.Equal(0, accounts.GetLastUID());
            // Restored so later tests use the real database again.
            ClsAccounts.ConnString = Login.ConnString;
        }

        [Fact]
        public void ServiceQueueAndOnceTaskRoundTrip()
        {
            // The service's database sits under DataBase in the base directory, apart from the
            // WindowsService path the other tests delete.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase/BulkEmail.mdb"));
            BulkEmailService.ClsDbStroages db = new BulkEmailService.ClsDbStroages();
            // An empty queue gives "", and one message queued with id 1 gives "1".
            Assert.Equal("", db.getqueueid());
            db.insertMsgDetails(1, "a@example.org", "pw", "Asha", "r@example.org", "Ravi", "b@example.org", "smtp.example.org", 587, "True", "Subject", "Body", "<b>Body</b>", "", "N", "Task1");
            DataRow queued = db.getallparametervalues().Rows[0];
            Assert.Equal(new object[] { "b@example.org", 587, "Asha", "Task1" }, new object[] { queued["ToAddress"], queued["PortNo"], queued["FromName"], queued["TaskName"] });
            Assert.Equal("1", db.getqueueid());
            db.deletemsgdetails(1, "B@example.org");
            Assert.Equal(0, db.getallparametervalues().Rows.Count);

            DayFirst(() =>
            {
                // Day 13 cannot be a month, so a day-first mix-up of this date would show.
                DateTime at = new DateTime(2025, 11, 13, 9, 0, 0);
                Assert.Equal(1, db.Inserttask(1, at, "Task1", "Once", "", 0, 0));
                Assert.Equal(at, db.gettasks().Rows[0]["Datetime"]);
                Assert.Equal(1, db.updatetheInterval(at.AddDays(1), 1));
                Assert.Equal(at.AddDays(1), db.gettasks().Rows[0]["Datetime"]);
                // The task is found by its moved time and its id.
                db.deleteOncetask(at.AddDays(1), 1);
                Assert.Equal(0, db.gettasks().Rows.Count);
                Assert.Equal(1, db.insertReport("a@example.org", "b@example.org", "Subject", "Body", "Sent"));
                // The service's report row is stamped with today's date.
                Assert.Equal(DateTime.Today, ((DateTime)db.ReadTask("MailReport").Rows[0]["DateTime"]).Date);
            });
        }

        [Fact]
        public void AccessDataExampleWritesTheGridToAccessExcelAndText()
        {
            string dir = Path.Combine(Path.GetTempPath(), "AccessDataExample" + Guid.NewGuid().ToString("N"));
            // Main returns 0 after writing Contacts.txt, Contacts.mdb and Contacts.xls into the
            // directory; the text file holds names and phone numbers on alternating lines.
            Assert.Equal(0, AccessDataExample.Program.Main(new string[] { dir }));
            Assert.Equal(new string[] { "Asha", "9840012345", "Ravi", "9840067890", "Meena", "9840054321" }, File.ReadAllLines(Path.Combine(dir, "Contacts.txt")));
            DataTable access = new ClsAccess().DataRetrieve(Path.Combine(dir, "Contacts.mdb"), "Contacts");
            DataTable excel = new ClsData().Data("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Contacts.xls") + ";Extended Properties=Excel 8.0;", "[Sheet1$]", new string[] { "Name", "PhoneNo" });
            DataTable data = new ClsData().Data("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Contacts.mdb"), "Contacts", new string[] { "Name", "PhoneNo" });
            // All three readers must give the same three rows in the same order.
            foreach (DataTable table in new DataTable[] { access, excel, data })
            {
                Assert.Equal(3, table.Rows.Count);
                Assert.Equal("Meena", table.Rows[2]["Name"]);
                Assert.Equal("9840054321", table.Rows[2]["PhoneNo"]);
            }
            // The list box goes into a new file; a second save, of the list or of a grid, fails on the existing table. No
            // read or save, done or failed, leaves the file open.
            ListBox numbers = new ListBox();
            numbers.Items.Add("9840012345");
            string saved = Path.Combine(dir, "Numbers.mdb");
            Assert.True(new ClsAccess().SaveData(numbers, saved, "Numbers"));
            // The second save of the same list fails because the table exists; a table that isn't
            // there reads as null.
            Assert.False(new ClsAccess().SaveData(numbers, saved, "Numbers"));
            Assert.Null(new ClsAccess().DataRetrieve(saved, "Missing"));
            DataGridView grid = new DataGridView();
            grid.Columns.Add("Name", "Name");
            Assert.False(new ClsAccess().SaveData(grid, Path.Combine(dir, "Contacts.mdb"), "Contacts"));
            // None of the reads or saves above, whether they worked or failed, leaves either
            // database open.
            Assert.False(Held(saved) || Held(Path.Combine(dir, "Contacts.mdb")));
            Directory.Delete(dir, true);
        }
    }
}
