/*
 * Reads a saved account's mailbox on a BackgroundWorker so the form stays responsive. Meanwhile a
 * 500 ms timer rebinds the grid to the shared partial table until the worker completes and its
 * result is bound. The account and page size are taken from the controls only on a full read and
 * kept in fields, which next and previous reuse. Choosing a row loads that message by its Uid, and
 * attachment saving and delete act on the same Uid. Closing the form disconnects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BulkEmail.EmailInbox;

namespace BulkEmail
{
    /// <summary>
    /// The inbox of a saved account (ClsInboxmain over ClsIMAP or ClsPOP): the messages a page at a
    /// time, newest first, with Next/Previous links; the chosen message's preview, its attachments
    /// saved to a folder, delete and reply. The list loads in the background, the rows read so far
    /// (ClsInboxGlobal.dtTemp) showing meanwhile.
    /// </summary>
    public partial class frmInbox : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsInboxmain ObjInbox = new ClsInboxmain();
        /// <summary>
        /// Account of the last full read. Paging keeps using it even if the combo has changed
        /// since.
        /// </summary>
        string UserName = "";
        int Count = 10;
        /// <summary>
        /// Uid of the previewed message. 0 means none, and delete checks for that.
        /// </summary>
        int Uid = 0;

        #endregion Declaration Section

        #region Constructor

        public frmInbox()
        {
            InitializeComponent();
            foreach (DataRow row in new ClsInboxAccount().ViewAccount().Rows)
                cmbAccount.Items.Add(row["UserName"].ToString());
            if (cmbAccount.Items.Count > 0)
                cmbAccount.SelectedIndex = 0;
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpInbox; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Read mails

        /// <summary>Reads a page in the background: "all" the first page after connecting afresh, "next" or "previous".</summary>
        private void LoadMails(string page)
        {
            // RunWorkerAsync throws while the worker is busy, so a click during a read is ignored.
            // An empty combo means no saved accounts.
            if (bgwInbox.IsBusy || cmbAccount.Text == "")
                return;
            try
            {
                if (page == "all")
                {
                    // A non-numeric page size such as "abc" throws here, before the disconnect.
                    // The error is only logged and shown, and no read starts.
                    Count = Convert.ToInt32(txtCount.Text);
                    ObjInbox.DisConnect();
                    UserName = cmbAccount.Text;
                }
                // A fresh table means the timer never shows the previous page's rows.
                ClsInboxGlobal.dtTemp = new DataTable();
                tmrInbox.Start();
                bgwInbox.RunWorkerAsync(page);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void bgwInbox_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so it reads the fields rather than the controls. Any
            // argument other than "next" or "previous", including "all", reads from the start.
            if ((string)e.Argument == "next")
                e.Result = ObjInbox.ReadNextmails(UserName, Count);
            else if ((string)e.Argument == "previous")
                e.Result = ObjInbox.ReadPreviousmails(UserName, Count);
            else
                e.Result = ObjInbox.ReadAllEmaills(UserName, Count);
        }

        private void tmrInbox_Tick(object sender, EventArgs e)
        {
            // Tick runs on the UI thread, where binding is allowed.
            dgvInbox.DataSource = ClsInboxGlobal.dtTemp;
        }

        private void bgwInbox_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The timer is stopped first so no later tick replaces the final result with the
            // partial table.
            tmrInbox.Stop();
            // Reading e.Result after DoWork threw would rethrow the error, so the error is handled
            // here and the method returns.
            if (e.Error != null)
            {
                ObjLog.Write(e.Error);
                MessageBox.Show(e.Error.Message, clssoftwarename.softwarename);
                return;
            }
            dgvInbox.DataSource = e.Result;
            ObjInbox.CheckMailNext(lnkNext, Count);
            ObjInbox.CheckMailPrevious(lnkPrevious, Count);
            // A read that ended without an exception is still reported as failed when IsConnect is
            // false.
            if (!ObjInbox.IsConnect)
                MessageBox.Show("Could not connect to the mail server of " + UserName + ". Check its server, port, SSL and password.", clssoftwarename.softwarename);
        }

        #endregion Read mails

        #region Events

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadMails("all");
        }

        private void lnkNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadMails("next");
        }

        private void lnkPrevious_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadMails("previous");
        }

        /// <summary>Previews the chosen message: sender, subject, body, then its attachments' names.</summary>
        private void dgvInbox_SelectionChanged(object sender, EventArgs e)
        {
            // Rebinding during a read raises this event, so it is ignored until the read ends.
            // CurrentRow is null on an empty grid.
            if (bgwInbox.IsBusy || dgvInbox.CurrentRow == null)
                return;
            try
            {
                // The bound table needs a Uid column. Without it this throws and the error is only
                // logged.
                Uid = Convert.ToInt32(dgvInbox.CurrentRow.Cells["Uid"].Value);
                List<string> list = ObjInbox.ReadMessage(Uid);
                txtFrom.Text = list.Count > 0 ? list[0] : "";
                txtSubject.Text = list.Count > 1 ? list[1] : "";
                // For example, a two-item list leaves the body empty with no attachments, and a
                // five-item list shows two attachment names.
                txtBody.Text = list.Count > 2 ? list[2] : "";
                lstAttachments.Items.Clear();
                for (int i = 3; i < list.Count; i++)
                    lstAttachments.Items.Add(list[i]);
            }
            catch (Exception ex)
            {
                // The error is only logged because this runs on every selection change.
                ObjLog.Write(ex);
            }
        }

        private void btnSaveAttachment_Click(object sender, EventArgs e)
        {
            if (lstAttachments.SelectedItem == null)
            {
                MessageBox.Show("Choose an attachment.", clssoftwarename.softwarename);
                return;
            }
            ObjInbox.SaveAttachments(fbdAttachment, Uid, lstAttachments.SelectedItem.ToString());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (Uid == 0 || bgwInbox.IsBusy)
                return;
            ObjInbox.DeleteMsg(Uid);
            // Uid is cleared so a second click deletes nothing, then the list is read again over a
            // fresh connection.
            Uid = 0;
            LoadMails("all");
        }

        private void btnReply_Click(object sender, EventArgs e)
        {
            // The prefix is always added, so replying to "Re: x" gives "Re: Re: x".
            FormShower.ShowForm(new frmComposeMail(txtFrom.Text, "Re: " + txtSubject.Text));
        }

        private void frmInbox_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObjInbox.DisConnect();
        }

        #endregion Events
    }
}
