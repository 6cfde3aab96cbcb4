namespace BulkEmail
{
    partial class frmInboxAccount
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
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.lblSmtpServer = new System.Windows.Forms.Label();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.lblSmtpPort = new System.Windows.Forms.Label();
            this.txtSmtpPort = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.pnlSSLI = new System.Windows.Forms.Panel();
            this.rdbSSLITrue = new System.Windows.Forms.RadioButton();
            this.rdbSSLIFalse = new System.Windows.Forms.RadioButton();
            this.pnlSSL = new System.Windows.Forms.Panel();
            this.rdbSSLTrue = new System.Windows.Forms.RadioButton();
            this.rdbSSLFalse = new System.Windows.Forms.RadioButton();
            this.pnlType = new System.Windows.Forms.Panel();
            this.rdbPOP = new System.Windows.Forms.RadioButton();
            this.rdbIMAP = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.dgvAccounts = new System.Windows.Forms.DataGridView();
            this.grpAccount.SuspendLayout();
            this.pnlSSLI.SuspendLayout();
            this.pnlSSL.SuspendLayout();
            this.pnlType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.lblUserName);
            this.grpAccount.Controls.Add(this.txtUserName);
            this.grpAccount.Controls.Add(this.lblPassword);
            this.grpAccount.Controls.Add(this.txtPassword);
            this.grpAccount.Controls.Add(this.lblServerName);
            this.grpAccount.Controls.Add(this.txtServerName);
            this.grpAccount.Controls.Add(this.lblPortNo);
            this.grpAccount.Controls.Add(this.txtPortNo);
            this.grpAccount.Controls.Add(this.lblSmtpServer);
            this.grpAccount.Controls.Add(this.txtSmtpServer);
            this.grpAccount.Controls.Add(this.lblSmtpPort);
            this.grpAccount.Controls.Add(this.txtSmtpPort);
            this.grpAccount.Controls.Add(this.lblType);
            this.grpAccount.Controls.Add(this.pnlSSLI);
            this.grpAccount.Controls.Add(this.pnlSSL);
            this.grpAccount.Controls.Add(this.pnlType);
            this.grpAccount.Controls.Add(this.btnSave);
            this.grpAccount.Controls.Add(this.btnRemove);
            this.grpAccount.Controls.Add(this.dgvAccounts);
            this.grpAccount.Location = new System.Drawing.Point(12, 12);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(620, 425);
            this.grpAccount.Text = "Inbox accounts";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(130, 25);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 56);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 53);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(10, 84);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Text = "Incoming server:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(130, 81);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(10, 112);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Text = "Port:";
            // 
            // txtPortNo
            // 
            this.txtPortNo.Location = new System.Drawing.Point(130, 109);
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(60, 20);
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Location = new System.Drawing.Point(10, 140);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Text = "SMTP server:";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(130, 137);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.AutoSize = true;
            this.lblSmtpPort.Location = new System.Drawing.Point(10, 168);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Text = "SMTP port:";
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Location = new System.Drawing.Point(130, 165);
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.Size = new System.Drawing.Size(60, 20);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(10, 195);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Read mail by:";
            // 
            // pnlSSLI
            // 
            this.pnlSSLI.Controls.Add(this.rdbSSLITrue);
            this.pnlSSLI.Controls.Add(this.rdbSSLIFalse);
            this.pnlSSLI.Location = new System.Drawing.Point(200, 105);
            this.pnlSSLI.Name = "pnlSSLI";
            this.pnlSSLI.Size = new System.Drawing.Size(160, 26);
            // 
            // rdbSSLITrue
            // 
            this.rdbSSLITrue.Checked = true;
            this.rdbSSLITrue.Location = new System.Drawing.Point(0, 4);
            this.rdbSSLITrue.Name = "rdbSSLITrue";
            this.rdbSSLITrue.Size = new System.Drawing.Size(70, 20);
            this.rdbSSLITrue.Text = "SSL";
            // 
            // rdbSSLIFalse
            // 
            this.rdbSSLIFalse.Location = new System.Drawing.Point(70, 4);
            this.rdbSSLIFalse.Name = "rdbSSLIFalse";
            this.rdbSSLIFalse.Size = new System.Drawing.Size(70, 20);
            this.rdbSSLIFalse.Text = "No SSL";
            // 
            // pnlSSL
            // 
            this.pnlSSL.Controls.Add(this.rdbSSLTrue);
            this.pnlSSL.Controls.Add(this.rdbSSLFalse);
            this.pnlSSL.Location = new System.Drawing.Point(200, 161);
            this.pnlSSL.Name = "pnlSSL";
            this.pnlSSL.Size = new System.Drawing.Size(160, 26);
            // 
            // rdbSSLTrue
            // 
            this.rdbSSLTrue.Checked = true;
            this.rdbSSLTrue.Location = new System.Drawing.Point(0, 4);
            this.rdbSSLTrue.Name = "rdbSSLTrue";
            this.rdbSSLTrue.Size = new System.Drawing.Size(70, 20);
            this.rdbSSLTrue.Text = "SSL";
            // 
            // rdbSSLFalse
            // 
            this.rdbSSLFalse.Location = new System.Drawing.Point(70, 4);
            this.rdbSSLFalse.Name = "rdbSSLFalse";
            this.rdbSSLFalse.Size = new System.Drawing.Size(70, 20);
            this.rdbSSLFalse.Text = "No SSL";
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.rdbPOP);
            this.pnlType.Controls.Add(this.rdbIMAP);
            this.pnlType.Location = new System.Drawing.Point(130, 189);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(160, 26);
            // 
            // rdbPOP
            // 
            this.rdbPOP.Checked = true;
            this.rdbPOP.Location = new System.Drawing.Point(0, 4);
            this.rdbPOP.Name = "rdbPOP";
            this.rdbPOP.Size = new System.Drawing.Size(70, 20);
            this.rdbPOP.Text = "POP3";
            // 
            // rdbIMAP
            // 
            this.rdbIMAP.Location = new System.Drawing.Point(70, 4);
            this.rdbIMAP.Name = "rdbIMAP";
            this.rdbIMAP.Size = new System.Drawing.Size(70, 20);
            this.rdbIMAP.Text = "IMAP";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 222);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(235, 222);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(95, 23);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // dgvAccounts
            // 
            this.dgvAccounts.AllowUserToAddRows = false;
            this.dgvAccounts.Location = new System.Drawing.Point(10, 255);
            this.dgvAccounts.MultiSelect = false;
            this.dgvAccounts.Name = "dgvAccounts";
            this.dgvAccounts.ReadOnly = true;
            this.dgvAccounts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAccounts.Size = new System.Drawing.Size(600, 160);
            this.dgvAccounts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccounts_CellClick);
            // 
            // frmInboxAccount
            // 
            this.ClientSize = new System.Drawing.Size(644, 449);
            this.Controls.Add(this.grpAccount);
            this.Name = "frmInboxAccount";
            this.Text = "Inbox accounts";
            this.pnlType.ResumeLayout(false);
            this.pnlType.PerformLayout();
            this.pnlSSL.ResumeLayout(false);
            this.pnlSSL.PerformLayout();
            this.pnlSSLI.ResumeLayout(false);
            this.pnlSSLI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).EndInit();
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.TextBox txtPortNo;
        private System.Windows.Forms.Label lblSmtpServer;
        private System.Windows.Forms.TextBox txtSmtpServer;
        private System.Windows.Forms.Label lblSmtpPort;
        private System.Windows.Forms.TextBox txtSmtpPort;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Panel pnlSSLI;
        private System.Windows.Forms.RadioButton rdbSSLITrue;
        private System.Windows.Forms.RadioButton rdbSSLIFalse;
        private System.Windows.Forms.Panel pnlSSL;
        private System.Windows.Forms.RadioButton rdbSSLTrue;
        private System.Windows.Forms.RadioButton rdbSSLFalse;
        private System.Windows.Forms.Panel pnlType;
        private System.Windows.Forms.RadioButton rdbPOP;
        private System.Windows.Forms.RadioButton rdbIMAP;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.DataGridView dgvAccounts;
    }
}
