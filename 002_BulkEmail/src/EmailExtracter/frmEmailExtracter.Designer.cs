namespace BulkEmail.EmailExtracter
{
    partial class frmEmailExtracter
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
            this.grpExtracter = new System.Windows.Forms.GroupBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.chkSubLinks = new System.Windows.Forms.CheckBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnResume = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnShow = new System.Windows.Forms.Button();
            this.dgvExtracted = new System.Windows.Forms.DataGridView();
            this.lstUrl = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.grpExtracter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtracted)).BeginInit();
            this.SuspendLayout();
            // 
            // grpExtracter
            // 
            this.grpExtracter.Controls.Add(this.lblURL);
            this.grpExtracter.Controls.Add(this.txtURL);
            this.grpExtracter.Controls.Add(this.lblSearch);
            this.grpExtracter.Controls.Add(this.txtSearch);
            this.grpExtracter.Controls.Add(this.chkSubLinks);
            this.grpExtracter.Controls.Add(this.btnStart);
            this.grpExtracter.Controls.Add(this.btnStop);
            this.grpExtracter.Controls.Add(this.btnResume);
            this.grpExtracter.Controls.Add(this.lblStatus);
            this.grpExtracter.Controls.Add(this.lblCount);
            this.grpExtracter.Controls.Add(this.lblFrom);
            this.grpExtracter.Controls.Add(this.dtpFrom);
            this.grpExtracter.Controls.Add(this.lblTo);
            this.grpExtracter.Controls.Add(this.dtpTo);
            this.grpExtracter.Controls.Add(this.btnShow);
            this.grpExtracter.Controls.Add(this.dgvExtracted);
            this.grpExtracter.Controls.Add(this.lstUrl);
            this.grpExtracter.Controls.Add(this.btnRemove);
            this.grpExtracter.Controls.Add(this.btnRemoveAll);
            this.grpExtracter.Location = new System.Drawing.Point(12, 12);
            this.grpExtracter.Name = "grpExtracter";
            this.grpExtracter.Size = new System.Drawing.Size(620, 440);
            this.grpExtracter.Text = "E-mail extractor";
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Location = new System.Drawing.Point(10, 28);
            this.lblURL.Name = "lblURL";
            this.lblURL.Text = "Start URL:";
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(100, 25);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(300, 20);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(10, 56);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "or search for:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(100, 53);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 20);
            // 
            // chkSubLinks
            // 
            this.chkSubLinks.AutoSize = true;
            this.chkSubLinks.Location = new System.Drawing.Point(100, 80);
            this.chkSubLinks.Name = "chkSubLinks";
            this.chkSubLinks.Text = "Sub-links only";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(410, 23);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(95, 23);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(410, 51);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(95, 23);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnResume
            // 
            this.btnResume.Location = new System.Drawing.Point(410, 79);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(95, 23);
            this.btnResume.Text = "Resume pending";
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(10, 110);
            this.lblStatus.Name = "lblStatus";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(410, 110);
            this.lblCount.Name = "lblCount";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(10, 140);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(50, 137);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(210, 140);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To:";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(240, 137);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 20);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(410, 135);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(95, 23);
            this.btnShow.Text = "Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgvExtracted
            // 
            this.dgvExtracted.AllowUserToAddRows = false;
            this.dgvExtracted.Location = new System.Drawing.Point(10, 165);
            this.dgvExtracted.Name = "dgvExtracted";
            this.dgvExtracted.ReadOnly = true;
            this.dgvExtracted.Size = new System.Drawing.Size(395, 265);
            // 
            // lstUrl
            // 
            this.lstUrl.Location = new System.Drawing.Point(410, 165);
            this.lstUrl.Name = "lstUrl";
            this.lstUrl.Size = new System.Drawing.Size(200, 199);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(410, 372);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(200, 23);
            this.btnRemove.Text = "Remove the chosen URL";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(410, 401);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(200, 23);
            this.btnRemoveAll.Text = "Remove all shown";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 500;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // frmEmailExtracter
            // 
            this.ClientSize = new System.Drawing.Size(644, 464);
            this.Controls.Add(this.grpExtracter);
            this.Name = "frmEmailExtracter";
            this.Text = "E-mail extractor";
            this.Activated += new System.EventHandler(this.frmEmailExtracter_Activated);
            this.Load += new System.EventHandler(this.frmEmailExtracter_Load);
            this.grpExtracter.ResumeLayout(false);
            this.grpExtracter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtracted)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpExtracter;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.CheckBox chkSubLinks;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView dgvExtracted;
        private System.Windows.Forms.ListBox lstUrl;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Timer tmrStatus;
    }
}
