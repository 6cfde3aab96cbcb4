namespace BulkEmail
{
    partial class frmBlockedList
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
            this.grpBlockedList = new System.Windows.Forms.GroupBox();
            this.lblEmailId = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstMailids = new System.Windows.Forms.ListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.grpBlockedList.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBlockedList
            // 
            this.grpBlockedList.Controls.Add(this.lblEmailId);
            this.grpBlockedList.Controls.Add(this.txtEmailId);
            this.grpBlockedList.Controls.Add(this.btnAdd);
            this.grpBlockedList.Controls.Add(this.lstMailids);
            this.grpBlockedList.Controls.Add(this.btnDelete);
            this.grpBlockedList.Controls.Add(this.btnDeleteAll);
            this.grpBlockedList.Location = new System.Drawing.Point(12, 12);
            this.grpBlockedList.Name = "grpBlockedList";
            this.grpBlockedList.Size = new System.Drawing.Size(350, 250);
            this.grpBlockedList.Text = "Blocked addresses";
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
            this.txtEmailId.Location = new System.Drawing.Point(80, 25);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(180, 20);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(265, 24);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Text = "Block";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstMailids
            // 
            this.lstMailids.FormattingEnabled = true;
            this.lstMailids.Location = new System.Drawing.Point(80, 55);
            this.lstMailids.Name = "lstMailids";
            this.lstMailids.Size = new System.Drawing.Size(180, 186);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(265, 55);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(265, 84);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAll.Text = "Delete all";
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // frmBlockedList
            // 
            this.ClientSize = new System.Drawing.Size(374, 274);
            this.Controls.Add(this.grpBlockedList);
            this.Name = "frmBlockedList";
            this.Text = "Blocked addresses";
            this.Activated += new System.EventHandler(this.frmBlockedList_Activated);
            this.Load += new System.EventHandler(this.frmBlockedList_Load);
            this.grpBlockedList.ResumeLayout(false);
            this.grpBlockedList.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBlockedList;
        private System.Windows.Forms.Label lblEmailId;
        private System.Windows.Forms.TextBox txtEmailId;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lstMailids;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDeleteAll;
    }
}

