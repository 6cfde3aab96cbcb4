namespace BulkEmail
{
    partial class frmReports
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
            this.grpReports = new System.Windows.Forms.GroupBox();
            this.rdbMailReport = new System.Windows.Forms.RadioButton();
            this.rdbSmsReport = new System.Windows.Forms.RadioButton();
            this.rdbLog = new System.Windows.Forms.RadioButton();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.chkAllDates = new System.Windows.Forms.CheckBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.dgvLogDetails = new System.Windows.Forms.DataGridView();
            this.btnView = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.grpReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpReports
            // 
            this.grpReports.Controls.Add(this.rdbMailReport);
            this.grpReports.Controls.Add(this.rdbSmsReport);
            this.grpReports.Controls.Add(this.rdbLog);
            this.grpReports.Controls.Add(this.lblFrom);
            this.grpReports.Controls.Add(this.dtpFrom);
            this.grpReports.Controls.Add(this.lblTo);
            this.grpReports.Controls.Add(this.dtpTo);
            this.grpReports.Controls.Add(this.chkAllDates);
            this.grpReports.Controls.Add(this.lblStatus);
            this.grpReports.Controls.Add(this.cmbStatus);
            this.grpReports.Controls.Add(this.dgvLogDetails);
            this.grpReports.Controls.Add(this.btnView);
            this.grpReports.Controls.Add(this.btnDelete);
            this.grpReports.Controls.Add(this.btnPrint);
            this.grpReports.Location = new System.Drawing.Point(12, 12);
            this.grpReports.Name = "grpReports";
            this.grpReports.Size = new System.Drawing.Size(690, 420);
            this.grpReports.Text = "Reports";
            // 
            // rdbMailReport
            // 
            this.rdbMailReport.AutoSize = true;
            this.rdbMailReport.Location = new System.Drawing.Point(10, 20);
            this.rdbMailReport.Name = "rdbMailReport";
            this.rdbMailReport.Text = "Mail report";
            // 
            // rdbSmsReport
            // 
            this.rdbSmsReport.AutoSize = true;
            this.rdbSmsReport.Location = new System.Drawing.Point(120, 20);
            this.rdbSmsReport.Name = "rdbSmsReport";
            this.rdbSmsReport.Text = "SMS report";
            // 
            // rdbLog
            // 
            this.rdbLog.AutoSize = true;
            this.rdbLog.Location = new System.Drawing.Point(230, 20);
            this.rdbLog.Name = "rdbLog";
            this.rdbLog.Text = "Activity log";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(10, 51);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(50, 48);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(100, 20);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(160, 51);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To:";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(185, 48);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(100, 20);
            // 
            // chkAllDates
            // 
            this.chkAllDates.AutoSize = true;
            this.chkAllDates.Location = new System.Drawing.Point(300, 50);
            this.chkAllDates.Name = "chkAllDates";
            this.chkAllDates.Text = "All dates";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(390, 51);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status:";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Items.AddRange(new object[] {
            "Sent",
            "Failed"});
            this.cmbStatus.Location = new System.Drawing.Point(440, 48);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(80, 21);
            // 
            // dgvLogDetails
            // 
            this.dgvLogDetails.AllowUserToAddRows = false;
            this.dgvLogDetails.Location = new System.Drawing.Point(10, 78);
            this.dgvLogDetails.Name = "dgvLogDetails";
            this.dgvLogDetails.ReadOnly = true;
            this.dgvLogDetails.Size = new System.Drawing.Size(670, 300);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(443, 386);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(524, 386);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(605, 386);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // frmReports
            // 
            this.ClientSize = new System.Drawing.Size(714, 444);
            this.Controls.Add(this.grpReports);
            this.Name = "frmReports";
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.btnView_Click);
            this.grpReports.ResumeLayout(false);
            this.grpReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogDetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpReports;
        private System.Windows.Forms.RadioButton rdbMailReport;
        private System.Windows.Forms.RadioButton rdbSmsReport;
        private System.Windows.Forms.RadioButton rdbLog;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.CheckBox chkAllDates;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.DataGridView dgvLogDetails;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}

