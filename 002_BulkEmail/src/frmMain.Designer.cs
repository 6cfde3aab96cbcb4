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
            this.tsmWebSms = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSiteAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithNameSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSiteReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmWebSms});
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
        private System.Windows.Forms.ToolStripMenuItem tsmWebSms;
        private System.Windows.Forms.ToolStripMenuItem tsmSiteAccount;
        private System.Windows.Forms.ToolStripMenuItem tsmWithNameSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmSiteReports;
    }
}
