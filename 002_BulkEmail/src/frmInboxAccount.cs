/*
 * Keeps the inbox's mail accounts in a grid and lets the user add, change, remove and reload them.
 * Saving checks the required fields, parses both port numbers and turns each SSL radio pair into a
 * bool through ObjInbox.SSl. It then asks CheckAccount whether the user name already exists, and
 * changes or inserts accordingly. Clicking a grid row loads that account back into the fields.
 * Every handler that changes the data rebinds the grid from ViewAccount so the list stays current.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The inbox's mail accounts (ClsInboxAccount): incoming server, port and SSL, SMTP server,
    /// port and SSL, read by POP3 or IMAP. Saving an existing user name changes that account.
    /// </summary>
    public partial class frmInboxAccount : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// Exceptions caught while saving are appended to Log.txt beside the executable.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsInboxAccount ObjAccount = new ClsInboxAccount();
        ClsInboxmain ObjInbox = new ClsInboxmain();

        #endregion Declaration Section

        #region Constructor

        public frmInboxAccount()
        {
            InitializeComponent();
            // Binding here shows the stored accounts as soon as the form opens.
            dgvAccounts.DataSource = ObjAccount.ViewAccount();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpAccount; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only these two fields are required, so the SMTP server may be left blank.
                if (txtUserName.Text.Trim() == "" || txtServerName.Text.Trim() == "")
                {
                    MessageBox.Show("Enter the user name and the incoming server.", clssoftwarename.softwarename);
                    return;
                }
                string user = txtUserName.Text.Trim();
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, so a blank
                // port reaches the catch below and nothing is saved.
                int port = Convert.ToInt32(txtPortNo.Text);
                int smtpPort = Convert.ToInt32(txtSmtpPort.Text);
                bool ssli = ObjInbox.SSl(rdbSSLITrue, rdbSSLIFalse);
                bool ssl = ObjInbox.SSl(rdbSSLTrue, rdbSSLFalse);
                // The user name acts as the key: saving "a@x" a second time changes the first
                // record instead of adding another.
                if (ObjAccount.CheckAccount(user) > 0)
                {
                    // The password is passed untrimmed, while the server names are trimmed.
                    ObjAccount.ChangeAccount(user, txtPassword.Text, txtServerName.Text.Trim(), port, ssli, txtSmtpServer.Text.Trim(), smtpPort, ssl, rdbPOP.Checked, rdbIMAP.Checked);
                }
                else
                {
                    ObjAccount.InsertAccount(user, txtPassword.Text, txtServerName.Text.Trim(), port, ssli, txtSmtpServer.Text.Trim(), smtpPort, ssl, rdbPOP.Checked, rdbIMAP.Checked);
                }
                dgvAccounts.DataSource = ObjAccount.ViewAccount();
                MessageBox.Show("The account " + user + " was saved.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removes whatever user name is in the text box, which is typed in or left there by
            // the last row click.
            ObjAccount.RemoveAddress(txtUserName.Text.Trim());
            dgvAccounts.DataSource = ObjAccount.ViewAccount();
        }

        /// <summary>Shows the chosen account's details, SSL and POP/IMAP as radio buttons.</summary>
        private void dgvAccounts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row gives a RowIndex of -1.
            if (e.RowIndex < 0)
                return;
            DataTable dt = ObjAccount.getAccountDetails(dgvAccounts.Rows[e.RowIndex].Cells["UserName"].Value.ToString());
            // If the account has gone since the grid was bound, the table is empty and the fields
            // are left as they were.
            if (dt.Rows.Count == 0)
                return;
            DataRow row = dt.Rows[0];
            txtUserName.Text = row["UserName"].ToString();
            // The column name must match the table's spelling "Passward".
            txtPassword.Text = row["Passward"].ToString();
            txtServerName.Text = row["ServerName"].ToString();
            txtPortNo.Text = row["PortNo"].ToString();
            ObjInbox.SSl(row["SSLI"].ToString(), rdbSSLITrue, rdbSSLIFalse);
            txtSmtpServer.Text = row["SmtpServer"].ToString();
            txtSmtpPort.Text = row["SmtpPort"].ToString();
            ObjInbox.SSl(row["SSL"].ToString(), rdbSSLTrue, rdbSSLFalse);
            // The IsPOP value sets the POP/IMAP pair the same way the SSL values set theirs.
            ObjInbox.SSl(row["IsPOP"].ToString(), rdbPOP, rdbIMAP);
        }

        #endregion Events
    }
}
