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
            this.tsmMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEmergencyMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNumberGenerator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnsMain
            // 
            this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmMail,
            this.tsmTools});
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
            // tsmMail
            // 
            this.tsmMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEmergencyMail});
            this.tsmMail.Name = "tsmMail";
            this.tsmMail.Text = "&Mail";
            // 
            // tsmEmergencyMail
            // 
            this.tsmEmergencyMail.Name = "tsmEmergencyMail";
            this.tsmEmergencyMail.Text = "&Emergency mail";
            this.tsmEmergencyMail.Click += new System.EventHandler(this.tsmEmergencyMail_Click);
            // 
            // tsmTools
            // 
            this.tsmTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNumberGenerator});
            this.tsmTools.Name = "tsmTools";
            this.tsmTools.Text = "&Tools";
            // 
            // tsmNumberGenerator
            // 
            this.tsmNumberGenerator.Name = "tsmNumberGenerator";
            this.tsmNumberGenerator.Text = "&Number generator";
            this.tsmNumberGenerator.Click += new System.EventHandler(this.tsmNumberGenerator_Click);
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
        private System.Windows.Forms.ToolStripMenuItem tsmMail;
        private System.Windows.Forms.ToolStripMenuItem tsmEmergencyMail;
        private System.Windows.Forms.ToolStripMenuItem tsmTools;
        private System.Windows.Forms.ToolStripMenuItem tsmNumberGenerator;
    }
}
