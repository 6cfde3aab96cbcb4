/*
 * Both handlers check their text boxes first, then build a fresh Login for the call and show the
 * result; any exception is written to Log.txt beside the executable and its message is shown.
 */
using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// Adds a user with a role (only an administrator may, as Login.insertLoginDetails enforces)
    /// and changes the logged-in user's password.
    /// </summary>
    public partial class frmUsers : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

        #endregion Declaration Section

        #region Constructor

        public frmUsers()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpUsers; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        /// <summary>
        /// Role 1 is the administrator; any other role is an ordinary user.
        /// </summary>
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            try
            {
                // The user name is trimmed before the check but the password is not, so a name of
                // only spaces is rejected while a password of only spaces passes.
                if (txtUserName.Text.Trim() == "" || txtPassword.Text == "")
                {
                    MessageBox.Show("Enter the user name and the password.", clssoftwarename.softwarename);
                    return;
                }
                // rdbUser starts checked, so the role passed is 2 unless the administrator button
                // is chosen.
                string str = new Login(txtUserName.Text.Trim(), txtPassword.Text).insertLoginDetails(rdbAdmin.Checked ? 1 : 2);
                // An empty string from insertLoginDetails counts as success; any other text is
                // shown in place of the success message.
                MessageBox.Show(str != "" ? str : "The user " + txtUserName.Text.Trim() + " was added.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtNewPassword.Text == "")
                {
                    MessageBox.Show("Enter the new password.", clssoftwarename.softwarename);
                    return;
                }
                new Login(clsGlobalFields.loginUserName, txtNewPassword.Text).changepassword();
                // The stored global password is updated only after changepassword returns without
                // throwing, so a failed change leaves it at the old value.
                clsGlobalFields.loginPassword = txtNewPassword.Text;
                MessageBox.Show("The password was changed.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        #endregion Events
    }
}
