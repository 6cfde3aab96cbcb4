namespace BulkEmail
{
    partial class frmTasks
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
            this.grpTasks = new System.Windows.Forms.GroupBox();
            this.dgvTasks = new System.Windows.Forms.DataGridView();
            this.dgvTaskMails = new System.Windows.Forms.DataGridView();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grpTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaskMails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTasks
            // 
            this.grpTasks.Controls.Add(this.dgvTasks);
            this.grpTasks.Controls.Add(this.dgvTaskMails);
            this.grpTasks.Controls.Add(this.btnDelete);
            this.grpTasks.Location = new System.Drawing.Point(12, 12);
            this.grpTasks.Name = "grpTasks";
            this.grpTasks.Size = new System.Drawing.Size(620, 420);
            this.grpTasks.Text = "Scheduled tasks";
            // 
            // dgvTasks
            // 
            this.dgvTasks.AllowUserToAddRows = false;
            this.dgvTasks.Location = new System.Drawing.Point(10, 20);
            this.dgvTasks.MultiSelect = false;
            this.dgvTasks.Name = "dgvTasks";
            this.dgvTasks.ReadOnly = true;
            this.dgvTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTasks.Size = new System.Drawing.Size(600, 170);
            this.dgvTasks.SelectionChanged += new System.EventHandler(this.dgvTasks_SelectionChanged);
            // 
            // dgvTaskMails
            // 
            this.dgvTaskMails.AllowUserToAddRows = false;
            this.dgvTaskMails.Location = new System.Drawing.Point(10, 196);
            this.dgvTaskMails.Name = "dgvTaskMails";
            this.dgvTaskMails.ReadOnly = true;
            this.dgvTaskMails.Size = new System.Drawing.Size(600, 185);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(490, 388);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 23);
            this.btnDelete.Text = "Delete the task";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmTasks
            // 
            this.ClientSize = new System.Drawing.Size(644, 444);
            this.Controls.Add(this.grpTasks);
            this.Name = "frmTasks";
            this.Text = "Scheduled tasks";
            this.Load += new System.EventHandler(this.frmTasks_Load);
            this.grpTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaskMails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpTasks;
        private System.Windows.Forms.DataGridView dgvTasks;
        private System.Windows.Forms.DataGridView dgvTaskMails;
        private System.Windows.Forms.Button btnDelete;
    }
}
