/*
 * A Windows Forms screen that edits the mail-to-SMS accounts and starts the background alert.
 * Load, and every Add or Save, refill the account list from XMLMailtoSMS.xml through
 * ClsMain.ReadParticularChild. ClsMain and ClsUIClass do the reading, writing and control setup
 * for the controls each handler passes them. OK acts only after UI.FormValidation passes; after
 * that, each tick of tmrwait starts the static ClsMain.AlertEmail worker if it is idle, and
 * closing stops the timer before asking that worker to cancel. GlobalSMSClass.MobileId is shared
 * state that counts the numbers added and goes back to 0 on load and after every save.
 */
using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// Mail to SMS alert: the mail accounts (IMAP or POP3) to watch, what each new mail's SMS holds
    /// and up to four mobile numbers, kept in XMLMailtoSMS.xml. OK hides the form and its timer
    /// polls the accounts through ClsMain.AlertEmail, sending through the modem of frmemail.srv.
    /// One form only (Instance), so the alert goes on while it is hidden.
    /// </summary>
    public partial class SendSMS : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// Log in the program folder; a maximum size of 0 lets it grow without limit, and here it
        /// is written only when closing fails.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsMain main = new ClsMain();
        ClsUIClass UI = new ClsUIClass();
        /// <summary>
        /// Receives whatever UI.FormValidation writes through its ref parameter when OK is pressed.
        /// </summary>
        int choose;
        static SendSMS _Instance;

        #endregion Declaration Section

        #region Constructor

        public SendSMS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands out one live form: it builds a new one only when none exists yet or the last one
        /// was disposed, since a closed form cannot be shown again.
        /// </summary>
        public static SendSMS Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                {
                    _Instance = new SendSMS();
                }
                return _Instance;
            }
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return pnlSendSMS; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void SendSMS_Load(object sender, EventArgs e)
        {
            UI.FormLoad(ClsReadmail.Port, txtportno, txtpopserver, tmrwait, Cmd_Edit, dgvEmail);
            // Row 0 is the row of the account being entered.
            if (dgvEmail.Rows.Count == 0)
            {
                dgvEmail.Rows.Add();
            }
            // Restarts the count of numbers added, so it begins at zero each time the form loads.
            GlobalSMSClass.MobileId = 0;
            main.ReadParticularChild(Application.StartupPath + "\\XMLMailtoSMS.xml", "UserName", lstaddmailid);
        }

        private void btnAddMobile_Click(object sender, EventArgs e)
        {
            // Only a non-blank entry raises the count, but AddPhoneno is called either way.
            if (txtUserCell.Text.Trim() != "")
            {
                GlobalSMSClass.MobileId++;
            }
            UI.AddPhoneno(dgvEmail, txtUserCell);
        }

        private void btnAlert_Click(object sender, EventArgs e)
        {
            main.AddmailId(dgvEmail, txtpopserver, txtpopport, txtportno, txtUserName, txtUserPassword, txtUserOption, txtUserCell, txtfilterfrom, rdbtFromSubject, rdbFullMsg, rdbUserOption, rdbImap.Checked, rdbPop.Checked);
            txtUserCell.Enabled = true;
            main.ReadParticularChild(Application.StartupPath + "\\XMLMailtoSMS.xml", "UserName", lstaddmailid);
        }

        private void lstaddmailid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is picked, for instance right after the list is
            // refilled, and SelectedItem would then be null.
            if (lstaddmailid.SelectedIndex >= 0)
            {
                int choice = 0;
                // Cleared first so the numbers of the account picked before do not stay in the
                // list.
                lstaddmobileno.Items.Clear();
                main.GetAllfields(lstaddmailid.SelectedItem.ToString(), txtUserName, txtUserPassword, txtpopserver, txtpopport, lstaddmobileno, txtfilterfrom, ref choice);
                UI.putchecked(choice, rdbtFromSubject, rdbFullMsg, rdbUserOption);
                // The number of characters and the IMAP/POP3 choice (attributes 5, 7, 8), so Save keeps them.
                System.Collections.Generic.List<string> saved = new ClsReadwriteXML().GetAttributesByUsername(lstaddmailid.SelectedItem.ToString());
                txtUserOption.Text = saved[5];
                // Convert.ToBoolean accepts only True or False text, in any case, and throws
                // FormatException otherwise; a list with fewer than nine entries throws
                // ArgumentOutOfRangeException at these reads.
                rdbImap.Checked = Convert.ToBoolean(saved[7]);
                rdbPop.Checked = Convert.ToBoolean(saved[8]);
            }
        }

        private void LlblremoveID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UI.RemoveNo(lstaddmobileno);
        }

        /// <summary>
        /// The account chosen in the list is saved from the fields above; without one, the grid's
        /// edited rows are saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstaddmailid.SelectedIndex >= 0)
            {
                main.SaveId(lstaddmailid.SelectedItem.ToString(), txtUserName, txtUserPassword, txtpopserver, txtpopport, txtUserCell, txtfilterfrom, lstaddmobileno, lstaddmailid, rdbtFromSubject, rdbFullMsg, rdbUserOption, null, LlblremoveID, null, txtUserOption, rdbImap.Checked, rdbPop.Checked);
                main.FillAllRecords(dgvEmail);
            }
            else
            {
                main.SaveChangeRecords(dgvEmail);
            }
            // Reset after either branch, just as on load.
            GlobalSMSClass.MobileId = 0;
            main.ReadParticularChild(Application.StartupPath + "\\XMLMailtoSMS.xml", "UserName", lstaddmailid);
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            if (UI.FormValidation(txtportno, txtpopport, txtpopserver, ref choose))
            {
                main.btnok_Click(tmrwait);
            }
        }

        private void tmrwait_Tick(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException on a worker that is still running,
            // so while a poll is slow, later ticks pass without starting another run.
            if (!ClsMain.AlertEmail.IsBusy)
            {
                ClsMain.AlertEmail.RunWorkerAsync();
            }
        }

        private void tsmEdit_Click(object sender, EventArgs e)
        {
            UI.MenuEditClick(btnAlert, btnSave, tmrwait, group, txtUserName, txtUserPassword, txtUserCell);
        }

        private void tsmShow_Click(object sender, EventArgs e)
        {
            UI.MenuShowClick(btnAlert, btnSave, group);
        }

        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key, so keyvalidation returns true for the
            // characters it rejects.
            e.Handled = UI.keyvalidation(e.KeyChar);
        }

        private void SendSMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The timer stops first so that no tick can start the worker again after the
                // cancel request.
                tmrwait.Enabled = false;
                if (ClsMain.AlertEmail.IsBusy)
                {
                    // CancelAsync only sets CancellationPending, and it throws
                    // InvalidOperationException if the worker does not support cancellation; the
                    // catch below logs that exception.
                    ClsMain.AlertEmail.CancelAsync();
                }
                UI.FormClose();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        #endregion Events
    }
}
