namespace BulkEmail
{
    partial class frmBrowser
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
            this.rtbpreview = new onlyconnect.HtmlEditor();
            this.SuspendLayout();
            // 
            // rtbpreview
            // 
            this.rtbpreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbpreview.IsDesignMode = false;
            this.rtbpreview.Name = "rtbpreview";
            // 
            // frmBrowser
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.rtbpreview);
            this.Name = "frmBrowser";
            this.Text = "Preview";
            this.ResumeLayout(false);
        }

        #endregion

        internal onlyconnect.HtmlEditor rtbpreview;
    }
}
