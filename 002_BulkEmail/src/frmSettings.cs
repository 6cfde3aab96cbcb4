/*
 * Loads the first stored sending account and the mail server into the edit fields and lists the
 * stored accounts in the grid, all read through one ClsAccounts instance. The Save, Update, Delete
 * and Save server buttons write the edited fields back through that same instance. Save and Delete
 * reload the grid afterwards so it shows the table's new state. Exceptions caught in the handlers
 * go to Log.txt in the startup folder through clsLog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The sending account (AccountDetails; the mail forms use its first row) and the SMTP server
    /// (MailServer, one row), through ClsAccounts.
    /// </summary>
    public partial class frmSettings : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// One log writer shared by every handler on this form; Load only logs its errors, while
        /// Save and Update also show them to the user.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsAccounts objAccounts = new ClsAccounts();

        #endregion Declaration Section

        #region Constructor

        public frmSettings()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpSettings; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        /// <summary>
        /// Shows the first account row (0 user, 1 password, 4 from name, 5 reply-to, 6 mails,
        /// 7 delay in milliseconds) and the mail server row (0 host, 1 port, 2 SSL).
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            try
            {
                FillAccounts();
                DataTable dt = objAccounts.getAccountDetails();
                if (dt.Rows.Count > 0)
                {
                    txtEmailId.Text = dt.Rows[0][0].ToString();
                    txtPassword.Text = dt.Rows[0][1].ToString();
                    txtFromName.Text = dt.Rows[0][4].ToString();
                    txtReplyToAddress.Text = dt.Rows[0][5].ToString();
                    txtNOMails.Text = dt.Rows[0][6].ToString();
                    // The stored delay is divided with integer division, so 2500 shows as "2" and
                    // the remaining 500 is dropped.
                    txtDelay.Text = (Convert.ToInt32(dt.Rows[0][7]) / 1000).ToString();
                }
                dt = objAccounts.getMailServer();
                if (dt.Rows.Count > 0)
                {
                    txtServerName.Text = dt.Rows[0][0].ToString();
                    // nudPortNo only accepts 0 to 65535. A stored port outside that range throws
                    // here, the catch logs it, and chkSSL is never set.
                    nudPortNo.Value = Convert.ToDecimal(dt.Rows[0][1]);
                    // The flag counts only when its text is exactly "True"; any other text,
                    // including "true", leaves the box unticked.
                    chkSSL.Checked = dt.Rows[0][2].ToString() == "True";
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtEmailId.Text.Trim() == "")
                {
                    MessageBox.Show("Enter the e-mail id.", clssoftwarename.softwarename);
                    return;
                }
                // The success message appears only when the call returns 1; the grid is refreshed
                // whatever it returns.
                if (objAccounts.insertAccountDetails(txtEmailId.Text.Trim(), txtPassword.Text, txtFromName.Text, txtReplyToAddress.Text, txtNOMails.Text.Trim(), txtDelay.Text.Trim()) == 1)
                    MessageBox.Show("The account was saved.", clssoftwarename.softwarename);
                FillAccounts();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the mail count and delay are passed, and the e-mail id is not, so this call
                // does not choose an account by the text in txtEmailId.
                if (objAccounts.UpdateAccountTable(txtNOMails.Text.Trim(), txtDelay.Text.Trim()))
                    MessageBox.Show("The number of mails and the delay were updated.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A count of zero shows the second message. The grid is reloaded in both cases.
            if (objAccounts.DeleteAccountDetails(txtEmailId.Text.Trim(), txtPassword.Text, txtFromName.Text) > 0)
                MessageBox.Show("The account was deleted.", clssoftwarename.softwarename);
            else
                MessageBox.Show("No account has that e-mail id and password.", clssoftwarename.softwarename);
            FillAccounts();
        }

        private void btnSaveServer_Click(object sender, EventArgs e)
        {
            if (txtServerName.Text.Trim() == "")
            {
                MessageBox.Show("Enter the SMTP server.", clssoftwarename.softwarename);
                return;
            }
            // The decimal from the port box is passed as is, and the grid is not refreshed,
            // because it lists only accounts.
            if (objAccounts.insertMailServer(txtServerName.Text.Trim(), nudPortNo.Value, chkSSL.Checked) == 1)
                MessageBox.Show("The mail server was saved.", clssoftwarename.softwarename);
        }

        #endregion Events

        #region Methods

        /// <summary>The accounts without their passwords.</summary>
        private void FillAccounts()
        {
            dgvAccounts.DataSource = objAccounts.getAccountDetails("");
        }

        #endregion Methods
    }
}
