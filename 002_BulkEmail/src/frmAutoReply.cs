/*
 * Lets the user edit the auto-reply rules. On load, ClsAutoReplyUI fills the keyword and account
 * combos and the grid is bound to ClsAutoReply.ReadAll. Picking an account has ReaAll fill every
 * editing control from that account, and picking a keyword loads its reply text. Add, Save and
 * Update hand the controls to ClsAutoReplyUI, while Delete, Delete all and On/Off all call
 * ClsAutoReply directly. Most of these then rebind the grid from ReadAll, so it shows the table as
 * stored. Load errors are only logged; errors from an account change or from Add are logged and
 * shown.
 */
using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The auto-reply rules (ClsAutoReply, table AutoReply): per mail account and keyword, the
    /// reply, the servers, the dates and the action. The main window's timer acts on them
    /// (ClsAutoReplyUI.ProcessAutoReply).
    /// </summary>
    public partial class frmAutoReply : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// Errors caught by the handlers below are written to Log.txt in the folder the program
        /// started from.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// ObjAutoUI takes the form's controls and works with them, while ObjAuto reads and changes
        /// the stored rules without any controls.
        /// </summary>
        ClsAutoReplyUI ObjAutoUI = new ClsAutoReplyUI();
        ClsAutoReply ObjAuto = new ClsAutoReply();

        #endregion Declaration Section

        #region Constructor

        public frmAutoReply()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        /// <summary>
        /// Part of ICommonForm: the group box is returned rather than the form itself.
        /// </summary>
        public Control getPrimaryControl
        {
            get { return grpAutoReply; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void frmAutoReply_Load(object sender, EventArgs e)
        {
            try
            {
                ObjAutoUI.FillReceivedMsg(cmbReceived, CmbUserId);
                dgvAutoreply.DataSource = ObjAuto.ReadAll();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void CmbUserId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The controls are passed by position, so a new editing control must go in at the
                // place ReaAll's parameter list expects.
                ObjAutoUI.ReaAll(CmbUserId, txtPassword, txtserver, nmrimap, txtsmtpServer, nmrSmtp, cmbReceived, txtReplyMsg, cboxImap, cboxSmtp, txtSubject, cboxArrived, DtpStart, DtpEnd, rtbContent, rtbsubject, rtbBoth, cboxStart, txtToaddress, rtbreply, rtbForward, rtbBlocked, rtbImap, rtbPop);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void cmbReceived_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the keyword's text, so ReadReplyMsg can put the stored reply for that keyword
            // into txtReplyMsg.
            ObjAutoUI.ReadReplyMsg(txtReplyMsg, cmbReceived.Text);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Both values are trimmed before the check, so an account of "  " counts as empty
                // and the add stops with a message.
                if (CmbUserId.Text.Trim() == "" || cmbReceived.Text.Trim() == "")
                {
                    MessageBox.Show("Enter the account and the keyword.", clssoftwarename.softwarename);
                    return;
                }
                // The IMAP and POP choices are passed as their Checked values, not as controls, so
                // AddAccount gets the state at the moment of the click.
                ObjAutoUI.AddAccount(dgvAutoreply, CmbUserId, txtPassword, txtserver, nmrimap, txtsmtpServer, nmrSmtp, cmbReceived, txtReplyMsg, cboxImap, cboxSmtp, txtSubject, DtpStart, DtpEnd, rtbsubject, rtbContent, rtbBoth, cboxStart, cboxArrived, rtbImap.Checked, rtbPop.Checked);
                // Rebinding after the add makes the grid show the stored table, new rule included.
                dgvAutoreply.DataSource = ObjAuto.ReadAll();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // This AddAccount overload takes the to-address and the reply, forward and blocked
            // choices instead of the server and date fields.
            ObjAutoUI.AddAccount(dgvAutoreply, CmbUserId, cmbReceived, txtToaddress, rtbreply, rtbForward, rtbBlocked);
        }

        /// <summary>
        /// With no keyword, the server settings of all the account's rules; else that rule too.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Unlike Add, this test is not trimmed, so a keyword of "  " takes the second branch
            // and updates that rule.
            if (cmbReceived.Text == "")
            {
                ObjAutoUI.UpdateAccount(dgvAutoreply, CmbUserId.Text, txtPassword, txtserver, nmrimap, txtsmtpServer, nmrSmtp, cboxImap, cboxSmtp);
            }
            else
            {
                ObjAutoUI.UpdateAccount(dgvAutoreply, CmbUserId.Text, txtPassword, txtserver, nmrimap, txtsmtpServer, nmrSmtp, cboxImap, cboxSmtp, cmbReceived, txtReplyMsg, txtSubject, DtpStart, DtpEnd, rtbsubject, rtbContent, rtbBoth, cboxStart, cboxArrived);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The rule is found by the account text and the keyword text as they stand in the
            // combos.
            ObjAuto.DeleteAutoReply(CmbUserId.Text, cmbReceived.Text);
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            ObjAuto.DeleteAll();
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }

        private void btnOnAll_Click(object sender, EventArgs e)
        {
            // Passing true switches every rule on; Off all passes false.
            ObjAuto.OnAllAprocess(true);
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }

        private void btnOffAll_Click(object sender, EventArgs e)
        {
            ObjAuto.OnAllAprocess(false);
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }

        #endregion Events
    }
}
