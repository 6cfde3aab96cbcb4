namespace BulkEmail
{
    partial class frmSettings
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
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.lblEmailId = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblFromName = new System.Windows.Forms.Label();
            this.txtFromName = new System.Windows.Forms.TextBox();
            this.lblReplyToAddress = new System.Windows.Forms.Label();
            this.txtReplyToAddress = new System.Windows.Forms.TextBox();
            this.lblNOMails = new System.Windows.Forms.Label();
            this.txtNOMails = new System.Windows.Forms.TextBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgvAccounts = new System.Windows.Forms.DataGridView();
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.nudPortNo = new System.Windows.Forms.NumericUpDown();
            this.chkSSL = new System.Windows.Forms.CheckBox();
            this.btnSaveServer = new System.Windows.Forms.Button();
            this.grpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.lblEmailId);
            this.grpSettings.Controls.Add(this.txtEmailId);
            this.grpSettings.Controls.Add(this.lblPassword);
            this.grpSettings.Controls.Add(this.txtPassword);
            this.grpSettings.Controls.Add(this.lblFromName);
            this.grpSettings.Controls.Add(this.txtFromName);
            this.grpSettings.Controls.Add(this.lblReplyToAddress);
            this.grpSettings.Controls.Add(this.txtReplyToAddress);
            this.grpSettings.Controls.Add(this.lblNOMails);
            this.grpSettings.Controls.Add(this.txtNOMails);
            this.grpSettings.Controls.Add(this.lblDelay);
            this.grpSettings.Controls.Add(this.txtDelay);
            this.grpSettings.Controls.Add(this.btnSave);
            this.grpSettings.Controls.Add(this.btnUpdate);
            this.grpSettings.Controls.Add(this.btnDelete);
            this.grpSettings.Controls.Add(this.dgvAccounts);
            this.grpSettings.Controls.Add(this.lblServerName);
            this.grpSettings.Controls.Add(this.txtServerName);
            this.grpSettings.Controls.Add(this.lblPortNo);
            this.grpSettings.Controls.Add(this.nudPortNo);
            this.grpSettings.Controls.Add(this.chkSSL);
            this.grpSettings.Controls.Add(this.btnSaveServer);
            this.grpSettings.Location = new System.Drawing.Point(12, 12);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(600, 342);
            this.grpSettings.Text = "Settings";
            // 
            // lblEmailId
            // 
            this.lblEmailId.AutoSize = true;
            this.lblEmailId.Location = new System.Drawing.Point(10, 28);
            this.lblEmailId.Name = "lblEmailId";
            this.lblEmailId.Text = "E-mail id:";
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(120, 25);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(200, 20);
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
            this.txtPassword.Location = new System.Drawing.Point(120, 53);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            // 
            // lblFromName
            // 
            this.lblFromName.AutoSize = true;
            this.lblFromName.Location = new System.Drawing.Point(10, 84);
            this.lblFromName.Name = "lblFromName";
            this.lblFromName.Text = "From name:";
            // 
            // txtFromName
            // 
            this.txtFromName.Location = new System.Drawing.Point(120, 81);
            this.txtFromName.Name = "txtFromName";
            this.txtFromName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblReplyToAddress
            // 
            this.lblReplyToAddress.AutoSize = true;
            this.lblReplyToAddress.Location = new System.Drawing.Point(10, 112);
            this.lblReplyToAddress.Name = "lblReplyToAddress";
            this.lblReplyToAddress.Text = "Reply-to address:";
            // 
            // txtReplyToAddress
            // 
            this.txtReplyToAddress.Location = new System.Drawing.Point(120, 109);
            this.txtReplyToAddress.Name = "txtReplyToAddress";
            this.txtReplyToAddress.Size = new System.Drawing.Size(200, 20);
            // 
            // lblNOMails
            // 
            this.lblNOMails.AutoSize = true;
            this.lblNOMails.Location = new System.Drawing.Point(10, 140);
            this.lblNOMails.Name = "lblNOMails";
            this.lblNOMails.Text = "Number of mails:";
            // 
            // txtNOMails
            // 
            this.txtNOMails.Location = new System.Drawing.Point(120, 137);
            this.txtNOMails.Name = "txtNOMails";
            this.txtNOMails.Size = new System.Drawing.Size(200, 20);
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(10, 168);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Text = "Delay (seconds):";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new System.Drawing.Point(120, 165);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new System.Drawing.Size(200, 20);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(120, 195);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(187, 195);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(65, 23);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(255, 195);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgvAccounts
            // 
            this.dgvAccounts.AllowUserToAddRows = false;
            this.dgvAccounts.Location = new System.Drawing.Point(335, 25);
            this.dgvAccounts.Name = "dgvAccounts";
            this.dgvAccounts.ReadOnly = true;
            this.dgvAccounts.Size = new System.Drawing.Size(255, 193);
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(10, 253);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Text = "SMTP server:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(120, 250);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new System.Drawing.Point(10, 281);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Text = "Port:";
            // 
            // nudPortNo
            // 
            this.nudPortNo.Location = new System.Drawing.Point(120, 278);
            this.nudPortNo.Name = "nudPortNo";
            this.nudPortNo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortNo.Size = new System.Drawing.Size(80, 20);
            this.nudPortNo.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // chkSSL
            // 
            this.chkSSL.AutoSize = true;
            this.chkSSL.Location = new System.Drawing.Point(215, 279);
            this.chkSSL.Name = "chkSSL";
            this.chkSSL.Text = "SSL";
            // 
            // btnSaveServer
            // 
            this.btnSaveServer.Location = new System.Drawing.Point(120, 306);
            this.btnSaveServer.Name = "btnSaveServer";
            this.btnSaveServer.Size = new System.Drawing.Size(100, 23);
            this.btnSaveServer.Text = "Save server";
            this.btnSaveServer.Click += new System.EventHandler(this.btnSaveServer_Click);
            // 
            // frmSettings
            // 
            this.ClientSize = new System.Drawing.Size(624, 366);
            this.Controls.Add(this.grpSettings);
            this.Name = "frmSettings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.Label lblEmailId;
        private System.Windows.Forms.TextBox txtEmailId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblFromName;
        private System.Windows.Forms.TextBox txtFromName;
        private System.Windows.Forms.Label lblReplyToAddress;
        private System.Windows.Forms.TextBox txtReplyToAddress;
        private System.Windows.Forms.Label lblNOMails;
        private System.Windows.Forms.TextBox txtNOMails;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.TextBox txtDelay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dgvAccounts;
        private System.Windows.Forms.Label lblServerName;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.NumericUpDown nudPortNo;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.Button btnSaveServer;
    }
}

