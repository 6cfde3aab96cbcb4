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
            this.SuspendLayout();
            // 
            // frmemail
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "frmemail";
            this.Text = "Email";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
