namespace BulkEmail
{
    partial class frmSiteReports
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
            this.grpReport = new System.Windows.Forms.GroupBox();
            this.rtbAll = new System.Windows.Forms.RadioButton();
            this.rtbdate = new System.Windows.Forms.RadioButton();
            this.rtbFrom = new System.Windows.Forms.RadioButton();
            this.rtbBoth = new System.Windows.Forms.RadioButton();
            this.rtbToAddress = new System.Windows.Forms.RadioButton();
            this.lblFrom = new System.Windows.Forms.Label();
            this.CmbFrom = new System.Windows.Forms.ComboBox();
            this.lblToAddress = new System.Windows.Forms.Label();
            this.txtToAddress = new System.Windows.Forms.TextBox();
            this.lblDates = new System.Windows.Forms.Label();
            this.DtFrom = new System.Windows.Forms.DateTimePicker();
            this.DtTo = new System.Windows.Forms.DateTimePicker();
            this.btnBlocked = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.dgvReport = new System.Windows.Forms.DataGridView();
            this.grpReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.SuspendLayout();
            // 
            // grpReport
            // 
            this.grpReport.Controls.Add(this.rtbAll);
            this.grpReport.Controls.Add(this.rtbdate);
            this.grpReport.Controls.Add(this.rtbFrom);
            this.grpReport.Controls.Add(this.rtbBoth);
            this.grpReport.Controls.Add(this.rtbToAddress);
            this.grpReport.Controls.Add(this.lblFrom);
            this.grpReport.Controls.Add(this.CmbFrom);
            this.grpReport.Controls.Add(this.lblToAddress);
            this.grpReport.Controls.Add(this.txtToAddress);
            this.grpReport.Controls.Add(this.lblDates);
            this.grpReport.Controls.Add(this.DtFrom);
            this.grpReport.Controls.Add(this.DtTo);
            this.grpReport.Controls.Add(this.btnBlocked);
            this.grpReport.Controls.Add(this.btnRead);
            this.grpReport.Controls.Add(this.dgvReport);
            this.grpReport.Location = new System.Drawing.Point(12, 12);
            this.grpReport.Name = "grpReport";
            this.grpReport.Size = new System.Drawing.Size(600, 400);
            this.grpReport.Text = "Unsubscribed addresses and read receipts";
            // 
            // rtbAll
            // 
            this.rtbAll.Checked = true;
            this.rtbAll.Location = new System.Drawing.Point(10, 22);
            this.rtbAll.Name = "rtbAll";
            this.rtbAll.Size = new System.Drawing.Size(50, 20);
            this.rtbAll.Text = "All";
            // 
            // rtbdate
            // 
            this.rtbdate.Location = new System.Drawing.Point(65, 22);
            this.rtbdate.Name = "rtbdate";
            this.rtbdate.Size = new System.Drawing.Size(75, 20);
            this.rtbdate.Text = "By date";
            // 
            // rtbFrom
            // 
            this.rtbFrom.Location = new System.Drawing.Point(145, 22);
            this.rtbFrom.Name = "rtbFrom";
            this.rtbFrom.Size = new System.Drawing.Size(115, 20);
            this.rtbFrom.Text = "By from address";
            // 
            // rtbBoth
            // 
            this.rtbBoth.Location = new System.Drawing.Point(265, 22);
            this.rtbBoth.Name = "rtbBoth";
            this.rtbBoth.Size = new System.Drawing.Size(170, 20);
            this.rtbBoth.Text = "By from address and date";
            // 
            // rtbToAddress
            // 
            this.rtbToAddress.Location = new System.Drawing.Point(440, 22);
            this.rtbToAddress.Name = "rtbToAddress";
            this.rtbToAddress.Size = new System.Drawing.Size(110, 20);
            this.rtbToAddress.Text = "By to address";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(10, 52);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From address:";
            // 
            // CmbFrom
            // 
            this.CmbFrom.Location = new System.Drawing.Point(100, 49);
            this.CmbFrom.Name = "CmbFrom";
            this.CmbFrom.Size = new System.Drawing.Size(180, 21);
            // 
            // lblToAddress
            // 
            this.lblToAddress.AutoSize = true;
            this.lblToAddress.Location = new System.Drawing.Point(300, 52);
            this.lblToAddress.Name = "lblToAddress";
            this.lblToAddress.Text = "To address:";
            // 
            // txtToAddress
            // 
            this.txtToAddress.Location = new System.Drawing.Point(380, 49);
            this.txtToAddress.Name = "txtToAddress";
            this.txtToAddress.Size = new System.Drawing.Size(200, 20);
            // 
            // lblDates
            // 
            this.lblDates.AutoSize = true;
            this.lblDates.Location = new System.Drawing.Point(10, 82);
            this.lblDates.Name = "lblDates";
            this.lblDates.Text = "From / to date:";
            // 
            // DtFrom
            // 
            this.DtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtFrom.Location = new System.Drawing.Point(100, 79);
            this.DtFrom.Name = "DtFrom";
            this.DtFrom.Size = new System.Drawing.Size(100, 20);
            // 
            // DtTo
            // 
            this.DtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtTo.Location = new System.Drawing.Point(210, 79);
            this.DtTo.Name = "DtTo";
            this.DtTo.Size = new System.Drawing.Size(100, 20);
            // 
            // btnBlocked
            // 
            this.btnBlocked.Location = new System.Drawing.Point(380, 77);
            this.btnBlocked.Name = "btnBlocked";
            this.btnBlocked.Size = new System.Drawing.Size(100, 23);
            this.btnBlocked.Text = "Unsubscribed";
            this.btnBlocked.Click += new System.EventHandler(this.btnBlocked_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(480, 77);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(100, 23);
            this.btnRead.Text = "Read receipts";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.Location = new System.Drawing.Point(10, 110);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.Size = new System.Drawing.Size(580, 280);
            // 
            // frmSiteReports
            // 
            this.ClientSize = new System.Drawing.Size(624, 424);
            this.Controls.Add(this.grpReport);
            this.Name = "frmSiteReports";
            this.Text = "Web SMS reports";
            this.grpReport.ResumeLayout(false);
            this.grpReport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpReport;
        private System.Windows.Forms.RadioButton rtbAll;
        private System.Windows.Forms.RadioButton rtbdate;
        private System.Windows.Forms.RadioButton rtbFrom;
        private System.Windows.Forms.RadioButton rtbBoth;
        private System.Windows.Forms.RadioButton rtbToAddress;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.ComboBox CmbFrom;
        private System.Windows.Forms.Label lblToAddress;
        private System.Windows.Forms.TextBox txtToAddress;
        private System.Windows.Forms.Label lblDates;
        private System.Windows.Forms.DateTimePicker DtFrom;
        private System.Windows.Forms.DateTimePicker DtTo;
        private System.Windows.Forms.Button btnBlocked;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.DataGridView dgvReport;
    }
}
