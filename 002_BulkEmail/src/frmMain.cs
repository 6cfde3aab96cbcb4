using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The MDI main window opened by the login; its menu opens each job's form inside it through
    /// FormShower. Closing it ends the program.
    /// </summary>
    public partial class frmMain : Form
    {
        #region Constructor

        public frmMain()
        {
            InitializeComponent();
            FormStack.MdiForm = this;
        }

        #endregion Constructor

        #region Events

        private void tsmUsers_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmUsers());
        }

        private void tsmAccount_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmSettings());
        }

        private void tsmBlockedList_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmBlockedList());
        }

        private void tsmGroups_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmGroups());
        }

        private void tsmMailReport_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmReports(0));
        }

        private void tsmSmsReport_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmReports(1));
        }

        private void tsmLog_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmReports(2));
        }

        private void tsmExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #endregion Events
    }
}
