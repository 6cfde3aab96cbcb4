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
            this.mnsMain = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBlockedList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMailReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSmsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmSettings,
            this.tsmReports});
            this.mnsMain.Name = "mnsMain";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUsers,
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
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmBlockedList;
        private System.Windows.Forms.ToolStripMenuItem tsmGroups;
        private System.Windows.Forms.ToolStripMenuItem tsmReports;
        private System.Windows.Forms.ToolStripMenuItem tsmMailReport;
        private System.Windows.Forms.ToolStripMenuItem tsmSmsReport;
        private System.Windows.Forms.ToolStripMenuItem tsmLog;
    }
}
