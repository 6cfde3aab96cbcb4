/*
 * Builds a mail from the text boxes and the HTML editor and sends it through ClsInboxmain. Send
 * first checks the body text and the subject with validation. It then passes the body HTML and the
 * attachment path to SendGMail and reports its true or false result. The second constructor runs
 * the first one, so the controls exist before it fills To and Subject.
 */
using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// Writes a mail (To, Cc, Bcc, subject, HTML body, one attachment) and sends it through
    /// ClsInboxmain.SendGMail from the inbox account read last (else the default account).
    /// The inbox's Reply opens it with the sender and subject filled in.
    /// </summary>
    public partial class frmComposeMail : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsInboxmain ObjInbox = new ClsInboxmain();

        #endregion Declaration Section

        #region Constructor

        public frmComposeMail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ": this()" runs InitializeComponent first. Without it, txtTo and txtSubject would still
        /// be null here.
        /// </summary>
        public frmComposeMail(string To, string Subject)
            : this()
        {
            txtTo.Text = To;
            txtSubject.Text = Subject;
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpCompose; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void btnAttach_Click(object sender, EventArgs e)
        {
            // Only OK replaces the path, so cancelling keeps the attachment chosen before.
            if (ofdAttachment.ShowDialog() == DialogResult.OK)
                txtAttachment.Text = ofdAttachment.FileName;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The plain text of the body is validated, but its markup (innerHTML) is what gets
                // sent.
                onlyconnect.IHTMLElement body = rtbbody.HtmlDocument2.GetBody();
                // When validation returns false, the send stops here without a message from this
                // method.
                if (!ObjInbox.validation(body.innerText, txtSubject.Text.Trim()))
                    return;
                // The subject is trimmed, but To, Cc and Bcc are passed as typed. An empty
                // attachment box is passed as an empty string.
                if (ObjInbox.SendGMail(txtTo.Text, txtCc.Text, txtBcc.Text, txtSubject.Text.Trim(), body.innerHTML, txtAttachment.Text))
                    MessageBox.Show("The mail was sent.", clssoftwarename.softwarename);
                else
                    MessageBox.Show("The mail was not sent.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                // Send errors are both logged and shown, and the form stays open with its
                // contents.
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        #endregion Events
    }
}
