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
        #region Declaration Section

        Cls_AddTasks ObjAddTasks = new Cls_AddTasks();

        #endregion Declaration Section

        #region Constructor

        public frmMain()
        {
            InitializeComponent();
            FormStack.MdiForm = this;
            // The program's scheduler: each minute a due task's mail is queued for the service.
            ObjAddTasks.Start();
        }

        #endregion Constructor

        #region Events

        private void tsmUsers_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmUsers());
        }

        private void tsmTasks_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmTasks());
        }

        private void tsmExtracter_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new EmailExtracter.frmEmailExtracter());
        }

        private void tsmExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObjAddTasks.Stop();
            Application.Exit();
        }

        #endregion Events
    }
}
