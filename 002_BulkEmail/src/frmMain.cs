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

        private void tsmMailToSms_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(SendSMS.Instance);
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
