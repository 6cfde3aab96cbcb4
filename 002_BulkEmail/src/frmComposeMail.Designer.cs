namespace BulkEmail
{
    partial class frmComposeMail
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
            this.grpCompose = new System.Windows.Forms.GroupBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.lblCc = new System.Windows.Forms.Label();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblBcc = new System.Windows.Forms.Label();
            this.txtBcc = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.rtbbody = new onlyconnect.HtmlEditor();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.txtAttachment = new System.Windows.Forms.TextBox();
            this.btnAttach = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.ofdAttachment = new System.Windows.Forms.OpenFileDialog();
            this.grpCompose.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCompose
            // 
            this.grpCompose.Controls.Add(this.lblTo);
            this.grpCompose.Controls.Add(this.txtTo);
            this.grpCompose.Controls.Add(this.lblCc);
            this.grpCompose.Controls.Add(this.txtCc);
            this.grpCompose.Controls.Add(this.lblBcc);
            this.grpCompose.Controls.Add(this.txtBcc);
            this.grpCompose.Controls.Add(this.lblSubject);
            this.grpCompose.Controls.Add(this.txtSubject);
            this.grpCompose.Controls.Add(this.rtbbody);
            this.grpCompose.Controls.Add(this.lblAttachment);
            this.grpCompose.Controls.Add(this.txtAttachment);
            this.grpCompose.Controls.Add(this.btnAttach);
            this.grpCompose.Controls.Add(this.btnSend);
            this.grpCompose.Location = new System.Drawing.Point(12, 12);
            this.grpCompose.Name = "grpCompose";
            this.grpCompose.Size = new System.Drawing.Size(620, 440);
            this.grpCompose.Text = "Compose mail";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(10, 28);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To:";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(80, 25);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(530, 20);
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(10, 56);
            this.lblCc.Name = "lblCc";
            this.lblCc.Text = "Cc:";
            // 
            // txtCc
            // 
            this.txtCc.Location = new System.Drawing.Point(80, 53);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(530, 20);
            // 
            // lblBcc
            // 
            this.lblBcc.AutoSize = true;
            this.lblBcc.Location = new System.Drawing.Point(10, 84);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Text = "Bcc:";
            // 
            // txtBcc
            // 
            this.txtBcc.Location = new System.Drawing.Point(80, 81);
            this.txtBcc.Name = "txtBcc";
            this.txtBcc.Size = new System.Drawing.Size(530, 20);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(10, 112);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(80, 109);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(530, 20);
            // 
            // rtbbody
            // 
            this.rtbbody.Location = new System.Drawing.Point(10, 140);
            this.rtbbody.Name = "rtbbody";
            this.rtbbody.Size = new System.Drawing.Size(600, 230);
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(10, 383);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Text = "Attachment:";
            // 
            // txtAttachment
            // 
            this.txtAttachment.Location = new System.Drawing.Point(80, 380);
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.ReadOnly = true;
            this.txtAttachment.Size = new System.Drawing.Size(430, 20);
            // 
            // btnAttach
            // 
            this.btnAttach.Location = new System.Drawing.Point(515, 378);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(95, 23);
            this.btnAttach.Text = "Attach...";
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(515, 408);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 23);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmComposeMail
            // 
            this.ClientSize = new System.Drawing.Size(644, 464);
            this.Controls.Add(this.grpCompose);
            this.Name = "frmComposeMail";
            this.Text = "Compose mail";
            this.grpCompose.ResumeLayout(false);
            this.grpCompose.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpCompose;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label lblCc;
        private System.Windows.Forms.TextBox txtCc;
        private System.Windows.Forms.Label lblBcc;
        private System.Windows.Forms.TextBox txtBcc;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private onlyconnect.HtmlEditor rtbbody;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.TextBox txtAttachment;
        private System.Windows.Forms.Button btnAttach;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.OpenFileDialog ofdAttachment;
    }
}
