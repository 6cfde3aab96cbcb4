/*
 * Sends with-name SMS and reads their reports through the site account object. Every site action
 * except the points check goes through Run, which reads the stored account on each click, checks
 * that a row exists, and passes the first row's user name and password to the handler's lambda.
 * The constructor binds dtMessage (MobileNo, Message) to the bulk grid and prefills the sender id.
 * Lambdas that return null show their result in dgvReport instead of a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BulkEmail.SiteIntegration;

namespace BulkEmail
{
    /// <summary>
    /// With-name SMS through the web SMS site, as the stored account (the first row of Smster):
    /// a single SMS with or without sender id, one scheduled, a bulk from the grid (mobile number,
    /// message), the sender id's points, its reports by date or all, and today's live status.
    /// </summary>
    public partial class frmWithNameSMS : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// Run writes every caught exception to Log.txt in the startup folder.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsSiteUI ObjSiteUI = new ClsSiteUI();
        ClsSiteAccount ObjSiteAccount = new ClsSiteAccount();
        ClsSiteDB ObjDb = new ClsSiteDB();
        /// <summary>
        /// Backing table for dgvBulk: grid edits land here, and the whole table is passed to
        /// SendBulkWithNameSMS.
        /// </summary>
        DataTable dtMessage = new DataTable("Message");

        #endregion Declaration Section

        #region Constructor

        public frmWithNameSMS()
        {
            InitializeComponent();
            dtMessage.Columns.Add("MobileNo");
            dtMessage.Columns.Add("Message");
            dgvBulk.DataSource = dtMessage;
            // Only a prefill; with no account rows the sender id stays as the designer left it.
            DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
            if (dtAccountInfo.Rows.Count > 0)
                txtSenderId.Text = dtAccountInfo.Rows[0]["SenderId"].ToString();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpWithName; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void btnPoints_Click(object sender, EventArgs e)
        {
            // Bypasses Run, so there is no account check and no try/catch around this call.
            ObjSiteUI.CheckPoint(txtSenderId.Text.Trim());
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Run(delegate(string strUser, string strPwd)
            {
                // An empty sender id selects the overload that takes none.
                if (txtSenderId.Text.Trim() == "")
                    return ObjSiteAccount.SendSingleWithNameSMS(strUser, strPwd, txtMobileNo.Text.Trim(), txtMessage.Text);
                return ObjSiteAccount.SendSingleWithNameSMS(strUser, strPwd, txtMobileNo.Text.Trim(), txtMessage.Text, txtSenderId.Text.Trim());
            }, true);
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // The schedule send passes no sender id and uses the picker's full value, time
            // included.
            Run((strUser, strPwd) => ObjSiteAccount.SendScheduleWithNameSMS(strUser, strPwd, txtMobileNo.Text.Trim(), txtMessage.Text, dtpSchedule.Value), true);
        }

        private void btnSendBulk_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited into dtMessage, otherwise the last typed value
            // would be left out of the send.
            dgvBulk.EndEdit();
            Run(delegate(string strUser, string strPwd)
            {
                string strReturn = ObjSiteAccount.SendBulkWithNameSMS(strUser, strPwd, txtSenderId.Text.Trim(), dtMessage);
                // An empty answer is replaced so the user still sees a message.
                return strReturn != "" ? strReturn : "The SMS could not be sent";
            }, false);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            Run(delegate(string strUser, string strPwd)
            {
                // Covers whole days: From 5 Mar and To 7 Mar give 5 Mar 00:00:00 to 7 Mar
                // 23:59:59.
                dgvReport.DataSource = ObjSiteAccount.GetWithNameReport(strUser, strPwd, txtSenderId.Text.Trim(), DtFrom.Value.Date, DtTo.Value.Date.AddDays(1).AddSeconds(-1));
                // Null tells Run to show no message box; the grid shows the result.
                return null;
            }, false);
        }

        private void btnReportAll_Click(object sender, EventArgs e)
        {
            Run(delegate(string strUser, string strPwd)
            {
                dgvReport.DataSource = ObjSiteAccount.GetWithNameReport(strUser, strPwd, txtSenderId.Text.Trim());
                return null;
            }, false);
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            Run(delegate(string strUser, string strPwd)
            {
                dgvReport.DataSource = ObjSiteAccount.WithNameLivestatus(strUser, strPwd, txtSenderId.Text.Trim());
                return null;
            }, false);
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Runs a call as the stored account and shows what the site answered (when not null).
        /// A single SMS needs the mobile number and the message.
        /// </summary>
        private void Run(Func<string, string, string> Call, bool IsSingle)
        {
            try
            {
                // Read on every call, so an account activated after the form opened is used.
                DataTable dtAccountInfo = ObjDb.ReadAllAccountInfo();
                // The account check runs first; the mobile number and message check applies only
                // to single and scheduled sends.
                if (dtAccountInfo.Rows.Count == 0)
                    MessageBox.Show("Activate a web SMS account first", clssoftwarename.softwarename);
                else if (IsSingle && (txtMobileNo.Text.Trim() == "" || txtMessage.Text.Trim() == ""))
                    MessageBox.Show("Enter the mobile number and the message", clssoftwarename.softwarename);
                else
                {
                    // Credentials come from the SmsterUserName and SmsterPassword columns of the
                    // first row only.
                    string strReturn = Call(dtAccountInfo.Rows[0]["SmsterUserName"].ToString(), dtAccountInfo.Rows[0]["SmsterPassword"].ToString());
                    if (strReturn != null)
                        MessageBox.Show(strReturn, clssoftwarename.softwarename);
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the database read or the call, is logged and its message
                // shown; dgvReport keeps its old data if the call threw.
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        #endregion Methods
    }
}
