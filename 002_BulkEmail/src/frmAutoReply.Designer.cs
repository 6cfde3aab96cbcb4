namespace BulkEmail
{
    partial class frmAutoReply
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
            this.grpAutoReply = new System.Windows.Forms.GroupBox();
            this.lblUserId = new System.Windows.Forms.Label();
            this.CmbUserId = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlServer = new System.Windows.Forms.Panel();
            this.rtbImap = new System.Windows.Forms.RadioButton();
            this.rtbPop = new System.Windows.Forms.RadioButton();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtserver = new System.Windows.Forms.TextBox();
            this.nmrimap = new System.Windows.Forms.NumericUpDown();
            this.cboxImap = new System.Windows.Forms.CheckBox();
            this.lblSmtp = new System.Windows.Forms.Label();
            this.txtsmtpServer = new System.Windows.Forms.TextBox();
            this.nmrSmtp = new System.Windows.Forms.NumericUpDown();
            this.cboxSmtp = new System.Windows.Forms.CheckBox();
            this.lblReceived = new System.Windows.Forms.Label();
            this.cmbReceived = new System.Windows.Forms.ComboBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblReply = new System.Windows.Forms.Label();
            this.txtReplyMsg = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.cboxArrived = new System.Windows.Forms.CheckBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.DtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.DtpEnd = new System.Windows.Forms.DateTimePicker();
            this.cboxStart = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.grpMatch = new System.Windows.Forms.GroupBox();
            this.rtbsubject = new System.Windows.Forms.RadioButton();
            this.rtbContent = new System.Windows.Forms.RadioButton();
            this.rtbBoth = new System.Windows.Forms.RadioButton();
            this.grpAction = new System.Windows.Forms.GroupBox();
            this.rtbreply = new System.Windows.Forms.RadioButton();
            this.rtbForward = new System.Windows.Forms.RadioButton();
            this.txtToaddress = new System.Windows.Forms.TextBox();
            this.rtbBlocked = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnOnAll = new System.Windows.Forms.Button();
            this.btnOffAll = new System.Windows.Forms.Button();
            this.dgvAutoreply = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.grpAutoReply.SuspendLayout();
            this.pnlServer.SuspendLayout();
            this.grpMatch.SuspendLayout();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrimap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSmtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoreply)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAutoReply
            // 
            this.grpAutoReply.Controls.Add(this.lblUserId);
            this.grpAutoReply.Controls.Add(this.CmbUserId);
            this.grpAutoReply.Controls.Add(this.lblPassword);
            this.grpAutoReply.Controls.Add(this.txtPassword);
            this.grpAutoReply.Controls.Add(this.pnlServer);
            this.grpAutoReply.Controls.Add(this.lblServer);
            this.grpAutoReply.Controls.Add(this.txtserver);
            this.grpAutoReply.Controls.Add(this.nmrimap);
            this.grpAutoReply.Controls.Add(this.cboxImap);
            this.grpAutoReply.Controls.Add(this.lblSmtp);
            this.grpAutoReply.Controls.Add(this.txtsmtpServer);
            this.grpAutoReply.Controls.Add(this.nmrSmtp);
            this.grpAutoReply.Controls.Add(this.cboxSmtp);
            this.grpAutoReply.Controls.Add(this.lblReceived);
            this.grpAutoReply.Controls.Add(this.cmbReceived);
            this.grpAutoReply.Controls.Add(this.lblSubject);
            this.grpAutoReply.Controls.Add(this.txtSubject);
            this.grpAutoReply.Controls.Add(this.lblReply);
            this.grpAutoReply.Controls.Add(this.txtReplyMsg);
            this.grpAutoReply.Controls.Add(this.cboxArrived);
            this.grpAutoReply.Controls.Add(this.lblStart);
            this.grpAutoReply.Controls.Add(this.DtpStart);
            this.grpAutoReply.Controls.Add(this.lblEnd);
            this.grpAutoReply.Controls.Add(this.DtpEnd);
            this.grpAutoReply.Controls.Add(this.cboxStart);
            this.grpAutoReply.Controls.Add(this.grpMatch);
            this.grpAutoReply.Controls.Add(this.grpAction);
            this.grpAutoReply.Controls.Add(this.btnAdd);
            this.grpAutoReply.Controls.Add(this.btnUpdate);
            this.grpAutoReply.Controls.Add(this.btnDelete);
            this.grpAutoReply.Controls.Add(this.btnDeleteAll);
            this.grpAutoReply.Controls.Add(this.btnOnAll);
            this.grpAutoReply.Controls.Add(this.btnOffAll);
            this.grpAutoReply.Controls.Add(this.dgvAutoreply);
            this.grpAutoReply.Location = new System.Drawing.Point(12, 12);
            this.grpAutoReply.Name = "grpAutoReply";
            this.grpAutoReply.Size = new System.Drawing.Size(780, 595);
            this.grpAutoReply.Text = "Auto-reply";
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(10, 23);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Text = "Account:";
            // 
            // CmbUserId
            // 
            this.CmbUserId.Location = new System.Drawing.Point(110, 20);
            this.CmbUserId.Name = "CmbUserId";
            this.CmbUserId.Size = new System.Drawing.Size(200, 21);
            this.CmbUserId.SelectedIndexChanged += new System.EventHandler(this.CmbUserId_SelectedIndexChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(330, 23);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(420, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(150, 20);
            this.txtPassword.PasswordChar = '*';
            // 
            // pnlServer
            // 
            this.pnlServer.Controls.Add(this.rtbImap);
            this.pnlServer.Controls.Add(this.rtbPop);
            this.pnlServer.Location = new System.Drawing.Point(585, 15);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.Size = new System.Drawing.Size(150, 30);
            // 
            // rtbImap
            // 
            this.rtbImap.Location = new System.Drawing.Point(5, 5);
            this.rtbImap.Name = "rtbImap";
            this.rtbImap.Size = new System.Drawing.Size(60, 20);
            this.rtbImap.Text = "IMAP";
            this.rtbImap.Checked = true;
            // 
            // rtbPop
            // 
            this.rtbPop.Location = new System.Drawing.Point(70, 5);
            this.rtbPop.Name = "rtbPop";
            this.rtbPop.Size = new System.Drawing.Size(60, 20);
            this.rtbPop.Text = "POP3";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(10, 58);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "Incoming server:";
            // 
            // txtserver
            // 
            this.txtserver.Location = new System.Drawing.Point(110, 55);
            this.txtserver.Name = "txtserver";
            this.txtserver.Size = new System.Drawing.Size(200, 20);
            // 
            // nmrimap
            // 
            this.nmrimap.Location = new System.Drawing.Point(320, 55);
            this.nmrimap.Name = "nmrimap";
            this.nmrimap.Size = new System.Drawing.Size(70, 20);
            this.nmrimap.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // cboxImap
            // 
            this.cboxImap.Location = new System.Drawing.Point(400, 55);
            this.cboxImap.Name = "cboxImap";
            this.cboxImap.Size = new System.Drawing.Size(60, 20);
            this.cboxImap.Text = "SSL";
            // 
            // lblSmtp
            // 
            this.lblSmtp.AutoSize = true;
            this.lblSmtp.Location = new System.Drawing.Point(10, 93);
            this.lblSmtp.Name = "lblSmtp";
            this.lblSmtp.Text = "SMTP server:";
            // 
            // txtsmtpServer
            // 
            this.txtsmtpServer.Location = new System.Drawing.Point(110, 90);
            this.txtsmtpServer.Name = "txtsmtpServer";
            this.txtsmtpServer.Size = new System.Drawing.Size(200, 20);
            // 
            // nmrSmtp
            // 
            this.nmrSmtp.Location = new System.Drawing.Point(320, 90);
            this.nmrSmtp.Name = "nmrSmtp";
            this.nmrSmtp.Size = new System.Drawing.Size(70, 20);
            this.nmrSmtp.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // cboxSmtp
            // 
            this.cboxSmtp.Location = new System.Drawing.Point(400, 90);
            this.cboxSmtp.Name = "cboxSmtp";
            this.cboxSmtp.Size = new System.Drawing.Size(60, 20);
            this.cboxSmtp.Text = "SSL";
            // 
            // lblReceived
            // 
            this.lblReceived.AutoSize = true;
            this.lblReceived.Location = new System.Drawing.Point(10, 128);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Text = "Keyword:";
            // 
            // cmbReceived
            // 
            this.cmbReceived.Location = new System.Drawing.Point(110, 125);
            this.cmbReceived.Name = "cmbReceived";
            this.cmbReceived.Size = new System.Drawing.Size(200, 21);
            this.cmbReceived.SelectedIndexChanged += new System.EventHandler(this.cmbReceived_SelectedIndexChanged);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(330, 128);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Reply subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(420, 125);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(300, 20);
            // 
            // lblReply
            // 
            this.lblReply.AutoSize = true;
            this.lblReply.Location = new System.Drawing.Point(10, 163);
            this.lblReply.Name = "lblReply";
            this.lblReply.Text = "Reply text:";
            // 
            // txtReplyMsg
            // 
            this.txtReplyMsg.Location = new System.Drawing.Point(110, 160);
            this.txtReplyMsg.Name = "txtReplyMsg";
            this.txtReplyMsg.Size = new System.Drawing.Size(610, 60);
            this.txtReplyMsg.Multiline = true;
            // 
            // cboxArrived
            // 
            this.cboxArrived.Location = new System.Drawing.Point(10, 233);
            this.cboxArrived.Name = "cboxArrived";
            this.cboxArrived.Size = new System.Drawing.Size(110, 20);
            this.cboxArrived.Text = "From arrival";
            this.cboxArrived.Checked = true;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(130, 236);
            this.lblStart.Name = "lblStart";
            this.lblStart.Text = "From:";
            // 
            // DtpStart
            // 
            this.DtpStart.Location = new System.Drawing.Point(170, 233);
            this.DtpStart.Name = "DtpStart";
            this.DtpStart.Size = new System.Drawing.Size(150, 20);
            this.DtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(330, 236);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Text = "To:";
            // 
            // DtpEnd
            // 
            this.DtpEnd.Location = new System.Drawing.Point(360, 233);
            this.DtpEnd.Name = "DtpEnd";
            this.DtpEnd.Size = new System.Drawing.Size(150, 20);
            this.DtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // cboxStart
            // 
            this.cboxStart.Location = new System.Drawing.Point(530, 233);
            this.cboxStart.Name = "cboxStart";
            this.cboxStart.Size = new System.Drawing.Size(60, 20);
            this.cboxStart.Text = "On";
            this.cboxStart.Checked = true;
            // 
            // grpMatch
            // 
            this.grpMatch.Controls.Add(this.rtbsubject);
            this.grpMatch.Controls.Add(this.rtbContent);
            this.grpMatch.Controls.Add(this.rtbBoth);
            this.grpMatch.Location = new System.Drawing.Point(10, 265);
            this.grpMatch.Name = "grpMatch";
            this.grpMatch.Size = new System.Drawing.Size(330, 75);
            this.grpMatch.Text = "Keyword in";
            // 
            // rtbsubject
            // 
            this.rtbsubject.Location = new System.Drawing.Point(10, 20);
            this.rtbsubject.Name = "rtbsubject";
            this.rtbsubject.Size = new System.Drawing.Size(90, 20);
            this.rtbsubject.Text = "Subject";
            this.rtbsubject.Checked = true;
            // 
            // rtbContent
            // 
            this.rtbContent.Location = new System.Drawing.Point(110, 20);
            this.rtbContent.Name = "rtbContent";
            this.rtbContent.Size = new System.Drawing.Size(90, 20);
            this.rtbContent.Text = "Body";
            // 
            // rtbBoth
            // 
            this.rtbBoth.Location = new System.Drawing.Point(210, 20);
            this.rtbBoth.Name = "rtbBoth";
            this.rtbBoth.Size = new System.Drawing.Size(90, 20);
            this.rtbBoth.Text = "Both";
            // 
            // grpAction
            // 
            this.grpAction.Controls.Add(this.rtbreply);
            this.grpAction.Controls.Add(this.rtbForward);
            this.grpAction.Controls.Add(this.txtToaddress);
            this.grpAction.Controls.Add(this.rtbBlocked);
            this.grpAction.Controls.Add(this.btnSave);
            this.grpAction.Location = new System.Drawing.Point(350, 265);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new System.Drawing.Size(420, 75);
            this.grpAction.Text = "Action";
            // 
            // rtbreply
            // 
            this.rtbreply.Location = new System.Drawing.Point(10, 20);
            this.rtbreply.Name = "rtbreply";
            this.rtbreply.Size = new System.Drawing.Size(70, 20);
            this.rtbreply.Text = "Reply";
            this.rtbreply.Checked = true;
            // 
            // rtbForward
            // 
            this.rtbForward.Location = new System.Drawing.Point(85, 20);
            this.rtbForward.Name = "rtbForward";
            this.rtbForward.Size = new System.Drawing.Size(90, 20);
            this.rtbForward.Text = "Forward to";
            // 
            // txtToaddress
            // 
            this.txtToaddress.Location = new System.Drawing.Point(180, 20);
            this.txtToaddress.Name = "txtToaddress";
            this.txtToaddress.Size = new System.Drawing.Size(230, 20);
            // 
            // rtbBlocked
            // 
            this.rtbBlocked.Location = new System.Drawing.Point(10, 45);
            this.rtbBlocked.Name = "rtbBlocked";
            this.rtbBlocked.Size = new System.Drawing.Size(110, 20);
            this.rtbBlocked.Text = "Block sender";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(310, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.Text = "Save action";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 350);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(120, 350);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(230, 350);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(340, 350);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(100, 23);
            this.btnDeleteAll.Text = "Delete all";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnOnAll
            // 
            this.btnOnAll.Location = new System.Drawing.Point(450, 350);
            this.btnOnAll.Name = "btnOnAll";
            this.btnOnAll.Size = new System.Drawing.Size(100, 23);
            this.btnOnAll.Text = "All on";
            this.btnOnAll.Click += new System.EventHandler(this.btnOnAll_Click);
            // 
            // btnOffAll
            // 
            this.btnOffAll.Location = new System.Drawing.Point(560, 350);
            this.btnOffAll.Name = "btnOffAll";
            this.btnOffAll.Size = new System.Drawing.Size(100, 23);
            this.btnOffAll.Text = "All off";
            this.btnOffAll.Click += new System.EventHandler(this.btnOffAll_Click);
            // 
            // dgvAutoreply
            // 
            this.dgvAutoreply.Location = new System.Drawing.Point(10, 385);
            this.dgvAutoreply.Name = "dgvAutoreply";
            this.dgvAutoreply.Size = new System.Drawing.Size(760, 200);
            this.dgvAutoreply.AllowUserToAddRows = false;
            this.dgvAutoreply.ReadOnly = true;
            // 
            // frmAutoReply
            // 
            this.ClientSize = new System.Drawing.Size(804, 620);
            this.Controls.Add(this.grpAutoReply);
            this.Name = "frmAutoReply";
            this.Text = "Auto-reply";
            this.Load += new System.EventHandler(this.frmAutoReply_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nmrimap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSmtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoreply)).EndInit();
            this.pnlServer.ResumeLayout(false);
            this.pnlServer.PerformLayout();
            this.grpMatch.ResumeLayout(false);
            this.grpMatch.PerformLayout();
            this.grpAction.ResumeLayout(false);
            this.grpAction.PerformLayout();
            this.grpAutoReply.ResumeLayout(false);
            this.grpAutoReply.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpAutoReply;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.ComboBox CmbUserId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Panel pnlServer;
        private System.Windows.Forms.RadioButton rtbImap;
        private System.Windows.Forms.RadioButton rtbPop;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtserver;
        private System.Windows.Forms.NumericUpDown nmrimap;
        private System.Windows.Forms.CheckBox cboxImap;
        private System.Windows.Forms.Label lblSmtp;
        private System.Windows.Forms.TextBox txtsmtpServer;
        private System.Windows.Forms.NumericUpDown nmrSmtp;
        private System.Windows.Forms.CheckBox cboxSmtp;
        private System.Windows.Forms.Label lblReceived;
        private System.Windows.Forms.ComboBox cmbReceived;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblReply;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtReplyMsg;
        private System.Windows.Forms.CheckBox cboxArrived;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker DtpStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker DtpEnd;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cboxStart;
        private System.Windows.Forms.GroupBox grpMatch;
        private System.Windows.Forms.RadioButton rtbsubject;
        private System.Windows.Forms.RadioButton rtbContent;
        private System.Windows.Forms.RadioButton rtbBoth;
        private System.Windows.Forms.GroupBox grpAction;
        private System.Windows.Forms.RadioButton rtbreply;
        private System.Windows.Forms.RadioButton rtbForward;
        private System.Windows.Forms.TextBox txtToaddress;
        private System.Windows.Forms.RadioButton rtbBlocked;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnOnAll;
        private System.Windows.Forms.Button btnOffAll;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgvAutoreply;
    }
}
