using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ImporterAndExporter;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// The import and export wizard (File > Import, File > Export) on the grid of frmemergencyEmail
    /// and on a blocked-address list, through GlobalClass's wizard forms as a user drives them.
    /// </summary>
    [Collection("Database")]
    public class ImportExportTests
    {
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ImportExport" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>Logs in and opens frmemergencyEmail in the main window: its load makes its grid the target.</summary>
        static DataGridView EmergencyGrid(out frmMain mdi)
        {
            ClsAccounts.ConnString = Login.ConnString;
            new Login("", "").checkuser("delete * from Login");
            new Login("", "").checkuser("delete * from Smster");
            mdi = LogIn("admin", "secret");
            frmemergencyEmail frm = new frmemergencyEmail();
            frm.MdiParent = mdi;
            frm.Show();
            return Ctl<DataGridView>(frm, "dgvEmemail");
        }

        /// <summary>File > Import, the file typed in, Next; returns the message shown.</summary>
        static string ChooseFile(frmMain mdi, string path)
        {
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
            table.Focus();
            table.SelectedIndex = 0;
            Ctl<ComboBox>(frm, "cboNameColumn").Text = name;
            Ctl<ComboBox>(frm, "cmbEmailId").Text = email;
            Ctl<ComboBox>(frm, "cmbMobileNo").Text = mobile;
            return Click(Ctl<Button>(frm, "btnOK"));
        }

        static string[] Rows(DataGridView dgv)
        {
            string[] rows = new string[dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0)];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = dgv[0, i].Value + "|" + dgv[1, i].Value + "|" + dgv[2, i].Value;
            return rows;
        }

        [Fact]
        public void GridExportedToExcelComesBackWithPlus91AndTheInvalidListed()
        {
            frmMain mdi;
            DataGridView dgv = EmergencyGrid(out mdi);
            Assert.Same(dgv, GlobalClass.TargetControl);
            dgv.Rows.Add("Asha", "asha@example.org", "+919840012345");
            dgv.Rows.Add("Ravi", "ravi@bad", "9840067890");
            dgv.Rows.Add("Meena", "meena@example.org", "9840054321");
            string xls = Path.Combine(Dir, "list.xls");
            Menu(mdi, "tsmExport").PerformClick();
            Ctl<TextBox>(GlobalClass.frmExportAccess, "txtFilePath").Text = xls;
            Assert.Equal("", Click(Ctl<Button>(GlobalClass.frmExportAccess, "btnExport")));

            Assert.Equal("", ChooseFile(mdi, xls));
            Assert.Equal("Added Successfully\n", ImportTable("Names", "EmailAddress", "MobileNo"));
            Assert.Equal(new string[] { "Asha|asha@example.org|+919840012345", "Ravi||+919840067890", "Meena|meena@example.org|+919840054321" }, Rows(dgv));
            Assert.Equal("Ravi : ravi@bad", Ctl<ListBox>(GlobalClass.frmAccess, "lstUpLoadInvalid").Items[0]);
            mdi.Dispose();
        }
    }
}
