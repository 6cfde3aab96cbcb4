/*
 * Logs the user in and hands over to the MDI main window. On load, a false result from checklogin
 * with empty credentials switches the form into creation mode. In that mode the first click
 * inserts the entered user with role 1 and then goes on to the normal credential check in the same
 * click. A match stores the name, password and role in clsGlobalFields, logs the event, hides this
 * form and shows frmMain.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The login, shown by the licence gate. On a database with no user yet, the name and password
    /// given create the first administrator. A match opens the MDI main window.
    /// </summary>
    public partial class frmLogin : Form
    {
        #region Declaration Section

        /// <summary>
        /// Set on load and cleared after a successful creation. It decides whether a click inserts
        /// the user before checking the credentials.
        /// </summary>
        private bool blnFirstUser;
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

        #endregion Declaration Section

        #region Constructor

        public frmLogin()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events

        private void frmLogin_Load(object sender, EventArgs e)
        {
            blnFirstUser = !new Login("", "").checklogin();
            if (blnFirstUser)
            {
                lblMessage.Text = "No user exists yet: the name and password entered now create the administrator.";
                btnLogin.Text = "Create";
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                Login objlogin = new Login(txtUserName.Text.Trim(), txtPassword.Text);
                if (blnFirstUser)
                {
                    // An empty string means the insert succeeded. Any other text is shown, and the
                    // form stays in creation mode.
                    string str = objlogin.insertLoginDetails(1);
                    if (str != "")
                    {
                        MessageBox.Show(str, clssoftwarename.softwarename);
                        return;
                    }
                    // Clearing the flag stops a later click from inserting again. The new
                    // administrator is logged in by the check that follows.
                    blnFirstUser = false;
                    btnLogin.Text = "Login";
                    lblMessage.Text = "";
                }
                // No row means a wrong name or password. Only the password box is cleared.
                DataTable dt = objlogin.checkingLoginDetails();
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Invalid user name or password.", clssoftwarename.softwarename);
                    txtPassword.Clear();
                    return;
                }
                clsGlobalFields.loginUserName = objlogin.UserName;
                clsGlobalFields.loginPassword = objlogin.Password;
                // The role is taken from the first matching row.
                clsGlobalFields.loginRole = Convert.ToInt32(dt.Rows[0]["Role"]);
                new Log().WriteLog("Information", "Login", objlogin.UserName + " logged in");
                // The form is hidden rather than closed, so frmLogin_FormClosed does not run here.
                this.Hide();
                new frmMain().Show();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void lnkForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The account is looked up by user name alone, with an empty password.
            DataTable dt = new Login(txtUserName.Text.Trim(), "").getPassword();
            if (dt.Rows.Count > 0)
                MessageBox.Show("The password of " + txtUserName.Text.Trim() + " is " + dt.Rows[0]["Password"], clssoftwarename.softwarename);
            else
                MessageBox.Show("Enter a known user name first.", clssoftwarename.softwarename);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which ends the program when FormStack.MdiForm is null.
            this.Close();
        }

        /// <summary>
        /// The licence gate, the application's main form, stays hidden; closing the login without
        /// logging in ends the program.
        /// </summary>
        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (FormStack.MdiForm == null)
                Application.Exit();
        }

        #endregion Events
    }
}
