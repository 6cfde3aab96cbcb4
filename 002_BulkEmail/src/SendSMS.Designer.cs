namespace BulkEmail
{
    partial class SendSMS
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
            this.mnsSendSMS = new System.Windows.Forms.MenuStrip();
            this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrwait = new System.Windows.Forms.Timer(this.components);
            this.pnlSendSMS = new System.Windows.Forms.Panel();
            this.group = new System.Windows.Forms.GroupBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtpopserver = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtpopport = new System.Windows.Forms.TextBox();
            this.pnlProtocol = new System.Windows.Forms.Panel();
            this.rdbImap = new System.Windows.Forms.RadioButton();
            this.rdbPop = new System.Windows.Forms.RadioButton();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txtfilterfrom = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.rdbtFromSubject = new System.Windows.Forms.RadioButton();
            this.rdbFullMsg = new System.Windows.Forms.RadioButton();
            this.rdbUserOption = new System.Windows.Forms.RadioButton();
            this.txtUserOption = new System.Windows.Forms.TextBox();
            this.lblUserCell = new System.Windows.Forms.Label();
            this.txtUserCell = new System.Windows.Forms.TextBox();
            this.btnAddMobile = new System.Windows.Forms.Button();
            this.btnAlert = new System.Windows.Forms.Button();
            this.lblAccounts = new System.Windows.Forms.Label();
            this.lstaddmailid = new System.Windows.Forms.ListBox();
            this.lblNumbers = new System.Windows.Forms.Label();
            this.lstaddmobileno = new System.Windows.Forms.ListBox();
            this.LlblremoveID = new System.Windows.Forms.LinkLabel();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvEmail = new System.Windows.Forms.DataGridView();
            this.ServerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PortNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Options = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Values = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FilterId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsImap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsPop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblModemPort = new System.Windows.Forms.Label();
            this.txtportno = new System.Windows.Forms.TextBox();
            this.Cmd_Edit = new System.Windows.Forms.Button();
            this.btnok = new System.Windows.Forms.Button();
            this.pnlSendSMS.SuspendLayout();
            this.group.SuspendLayout();
            this.pnlProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmail)).BeginInit();
            this.mnsSendSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnsSendSMS
            // 
            this.mnsSendSMS.AllowMerge = false;
            this.mnsSendSMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEdit,
            this.tsmShow});
            this.mnsSendSMS.Name = "mnsSendSMS";
            // 
            // tsmEdit
            // 
            this.tsmEdit.Name = "tsmEdit";
            this.tsmEdit.Text = "&Edit";
            this.tsmEdit.Click += new System.EventHandler(this.tsmEdit_Click);
            // 
            // tsmShow
            // 
            this.tsmShow.Name = "tsmShow";
            this.tsmShow.Text = "&Show";
            this.tsmShow.Click += new System.EventHandler(this.tsmShow_Click);
            // 
            // pnlSendSMS
            // 
            this.pnlSendSMS.Controls.Add(this.group);
            this.pnlSendSMS.Controls.Add(this.dgvEmail);
            this.pnlSendSMS.Controls.Add(this.lblModemPort);
            this.pnlSendSMS.Controls.Add(this.txtportno);
            this.pnlSendSMS.Controls.Add(this.Cmd_Edit);
            this.pnlSendSMS.Controls.Add(this.btnok);
            this.pnlSendSMS.Location = new System.Drawing.Point(10, 30);
            this.pnlSendSMS.Size = new System.Drawing.Size(870, 500);
            this.pnlSendSMS.Name = "pnlSendSMS";
            this.pnlSendSMS.BackColor = System.Drawing.Color.Transparent;
            // 
            // group
            // 
            this.group.Location = new System.Drawing.Point(0, 0);
            this.group.Size = new System.Drawing.Size(870, 215);
            this.group.Text = "Mail account";
            this.group.Controls.Add(this.lblServer);
            this.group.Controls.Add(this.txtpopserver);
            this.group.Controls.Add(this.lblPort);
            this.group.Controls.Add(this.txtpopport);
            this.group.Controls.Add(this.pnlProtocol);
            this.group.Controls.Add(this.lblFilter);
            this.group.Controls.Add(this.txtfilterfrom);
            this.group.Controls.Add(this.lblUserName);
            this.group.Controls.Add(this.txtUserName);
            this.group.Controls.Add(this.lblPassword);
            this.group.Controls.Add(this.txtUserPassword);
            this.group.Controls.Add(this.rdbtFromSubject);
            this.group.Controls.Add(this.rdbFullMsg);
            this.group.Controls.Add(this.rdbUserOption);
            this.group.Controls.Add(this.txtUserOption);
            this.group.Controls.Add(this.lblUserCell);
            this.group.Controls.Add(this.txtUserCell);
            this.group.Controls.Add(this.btnAddMobile);
            this.group.Controls.Add(this.btnAlert);
            this.group.Controls.Add(this.lblAccounts);
            this.group.Controls.Add(this.lstaddmailid);
            this.group.Controls.Add(this.lblNumbers);
            this.group.Controls.Add(this.lstaddmobileno);
            this.group.Controls.Add(this.LlblremoveID);
            this.group.Controls.Add(this.btnSave);
            this.group.Name = "group";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(10, 25);
            this.lblServer.Text = "Mail server:";
            this.lblServer.Name = "lblServer";
            // 
            // txtpopserver
            // 
            this.txtpopserver.Location = new System.Drawing.Point(100, 22);
            this.txtpopserver.Size = new System.Drawing.Size(150, 20);
            this.txtpopserver.Name = "txtpopserver";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(265, 25);
            this.lblPort.Text = "Port:";
            this.lblPort.Name = "lblPort";
            // 
            // txtpopport
            // 
            this.txtpopport.Location = new System.Drawing.Point(300, 22);
            this.txtpopport.Size = new System.Drawing.Size(60, 20);
            this.txtpopport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtpopport.Name = "txtpopport";
            // 
            // pnlProtocol
            // 
            this.pnlProtocol.Location = new System.Drawing.Point(375, 20);
            this.pnlProtocol.Size = new System.Drawing.Size(140, 24);
            this.pnlProtocol.Controls.Add(this.rdbImap);
            this.pnlProtocol.Controls.Add(this.rdbPop);
            this.pnlProtocol.Name = "pnlProtocol";
            // 
            // rdbImap
            // 
            this.rdbImap.Location = new System.Drawing.Point(0, 2);
            this.rdbImap.Size = new System.Drawing.Size(60, 20);
            this.rdbImap.Text = "IMAP";
            this.rdbImap.Checked = true;
            this.rdbImap.Name = "rdbImap";
            // 
            // rdbPop
            // 
            this.rdbPop.Location = new System.Drawing.Point(65, 2);
            this.rdbPop.Size = new System.Drawing.Size(70, 20);
            this.rdbPop.Text = "POP3";
            this.rdbPop.Name = "rdbPop";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(530, 25);
            this.lblFilter.Text = "Only from:";
            this.lblFilter.Name = "lblFilter";
            // 
            // txtfilterfrom
            // 
            this.txtfilterfrom.Location = new System.Drawing.Point(600, 22);
            this.txtfilterfrom.Size = new System.Drawing.Size(250, 20);
            this.txtfilterfrom.Name = "txtfilterfrom";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 55);
            this.lblUserName.Text = "User name:";
            this.lblUserName.Name = "lblUserName";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(100, 52);
            this.txtUserName.Size = new System.Drawing.Size(150, 20);
            this.txtUserName.Name = "txtUserName";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(265, 55);
            this.lblPassword.Text = "Password:";
            this.lblPassword.Name = "lblPassword";
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.Location = new System.Drawing.Point(330, 52);
            this.txtUserPassword.Size = new System.Drawing.Size(150, 20);
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Name = "txtUserPassword";
            // 
            // rdbtFromSubject
            // 
            this.rdbtFromSubject.AutoSize = true;
            this.rdbtFromSubject.Location = new System.Drawing.Point(10, 82);
            this.rdbtFromSubject.Text = "Sender and subject";
            this.rdbtFromSubject.Name = "rdbtFromSubject";
            // 
            // rdbFullMsg
            // 
            this.rdbFullMsg.AutoSize = true;
            this.rdbFullMsg.Location = new System.Drawing.Point(160, 82);
            this.rdbFullMsg.Text = "Full message";
            this.rdbFullMsg.Name = "rdbFullMsg";
            // 
            // rdbUserOption
            // 
            this.rdbUserOption.AutoSize = true;
            this.rdbUserOption.Location = new System.Drawing.Point(280, 82);
            this.rdbUserOption.Text = "First characters:";
            this.rdbUserOption.Name = "rdbUserOption";
            // 
            // txtUserOption
            // 
            this.txtUserOption.Location = new System.Drawing.Point(400, 81);
            this.txtUserOption.Size = new System.Drawing.Size(50, 20);
            this.txtUserOption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtUserOption.Name = "txtUserOption";
            // 
            // lblUserCell
            // 
            this.lblUserCell.AutoSize = true;
            this.lblUserCell.Location = new System.Drawing.Point(10, 115);
            this.lblUserCell.Text = "Mobile no:";
            this.lblUserCell.Name = "lblUserCell";
            // 
            // txtUserCell
            // 
            this.txtUserCell.Location = new System.Drawing.Point(100, 112);
            this.txtUserCell.Size = new System.Drawing.Size(150, 20);
            this.txtUserCell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Number_KeyPress);
            this.txtUserCell.Name = "txtUserCell";
            // 
            // btnAddMobile
            // 
            this.btnAddMobile.Location = new System.Drawing.Point(260, 111);
            this.btnAddMobile.Size = new System.Drawing.Size(90, 23);
            this.btnAddMobile.Text = "Add mobile";
            this.btnAddMobile.Click += new System.EventHandler(this.btnAddMobile_Click);
            this.btnAddMobile.Name = "btnAddMobile";
            // 
            // btnAlert
            // 
            this.btnAlert.Location = new System.Drawing.Point(360, 111);
            this.btnAlert.Size = new System.Drawing.Size(100, 23);
            this.btnAlert.Text = "Add account";
            this.btnAlert.Click += new System.EventHandler(this.btnAlert_Click);
            this.btnAlert.Name = "btnAlert";
            // 
            // lblAccounts
            // 
            this.lblAccounts.AutoSize = true;
            this.lblAccounts.Location = new System.Drawing.Point(10, 145);
            this.lblAccounts.Text = "Accounts:";
            this.lblAccounts.Name = "lblAccounts";
            // 
            // lstaddmailid
            // 
            this.lstaddmailid.Location = new System.Drawing.Point(100, 145);
            this.lstaddmailid.Size = new System.Drawing.Size(200, 56);
            this.lstaddmailid.SelectedIndexChanged += new System.EventHandler(this.lstaddmailid_SelectedIndexChanged);
            this.lstaddmailid.Name = "lstaddmailid";
            // 
            // lblNumbers
            // 
            this.lblNumbers.AutoSize = true;
            this.lblNumbers.Location = new System.Drawing.Point(320, 145);
            this.lblNumbers.Text = "Numbers:";
            this.lblNumbers.Name = "lblNumbers";
            // 
            // lstaddmobileno
            // 
            this.lstaddmobileno.Location = new System.Drawing.Point(390, 145);
            this.lstaddmobileno.Size = new System.Drawing.Size(150, 56);
            this.lstaddmobileno.Name = "lstaddmobileno";
            // 
            // LlblremoveID
            // 
            this.LlblremoveID.AutoSize = true;
            this.LlblremoveID.Location = new System.Drawing.Point(550, 148);
            this.LlblremoveID.Text = "Remove";
            this.LlblremoveID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlblremoveID_LinkClicked);
            this.LlblremoveID.Name = "LlblremoveID";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(550, 175);
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Name = "btnSave";
            // 
            // dgvEmail
            // 
            this.dgvEmail.AllowUserToAddRows = false;
            this.dgvEmail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ServerName,
            this.PortNumber,
            this.UserName,
            this.Options,
            this.Values,
            this.FilterId,
            this.IsImap,
            this.IsPop,
            this.Mobile1,
            this.Mobile2,
            this.Mobile3,
            this.Mobile4});
            this.dgvEmail.Location = new System.Drawing.Point(0, 225);
            this.dgvEmail.Size = new System.Drawing.Size(870, 230);
            this.dgvEmail.Name = "dgvEmail";
            // 
            // ServerName
            // 
            this.ServerName.HeaderText = "Server";
            this.ServerName.Name = "ServerName";
            this.ServerName.Width = 70;
            // 
            // PortNumber
            // 
            this.PortNumber.HeaderText = "Port";
            this.PortNumber.Name = "PortNumber";
            this.PortNumber.Width = 70;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "User name";
            this.UserName.Name = "UserName";
            this.UserName.Width = 70;
            // 
            // Options
            // 
            this.Options.HeaderText = "Option";
            this.Options.Name = "Options";
            this.Options.Width = 70;
            // 
            // Values
            // 
            this.Values.HeaderText = "Characters";
            this.Values.Name = "Values";
            this.Values.Width = 70;
            // 
            // FilterId
            // 
            this.FilterId.HeaderText = "Only from";
            this.FilterId.Name = "FilterId";
            this.FilterId.Width = 70;
            // 
            // IsImap
            // 
            this.IsImap.HeaderText = "IMAP";
            this.IsImap.Name = "IsImap";
            this.IsImap.Width = 70;
            // 
            // IsPop
            // 
            this.IsPop.HeaderText = "POP3";
            this.IsPop.Name = "IsPop";
            this.IsPop.Width = 70;
            // 
            // Mobile1
            // 
            this.Mobile1.HeaderText = "Mobile 1";
            this.Mobile1.Name = "Mobile1";
            this.Mobile1.Width = 70;
            // 
            // Mobile2
            // 
            this.Mobile2.HeaderText = "Mobile 2";
            this.Mobile2.Name = "Mobile2";
            this.Mobile2.Width = 70;
            // 
            // Mobile3
            // 
            this.Mobile3.HeaderText = "Mobile 3";
            this.Mobile3.Name = "Mobile3";
            this.Mobile3.Width = 70;
            // 
            // Mobile4
            // 
            this.Mobile4.HeaderText = "Mobile 4";
            this.Mobile4.Name = "Mobile4";
            this.Mobile4.Width = 70;
            // 
            // lblModemPort
            // 
            this.lblModemPort.AutoSize = true;
            this.lblModemPort.Location = new System.Drawing.Point(0, 468);
            this.lblModemPort.Text = "Modem port:";
            this.lblModemPort.Name = "lblModemPort";
            // 
            // txtportno
            // 
            this.txtportno.Location = new System.Drawing.Point(90, 465);
            this.txtportno.Size = new System.Drawing.Size(120, 20);
            this.txtportno.Name = "txtportno";
            // 
            // Cmd_Edit
            // 
            this.Cmd_Edit.Location = new System.Drawing.Point(220, 464);
            this.Cmd_Edit.Size = new System.Drawing.Size(75, 23);
            this.Cmd_Edit.Text = "Edit";
            this.Cmd_Edit.Click += new System.EventHandler(this.tsmEdit_Click);
            this.Cmd_Edit.Name = "Cmd_Edit";
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(795, 464);
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.Text = "OK";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            this.btnok.Name = "btnok";
            // 
            // tmrwait
            // 
            this.tmrwait.Tick += new System.EventHandler(this.tmrwait_Tick);
            // 
            // SendSMS
            // 
            this.ClientSize = new System.Drawing.Size(890, 540);
            this.Controls.Add(this.pnlSendSMS);
            this.Controls.Add(this.mnsSendSMS);
            this.Name = "SendSMS";
            this.Text = "Mail to SMS alert";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendSMS_FormClosing);
            this.Load += new System.EventHandler(this.SendSMS_Load);
            this.pnlSendSMS.ResumeLayout(false);
            this.pnlSendSMS.PerformLayout();
            this.group.ResumeLayout(false);
            this.group.PerformLayout();
            this.pnlProtocol.ResumeLayout(false);
            this.pnlProtocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmail)).EndInit();
            this.mnsSendSMS.ResumeLayout(false);
            this.mnsSendSMS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mnsSendSMS;
        private System.Windows.Forms.ToolStripMenuItem tsmEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmShow;
        private System.Windows.Forms.Timer tmrwait;
        private System.Windows.Forms.Panel pnlSendSMS;
        private System.Windows.Forms.GroupBox group;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtpopserver;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtpopport;
        private System.Windows.Forms.Panel pnlProtocol;
        private System.Windows.Forms.RadioButton rdbImap;
        private System.Windows.Forms.RadioButton rdbPop;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtfilterfrom;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUserPassword;
        private System.Windows.Forms.RadioButton rdbtFromSubject;
        private System.Windows.Forms.RadioButton rdbFullMsg;
        private System.Windows.Forms.RadioButton rdbUserOption;
        private System.Windows.Forms.TextBox txtUserOption;
        private System.Windows.Forms.Label lblUserCell;
        private System.Windows.Forms.TextBox txtUserCell;
        private System.Windows.Forms.Button btnAddMobile;
        private System.Windows.Forms.Button btnAlert;
        private System.Windows.Forms.Label lblAccounts;
        private System.Windows.Forms.ListBox lstaddmailid;
        private System.Windows.Forms.Label lblNumbers;
        private System.Windows.Forms.ListBox lstaddmobileno;
        private System.Windows.Forms.LinkLabel LlblremoveID;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PortNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Options;
        private System.Windows.Forms.DataGridViewTextBoxColumn Values;
        private System.Windows.Forms.DataGridViewTextBoxColumn FilterId;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsImap;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsPop;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile4;
        private System.Windows.Forms.Label lblModemPort;
        private System.Windows.Forms.TextBox txtportno;
        private System.Windows.Forms.Button Cmd_Edit;
        private System.Windows.Forms.Button btnok;
    }
}
