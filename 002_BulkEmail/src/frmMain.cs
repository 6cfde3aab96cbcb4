/*
 * The main window's menu opens each tool's form. The constructor registers the window with
 * FormStack before any menu click can reach FormShower, then starts the task scheduler. Most
 * handlers build a new form on every click, but the bulk mail form, the SMS form and the import
 * and export forms are shared instances that keep their state between openings. A timer runs the
 * auto-reply rules, and closing the window stops the scheduler, disconnects the modem and ends the
 * application.
 */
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

        /// <summary>
        /// Lives as long as the window: started in the constructor and stopped in
        /// frmMain_FormClosed.
        /// </summary>
        Cls_AddTasks ObjAddTasks = new Cls_AddTasks();

        #endregion Declaration Section

        #region Constructor

        public frmMain()
        {
            InitializeComponent();
            // Set before the scheduler starts and before any menu item can open a child form.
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

        /// <summary>
        /// The one bulk mail form, clsGlobalFields.frmmail; a new one once it was closed.
        /// </summary>
        private void tsmBulkMail_Click(object sender, EventArgs e)
        {
            // An open or hidden bulk mail form is shown again with its state; only a disposed one
            // is replaced.
            if (clsGlobalFields.frmmail.IsDisposed)
                clsGlobalFields.frmmail = new frmemail();
            FormShower.ShowForm(clsGlobalFields.frmmail);
        }

        private void tsmAutoReply_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmAutoReply());
        }

        /// <summary>
        /// Once a minute the auto-reply rules that are on act on the mail that came since.
        /// </summary>
        private void tmrAutoReply_Tick(object sender, EventArgs e)
        {
            // A new ClsAutoReplyUI on each tick, so no state carries over between ticks.
            new ClsAutoReplyUI().ProcessAutoReply();
        }

        private void tsmImport_Click(object sender, EventArgs e)
        {
            // Import and export use the shared forms of ImporterAndExporter.GlobalClass and show
            // them by setting Visible, not through FormShower.
            ImporterAndExporter.GlobalClass.frmSelection.Visible = true;
        }

        private void tsmExport_Click(object sender, EventArgs e)
        {
            ImporterAndExporter.GlobalClass.frmExportAccess.Visible = true;
        }

        private void tsmEmergencyMail_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmemergencyEmail());
        }

        private void tsmNumberGenerator_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmAutoGenerateNo());
        }

        private void tsmSiteAccount_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmSiteAccount());
        }

        private void tsmWithNameSMS_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmWithNameSMS());
        }

        private void tsmSiteReports_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmSiteReports());
        }

        private void tsmMailToSms_Click(object sender, EventArgs e)
        {
            // The single SendSMS instance, so reopening it keeps what it already holds.
            FormShower.ShowForm(SendSMS.Instance);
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
            // The number picks the report button checked at start: 0 the mail report, 1 the SMS
            // report, 2 the activity log.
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
            // Closing raises frmMain_FormClosed, which does the shutdown.
            this.Close();
        }

        private void tsmInboxAccount_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmInboxAccount());
        }

        private void tsmInboxMessages_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmInbox());
        }

        private void tsmComposeMail_Click(object sender, EventArgs e)
        {
            FormShower.ShowForm(new frmComposeMail());
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObjAddTasks.Stop();
            // The modem's keep-alive thread would keep the program running.
            if (frmemail.srv != null)
                frmemail.srv.Disconnect();
            // The registration form stays open but hidden as the application's main form, so
            // closing this window alone would leave the program running.
            Application.Exit();
        }

        #endregion Events
    }
}
