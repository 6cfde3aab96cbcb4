/*
 * Connects the auto-reply form's controls to ClsAutoReply storage and runs the stored rules
 * against live mail. The add, update and read methods copy values between controls and table rows.
 * Radio choices are encoded as "1", "2" or "3" through the Option helpers, and afterwards a grid
 * is rebound or the keyword list refilled. ProcessAutoReply reads each active rule, fetches mail
 * over IMAP or POP, and then replies, forwards or blocks through Cls_DbStroages and ClsAccounts.
 * The string, port and date fields are shared working state, overwritten by each rule in turn or
 * by each add or update call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;

namespace BulkEmail
{
    class ClsAutoReplyUI
    {
        string  UserNames, Password, ServerNames;
        int PortNos, Iport, SPort;
        /// <summary>
        /// Per-rule working values that ProcessAutoReply overwrites for every rule it reads;
        /// strChoice is also set by AddAccount and UpdateAccount from the match radios.
        /// </summary>
        string strUname, strPwd, strIServer, strSServer, strReceived, strReply, strChoice;
        bool SSLI, SSLS, Start;
        /// <summary>
        /// MailDate tracks the newest mail date seen for the current rule; StartDate and EndDate
        /// hold the picker values of the last add or update.
        /// </summary>
        DateTime MailDate,StartDate,EndDate;

        ClsAutoReply ObjAuto = new ClsAutoReply();
        Cls_DbStroages ObjDb = new Cls_DbStroages();
        /// <summary>
        /// One IMAP client serves every rule, and ProcessAutoReply connects and disconnects it per
        /// rule, while POP gets a fresh client each time.
        /// </summary>
        ClsIMAP ObjImap = new ClsIMAP();
        ClsAccounts ObjAccount = new ClsAccounts();
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);


        /// <summary>
        /// Refills both lists: CmbUser gains every column 3 value not already listed, and cbox is
        /// rebuilt from the distinct column 0 values of the user in CmbUser. Entries in CmbUser are
        /// never removed, and when the chosen user has no rows, cbox keeps its earlier items. The
        /// Contains checks keep duplicates out, e.g. two rules for one user give a single user
        /// entry.
        /// </summary>
        public void FillReceivedMsg(ComboBox cbox,ComboBox CmbUser)
        {
            DataTable dt = new DataTable();           
            dt = ObjAuto.ReadAll();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (!CmbUser.Items.Contains(row[3].ToString()))
                    {
                        CmbUser.Items.Add(row[3].ToString());
                    }

                }
            }
            // Empty user text means no user is chosen, so the keyword list is left as it is.
            if (CmbUser.Text != "")
            {
                dt.Clear();
                dt = ObjAuto.ReadAll("UserName", CmbUser.Text);
                if (dt.Rows.Count > 0)
                {
                    cbox.Items.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        if (!cbox.Items.Contains(row[0].ToString()))
                        {
                            cbox.Items.Add(row[0].ToString());
                        }

                    }
                }
            }
        }

        /// <summary>
        /// When several rows match the keyword, the last row's column 2 (the reply text) ends up in the box.
        /// </summary>
        public void ReadReplyMsg(KryptonTextBox txtReply,string Received)
        {
            DataTable dt = new DataTable();
            dt = ObjAuto.ReadAll("Keywords", Received);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                   txtReply.Text=row[2].ToString();
                }
            }
        }

        /// <summary>
        /// AddAccountTo Database
        /// </summary>
        /// <param name="CmbUserId"></param>
        /// <param name="txtPassword"></param>
        /// <param name="txtserver"></param>
        /// <param name="nmrimap"></param>
        /// <param name="txtsmtpServer"></param>
        /// <param name="nmrSmtp"></param>
        public void AddAccount(KryptonDataGridView dgvAutoreply, ComboBox CmbUserId, TextBox txtPassword, TextBox txtserver, NumericUpDown nmrimap, TextBox txtsmtpServer, NumericUpDown nmrSmtp,ComboBox cmbReceived,KryptonTextBox txtReplyMsg,CheckBox cboxImap,CheckBox cboxSmtp,TextBox txtSubject,DateTimePicker DtpStart,DateTimePicker DtpEnd,RadioButton rtbsubject,RadioButton rtbContent,RadioButton rtbBoth,KryptonCheckBox cboxStart,CheckBox cboxArrived,bool IsImap,bool IsPop)
        {
            // Each flag stays false unless its box is checked. The ports are passed as the text of
            // the spinners' decimal values, e.g. 993 as "993".
            bool Imap=false, smtp=false, Date=false;
            if (cboxImap.Checked)
            {
                Imap = true;
            }
            if (cboxSmtp.Checked)
            {
                smtp = true;
            }
            if (cboxStart.Checked)
            {
                Date = true;
            }
            StartDate = DtpStart.Value;
            EndDate = DtpEnd.Value;            
            // "1" means subject, "2" content, "3" both, and the result is empty when no radio is
            // checked; these are the codes ReaAll and ProcessAutoReply read back from the Options
            // column.
            strChoice = Option(rtbsubject, rtbContent, rtbBoth);
            // With cboxArrived checked the rule is stored without a date range; otherwise the
            // picker dates are stored. InsertAutoReply logs its own errors in both cases.
            if (cboxArrived.Checked)
            {
                try
                {
                    ObjAuto.InsertAutoReply(cmbReceived.Text, txtReplyMsg.Text, txtSubject.Text, CmbUserId.Text, txtPassword.Text, txtserver.Text, nmrimap.Value.ToString(), Imap, txtsmtpServer.Text, nmrSmtp.Value.ToString(), smtp, strChoice, Date, IsImap, IsPop);
                }
                catch
                {
                }
            }
            else
            {
                ObjAuto.InsertAutoReply(cmbReceived.Text, txtReplyMsg.Text, txtSubject.Text, CmbUserId.Text, txtPassword.Text, txtserver.Text, nmrimap.Value.ToString(), Imap, txtsmtpServer.Text, nmrSmtp.Value.ToString(), smtp, StartDate, EndDate, strChoice, Date, IsImap, IsPop);
            }
            // Refreshes the keyword list so the rule just added shows under its user.
            FillReceivedMsg(cmbReceived, CmbUserId);
        }

        /// <summary>
        /// Stores the action for the user and keyword: "1" reply, "2" forward to txtToaddress, "3"
        /// block, the codes ReaAll reads back from MainOptions. The grid is then rebound to all
        /// rows.
        /// </summary>
        public void AddAccount(DataGridView dgvAutoreply, ComboBox cmbUserName, ComboBox Cmbreceived, TextBox txtToaddress, RadioButton rtbreply, RadioButton rtbForward, RadioButton rtbBlocked) 
        {
            string Choice = Option(rtbreply, rtbForward, rtbBlocked);
            ObjAuto.UpdateForward(cmbUserName.Text, Cmbreceived.Text, txtToaddress.Text, Choice);
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }
        #region ReadMethod
        /// <summary>
        /// Loads the first stored row for the chosen user into the form, so when the user has
        /// several keyword rules only row 0 is shown. Setting a spinner's Value throws if the
        /// stored port lies outside its range.
        /// </summary>
        public void ReaAll(ComboBox UserName,TextBox txtPassword,TextBox txtserver, NumericUpDown nmrimap, TextBox txtsmtpServer, NumericUpDown nmrSmtp, ComboBox cmbReceived, KryptonTextBox txtReplyMsg, CheckBox cboxImap, CheckBox cboxSmtp, TextBox txtsubject, CheckBox cboxArived,DateTimePicker DtpStart,DateTimePicker DtpEnd, RadioButton rtbBody, RadioButton rtbSubj, RadioButton rtbBoth,KryptonCheckBox cboxOn,TextBox txtToaddress,RadioButton rtbAutorply,RadioButton rtbforward,RadioButton rtbblocked,RadioButton rtbImap,RadioButton rtbPop)
        {
            DataTable dt = ObjAuto.ReadAll("UserName", UserName.Text);
            if (dt.Rows.Count > 0)
            {
                
                txtPassword.Text=dt.Rows[0][4].ToString();
                txtserver.Text=dt.Rows[0][5].ToString();
                nmrimap.Value=Convert.ToDecimal(dt.Rows[0][6].ToString());
                // Only the exact texts "True" and "False" change the box; any other value leaves
                // it as it was.
                if (dt.Rows[0][7].ToString() == "True")
                {
                    cboxImap.Checked = true;
                }
                else if (dt.Rows[0][7].ToString() == "False")
                {
                    cboxImap.Checked = false;
                }
                txtsmtpServer.Text=dt.Rows[0][8].ToString();
                nmrSmtp.Value=Convert.ToDecimal(dt.Rows[0][9].ToString());
                Option(dt.Rows[0][10].ToString(),cboxSmtp);
                // The keyword list is refilled before its text is set, so the list matches this
                // user.
                FillReceivedMsg(cmbReceived, UserName);
                cmbReceived.Text = dt.Rows[0][0].ToString();
                txtsubject.Text = dt.Rows[0][1].ToString();
                txtReplyMsg.Text = dt.Rows[0][2].ToString();
                // Options maps "1" to subject, "2" to body and "3" to both, and MainOptions maps
                // them to reply, forward and block; any other value leaves the radios unchanged.
                Option(dt.Rows[0]["Options"].ToString(), rtbSubj, rtbBody, rtbBoth);
                Option(dt.Rows[0]["MainOptions"].ToString(), rtbAutorply, rtbforward, rtbblocked);
                // A database null is not C# null, but its ToString is empty, so the second test
                // catches it. A stored arrival time means the rule has no date range, so the
                // pickers are loaded only otherwise.
                if (dt.Rows[0]["ArriveTime"] != null && dt.Rows[0]["ArriveTime"].ToString() != "")
                {
                    cboxArived.Checked = true;
                }
                else
                {
                    cboxArived.Checked = false;
                    DtpStart.Value = Convert.ToDateTime(dt.Rows[0]["StartDate"].ToString());
                    DtpEnd.Value = Convert.ToDateTime(dt.Rows[0]["EndDate"].ToString());
                }
                if (dt.Rows[0]["Working"].ToString() == "True")
                {
                    cboxOn.Checked = true;
                }
                else
                {
                    cboxOn.Checked = false;
                }
                // When neither Imap nor Pop is "True", both radios keep their earlier state.
                if (dt.Rows[0]["Imap"].ToString() == "True")
                {
                    rtbImap.Checked = true;
                }
                else if (dt.Rows[0]["Pop"].ToString() == "True")
                {
                    rtbPop.Checked = true; ;
                }
                txtToaddress.Text=dt.Rows[0]["ToAddress"].ToString();
            }
        }
        #endregion
        /// <summary>
        /// Changes only the account's server settings, then rebinds the grid to all rows so the
        /// edit shows.
        /// </summary>
        public void UpdateAccount(KryptonDataGridView dgvAutoreply, string UserName, TextBox txtPassword, TextBox txtserver, NumericUpDown nmrimap, TextBox txtsmtpServer, NumericUpDown nmrSmtp, CheckBox cboxImap, CheckBox cboxSmtp)
        {
            bool Imap=false, smtp=false;
            if (cboxImap.Checked)
            {
                Imap = true;
            }
            if (cboxSmtp.Checked)
            {
                smtp = true;
            }
            ObjAuto.ChangeAutoReply(UserName, txtPassword.Text, txtserver.Text, nmrimap.Value.ToString(), Imap, txtsmtpServer.Text, nmrSmtp.Value.ToString(), smtp);
            dgvAutoreply.DataSource=ObjAuto.ReadAll();
        }
        /// <summary>
        /// Changes the server settings and the keyword rule in one call, using the same flag and
        /// Option encoding as AddAccount.
        /// </summary>
        public void UpdateAccount(KryptonDataGridView dgvAutoreply, string UserName, TextBox txtPassword, TextBox txtserver, NumericUpDown nmrimap, TextBox txtsmtpServer, NumericUpDown nmrSmtp, CheckBox cboxImap, CheckBox cboxSmtp,ComboBox CboxReceived,KryptonTextBox txtReply,TextBox txtSubject,DateTimePicker DtpStart,DateTimePicker DtpEnd,RadioButton rtbsubject,RadioButton rtbContent,RadioButton rtbBoth,KryptonCheckBox cboxStart,CheckBox cboxArrived)
        {
            bool Imap = false, smtp = false,Date=false;
            if (cboxImap.Checked)
            {
                Imap = true;
            }
            if (cboxSmtp.Checked)
            {
                smtp = true;
            }
            if (cboxStart.Checked)
            {
                Date = true;
            }
            StartDate = DtpStart.Value;
            EndDate = DtpEnd.Value;
            strChoice = Option(rtbsubject, rtbContent, rtbBoth);
            ObjAuto.ChangeAutoReply(UserName, txtPassword.Text, txtserver.Text, nmrimap.Value.ToString(), Imap, txtsmtpServer.Text, nmrSmtp.Value.ToString(), smtp, CboxReceived.Text, txtReply.Text, txtSubject.Text, StartDate, strChoice, Date);
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }

        /// <summary>
        /// Changes the reply text stored for the user and keyword, then clears both inputs; the
        /// update must come first because it reads the texts being cleared.
        /// </summary>
        public void UpdateAccount(KryptonDataGridView dgvAutoreply, string UserName,ComboBox cmbReceived, KryptonTextBox txtPeply)
        {
            ObjAuto.ChangeAutoReply(UserName, cmbReceived.Text, txtPeply.Text);
            txtPeply.Text = "";
            cmbReceived.Text = "";
            dgvAutoreply.DataSource = ObjAuto.ReadAll();
        }

        #region AutoReply Process
        /// <summary>
        /// One cycle of the main window's auto-reply timer. Each rule switched on reads its account's
        /// mail dated after its EOFD (and not after its EndDate, if any); a mail holding the keyword
        /// in its subject ("1"), body ("2") or either ("3") is replied to with the rule's subject and
        /// text ("1"), forwarded to ToAddress ("2") or its sender blocked ("3"), as MainOptions says.
        /// EOFD then moves to the newest mail read, so the next cycle skips it.
        /// </summary>
        public void ProcessAutoReply()
        {
            // Each row of an account is one keyword rule, so a listed account can still hold rules
            // that are off; the Working test below skips those.
            foreach (string Account in ObjAuto.GetAccountName("Working", true))
            {
                foreach (DataRow dr in ObjAuto.ReadAll("UserName", Account).Rows)
                {
                    if (dr["Working"].ToString() != "True")
                    {
                        continue;
                    }
                    // A failure in one rule, such as unreadable port text, a connection error or
                    // an unparsable date, is logged and the next rule runs. EOFD is not moved, so
                    // those mails are read again next cycle.
                    try
                    {
                        strUname = Account;
                        strPwd = dr["Passward"].ToString();
                        strIServer = dr["ServerName"].ToString();
                        Iport = Convert.ToInt32(dr["IPortNo"].ToString());
                        SSLI = dr["SSLI"].ToString() == "True";
                        strSServer = dr["SmtpServer"].ToString();
                        SPort = Convert.ToInt32(dr["SPortNo"].ToString());
                        SSLS = dr["SSLS"].ToString() == "True";
                        // The keyword is lower-cased here and the subject and body below, so
                        // "Price" matches "PRICE".
                        strReceived = dr["Keywords"].ToString().ToLower();
                        strReply = dr["ReplyMessage"].ToString();
                        strChoice = dr["Options"].ToString().Trim();
                        DateTime EOFD = Convert.ToDateTime(dr["EOFD"].ToString());
                        // MailDate starts at EOFD, so a cycle with no newer mail writes the same
                        // EOFD back.
                        MailDate = EOFD;
                        bool IsImap = dr["Imap"].ToString() == "True";
                        // A new POP client is made for each rule, even when the rule uses IMAP.
                        ClsPOP ObjPop = new ClsPOP();
                        DataTable dtMails;
                        if (IsImap)
                        {
                            ObjImap.ServerConnect(strIServer, Iport, strUname, strPwd, SSLI);
                            dtMails = ObjImap.ReadAllMaills();
                        }
                        else
                        {
                            ObjPop.ConnectServer(strIServer, Iport, strUname, strPwd, SSLI);
                            dtMails = ObjPop.ReadAllMaills();
                        }
                        for (int i = 0; i < dtMails.Rows.Count; i++)
                        {
                            DateTime Date = Convert.ToDateTime(dtMails.Rows[i]["Date"].ToString());
                            // Example: with EOFD at 10:00, mails dated 09:50, 10:00 and 10:05
                            // leave only the 10:05 one to process.
                            if (Date <= EOFD || (dr["EndDate"].ToString() != "" && Date > Convert.ToDateTime(dr["EndDate"].ToString())))
                            {
                                continue;
                            }
                            // The mark moves before the keyword test, so mails that do not match
                            // are also passed over by later cycles.
                            if (Date > MailDate)
                            {
                                MailDate = Date;
                            }
                            // Rows come in sequence order, so the POP message number is the row's
                            // place; IMAP reads the body by the row's UID.
                            string From = dtMails.Rows[i]["From"].ToString(), Subject = dtMails.Rows[i]["Subject"].ToString();
                            string Body = IsImap ? ObjImap.ReadTEXTBody(Convert.ToInt32(dtMails.Rows[i]["Uid"])) : ObjPop.ReadTEXTBody(i + 1);
                            // Any value other than "1" or "2", including an empty one, tests both
                            // subject and body. Example: choice "2" with the keyword only in the
                            // subject skips the mail.
                            if (!((strChoice != "2" && Subject.ToLower().Contains(strReceived)) || (strChoice != "1" && Body.ToLower().Contains(strReceived))))
                            {
                                continue;
                            }
                            switch (dr["MainOptions"].ToString().Trim())
                            {
                                case "1":
                                    // The sender becomes the recipient, the reply-to argument is
                                    // empty, and the reply text fills both body arguments.
                                    ObjDb.sendingmail(strUname, strPwd, "", From, strSServer, SPort, dr["Subject"].ToString(), strReply, strReply, SSLS, "");
                                    break;
                                case "2":
                                    // The original sender takes the reply-to position and the
                                    // rule's ToAddress the recipient one; subject and body are the
                                    // mail's own.
                                    ObjDb.sendingmail(strUname, strPwd, From, dr["ToAddress"].ToString(), strSServer, SPort, Subject, Body, Body, SSLS, "");
                                    break;
                                case "3":
                                    ObjAccount.insertBlockedList(From);
                                    break;
                            }
                        }
                        if (IsImap)
                        {
                            ObjImap.DisConnect();
                        }
                        else
                        {
                            ObjPop.DisConnect();
                        }
                        // The stored keyword is passed in its original case, since strReceived was
                        // lower-cased.
                        ObjAuto.UpdateLastAccessTime(strUname, dr["Keywords"].ToString(), MailDate);
                    }
                    catch (Exception ex)
                    {
                        ObjLog.Write(ex);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns "" when none of the three radios is checked; the same codes serve both the match
        /// mode and the action.
        /// </summary>
        private string Option(RadioButton rtbsubject, RadioButton rtbContent, RadioButton rtbBoth)
        {
            string Choice = "";
            if (rtbsubject.Checked)
            {
                Choice = "1";
            }
            else if (rtbContent.Checked)
            {
                Choice = "2";
            }
            else if(rtbBoth.Checked)
            {
                Choice = "3";
            }
            return Choice;
        }
        /// <summary>
        /// Values are trimmed first, so a padded stored value such as "1 " still selects the first
        /// radio.
        /// </summary>
        private void Option(string Value, RadioButton rtbsubject, RadioButton rtbContent, RadioButton rtbBoth)
        {

            if (Value.Trim() == "1")
            {
                rtbsubject.Checked = true;
            }
            else if (Value.Trim() == "2")
            {
                rtbContent.Checked = true;
            }
            else if (Value.Trim() == "3")
            {
                rtbBoth.Checked = true;
            }
        }
        /// <summary>
        /// Anything but exactly "True" leaves the box unchecked, including "true" or an empty
        /// value.
        /// </summary>
        private void Option(string Values, CheckBox cbox)
        {
            cbox.Checked = false;
            
            if (Values == "True")
            {
                cbox.Checked = true;
            }
        }
    }

}
