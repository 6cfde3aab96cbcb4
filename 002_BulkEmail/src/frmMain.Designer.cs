namespace BulkEmail
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBlockedList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMailReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSmsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBulkMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmergencyMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAutoReply = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMailToSms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInbox = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInboxAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInboxMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmComposeMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWebSms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSiteAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithNameSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSiteReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNumberGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExtracter = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAutoReply = new System.Windows.Forms.Timer(this.components);
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmSettings,
            this.tsmReports,
            this.tsmMail,
            this.tsmSms,
            this.tsmInbox,
            this.tsmWebSms,
            this.tsmTools});
            this.mnsMain.Name = "mnsMain";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUsers,
            this.tsmImport,
            this.tsmExport,
            this.tsmExit});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Text = "&File";
            // 
            // tsmUsers
            // 
            this.tsmUsers.Name = "tsmUsers";
            this.tsmUsers.Text = "&Users";
            this.tsmUsers.Click += new System.EventHandler(this.tsmUsers_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.Text = "&Import";
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Text = "&Export";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Text = "E&xit";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // tsmSettings
            // 
            this.tsmSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAccount,
            this.tsmBlockedList,
            this.tsmGroups});
            this.tsmSettings.Name = "tsmSettings";
            this.tsmSettings.Text = "&Settings";
            // 
            // tsmAccount
            // 
            this.tsmAccount.Name = "tsmAccount";
            this.tsmAccount.Text = "&Account and SMTP server";
            this.tsmAccount.Click += new System.EventHandler(this.tsmAccount_Click);
            // 
            // tsmBlockedList
            // 
            this.tsmBlockedList.Name = "tsmBlockedList";
            this.tsmBlockedList.Text = "&Blocked addresses";
            this.tsmBlockedList.Click += new System.EventHandler(this.tsmBlockedList_Click);
            // 
            // tsmGroups
            // 
            this.tsmGroups.Name = "tsmGroups";
            this.tsmGroups.Text = "&Groups";
            this.tsmGroups.Click += new System.EventHandler(this.tsmGroups_Click);
            // 
            // tsmReports
            // 
            this.tsmReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMailReport,
            this.tsmSmsReport,
            this.tsmLog});
            this.tsmReports.Name = "tsmReports";
            this.tsmReports.Text = "&Reports";
            // 
            // tsmMailReport
            // 
            this.tsmMailReport.Name = "tsmMailReport";
            this.tsmMailReport.Text = "&Mail report";
            this.tsmMailReport.Click += new System.EventHandler(this.tsmMailReport_Click);
            // 
            // tsmSmsReport
            // 
            this.tsmSmsReport.Name = "tsmSmsReport";
            this.tsmSmsReport.Text = "&SMS report";
            this.tsmSmsReport.Click += new System.EventHandler(this.tsmSmsReport_Click);
            // 
            // tsmLog
            // 
            this.tsmLog.Name = "tsmLog";
            this.tsmLog.Text = "&Activity log";
            this.tsmLog.Click += new System.EventHandler(this.tsmLog_Click);
            // 
            // tsmMail
            // 
            this.tsmMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBulkMail,
            this.tsmEmergencyMail,
            this.tsmTasks,
            this.tsmAutoReply});
            this.tsmMail.Name = "tsmMail";
            this.tsmMail.Text = "&Mail";
            // 
            // tsmBulkMail
            // 
            this.tsmBulkMail.Name = "tsmBulkMail";
            this.tsmBulkMail.Text = "&Bulk mail";
            this.tsmBulkMail.Click += new System.EventHandler(this.tsmBulkMail_Click);
            // 
            // tsmEmergencyMail
            // 
            this.tsmEmergencyMail.Name = "tsmEmergencyMail";
            this.tsmEmergencyMail.Text = "&Emergency mail";
            this.tsmEmergencyMail.Click += new System.EventHandler(this.tsmEmergencyMail_Click);
            // 
            // tsmTasks
            // 
            this.tsmTasks.Name = "tsmTasks";
            this.tsmTasks.Text = "Scheduled &tasks";
            this.tsmTasks.Click += new System.EventHandler(this.tsmTasks_Click);
            // 
            // tsmAutoReply
            // 
            this.tsmAutoReply.Name = "tsmAutoReply";
            this.tsmAutoReply.Text = "&Auto-reply";
            this.tsmAutoReply.Click += new System.EventHandler(this.tsmAutoReply_Click);
            // 
            // tsmSms
            // 
            this.tsmSms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMailToSms});
            this.tsmSms.Name = "tsmSms";
            this.tsmSms.Text = "&SMS";
            // 
            // tsmMailToSms
            // 
            this.tsmMailToSms.Name = "tsmMailToSms";
            this.tsmMailToSms.Text = "&Mail to SMS alert";
            this.tsmMailToSms.Click += new System.EventHandler(this.tsmMailToSms_Click);
            // 
            // tsmInbox
            // 
            this.tsmInbox.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInboxAccount,
            this.tsmInboxMessages,
            this.tsmComposeMail});
            this.tsmInbox.Name = "tsmInbox";
            this.tsmInbox.Text = "&Inbox";
            // 
            // tsmInboxAccount
            // 
            this.tsmInboxAccount.Name = "tsmInboxAccount";
            this.tsmInboxAccount.Text = "&Accounts";
            this.tsmInboxAccount.Click += new System.EventHandler(this.tsmInboxAccount_Click);
            // 
            // tsmInboxMessages
            // 
            this.tsmInboxMessages.Name = "tsmInboxMessages";
            this.tsmInboxMessages.Text = "&Messages";
            this.tsmInboxMessages.Click += new System.EventHandler(this.tsmInboxMessages_Click);
            // 
            // tsmComposeMail
            // 
            this.tsmComposeMail.Name = "tsmComposeMail";
            this.tsmComposeMail.Text = "&Compose";
            this.tsmComposeMail.Click += new System.EventHandler(this.tsmComposeMail_Click);
            // 
            // tsmWebSms
            // 
            this.tsmWebSms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSiteAccount,
            this.tsmWithNameSMS,
            this.tsmSiteReports});
            this.tsmWebSms.Name = "tsmWebSms";
            this.tsmWebSms.Text = "&Web SMS";
            // 
            // tsmSiteAccount
            // 
            this.tsmSiteAccount.Name = "tsmSiteAccount";
            this.tsmSiteAccount.Text = "&Account";
            this.tsmSiteAccount.Click += new System.EventHandler(this.tsmSiteAccount_Click);
            // 
            // tsmWithNameSMS
            // 
            this.tsmWithNameSMS.Name = "tsmWithNameSMS";
            this.tsmWithNameSMS.Text = "&With-name SMS";
            this.tsmWithNameSMS.Click += new System.EventHandler(this.tsmWithNameSMS_Click);
            // 
            // tsmSiteReports
            // 
            this.tsmSiteReports.Name = "tsmSiteReports";
            this.tsmSiteReports.Text = "&Reports";
            this.tsmSiteReports.Click += new System.EventHandler(this.tsmSiteReports_Click);
            // 
            // tsmTools
            // 
            this.tsmTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNumberGenerator,
            this.tsmExtracter});
            this.tsmTools.Name = "tsmTools";
            this.tsmTools.Text = "&Tools";
            // 
            // tsmNumberGenerator
            // 
            this.tsmNumberGenerator.Name = "tsmNumberGenerator";
            this.tsmNumberGenerator.Text = "&Number generator";
            this.tsmNumberGenerator.Click += new System.EventHandler(this.tsmNumberGenerator_Click);
            // 
            // tsmExtracter
            // 
            this.tsmExtracter.Name = "tsmExtracter";
            this.tsmExtracter.Text = "E-mail &extractor";
            this.tsmExtracter.Click += new System.EventHandler(this.tsmExtracter_Click);
            // 
            // tmrAutoReply
            // 
            this.tmrAutoReply.Enabled = true;
            this.tmrAutoReply.Interval = 60000;
            this.tmrAutoReply.Tick += new System.EventHandler(this.tmrAutoReply_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.mnsMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnsMain;
            this.Name = "frmMain";
            this.Text = "Email All XP";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStripMenuItem tsmUsers;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmBlockedList;
        private System.Windows.Forms.ToolStripMenuItem tsmGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmReports;
        private System.Windows.Forms.ToolStripMenuItem tsmMailReport;
        private System.Windows.Forms.ToolStripMenuItem tsmSmsReport;
        private System.Windows.Forms.ToolStripMenuItem tsmLog;
        private System.Windows.Forms.ToolStripMenuItem tsmMail;
        private System.Windows.Forms.ToolStripMenuItem tsmBulkMail;
        private System.Windows.Forms.ToolStripMenuItem tsmEmergencyMail;
        private System.Windows.Forms.ToolStripMenuItem tsmTasks;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoReply;
        private System.Windows.Forms.ToolStripMenuItem tsmSms;
        private System.Windows.Forms.ToolStripMenuItem tsmMailToSms;
        private System.Windows.Forms.ToolStripMenuItem tsmInbox;
        private System.Windows.Forms.ToolStripMenuItem tsmInboxAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmInboxMessages;
        private System.Windows.Forms.ToolStripMenuItem tsmComposeMail;
        private System.Windows.Forms.ToolStripMenuItem tsmWebSms;
        private System.Windows.Forms.ToolStripMenuItem tsmSiteAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmWithNameSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmSiteReports;
        private System.Windows.Forms.ToolStripMenuItem tsmTools;
        private System.Windows.Forms.ToolStripMenuItem tsmNumberGenerator;
        private System.Windows.Forms.ToolStripMenuItem tsmExtracter;
        private System.Windows.Forms.Timer tmrAutoReply;
    }
}
