namespace BulkEmail
{
    partial class frmSiteAccount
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
            this.CboxUserName = new System.Windows.Forms.ComboBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.cboxUnsubscripe = new System.Windows.Forms.CheckBox();
            this.cboxAutoreply = new System.Windows.Forms.CheckBox();
            this.cboxReadRecipt = new System.Windows.Forms.CheckBox();
            this.cboxWithName = new System.Windows.Forms.CheckBox();
            this.lblsenderId = new System.Windows.Forms.Label();
            this.txtsenderId = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.lblUserName);
            this.grpAccount.Controls.Add(this.CboxUserName);
            this.grpAccount.Controls.Add(this.lblPwd);
            this.grpAccount.Controls.Add(this.txtPwd);
            this.grpAccount.Controls.Add(this.cboxUnsubscripe);
            this.grpAccount.Controls.Add(this.cboxAutoreply);
            this.grpAccount.Controls.Add(this.cboxReadRecipt);
            this.grpAccount.Controls.Add(this.cboxWithName);
            this.grpAccount.Controls.Add(this.lblsenderId);
            this.grpAccount.Controls.Add(this.txtsenderId);
            this.grpAccount.Controls.Add(this.btnActivate);
            this.grpAccount.Controls.Add(this.btnUpdate);
            this.grpAccount.Controls.Add(this.btnDelete);
            this.grpAccount.Location = new System.Drawing.Point(12, 12);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(370, 220);
            this.grpAccount.Text = "Web SMS site account";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User name:";
            // 
            // CboxUserName
            // 
            this.CboxUserName.Location = new System.Drawing.Point(100, 25);
            this.CboxUserName.Name = "CboxUserName";
            this.CboxUserName.Size = new System.Drawing.Size(215, 21);
            this.CboxUserName.SelectedIndexChanged += new System.EventHandler(this.CboxUserName_SelectedIndexChanged);
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(10, 56);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Text = "Password:";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(100, 53);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(215, 20);
            // 
            // cboxUnsubscripe
            // 
            this.cboxUnsubscripe.AutoSize = true;
            this.cboxUnsubscripe.Location = new System.Drawing.Point(100, 80);
            this.cboxUnsubscripe.Name = "cboxUnsubscripe";
            this.cboxUnsubscripe.Text = "Unsubscribe link";
            // 
            // cboxAutoreply
            // 
            this.cboxAutoreply.AutoSize = true;
            this.cboxAutoreply.Location = new System.Drawing.Point(250, 80);
            this.cboxAutoreply.Name = "cboxAutoreply";
            this.cboxAutoreply.Text = "Auto-reply";
            // 
            // cboxReadRecipt
            // 
            this.cboxReadRecipt.AutoSize = true;
            this.cboxReadRecipt.Location = new System.Drawing.Point(100, 104);
            this.cboxReadRecipt.Name = "cboxReadRecipt";
            this.cboxReadRecipt.Text = "Read receipt";
            // 
            // cboxWithName
            // 
            this.cboxWithName.AutoSize = true;
            this.cboxWithName.Location = new System.Drawing.Point(250, 104);
            this.cboxWithName.Name = "cboxWithName";
            this.cboxWithName.Text = "With-name SMS";
            this.cboxWithName.Click += new System.EventHandler(this.cboxWithName_Click);
            // 
            // lblsenderId
            // 
            this.lblsenderId.AutoSize = true;
            this.lblsenderId.Location = new System.Drawing.Point(10, 134);
            this.lblsenderId.Name = "lblsenderId";
            this.lblsenderId.Text = "Sender id:";
            // 
            // txtsenderId
            // 
            this.txtsenderId.Location = new System.Drawing.Point(100, 131);
            this.txtsenderId.Name = "txtsenderId";
            this.txtsenderId.Size = new System.Drawing.Size(215, 20);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(100, 170);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(70, 23);
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(172, 170);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(70, 23);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(245, 170);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmSiteAccount
            // 
            this.ClientSize = new System.Drawing.Size(394, 244);
            this.Controls.Add(this.grpAccount);
            this.Name = "frmSiteAccount";
            this.Text = "Web SMS account";
            this.grpAccount.ResumeLayout(false);
            this.grpAccount.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpAccount;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.ComboBox CboxUserName;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.CheckBox cboxUnsubscripe;
        private System.Windows.Forms.CheckBox cboxAutoreply;
        private System.Windows.Forms.CheckBox cboxReadRecipt;
        private System.Windows.Forms.CheckBox cboxWithName;
        private System.Windows.Forms.Label lblsenderId;
        private System.Windows.Forms.TextBox txtsenderId;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
    }
}
