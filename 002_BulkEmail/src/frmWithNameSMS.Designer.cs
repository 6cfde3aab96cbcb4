namespace BulkEmail
{
    partial class frmWithNameSMS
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
            this.grpWithName = new System.Windows.Forms.GroupBox();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.lblSenderId = new System.Windows.Forms.Label();
            this.txtSenderId = new System.Windows.Forms.TextBox();
            this.btnPoints = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.dtpSchedule = new System.Windows.Forms.DateTimePicker();
            this.btnSchedule = new System.Windows.Forms.Button();
            this.dgvBulk = new System.Windows.Forms.DataGridView();
            this.btnSendBulk = new System.Windows.Forms.Button();
            this.lblDates = new System.Windows.Forms.Label();
            this.DtFrom = new System.Windows.Forms.DateTimePicker();
            this.DtTo = new System.Windows.Forms.DateTimePicker();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnReportAll = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.dgvReport = new System.Windows.Forms.DataGridView();
            this.grpWithName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBulk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.SuspendLayout();
            // 
            // grpWithName
            // 
            this.grpWithName.Controls.Add(this.lblMobileNo);
            this.grpWithName.Controls.Add(this.txtMobileNo);
            this.grpWithName.Controls.Add(this.lblSenderId);
            this.grpWithName.Controls.Add(this.txtSenderId);
            this.grpWithName.Controls.Add(this.btnPoints);
            this.grpWithName.Controls.Add(this.lblMessage);
            this.grpWithName.Controls.Add(this.txtMessage);
            this.grpWithName.Controls.Add(this.btnSend);
            this.grpWithName.Controls.Add(this.lblSchedule);
            this.grpWithName.Controls.Add(this.dtpSchedule);
            this.grpWithName.Controls.Add(this.btnSchedule);
            this.grpWithName.Controls.Add(this.dgvBulk);
            this.grpWithName.Controls.Add(this.btnSendBulk);
            this.grpWithName.Controls.Add(this.lblDates);
            this.grpWithName.Controls.Add(this.DtFrom);
            this.grpWithName.Controls.Add(this.DtTo);
            this.grpWithName.Controls.Add(this.btnReport);
            this.grpWithName.Controls.Add(this.btnReportAll);
            this.grpWithName.Controls.Add(this.btnStatus);
            this.grpWithName.Controls.Add(this.dgvReport);
            this.grpWithName.Location = new System.Drawing.Point(12, 12);
            this.grpWithName.Name = "grpWithName";
            this.grpWithName.Size = new System.Drawing.Size(590, 435);
            this.grpWithName.Text = "With-name SMS";
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.AutoSize = true;
            this.lblMobileNo.Location = new System.Drawing.Point(10, 28);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Text = "Mobile number:";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(110, 25);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(150, 20);
            // 
            // lblSenderId
            // 
            this.lblSenderId.AutoSize = true;
            this.lblSenderId.Location = new System.Drawing.Point(280, 28);
            this.lblSenderId.Name = "lblSenderId";
            this.lblSenderId.Text = "Sender id:";
            // 
            // txtSenderId
            // 
            this.txtSenderId.Location = new System.Drawing.Point(350, 25);
            this.txtSenderId.Name = "txtSenderId";
            this.txtSenderId.Size = new System.Drawing.Size(100, 20);
            // 
            // btnPoints
            // 
            this.btnPoints.Location = new System.Drawing.Point(460, 23);
            this.btnPoints.Name = "btnPoints";
            this.btnPoints.Size = new System.Drawing.Size(110, 23);
            this.btnPoints.Text = "Points";
            this.btnPoints.Click += new System.EventHandler(this.btnPoints_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(10, 56);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(110, 53);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(340, 20);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(460, 51);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(110, 23);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Location = new System.Drawing.Point(10, 84);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Text = "Schedule at:";
            // 
            // dtpSchedule
            // 
            this.dtpSchedule.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpSchedule.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSchedule.Location = new System.Drawing.Point(110, 81);
            this.dtpSchedule.Name = "dtpSchedule";
            this.dtpSchedule.Size = new System.Drawing.Size(200, 20);
            // 
            // btnSchedule
            // 
            this.btnSchedule.Location = new System.Drawing.Point(460, 79);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(110, 23);
            this.btnSchedule.Text = "Schedule";
            this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
            // 
            // dgvBulk
            // 
            this.dgvBulk.Location = new System.Drawing.Point(10, 110);
            this.dgvBulk.Name = "dgvBulk";
            this.dgvBulk.Size = new System.Drawing.Size(440, 120);
            // 
            // btnSendBulk
            // 
            this.btnSendBulk.Location = new System.Drawing.Point(460, 110);
            this.btnSendBulk.Name = "btnSendBulk";
            this.btnSendBulk.Size = new System.Drawing.Size(110, 23);
            this.btnSendBulk.Text = "Send to all";
            this.btnSendBulk.Click += new System.EventHandler(this.btnSendBulk_Click);
            // 
            // lblDates
            // 
            this.lblDates.AutoSize = true;
            this.lblDates.Location = new System.Drawing.Point(10, 246);
            this.lblDates.Name = "lblDates";
            this.lblDates.Text = "From / to date:";
            // 
            // DtFrom
            // 
            this.DtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtFrom.Location = new System.Drawing.Point(110, 243);
            this.DtFrom.Name = "DtFrom";
            this.DtFrom.Size = new System.Drawing.Size(100, 20);
            // 
            // DtTo
            // 
            this.DtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtTo.Location = new System.Drawing.Point(220, 243);
            this.DtTo.Name = "DtTo";
            this.DtTo.Size = new System.Drawing.Size(100, 20);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(330, 241);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(80, 23);
            this.btnReport.Text = "Report";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnReportAll
            // 
            this.btnReportAll.Location = new System.Drawing.Point(415, 241);
            this.btnReportAll.Name = "btnReportAll";
            this.btnReportAll.Size = new System.Drawing.Size(80, 23);
            this.btnReportAll.Text = "All";
            this.btnReportAll.Click += new System.EventHandler(this.btnReportAll_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new System.Drawing.Point(500, 241);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(80, 23);
            this.btnStatus.Text = "Live status";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.Location = new System.Drawing.Point(10, 272);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.Size = new System.Drawing.Size(570, 150);
            // 
            // frmWithNameSMS
            // 
            this.ClientSize = new System.Drawing.Size(614, 459);
            this.Controls.Add(this.grpWithName);
            this.Name = "frmWithNameSMS";
            this.Text = "With-name SMS";
            this.grpWithName.ResumeLayout(false);
            this.grpWithName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBulk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpWithName;
        private System.Windows.Forms.Label lblMobileNo;
        private System.Windows.Forms.TextBox txtMobileNo;
        private System.Windows.Forms.Label lblSenderId;
        private System.Windows.Forms.TextBox txtSenderId;
        private System.Windows.Forms.Button btnPoints;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblSchedule;
        private System.Windows.Forms.DateTimePicker dtpSchedule;
        private System.Windows.Forms.Button btnSchedule;
        private System.Windows.Forms.DataGridView dgvBulk;
        private System.Windows.Forms.Button btnSendBulk;
        private System.Windows.Forms.Label lblDates;
        private System.Windows.Forms.DateTimePicker DtFrom;
        private System.Windows.Forms.DateTimePicker DtTo;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnReportAll;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.DataGridView dgvReport;
    }
}
