namespace BulkEmail
{
    partial class frmInbox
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
            this.grpInbox = new System.Windows.Forms.GroupBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dgvInbox = new System.Windows.Forms.DataGridView();
            this.lnkPrevious = new System.Windows.Forms.LinkLabel();
            this.lnkNext = new System.Windows.Forms.LinkLabel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnReply = new System.Windows.Forms.Button();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.lstAttachments = new System.Windows.Forms.ListBox();
            this.btnSaveAttachment = new System.Windows.Forms.Button();
            this.fbdAttachment = new System.Windows.Forms.FolderBrowserDialog();
            this.bgwInbox = new System.ComponentModel.BackgroundWorker();
            this.tmrInbox = new System.Windows.Forms.Timer(this.components);
            this.grpInbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInbox)).BeginInit();
            this.SuspendLayout();
            // 
            // grpInbox
            // 
            this.grpInbox.Controls.Add(this.lblAccount);
            this.grpInbox.Controls.Add(this.cmbAccount);
            this.grpInbox.Controls.Add(this.lblCount);
            this.grpInbox.Controls.Add(this.txtCount);
            this.grpInbox.Controls.Add(this.btnRefresh);
            this.grpInbox.Controls.Add(this.dgvInbox);
            this.grpInbox.Controls.Add(this.lnkPrevious);
            this.grpInbox.Controls.Add(this.lnkNext);
            this.grpInbox.Controls.Add(this.lblFrom);
            this.grpInbox.Controls.Add(this.txtFrom);
            this.grpInbox.Controls.Add(this.lblSubject);
            this.grpInbox.Controls.Add(this.txtSubject);
            this.grpInbox.Controls.Add(this.btnDelete);
            this.grpInbox.Controls.Add(this.btnReply);
            this.grpInbox.Controls.Add(this.txtBody);
            this.grpInbox.Controls.Add(this.lstAttachments);
            this.grpInbox.Controls.Add(this.btnSaveAttachment);
            this.grpInbox.Location = new System.Drawing.Point(12, 12);
            this.grpInbox.Name = "grpInbox";
            this.grpInbox.Size = new System.Drawing.Size(820, 520);
            this.grpInbox.Text = "Inbox";
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(10, 28);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "Account:";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(80, 25);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(200, 21);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(300, 28);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "Per page:";
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(370, 25);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(60, 20);
            this.txtCount.Text = "10";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(450, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(95, 23);
            this.btnRefresh.Text = "Read mail";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dgvInbox
            // 
            this.dgvInbox.AllowUserToAddRows = false;
            this.dgvInbox.Location = new System.Drawing.Point(10, 55);
            this.dgvInbox.MultiSelect = false;
            this.dgvInbox.Name = "dgvInbox";
            this.dgvInbox.ReadOnly = true;
            this.dgvInbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInbox.Size = new System.Drawing.Size(800, 200);
            this.dgvInbox.SelectionChanged += new System.EventHandler(this.dgvInbox_SelectionChanged);
            // 
            // lnkPrevious
            // 
            this.lnkPrevious.AutoSize = true;
            this.lnkPrevious.Location = new System.Drawing.Point(10, 262);
            this.lnkPrevious.Name = "lnkPrevious";
            this.lnkPrevious.Text = "< Previous";
            this.lnkPrevious.Visible = false;
            this.lnkPrevious.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lnkNext
            // 
            this.lnkNext.AutoSize = true;
            this.lnkNext.Location = new System.Drawing.Point(760, 262);
            this.lnkNext.Name = "lnkNext";
            this.lnkNext.Text = "Next >";
            this.lnkNext.Visible = false;
            this.lnkNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(10, 290);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From:";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(80, 287);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.ReadOnly = true;
            this.txtFrom.Size = new System.Drawing.Size(400, 20);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(10, 318);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(80, 315);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(400, 20);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(500, 285);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnReply
            // 
            this.btnReply.Location = new System.Drawing.Point(500, 313);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(95, 23);
            this.btnReply.Text = "Reply";
            this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
            // 
            // txtBody
            // 
            this.txtBody.Location = new System.Drawing.Point(10, 345);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ReadOnly = true;
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(600, 165);
            // 
            // lstAttachments
            // 
            this.lstAttachments.Location = new System.Drawing.Point(620, 345);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.Size = new System.Drawing.Size(190, 130);
            // 
            // btnSaveAttachment
            // 
            this.btnSaveAttachment.Location = new System.Drawing.Point(620, 487);
            this.btnSaveAttachment.Name = "btnSaveAttachment";
            this.btnSaveAttachment.Size = new System.Drawing.Size(190, 23);
            this.btnSaveAttachment.Text = "Save attachment";
            this.btnSaveAttachment.Click += new System.EventHandler(this.btnSaveAttachment_Click);
            // 
            // bgwInbox
            // 
            this.bgwInbox.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwInbox_DoWork);
            this.bgwInbox.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwInbox_RunWorkerCompleted);
            // 
            // tmrInbox
            // 
            this.tmrInbox.Interval = 500;
            this.tmrInbox.Tick += new System.EventHandler(this.tmrInbox_Tick);
            // 
            // frmInbox
            // 
            this.ClientSize = new System.Drawing.Size(844, 544);
            this.Controls.Add(this.grpInbox);
            this.Name = "frmInbox";
            this.Text = "Inbox";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmInbox_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInbox)).EndInit();
            this.grpInbox.ResumeLayout(false);
            this.grpInbox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpInbox;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridView dgvInbox;
        private System.Windows.Forms.LinkLabel lnkPrevious;
        private System.Windows.Forms.LinkLabel lnkNext;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnReply;
        private System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.ListBox lstAttachments;
        private System.Windows.Forms.Button btnSaveAttachment;
        private System.Windows.Forms.FolderBrowserDialog fbdAttachment;
        private System.ComponentModel.BackgroundWorker bgwInbox;
        private System.Windows.Forms.Timer tmrInbox;
    }
}
