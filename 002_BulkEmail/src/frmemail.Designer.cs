namespace BulkEmail
{
    partial class frmemail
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
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.grpModem = new System.Windows.Forms.GroupBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblMake = new System.Windows.Forms.Label();
            this.cmbMake = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.lblSimPin = new System.Windows.Forms.Label();
            this.txtSimPin = new System.Windows.Forms.TextBox();
            this.lblSmscNumber = new System.Windows.Forms.Label();
            this.txtSmscNumber = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblDeviceInfo = new System.Windows.Forms.Label();
            this.grpRecipients = new System.Windows.Forms.GroupBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.dgvToMail = new System.Windows.Forms.DataGridView();
            this.Names = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobileNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBlocked = new System.Windows.Forms.Label();
            this.lstblocked = new System.Windows.Forms.ListBox();
            this.grpMessage = new System.Windows.Forms.GroupBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtsubject = new System.Windows.Forms.TextBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.rtbbody = new onlyconnect.HtmlEditor();
            this.lblAttach = new System.Windows.Forms.Label();
            this.lstattach = new System.Windows.Forms.ListBox();
            this.btnAttach = new System.Windows.Forms.Button();
            this.lblMobileMessage = new System.Windows.Forms.Label();
            this.txtMobileMessage = new System.Windows.Forms.TextBox();
            this.grpSend = new System.Windows.Forms.GroupBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.pbarEmail = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpPending = new System.Windows.Forms.GroupBox();
            this.dgvPending = new System.Windows.Forms.DataGridView();
            this.PendingEmailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PendingMobileNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnResume = new System.Windows.Forms.Button();
            this.btnClearPending = new System.Windows.Forms.Button();
            this.grpDrafts = new System.Windows.Forms.GroupBox();
            this.lblSaved = new System.Windows.Forms.Label();
            this.cmbSaved = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ofdAttach = new System.Windows.Forms.OpenFileDialog();
            this.bgwSend = new System.ComponentModel.BackgroundWorker();
            this.grpTask = new System.Windows.Forms.GroupBox();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.txtTaskName = new System.Windows.Forms.TextBox();
            this.cmbTaskType = new System.Windows.Forms.ComboBox();
            this.dtpTaskDate = new System.Windows.Forms.DateTimePicker();
            this.lblWeekday = new System.Windows.Forms.Label();
            this.cmbWeekday = new System.Windows.Forms.ComboBox();
            this.lblDayOfMonth = new System.Windows.Forms.Label();
            this.nmrDayOfMonth = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.nmrInterval = new System.Windows.Forms.NumericUpDown();
            this.btnAddTask = new System.Windows.Forms.Button();
            this.pnlEmail.SuspendLayout();
            this.grpTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDayOfMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrInterval)).BeginInit();
            this.grpModem.SuspendLayout();
            this.grpRecipients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToMail)).BeginInit();
            this.grpMessage.SuspendLayout();
            this.grpSend.SuspendLayout();
            this.grpPending.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPending)).BeginInit();
            this.grpDrafts.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEmail
            // 
            this.pnlEmail.BackColor = System.Drawing.Color.Transparent;
            this.pnlEmail.Controls.Add(this.grpModem);
            this.pnlEmail.Controls.Add(this.grpRecipients);
            this.pnlEmail.Controls.Add(this.grpMessage);
            this.pnlEmail.Controls.Add(this.grpSend);
            this.pnlEmail.Controls.Add(this.grpPending);
            this.pnlEmail.Controls.Add(this.grpDrafts);
            this.pnlEmail.Controls.Add(this.grpTask);
            this.pnlEmail.Location = new System.Drawing.Point(5, 5);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(980, 660);
            // 
            // grpModem
            // 
            this.grpModem.Controls.Add(this.lblPort);
            this.grpModem.Controls.Add(this.cmbPort);
            this.grpModem.Controls.Add(this.lblBaudRate);
            this.grpModem.Controls.Add(this.cmbBaudRate);
            this.grpModem.Controls.Add(this.lblMake);
            this.grpModem.Controls.Add(this.cmbMake);
            this.grpModem.Controls.Add(this.lblModel);
            this.grpModem.Controls.Add(this.txtModel);
            this.grpModem.Controls.Add(this.lblSimPin);
            this.grpModem.Controls.Add(this.txtSimPin);
            this.grpModem.Controls.Add(this.lblSmscNumber);
            this.grpModem.Controls.Add(this.txtSmscNumber);
            this.grpModem.Controls.Add(this.btnConnect);
            this.grpModem.Controls.Add(this.btnDisconnect);
            this.grpModem.Controls.Add(this.lblDeviceInfo);
            this.grpModem.Location = new System.Drawing.Point(5, 0);
            this.grpModem.Name = "grpModem";
            this.grpModem.Size = new System.Drawing.Size(970, 78);
            this.grpModem.Text = "GSM modem";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(10, 22);
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Port:";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(45, 18);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(150, 21);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(205, 22);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Text = "Speed:";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaudRate.Location = new System.Drawing.Point(250, 18);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(75, 21);
            this.cmbBaudRate.Text = "115200";
            // 
            // lblMake
            // 
            this.lblMake.AutoSize = true;
            this.lblMake.Location = new System.Drawing.Point(335, 22);
            this.lblMake.Name = "lblMake";
            this.lblMake.Text = "Make:";
            // 
            // cmbMake
            // 
            this.cmbMake.Items.AddRange(new object[] {
            "Wavecom",
            "Siemens",
            "SonyEricsson",
            "Nokia"});
            this.cmbMake.Location = new System.Drawing.Point(375, 18);
            this.cmbMake.Name = "cmbMake";
            this.cmbMake.Size = new System.Drawing.Size(100, 21);
            this.cmbMake.Text = "Wavecom";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(485, 22);
            this.lblModel.Name = "lblModel";
            this.lblModel.Text = "Model:";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(530, 18);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(70, 20);
            // 
            // lblSimPin
            // 
            this.lblSimPin.AutoSize = true;
            this.lblSimPin.Location = new System.Drawing.Point(610, 22);
            this.lblSimPin.Name = "lblSimPin";
            this.lblSimPin.Text = "SIM PIN:";
            // 
            // txtSimPin
            // 
            this.txtSimPin.Location = new System.Drawing.Point(665, 18);
            this.txtSimPin.Name = "txtSimPin";
            this.txtSimPin.PasswordChar = '*';
            this.txtSimPin.Size = new System.Drawing.Size(50, 20);
            // 
            // lblSmscNumber
            // 
            this.lblSmscNumber.AutoSize = true;
            this.lblSmscNumber.Location = new System.Drawing.Point(725, 22);
            this.lblSmscNumber.Name = "lblSmscNumber";
            this.lblSmscNumber.Text = "SMSC:";
            // 
            // txtSmscNumber
            // 
            this.txtSmscNumber.Location = new System.Drawing.Point(770, 18);
            this.txtSmscNumber.Name = "txtSmscNumber";
            this.txtSmscNumber.Size = new System.Drawing.Size(110, 20);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(10, 46);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 24);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(105, 46);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(90, 24);
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblDeviceInfo
            // 
            this.lblDeviceInfo.Location = new System.Drawing.Point(205, 51);
            this.lblDeviceInfo.Name = "lblDeviceInfo";
            this.lblDeviceInfo.Size = new System.Drawing.Size(755, 18);
            this.lblDeviceInfo.Text = "Not connected";
            // 
            // grpRecipients
            // 
            this.grpRecipients.Controls.Add(this.lblGroups);
            this.grpRecipients.Controls.Add(this.cmbGroups);
            this.grpRecipients.Controls.Add(this.dgvToMail);
            this.grpRecipients.Controls.Add(this.lblBlocked);
            this.grpRecipients.Controls.Add(this.lstblocked);
            this.grpRecipients.Location = new System.Drawing.Point(5, 82);
            this.grpRecipients.Name = "grpRecipients";
            this.grpRecipients.Size = new System.Drawing.Size(480, 300);
            this.grpRecipients.Text = "To";
            // 
            // lblGroups
            // 
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new System.Drawing.Point(10, 22);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Text = "Group:";
            // 
            // cmbGroups
            // 
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.Location = new System.Drawing.Point(60, 18);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(200, 21);
            this.cmbGroups.SelectionChangeCommitted += new System.EventHandler(this.cmbGroups_SelectionChangeCommitted);
            // 
            // dgvToMail
            // 
            this.dgvToMail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Names,
            this.EmailAddress,
            this.MobileNo});
            this.dgvToMail.Location = new System.Drawing.Point(10, 45);
            this.dgvToMail.Name = "dgvToMail";
            this.dgvToMail.Size = new System.Drawing.Size(460, 160);
            // 
            // Names
            // 
            this.Names.DataPropertyName = "Name";
            this.Names.HeaderText = "Name";
            this.Names.Name = "Names";
            this.Names.Width = 120;
            // 
            // EmailAddress
            // 
            this.EmailAddress.DataPropertyName = "EmailAddress";
            this.EmailAddress.HeaderText = "E-mail address";
            this.EmailAddress.Name = "EmailAddress";
            this.EmailAddress.Width = 180;
            // 
            // MobileNo
            // 
            this.MobileNo.DataPropertyName = "MobileNo";
            this.MobileNo.HeaderText = "Mobile no.";
            this.MobileNo.Name = "MobileNo";
            this.MobileNo.Width = 110;
            // 
            // lblBlocked
            // 
            this.lblBlocked.AutoSize = true;
            this.lblBlocked.Location = new System.Drawing.Point(10, 210);
            this.lblBlocked.Name = "lblBlocked";
            this.lblBlocked.Text = "Blocked addresses (not sent to):";
            // 
            // lstblocked
            // 
            this.lstblocked.Location = new System.Drawing.Point(10, 227);
            this.lstblocked.Name = "lstblocked";
            this.lstblocked.Size = new System.Drawing.Size(460, 64);
            // 
            // grpMessage
            // 
            this.grpMessage.Controls.Add(this.lblSubject);
            this.grpMessage.Controls.Add(this.txtsubject);
            this.grpMessage.Controls.Add(this.btnPreview);
            this.grpMessage.Controls.Add(this.rtbbody);
            this.grpMessage.Controls.Add(this.lblAttach);
            this.grpMessage.Controls.Add(this.lstattach);
            this.grpMessage.Controls.Add(this.btnAttach);
            this.grpMessage.Controls.Add(this.lblMobileMessage);
            this.grpMessage.Controls.Add(this.txtMobileMessage);
            this.grpMessage.Location = new System.Drawing.Point(495, 82);
            this.grpMessage.Name = "grpMessage";
            this.grpMessage.Size = new System.Drawing.Size(480, 300);
            this.grpMessage.Text = "Message ([Name], [EmailId], [Mobile] are filled in per recipient)";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(10, 22);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject:";
            // 
            // txtsubject
            // 
            this.txtsubject.Location = new System.Drawing.Point(65, 18);
            this.txtsubject.Name = "txtsubject";
            this.txtsubject.Size = new System.Drawing.Size(305, 20);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(380, 16);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(90, 24);
            this.btnPreview.Text = "Full view";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // rtbbody
            // 
            this.rtbbody.Location = new System.Drawing.Point(10, 45);
            this.rtbbody.Name = "rtbbody";
            this.rtbbody.Size = new System.Drawing.Size(460, 150);
            // 
            // lblAttach
            // 
            this.lblAttach.AutoSize = true;
            this.lblAttach.Location = new System.Drawing.Point(10, 200);
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Text = "Attachments:";
            // 
            // lstattach
            // 
            this.lstattach.Location = new System.Drawing.Point(10, 217);
            this.lstattach.Name = "lstattach";
            this.lstattach.Size = new System.Drawing.Size(360, 43);
            // 
            // btnAttach
            // 
            this.btnAttach.Location = new System.Drawing.Point(380, 217);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(90, 24);
            this.btnAttach.Text = "Attach...";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // lblMobileMessage
            // 
            this.lblMobileMessage.AutoSize = true;
            this.lblMobileMessage.Location = new System.Drawing.Point(10, 272);
            this.lblMobileMessage.Name = "lblMobileMessage";
            this.lblMobileMessage.Text = "Mobile message:";
            // 
            // txtMobileMessage
            // 
            this.txtMobileMessage.Location = new System.Drawing.Point(110, 268);
            this.txtMobileMessage.Name = "txtMobileMessage";
            this.txtMobileMessage.Size = new System.Drawing.Size(360, 20);
            // 
            // grpSend
            // 
            this.grpSend.Controls.Add(this.btnSend);
            this.grpSend.Controls.Add(this.btnClear);
            this.grpSend.Controls.Add(this.pbarEmail);
            this.grpSend.Controls.Add(this.lblStatus);
            this.grpSend.Location = new System.Drawing.Point(5, 386);
            this.grpSend.Name = "grpSend";
            this.grpSend.Size = new System.Drawing.Size(970, 55);
            this.grpSend.Text = "Send";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(10, 20);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 24);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(105, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 24);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pbarEmail
            // 
            this.pbarEmail.Location = new System.Drawing.Point(205, 22);
            this.pbarEmail.Name = "pbarEmail";
            this.pbarEmail.Size = new System.Drawing.Size(400, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(615, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(345, 18);
            // 
            // grpPending
            // 
            this.grpPending.Controls.Add(this.dgvPending);
            this.grpPending.Controls.Add(this.btnResume);
            this.grpPending.Controls.Add(this.btnClearPending);
            this.grpPending.Location = new System.Drawing.Point(5, 445);
            this.grpPending.Name = "grpPending";
            this.grpPending.Size = new System.Drawing.Size(480, 210);
            this.grpPending.Text = "Pending (not sent yet)";
            // 
            // dgvPending
            // 
            this.dgvPending.AllowUserToAddRows = false;
            this.dgvPending.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PendingEmailId,
            this.PendingMobileNo});
            this.dgvPending.Location = new System.Drawing.Point(10, 20);
            this.dgvPending.Name = "dgvPending";
            this.dgvPending.ReadOnly = true;
            this.dgvPending.Size = new System.Drawing.Size(460, 150);
            // 
            // PendingEmailId
            // 
            this.PendingEmailId.HeaderText = "EmailId";
            this.PendingEmailId.Name = "PendingEmailId";
            // 
            // PendingMobileNo
            // 
            this.PendingMobileNo.HeaderText = "MobileNo";
            this.PendingMobileNo.Name = "PendingMobileNo";
            // 
            // btnResume
            // 
            this.btnResume.Location = new System.Drawing.Point(10, 177);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(90, 24);
            this.btnResume.Text = "Resume";
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // btnClearPending
            // 
            this.btnClearPending.Location = new System.Drawing.Point(105, 177);
            this.btnClearPending.Name = "btnClearPending";
            this.btnClearPending.Size = new System.Drawing.Size(90, 24);
            this.btnClearPending.Text = "Clear pending";
            this.btnClearPending.Click += new System.EventHandler(this.btnClearPending_Click);
            // 
            // grpDrafts
            // 
            this.grpDrafts.Controls.Add(this.lblSaved);
            this.grpDrafts.Controls.Add(this.cmbSaved);
            this.grpDrafts.Controls.Add(this.btnSave);
            this.grpDrafts.Controls.Add(this.btnOpen);
            this.grpDrafts.Controls.Add(this.btnDelete);
            this.grpDrafts.Location = new System.Drawing.Point(495, 445);
            this.grpDrafts.Name = "grpDrafts";
            this.grpDrafts.Size = new System.Drawing.Size(480, 90);
            this.grpDrafts.Text = "Drafts";
            // 
            // lblSaved
            // 
            this.lblSaved.AutoSize = true;
            this.lblSaved.Location = new System.Drawing.Point(10, 24);
            this.lblSaved.Name = "lblSaved";
            this.lblSaved.Text = "Name:";
            // 
            // cmbSaved
            // 
            this.cmbSaved.Location = new System.Drawing.Point(60, 20);
            this.cmbSaved.Name = "cmbSaved";
            this.cmbSaved.Size = new System.Drawing.Size(250, 21);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 52);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 24);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(105, 52);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 24);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(200, 52);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 24);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grpTask
            // 
            this.grpTask.Controls.Add(this.lblTaskName);
            this.grpTask.Controls.Add(this.txtTaskName);
            this.grpTask.Controls.Add(this.cmbTaskType);
            this.grpTask.Controls.Add(this.dtpTaskDate);
            this.grpTask.Controls.Add(this.lblWeekday);
            this.grpTask.Controls.Add(this.cmbWeekday);
            this.grpTask.Controls.Add(this.lblDayOfMonth);
            this.grpTask.Controls.Add(this.nmrDayOfMonth);
            this.grpTask.Controls.Add(this.lblInterval);
            this.grpTask.Controls.Add(this.nmrInterval);
            this.grpTask.Controls.Add(this.btnAddTask);
            this.grpTask.Location = new System.Drawing.Point(495, 539);
            this.grpTask.Name = "grpTask";
            this.grpTask.Size = new System.Drawing.Size(480, 116);
            this.grpTask.Text = "Schedule";
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Location = new System.Drawing.Point(10, 24);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Text = "Task:";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(60, 20);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(130, 20);
            // 
            // cmbTaskType
            // 
            this.cmbTaskType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaskType.Items.AddRange(new object[] {
            "Once",
            "Minutely",
            "Hourly",
            "Daily",
            "Weekly",
            "Monthly"});
            this.cmbTaskType.Location = new System.Drawing.Point(200, 20);
            this.cmbTaskType.Name = "cmbTaskType";
            this.cmbTaskType.Size = new System.Drawing.Size(90, 21);
            // 
            // dtpTaskDate
            // 
            this.dtpTaskDate.CustomFormat = "dd MMM yyyy HH:mm";
            this.dtpTaskDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTaskDate.Location = new System.Drawing.Point(300, 20);
            this.dtpTaskDate.Name = "dtpTaskDate";
            this.dtpTaskDate.Size = new System.Drawing.Size(170, 20);
            // 
            // lblWeekday
            // 
            this.lblWeekday.AutoSize = true;
            this.lblWeekday.Location = new System.Drawing.Point(10, 54);
            this.lblWeekday.Name = "lblWeekday";
            this.lblWeekday.Text = "Weekday:";
            // 
            // cmbWeekday
            // 
            this.cmbWeekday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWeekday.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.cmbWeekday.Location = new System.Drawing.Point(70, 50);
            this.cmbWeekday.Name = "cmbWeekday";
            this.cmbWeekday.Size = new System.Drawing.Size(100, 21);
            // 
            // lblDayOfMonth
            // 
            this.lblDayOfMonth.AutoSize = true;
            this.lblDayOfMonth.Location = new System.Drawing.Point(180, 54);
            this.lblDayOfMonth.Name = "lblDayOfMonth";
            this.lblDayOfMonth.Text = "Day:";
            // 
            // nmrDayOfMonth
            // 
            this.nmrDayOfMonth.Location = new System.Drawing.Point(215, 50);
            this.nmrDayOfMonth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nmrDayOfMonth.Name = "nmrDayOfMonth";
            this.nmrDayOfMonth.Size = new System.Drawing.Size(50, 20);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(275, 54);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Interval:";
            // 
            // nmrInterval
            // 
            this.nmrInterval.Location = new System.Drawing.Point(330, 50);
            this.nmrInterval.Name = "nmrInterval";
            this.nmrInterval.Size = new System.Drawing.Size(50, 20);
            // 
            // btnAddTask
            // 
            this.btnAddTask.Location = new System.Drawing.Point(10, 82);
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Size = new System.Drawing.Size(90, 24);
            this.btnAddTask.Text = "Add task";
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // bgwSend
            // 
            this.bgwSend.WorkerReportsProgress = true;
            this.bgwSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwSend_DoWork);
            this.bgwSend.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwSend_ProgressChanged);
            this.bgwSend.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwSend_RunWorkerCompleted);
            // 
            // frmemail
            // 
            this.ClientSize = new System.Drawing.Size(990, 670);
            this.Controls.Add(this.pnlEmail);
            this.Name = "frmemail";
            this.Text = "Bulk mail";
            this.Activated += new System.EventHandler(this.frmemail_Activated);
            this.Load += new System.EventHandler(this.frmemail_Load);
            this.pnlEmail.ResumeLayout(false);
            this.grpModem.ResumeLayout(false);
            this.grpModem.PerformLayout();
            this.grpRecipients.ResumeLayout(false);
            this.grpRecipients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToMail)).EndInit();
            this.grpMessage.ResumeLayout(false);
            this.grpMessage.PerformLayout();
            this.grpSend.ResumeLayout(false);
            this.grpPending.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPending)).EndInit();
            this.grpDrafts.ResumeLayout(false);
            this.grpDrafts.PerformLayout();
            this.grpTask.ResumeLayout(false);
            this.grpTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDayOfMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrInterval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlEmail;
        private System.Windows.Forms.GroupBox grpModem;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblMake;
        private System.Windows.Forms.ComboBox cmbMake;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.Label lblSimPin;
        private System.Windows.Forms.TextBox txtSimPin;
        private System.Windows.Forms.Label lblSmscNumber;
        private System.Windows.Forms.TextBox txtSmscNumber;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Label lblDeviceInfo;
        private System.Windows.Forms.GroupBox grpRecipients;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.ComboBox cmbGroups;
        private System.Windows.Forms.DataGridView dgvToMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Names;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmailAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobileNo;
        private System.Windows.Forms.Label lblBlocked;
        private System.Windows.Forms.ListBox lstblocked;
        private System.Windows.Forms.GroupBox grpMessage;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtsubject;
        private System.Windows.Forms.Button btnPreview;
        private onlyconnect.HtmlEditor rtbbody;
        private System.Windows.Forms.Label lblAttach;
        private System.Windows.Forms.ListBox lstattach;
        private System.Windows.Forms.Button btnAttach;
        private System.Windows.Forms.Label lblMobileMessage;
        private System.Windows.Forms.TextBox txtMobileMessage;
        private System.Windows.Forms.GroupBox grpSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ProgressBar pbarEmail;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox grpPending;
        private System.Windows.Forms.DataGridView dgvPending;
        private System.Windows.Forms.DataGridViewTextBoxColumn PendingEmailId;
        private System.Windows.Forms.DataGridViewTextBoxColumn PendingMobileNo;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.Button btnClearPending;
        private System.Windows.Forms.GroupBox grpDrafts;
        private System.Windows.Forms.Label lblSaved;
        private System.Windows.Forms.ComboBox cmbSaved;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.OpenFileDialog ofdAttach;
        private System.ComponentModel.BackgroundWorker bgwSend;
        private System.Windows.Forms.GroupBox grpTask;
        private System.Windows.Forms.Label lblTaskName;
        private System.Windows.Forms.TextBox txtTaskName;
        private System.Windows.Forms.ComboBox cmbTaskType;
        private System.Windows.Forms.DateTimePicker dtpTaskDate;
        private System.Windows.Forms.Label lblWeekday;
        private System.Windows.Forms.ComboBox cmbWeekday;
        private System.Windows.Forms.Label lblDayOfMonth;
        private System.Windows.Forms.NumericUpDown nmrDayOfMonth;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown nmrInterval;
        private System.Windows.Forms.Button btnAddTask;
    }
}
