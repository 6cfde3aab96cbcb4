/*
 * Composes one mail and one mobile message, sends them to each row of dgvToMail on a background
 * worker, and keeps a pending copy in storage so that an interrupted run can be resumed.
 * btnSend_Click reads the form and the stored account into fields, writes the pending copy, then
 * starts bgwSend, whose DoWork reads those fields. After each recipient is tried, DoWork removes
 * it from the pending list, and RunWorkerCompleted clears what is left. The static srv modem
 * connection is shared by every instance of the form. Named drafts are saved to and reopened from
 * the Save table, and the Schedule section stores one task per recipient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using SMS_Library;

namespace BulkEmail
{
    /// <summary>
    /// The mail and SMS form; it holds the one connection to the GSM modem and the messages waiting for it.
    /// A mail goes to each recipient of dgvToMail with the [Column] placeholders filled in, the mobile
    /// message to each mobile number through the modem; what is not sent yet stays pending.
    /// </summary>
    public partial class frmemail : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// Static, so a connection made in one instance of the form is still there for the next; it
        /// stays null until Connect is pressed, and the send loop and Load both check it before
        /// use.
        /// </summary>
        public static CService srv;
        public static List<COutgoingMessage> outmsg = new List<COutgoingMessage>();
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        Cls_DbStroages ObjDb = new Cls_DbStroages();
        ClsSaveMsg ObjSave = new ClsSaveMsg();
        ClsAccounts ObjAccount = new ClsAccounts();
        SiteIntegration.ClsSiteUI ObjSiteUI = new SiteIntegration.ClsSiteUI();
        // What the worker sends, taken from the form when Send is pressed.
        DataTable dtTo;
        /// <summary>
        /// Only the first row of the account details is used: columns 0, 1 and 5 go to sendingmail,
        /// 6 and 7 set the pause.
        /// </summary>
        DataRow account;
        DataRow server;
        /// <summary>
        /// Filled with trimmed, lower-cased addresses, so the worker's check against
        /// email.ToLower() ignores case.
        /// </summary>
        List<string> blocked = new List<string>();
        /// <summary>
        /// These fields are written on the UI thread only in btnSend_Click, before RunWorkerAsync,
        /// and then only read by the worker; the IsBusy check there keeps a second Send from
        /// overwriting them mid-run.
        /// </summary>
        string subject, textMessage, htmlMessage, mobileMessage, attach, portName;

        #endregion Declaration Section

        #region Constructor

        public frmemail()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return pnlEmail; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Form Events

        private void frmemail_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets dgvToMail as the control the importer fills; Preview switches this to
                // rtbbody and resets it when it closes.
                ImporterAndExporter.GlobalClass.TargetControl = dgvToMail;
                cmbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                // A port is only picked when the machine reports at least one serial port.
                if (cmbPort.Items.Count > 0)
                    cmbPort.Text = new clsPortAvailable().GetAvailablePort();
                ObjDb.FillGroupsName(cmbGroups);
                DataTable dtblocked = ObjAccount.getBlokedMailIds();
                for (int i = 0; i < dtblocked.Rows.Count; i++)
                    lstblocked.Items.Add(dtblocked.Rows[i][0].ToString());
                FillSaved();
                ShowPending();
                // Because srv is static, a modem connected from an earlier instance of the form is
                // shown at once.
                if (srv != null && srv.Connected)
                    ShowDeviceInfo();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void frmemail_Activated(object sender, EventArgs e)
        {
            ImporterAndExporter.GlobalClass.TargetControl = dgvToMail;
        }

        #endregion Form Events

        #region Modem

        /// <summary>Connect returns at once; the device information comes with DeviceConnected.</summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (srv != null)
                    srv.Disconnect();
                // Convert.ToInt32 throws on a baud rate that is not a number; the catch below logs
                // it and shows the message.
                srv = new CService(cmbPort.Text.Trim(), Convert.ToInt32(cmbBaudRate.Text), cmbMake.Text, txtModel.Text.Trim());
                srv.SimPin = txtSimPin.Text.Trim();
                srv.SmscNumber = txtSmscNumber.Text.Trim();
                // The handler is attached before Connect so that the connection event is not
                // missed.
                srv.DeviceConnected += new ConnectedEventHandler(srv_DeviceConnected);
                lblDeviceInfo.Text = "Connecting to " + cmbPort.Text.Trim() + " ...";
                srv.Connect(true, false);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void srv_DeviceConnected(CService sender)
        {
            try
            {
                // BeginInvoke runs ShowDeviceInfo on the form's UI thread without blocking the
                // service that raised the event.
                this.BeginInvoke(new MethodInvoker(ShowDeviceInfo));
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void ShowDeviceInfo()
        {
            // Callers reach this only when srv has been set.
            CDeviceInfo info = srv.DeviceInfo;
            lblDeviceInfo.Text = "Manufacturer: " + info.Manufacturer + "   Model: " + info.Model + "   Serial no.: " + info.SerialNo
                + "   Battery: " + info.BatteryLevel + "%   Signal: " + info.SignalLevel + "%";
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (srv != null)
                    srv.Disconnect();
                lblDeviceInfo.Text = "Not connected";
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        #endregion Modem

        #region Compose

        private void cmbGroups_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 fills nothing; any other group's addresses replace the grid's recipients.
            if (cmbGroups.SelectedIndex > 0)
                ObjSave.FillEmailAddress(dgvToMail, ObjDb.ReadGroups(cmbGroups.SelectedItem.ToString()));
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            if (ofdAttach.ShowDialog() == DialogResult.OK)
                lstattach.Items.Add(ofdAttach.FileName);
        }

        /// <summary>The recipients' columns are offered as placeholders in the full view.</summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The placeholder menu is rebuilt from the grid's current columns on each preview,
                // so it matches the recipients loaded at that moment.
                ObjDb.deleteContext();
                ObjDb.ReadInsertContextMenu(ObjDb.convertTable(dgvToMail));
                ImporterAndExporter.GlobalClass.TargetControl = rtbbody;
                Preview prvw = new Preview(rtbbody.GetDocumentSource());
                // Restores dgvToMail as the import target once the preview is closed.
                prvw.FormClosed += delegate { ImporterAndExporter.GlobalClass.TargetControl = dgvToMail; };
                prvw.Show();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtsubject.Text = "";
            rtbbody.LoadDocument("");
            txtMobileMessage.Text = "";
            lstattach.Items.Clear();
            // A data-bound grid is unbound rather than cleared, because DataGridView.Rows.Clear
            // throws on a bound grid.
            if (dgvToMail.DataSource != null)
                dgvToMail.DataSource = null;
            else
                dgvToMail.Rows.Clear();
        }

        #endregion Compose

        #region Send

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (bgwSend.IsBusy)
                    return;
                // Cells are trimmed and empty rows dropped before the count, so a grid holding
                // only blank rows counts as no recipients.
                dtTo = ObjDb.RemoveEmptyRow(ObjDb.RemoveWhiteSpace(ObjDb.convertTable(dgvToMail)));
                if (dtTo.Rows.Count == 0)
                {
                    MessageBox.Show("Add at least one recipient.", clssoftwarename.softwarename);
                    return;
                }
                if (txtsubject.Text.Trim() == "")
                {
                    MessageBox.Show("Subject is empty.", clssoftwarename.softwarename);
                    return;
                }
                DataTable dtaccount = ObjAccount.getAccountDetails();
                DataTable dtserver = ObjAccount.getMailServer();
                if (dtaccount.Rows.Count == 0 || dtserver.Rows.Count == 0)
                {
                    MessageBox.Show("Please insert the account and the mail server.", clssoftwarename.softwarename);
                    return;
                }
                account = dtaccount.Rows[0];
                // The pause after each NoOfMails mails, as the account keeps them (NOFMails, Delay in ms).
                clsGlobalFields.NoOfMails = Convert.ToInt32(account[6]);
                clsGlobalFields.Delay = Convert.ToInt32(account[7]);
                server = dtserver.Rows[0];
                blocked.Clear();
                foreach (object item in lstblocked.Items)
                    blocked.Add(item.ToString().Trim().ToLower());
                subject = txtsubject.Text.Trim();
                htmlMessage = rtbbody.GetDocumentSource();
                // The plain-text part is the body's inner text, so it has no markup.
                textMessage = rtbbody.HtmlDocument2.GetBody().innerText;
                mobileMessage = txtMobileMessage.Text;
                // Only the first listed attachment is sent.
                attach = lstattach.Items.Count > 0 ? lstattach.Items[0].ToString() : "";
                portName = cmbPort.Text.Trim();

                // The message and its recipients stay pending until each one is done.
                ObjDb.deletePendingMessage("Pendingmessage");
                // The previous pending copy is replaced before the worker starts, so a close
                // during the run leaves exactly this message and the recipients not yet done for
                // Resume.
                ObjDb.deletePendingMessage("PendingList");
                ObjDb.InsertPendingMSG(htmlMessage, subject, textMessage, mobileMessage);
                ObjDb.StoreToAddress(dtTo);
                ShowPending();

                btnSend.Enabled = false;
                // The worker reports i + 1 as its "percentage", so the bar counts recipients and
                // not percent: with 3 recipients it reads 1, 2, 3.
                pbarEmail.Maximum = dtTo.Rows.Count;
                pbarEmail.Value = 0;
                lblStatus.Text = "Sending ...";
                bgwSend.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        /// <summary>
        /// Columns of dtTo: 0 name, 1 e-mail, 2 mobile. Blocked and invalid addresses get no mail;
        /// sendingmail writes the report row of each attempt.
        /// </summary>
        private void bgwSend_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Counts only the mails handed to sendingmail, so skipped, blocked and invalid rows do
            // not move the pause forward.
            int mails = 0;
            for (int i = 0; i < dtTo.Rows.Count; i++)
            {
                string email = dtTo.Rows[i][1].ToString().Trim();
                string mobile = dtTo.Rows[i][2].ToString().Trim();
                bool pause = false;
                try
                {
                    // Sends mail only when the address is present, is not in the blocked list
                    // (ignoring case) and passes the e-mail pattern.
                    if (email != "" && !blocked.Contains(email.ToLower()) && RegExValidate.Process(ValidationTypes.Email, email))
                    {
                        // Subject, HTML and text are each filled for row i; server[2] is read with
                        // bool.Parse, which throws unless the text is True or False, and the catch
                        // below then moves on to the next row.
                        ObjDb.sendingmail(account[0].ToString(), account[1].ToString(), account[5].ToString(), email, server[0].ToString(), Convert.ToInt32(server[1]),
                            ObjDb.RemoveStrings(dtTo, subject, i), ObjSiteUI.FixQueryString(ObjDb.RemoveStrings(dtTo, htmlMessage, i), ObjAccount.GetLastUID() + 1, account[0].ToString(), email), ObjDb.RemoveStrings(dtTo, textMessage, i), bool.Parse(server[2].ToString()), attach);
                        mails++;
                        // With NoOfMails 0 there is never a pause, and the modulo by zero is never
                        // reached.
                        pause = clsGlobalFields.NoOfMails > 0 && mails % clsGlobalFields.NoOfMails == 0;
                    }
                    // The SMS is sent only while the modem is connected; otherwise no report row
                    // is written for it.
                    if (mobile != "" && mobileMessage != "" && srv != null && srv.Connected)
                    {
                        string sms = ObjDb.RemoveStrings(dtTo, mobileMessage, i);
                        List<COutgoingMessage> message = new List<COutgoingMessage> { new COutgoingMessage(mobile, sms) };
                        srv.SendMessage(message);
                        // The report status comes from the message's dispatch date: if it is still
                        // DateTime.MinValue after SendMessage, the row is written as Failed.
                        ObjAccount.insertSMSReport(DateTime.Now, portName, mobile, sms, message[0].dispatchDate != DateTime.MinValue ? "Sent" : "Failed");
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and the loop goes on; the recipient is still removed
                    // from the pending list below.
                    ObjLog.Write(ex);
                }
                // The pending entry is found by e-mail when there is one, otherwise by mobile
                // number.
                if (email != "")
                    ObjDb.DeleteToAddress(email);
                else
                    ObjDb.DeleteToAddress("PendingMobileNo", mobile);
                bgwSend.ReportProgress(i + 1, email != "" ? email : mobile);
                // The pause comes after the recipient left the pending list, so a close during it
                // sends nobody twice on Resume.
                if (pause)
                    Thread.Sleep(clsGlobalFields.Delay);
            }
        }

        private void bgwSend_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so it can set the bar and label directly.
            pbarEmail.Value = e.ProgressPercentage;
            lblStatus.Text = e.ProgressPercentage + " of " + pbarEmail.Maximum + ": " + e.UserState;
        }

        private void bgwSend_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This runs however the worker ended, also when an exception escaped DoWork, and the
            // pending copy is cleared in every case.
            btnClearPending_Click(sender, e);
            btnSend.Enabled = true;
            lblStatus.Text = "Done: " + pbarEmail.Value + " of " + pbarEmail.Maximum;
        }

        #endregion Send

        #region Pending

        private void ShowPending()
        {
            try
            {
                // Only the address and mobile columns of the pending list are shown.
                ObjSave.FillPendingEmailAddress(dgvPending, new DataView(ObjDb.ReadpendingToAddress()).ToTable(false, "ToAddress", "MobileNo"));
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>The pending message comes back to the form and is sent to the rest.</summary>
        private void btnResume_Click(object sender, EventArgs e)
        {
            // Columns of the pending message: 0 HTML, 1 subject, 3 mobile text; the plain text is
            // not loaded, because Send takes it again from the body.
            DataTable dtmsg = ObjDb.ReadpendingMessage();
            if (dtmsg.Rows.Count == 0)
            {
                MessageBox.Show("No mail is pending.", clssoftwarename.softwarename);
                return;
            }
            rtbbody.LoadDocument(dtmsg.Rows[0][0].ToString());
            txtsubject.Text = dtmsg.Rows[0][1].ToString();
            txtMobileMessage.Text = dtmsg.Rows[0][3].ToString();
            // The grid now holds only the recipients not yet done, so the new pending copy that
            // Send writes covers only them.
            ObjSave.FillEmailAddress(dgvToMail, ObjDb.ReadpendingToAddress());
            // Send reads the controls set above, so they must be filled before this call.
            btnSend_Click(sender, e);
        }

        private void btnClearPending_Click(object sender, EventArgs e)
        {
            ObjDb.deletePendingMessage("Pendingmessage");
            ObjDb.deletePendingMessage("PendingList");
            ShowPending();
        }

        #endregion Pending

        #region Drafts

        private void FillSaved()
        {
            cmbSaved.Items.Clear();
            // distinct gives each draft name once, although a draft is stored as several rows.
            foreach (DataRow drow in ObjSave.ReadSaveItems("select distinct IDName from Save").Rows)
                cmbSaved.Items.Add(drow[0].ToString());
        }

        /// <summary>The draft's rows that hold the column, with the columns asked for.</summary>
        private DataTable SavedRows(DataTable dtsave, string column, params string[] columns)
        {
            DataView dv = new DataView(dtsave);
            // A draft's rows each fill only some columns, so "column IS NOT NULL" picks one kind
            // of row; quotes are doubled for the filter, as in 'O''Brien'.
            dv.RowFilter = "IDName = '" + cmbSaved.Text.Trim().Replace("'", "''") + "' AND " + column + " IS NOT NULL";
            return dv.ToTable(false, columns);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbSaved.Text.Trim() == "")
            {
                MessageBox.Show("Enter a name for the draft.", clssoftwarename.softwarename);
                return;
            }
            // Rows of the same name are deleted first, so saving under an existing name replaces
            // that draft.
            ObjSave.DeleteSave(cmbSaved.Text.Trim());
            ObjSave.InsertMessage(cmbSaved.Text.Trim(), txtsubject.Text, rtbbody.HtmlDocument2.GetBody().innerText, rtbbody.GetDocumentSource(), cmbPort.Text, txtMobileMessage.Text, dgvToMail, lstattach, lstblocked, dgvPending);
            FillSaved();
            MessageBox.Show("The draft " + cmbSaved.Text.Trim() + " was saved.", clssoftwarename.softwarename);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            DataTable dtsave = ObjSave.ReadSaveItems("select * from Save");
            // Rows that hold HTMLMsg carry the subject, body, port and mobile text; only the first
            // one is used.
            DataTable header = SavedRows(dtsave, "HTMLMsg", "Subject", "HTMLMsg", "PortNo", "MobileMsg");
            if (header.Rows.Count == 0)
            {
                MessageBox.Show("No draft of that name.", clssoftwarename.softwarename);
                return;
            }
            txtsubject.Text = header.Rows[0][0].ToString();
            rtbbody.LoadDocument(header.Rows[0][1].ToString());
            cmbPort.Text = header.Rows[0][2].ToString();
            txtMobileMessage.Text = header.Rows[0][3].ToString();
            // Recipient rows are kept as ToName, ToAddress and ToMobileNo.
            ObjSave.FillEmailAddress(dgvToMail, SavedRows(dtsave, "ToAddress", "ToName", "ToAddress", "ToMobileNo"));
            lstattach.Items.Clear();
            foreach (DataRow drow in SavedRows(dtsave, "Attachments", "Attachments").Rows)
                lstattach.Items.Add(drow[0].ToString());
            lstblocked.Items.Clear();
            foreach (DataRow drow in SavedRows(dtsave, "BlockedMails", "BlockedMails").Rows)
                lstblocked.Items.Add(drow[0].ToString());
            // The pending list saved with the draft is shown again, but the storage that Resume
            // reads is left unchanged.
            ObjSave.FillPendingEmailAddress(dgvPending, SavedRows(dtsave, "PendingMailId", "PendingMailId", "PendingMobileNo"));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ObjSave.DeleteSave(cmbSaved.Text.Trim());
            FillSaved();
            MessageBox.Show("The draft " + cmbSaved.Text.Trim() + " was deleted.", clssoftwarename.softwarename);
        }

        #endregion Drafts

        #region Schedule

        /// <summary>
        /// Stores the mail as a task, one entry a recipient, for the program's scheduler to queue
        /// through Cls_Addtoqueue.Addscheduletoqueue when it is due; the body's local images are
        /// kept for the service to embed as cid:picN.
        /// </summary>
        private void btnAddTask_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = ObjDb.RemoveEmptyRow(ObjDb.RemoveWhiteSpace(ObjDb.convertTable(dgvToMail)));
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Add at least one recipient.", clssoftwarename.softwarename);
                    return;
                }
                DataTable dtaccount = ObjAccount.getAccountDetails();
                DataTable dtserver = ObjAccount.getMailServer();
                // A name for which GetTheAssemblyInformation returns any row is refused, as are an
                // empty name or type and a missing account or server.
                if (txtTaskName.Text.Trim() == "" || cmbTaskType.Text == "" || dtaccount.Rows.Count == 0 || dtserver.Rows.Count == 0 || ObjDb.GetTheAssemblyInformation(txtTaskName.Text.Trim()).Rows.Count > 0)
                {
                    MessageBox.Show("Enter a new task name and its schedule, and save the account and the mail server.", clssoftwarename.softwarename);
                    return;
                }
                DataRow acc = dtaccount.Rows[0], mailserver = dtserver.Rows[0];
                ClsInboxmain ObjImages = new ClsInboxmain();
                string html = rtbbody.GetDocumentSource();
                // The images are read from the HTML before their sources are replaced with content
                // ids, which removes their paths.
                DataTable images = ObjImages.Loadingimages(html);
                html = ObjImages.replace_srctocontentid(html);
                string text = rtbbody.HtmlDocument2.GetBody().innerText;
                // The new number is one more than the id stored last: "7" becomes "07", then 7,
                // then 8.
                int sno = Convert.ToInt32("0" + ObjDb.getId()) + 1;
                Cls_AddTasks ObjTasks = new Cls_AddTasks();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every entry shares sno and is numbered i + 1 in grid order, and each carries
                    // text filled in for its own row.
                    ObjTasks.AddTask(sno, i + 1, dtpTaskDate.Value, txtTaskName.Text.Trim(), cmbTaskType.Text, cmbWeekday.Text, (int)nmrDayOfMonth.Value, (int)nmrInterval.Value, "BulkEmail", "BulkEmail", "Cls_Addtoqueue", "Addscheduletoqueue",
                        new List<string> { acc[0].ToString(), acc[1].ToString(), acc[4].ToString(), acc[5].ToString(), dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), mailserver[0].ToString(), mailserver[1].ToString(), mailserver[2].ToString(),
                            ObjDb.RemoveStrings(dt, txtsubject.Text.Trim(), i), ObjDb.RemoveStrings(dt, text, i), ObjDb.RemoveStrings(dt, html, i), lstattach.Items.Count > 0 ? lstattach.Items[0].ToString() : "" });
                }
                // Pictures left by an earlier task of this name would take its cid:picN numbers.
                ObjDb.Deletetasks("Embeded", "TaskName", txtTaskName.Text.Trim());
                // The images are stored under the task name after the old ones were removed above.
                foreach (DataRow image in images.Rows)
                    ObjDb.InsertEmbededImg(txtTaskName.Text.Trim(), image["imagepath"].ToString());
                MessageBox.Show("The task " + txtTaskName.Text.Trim() + " was added.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        #endregion Schedule
    }
}
