namespace BulkEmail
{
    partial class frmGroups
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
            this.grpGroups = new System.Windows.Forms.GroupBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.dgvGroups = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmailId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGroups
            // 
            this.grpGroups.Controls.Add(this.lblGroups);
            this.grpGroups.Controls.Add(this.cmbGroups);
            this.grpGroups.Controls.Add(this.lblGroupName);
            this.grpGroups.Controls.Add(this.txtGroupName);
            this.grpGroups.Controls.Add(this.dgvGroups);
            this.grpGroups.Controls.Add(this.btnSave);
            this.grpGroups.Controls.Add(this.btnDelete);
            this.grpGroups.Location = new System.Drawing.Point(12, 12);
            this.grpGroups.Name = "grpGroups";
            this.grpGroups.Size = new System.Drawing.Size(450, 325);
            this.grpGroups.Text = "Groups";
            // 
            // lblGroups
            // 
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new System.Drawing.Point(10, 28);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Text = "Groups:";
            // 
            // cmbGroups
            // 
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.Location = new System.Drawing.Point(100, 25);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(200, 21);
            this.cmbGroups.SelectedIndexChanged += new System.EventHandler(this.cmbGroups_SelectedIndexChanged);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(10, 56);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Text = "Group name:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(100, 53);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(200, 20);
            // 
            // dgvGroups
            // 
            this.dgvGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colEmailId,
            this.colMobile});
            this.dgvGroups.Location = new System.Drawing.Point(10, 82);
            this.dgvGroups.Name = "dgvGroups";
            this.dgvGroups.Size = new System.Drawing.Size(430, 200);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(284, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(365, 290);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.HeaderText = "Name";
            // 
            // colEmailId
            // 
            this.colEmailId.Name = "colEmailId";
            this.colEmailId.HeaderText = "E-mail id";
            // 
            // colMobile
            // 
            this.colMobile.Name = "colMobile";
            this.colMobile.HeaderText = "Mobile";
            // 
            // frmGroups
            // 
            this.ClientSize = new System.Drawing.Size(474, 349);
            this.Controls.Add(this.grpGroups);
            this.Name = "frmGroups";
            this.Text = "Groups";
            this.Load += new System.EventHandler(this.frmGroups_Load);
            this.grpGroups.ResumeLayout(false);
            this.grpGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpGroups;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.ComboBox cmbGroups;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.DataGridView dgvGroups;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmailId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMobile;
    }
}

