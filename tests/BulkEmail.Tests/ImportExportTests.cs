/*
 * Drives the import and export wizard through the main menu and its shared pages, which are static
 * fields on GlobalClass, and checks grid rows, shown messages and written files. Each form-driven
 * test logs in afresh and opens the emergency mail form so that its grid becomes
 * GlobalClass.TargetControl. It then picks a file on the selection page and fills in the table
 * page or the text page; Importer and Exporter act on that target. The wizard pages and the
 * GlobalClass fields outlive each test, so tests hide the pages and put FilePath and Count back
 * themselves. Grid rows are read back as "name|email|mobile", and imported 10-digit mobile numbers
 * come back with +91 in front.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ImporterAndExporter;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The import and export wizard (File > Import, File > Export) on the grids of frmemergencyEmail
    /// and frmemail and on a blocked-address list, through GlobalClass's wizard forms as a user drives them.
    /// </summary>
    [Collection("Database")]
    public class ImportExportTests
    {
        /// <summary>
        /// One new temporary folder is created when the class is first used, so files left by
        /// earlier runs are never read back.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ImportExport" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>Logs in and opens frmemergencyEmail in the main window: its load makes its grid the target.</summary>
        static DataGridView EmergencyGrid(out frmMain mdi)
        {
            ClsAccounts.ConnString = Login.ConnString;
            // Empties Login before the admin log-in. Also empties Smster, so no SMS account with a
            // credit limit refuses the mobile-number imports, as it does in the last test.
            new Login("", "").checkuser("delete * from Login");
            new Login("", "").checkuser("delete * from Smster");
            mdi = LogIn("admin", "secret");
            // Both import pages are shared and may still be visible from an earlier test. Hiding
            // them here means the Visible checks below see only this test's steps.
            GlobalClass.frmAccess.Visible = GlobalClass.frmTextImport.Visible = false;
            // Opening the form from its menu item is what makes this grid the import target; the
            // first test asserts this.
            return Ctl<DataGridView>(Open<frmemergencyEmail>(mdi, "tsmEmergencyMail"), "dgvEmemail");
        }

        /// <summary>File > Import, the file typed in, Next; returns the message shown.</summary>
        static string ChooseFile(frmMain mdi, string path)
        {
            // Next picks the following step from the file: the table page for .xls and .mdb, the
            // text page for .txt, and for .xml the grid is filled at once.
            Menu(mdi, "tsmImport").PerformClick();
            Assert.True(GlobalClass.frmSelection.Visible);
            Ctl<TextBox>(GlobalClass.frmSelection, "txtFilePath").Text = path;
            return Click(Ctl<Button>(GlobalClass.frmSelection, "btnNext"));
        }

        /// <summary>The table/sheet page: picks the table and the columns (by position), OK.</summary>
        static string ImportTable(string name, string email, string mobile)
        {
            Form frm = GlobalClass.frmAccess;
            Assert.True(frm.Visible);
            ComboBox table = Ctl<ComboBox>(frm, "cboTableName");
            // Focus moves away and back, and the index goes to -1 before 0. This makes the table
            // box raise its focus and selection-change events again even when index 0 was already
            // selected.
            Ctl<ComboBox>(frm, "cboNameColumn").Focus();
            table.Focus();
            table.SelectedIndex = -1;
            table.SelectedIndex = 0;
            Ctl<ComboBox>(frm, "cboNameColumn").Text = name;
            Ctl<ComboBox>(frm, "cmbEmailId").Text = email;
            Ctl<ComboBox>(frm, "cmbMobileNo").Text = mobile;
            // Returns the text of the message boxes shown, for example "Added Successfully\n", or
            // "" when none appeared.
            return Click(Ctl<Button>(frm, "btnOK"));
        }

        static string[] Rows(DataGridView dgv)
        {
            // The user's empty new row is left out when the grid allows adding rows. An empty
            // e-mail cell gives, for example, "Ravi||+919840067890".
            string[] rows = new string[dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0)];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = dgv[0, i].Value + "|" + dgv[1, i].Value + "|" + dgv[2, i].Value;
            return rows;
        }

        /// <summary>
        /// Exports three rows to .xls and imports them back. The valid addresses stay, the bare
        /// numbers gain +91, and ravi@bad is blanked in its row and listed as "Ravi : ravi@bad".
        /// </summary>
        [Fact]
        public void GridExportedToExcelComesBackWithPlus91AndTheInvalidListed()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            Assert.Same(dgv, GlobalClass.TargetControl);
            // A number that already starts with +91 comes back unchanged rather than getting a
            // second prefix.
            dgv.Rows.Add("Asha", "asha@example.org", "+919840012345");
            dgv.Rows.Add("Ravi", "ravi@bad", "9840067890");
            dgv.Rows.Add("Meena", "meena@example.org", "9840054321");
            string xls = Path.Combine(Dir, "list.xls");
            Menu(mdi, "tsmExport").PerformClick();
            Ctl<TextBox>(GlobalClass.frmExportAccess, "txtFilePath").Text = xls;
            // An empty result means the export showed no message box.
            Assert.Equal("", Click(Ctl<Button>(GlobalClass.frmExportAccess, "btnExport")));

            Assert.Equal("", ChooseFile(mdi, xls));
            Assert.Equal("Added Successfully\n", ImportTable("Names", "EmailAddress", "MobileNo"));
            Assert.Equal(new string[] { "Asha|asha@example.org|+919840012345", "Ravi||+919840067890", "Meena|meena@example.org|+919840054321" }, Rows(dgv));
            Assert.Equal("Ravi : ravi@bad", Ctl<ListBox>(GlobalClass.frmAccess, "lstUpLoadInvalid").Items[0]);
            mdi.Dispose();
        }

        [Fact]
        public void AccessTableImportsAndTheGridExportsToAccess()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            // Writes Contacts.mdb into the folder and must return 0; its table is then imported on
            // top of the one kept row.
            Assert.Equal(0, AccessDataExample.Program.Main(new string[] { Dir }));
            dgv.Rows.Add("Kept", "kept@example.org", "");
            Assert.Equal("", ChooseFile(mdi, Path.Combine(Dir, "Contacts.mdb")));
            // An e-mail column the table lacks (left from an earlier import) fails: no success, the grid as it was.
            Assert.Equal("", ImportTable("Name", "Email", "PhoneNo"));
            Assert.Equal(new string[] { "Kept|kept@example.org|" }, Rows(dgv));
            // With the e-mail column left blank the import succeeds, the three table rows replace
            // the kept row, and every e-mail cell is empty.
            Assert.Equal("Added Successfully\n", ImportTable("Name", "", "PhoneNo"));
            string[] rows = { "Asha||+919840012345", "Ravi||+919840067890", "Meena||+919840054321" };
            Assert.Equal(rows, Rows(dgv));

            string mdb = Path.Combine(Dir, "Sent.mdb");
            // Writes the grid to an Access table named Sent, then reads that table back through
            // ClsAccess and checks the names in grid order.
            new Exporter().Export(mdb, "Sent");
            Assert.Equal(new string[] { "Asha", "Ravi", "Meena" }, new AccessData.ClsAccess().DataRetrieve(mdb, "Sent").Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
            mdi.Dispose();
        }

        [Fact]
        public void XlsxAppendKeepsTheNumbersAndAShortTextRowFails()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            dgv.Rows.Add("Asha", "asha@example.org", "9840012345");
            dgv.Rows.Add("Ravi", "", "9840067890");
            string xlsx = Path.Combine(Dir, "append.xlsx");
            new Exporter().Export(xlsx, "");
            // The workbook named is read, not the wizard's last file; appended rows keep their
            // numbers, rows of a number alone too.
            GlobalClass.FilePath = "";
            // Given only name and mobile columns, this first import replaces the two rows added
            // above, so both e-mail cells end up empty.
            Assert.True(new Importer().ImportMe(dgv, new ListBox(), xlsx, "[Sheet1$]", "[Names]", "[MobileNo]"));
            // With Count at 1 the second call appends its rows instead of replacing them. Count is
            // reset to 0 so the shared static field cannot change later tests.
            GlobalClass.Count = 1;
            bool appended = new Importer().ImportMe(dgv, new ListBox(), xlsx, "[Sheet1$]", "[Names]", "[EmailAddress]", "[MobileNo]");
            GlobalClass.Count = 0;
            Assert.True(appended);
            Assert.Equal(new string[] { "Asha||+919840012345", "Ravi||+919840067890", "Asha|asha@example.org|+919840012345" }, Rows(dgv));

            // A text row with fewer fields than the columns chosen fails the import.
            string txt = Path.Combine(Dir, "short.txt");
            File.WriteAllText(txt, "Lata,lata@example.org\r\nKiran\r\n");
            // Two columns are asked for, but the line "Kiran" has one field, so the call returns
            // false.
            Assert.False(new Importer().ImportTextFile(dgv, txt, "\r\n", ",", 2, new ListBox()));
            mdi.Dispose();
        }

        [Fact]
        public void TextFileRowsFillTheGridAndGoBackToText()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            // The editor's full view shows its HTML and takes the target while it is open; closed, the grid has it again.
            Ctl<onlyconnect.HtmlEditor>(dgv.FindForm(), "rtbbody").LoadDocument("<P>Dear <B>[UserName]</B></P>");
            Ctl<ToolStrip>(dgv.FindForm(), "tbbodyoptions").Items["TsbFullView"].PerformClick();
            Assert.IsType<onlyconnect.HtmlEditor>(GlobalClass.TargetControl);
            Assert.Equal(((onlyconnect.HtmlEditor)GlobalClass.TargetControl).GetDocumentSource(), ((Preview)Application.OpenForms["Preview"]).rtbbody.GetDocumentSource());
            Application.OpenForms["Preview"].Close();
            Assert.Same(dgv, GlobalClass.TargetControl);
            ClsAccounts.ConnString = Login.ConnString;
            // The blocked-list size is taken before the import so the test can show that filling a
            // grid adds nothing to that table.
            int blocked = new ClsAccounts().getBlokedMailIds().Rows.Count;
            string txt = Path.Combine(Dir, "two.txt");
            File.WriteAllText(txt, "Lata,lata@example.org\r\nKiran,kiran@example.org,9840011111\r\n");
            // The names come back lower-cased, the two-field line leaves the mobile cell empty,
            // and 9840011111 becomes +919840011111.
            string[] rows = { "lata|lata@example.org|", "kiran|kiran@example.org|+919840011111" };
            Form frm = GlobalClass.frmTextImport;
            // Two passes: first the emergency mail grid, then the bulk mail grid opened at the end
            // of the first pass.
            for (int i = 0; i < 2; i++)
            {
                // A list form opened and closed leaves the import to the active form's grid: the
                // emergency mail's, then the bulk mail's.
                Open<frmBlockedList>(mdi, "tsmBlockedList").Close();
                Assert.Same(dgv, GlobalClass.TargetControl);
                Assert.Equal("", ChooseFile(mdi, txt));
                Assert.True(frm.Visible);
                // ENTER matches the CRLF line ends that the file was written with.
                Ctl<ComboBox>(frm, "cboRowSeperator").Text = "ENTER";
                Ctl<ComboBox>(frm, "cboColSeperator").Text = ",";
                Ctl<NumericUpDown>(frm, "nmrNoOfColumns").Value = 3;
                Assert.Equal("", Click(Ctl<Button>(frm, "btnOK")));
                Assert.Equal(rows, Rows(dgv));
                Assert.Equal(blocked, new ClsAccounts().getBlokedMailIds().Rows.Count);

                // Back returns to the first page; the grid is then written to text, a row without a number on its own line.
                Click(Ctl<Button>(frm, "btnBack"));
                Assert.True(GlobalClass.frmSelection.Visible);
                Assert.False(frm.Visible);
                // Writes the current target, the grid, back over the same .txt, separated by
                // commas. The empty mobile leaves a trailing comma.
                new Exporter().Export(txt, "");
                Assert.Equal(new string[] { "lata,lata@example.org,", "kiran,kiran@example.org,+919840011111" }, File.ReadAllLines(txt));
                // Closing this form and opening bulk mail makes the new grid the target, which the
                // check at the start of the next pass asserts.
                dgv.FindForm().Close();
                dgv = Ctl<DataGridView>(Open<frmemail>(mdi, "tsmBulkMail"), "dgvToMail");
            }
            mdi.Dispose();
        }

        /// <summary>
        /// Imports into a ListBox target. With NONE as column separator each line is one address,
        /// and the addresses go both into the list and into the BlockedList table, in file order.
        /// </summary>
        [Fact]
        public void TextFileOfAddressesGoesIntoTheBlockedList()
        {
            ClsAccounts.ConnString = Login.ConnString;
            new Login("", "").checkuser("delete * from BlockedList");
            string txt = Path.Combine(Dir, "blocked.txt");
            File.WriteAllText(txt, "spam@example.org\r\njunk@example.org\r\n");
            ListBox lst = new ListBox();
            // Setting the target and file path directly skips the selection page.
            GlobalClass.TargetControl = lst;
            GlobalClass.FilePath = txt;
            Form frm = GlobalClass.frmTextImport;
            frm.Show();
            Ctl<ComboBox>(frm, "cboRowSeperator").Text = "ENTER";
            Ctl<ComboBox>(frm, "cboColSeperator").Text = "NONE";
            Click(Ctl<Button>(frm, "btnOK"));
            // Hidden again so the next test starts with the text page closed.
            frm.Visible = false;
            Assert.Equal(new object[] { "spam@example.org", "junk@example.org" }, new ArrayList(lst.Items).ToArray());
            DataTable blocked = new ClsAccounts().getBlokedMailIds();
            Assert.Equal(2, blocked.Rows.Count);
            Assert.Equal("junk@example.org", blocked.Rows[1][0]);
            // Exported to Access, the list leaves the file closed.
            string mdb = Path.Combine(Dir, "Blocked.mdb");
            new Exporter().Export(mdb, "Blocked");
            Assert.False(DatabaseTests.Held(mdb));
        }

        [Fact]
        public void XmlFileFillsTheGrid()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            string xml = Path.Combine(Dir, "list.xml");
            DataTable to = new DataTable("To");
            to.Columns.Add("Name");
            to.Columns.Add("Email");
            to.Rows.Add("Asha", "asha@example.org");
            to.Rows.Add("Ravi", "ravi@example.org");
            // The schema is written too, so the file carries its column names; after Next the grid
            // takes them, and its second header reads Email.
            to.WriteXml(xml, XmlWriteMode.WriteSchema);
            Assert.Equal("", ChooseFile(mdi, xml));
            Assert.Equal("Email", dgv.Columns[1].HeaderText);
            Assert.Equal("ravi@example.org", dgv[1, 1].Value);
            mdi.Dispose();
        }

        [Fact]
        public void NoFileIsRefusedAndBackReturnsToTheFirstPage()
        {
            frmMain mdi;
            EmergencyGrid(out mdi);
            Assert.Equal("Select an existing file to import.\n", ChooseFile(mdi, ""));
            Assert.True(GlobalClass.frmSelection.Visible);
            Assert.False(GlobalClass.frmAccess.Visible);
            // An empty file named .mdb still passes the existence check and opens the table page;
            // Back then hides that page and shows the first one again.
            File.WriteAllText(Path.Combine(Dir, "empty.mdb"), "");
            Assert.Equal("", ChooseFile(mdi, Path.Combine(Dir, "empty.mdb")));
            Click(Ctl<Button>(GlobalClass.frmAccess, "btnBack"));
            Assert.True(GlobalClass.frmSelection.Visible);
            Assert.False(GlobalClass.frmAccess.Visible);
            mdi.Dispose();
        }

        [Fact]
        public void WithNameAccountWithoutPointsLeavesTheGridAndSaysSo()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            Assert.Equal(0, AccessDataExample.Program.Main(new string[] { Dir }));
            // An SMS account flagged IsWithName makes the mobile import stop with the credit
            // message and leave the grid as it was.
            new Login("", "").checkuser("insert into Smster (SmsterUserName, SmsterPassword, IsWithName, SenderId) values ('nobody', 'none', true, 'ME')");
            dgv.Rows.Add("Kept", "kept@example.org", "");
            Assert.Equal("", ChooseFile(mdi, Path.Combine(Dir, "Contacts.mdb")));
            Assert.Equal("SMS Credit limit insufficient\n", ImportTable("Name", "", "PhoneNo"));
            Assert.Equal(new string[] { "Kept|kept@example.org|" }, Rows(dgv));
            // The account is removed so later imports are not refused the same way.
            new Login("", "").checkuser("delete * from Smster");
            mdi.Dispose();
        }
    }
}
