/*
 * Wraps an inbox session for the mail UI. It loads account settings into static fields, connects
 * through either the IMAP or the POP client, and then sends reads, paging, attachment saves and
 * deletes to whichever client connected, chosen by ID (0 for IMAP, 1 for POP). Read methods
 * connect lazily when IsConnect is false. Paging keeps its position in ClsInboxGlobal.MsgCnt,
 * which ReadNextmails and ReadPreviousmails move by one page size. Sending reloads settings,
 * collects local image paths from the HTML into imagetable, rewrites those sources to cid:picN
 * references, and passes both to ClsSendEmail.
 */
#region  Directives

using System;
using System.Data;



using System.Windows.Forms;
using System.Xml.XPath;
using BulkEmail.EmailInbox;
using System.Collections.Generic;


#endregion

namespace BulkEmail
{
    class ClsInboxmain
    {
        ClsInboxAccount ObjAccount = new ClsInboxAccount();
        /// <summary>
        /// Writes to Log.txt in the application's startup folder; most catch blocks below log here
        /// instead of rethrowing.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

        ClsPOP POP = new ClsPOP();
        ClsIMAP IMAP = new ClsIMAP();
        /// <summary>
        /// Static, like the account fields below, so values loaded by GetUserInfO are shared by
        /// every instance of this class.
        /// </summary>
        public static int PortNo;
        #region  Member Variable Declarations

        public static string Address = "";
        public static string Password = "";
        public static string ServerName = "";
        public static string SmtpServerName = "";


        public static int SmtpPort;


        #endregion

        /// <summary>
        /// Selects the connected protocol: 0 routes calls to IMAP and 1 to POP. It starts at 0, so
        /// before any connection the IMAP branch is taken.
        /// </summary>
        int ID = 0;
        public bool IsPOP = false;
        public bool IsImap = false;
        public bool IsConnect = false;


        #region Events
        ClsSendEmail SendMail = new ClsSendEmail();
        /// <summary>
        /// ssl applies to SMTP sending, while SSLI applies to the incoming IMAP or POP connection.
        /// </summary>
        bool ssl = false;
        bool SSLI = false;
        /// <summary>
        /// Message count taken at connect time or by the single-argument read; CheckMailPrevious
        /// compares the paging position with it to detect the first page.
        /// </summary>
        int msg = 0;
        /// <summary>
        /// Static counter for cid numbering, reset to 0 at the start of each replace_srctocontentid
        /// call.
        /// </summary>
        static int count = 0;
        /// <summary>
        /// Filled by Loadingimages and handed to the sender in SendGMail; its row ids must line up
        /// with the cid:picN numbers.
        /// </summary>
        System.Data.DataTable imagetable = new System.Data.DataTable();

        #region Read Inbox related Functions

        /// <summary>
        /// Connects if needed, then calls FetchMessag with the current message count as both
        /// arguments. Returns an empty table if the connection fails or an exception is logged.
        /// </summary>
        public DataTable ReadAllEmaills(string UserName)
        {
            DataTable tblMessage = new DataTable();
            try
            {

                // IsConnect belongs to this instance, as its POP and IMAP clients do.
                if (!IsConnect)
                {
                    ConnectServer(UserName);

                }
                if (IsConnect)
                {
                    if (ID == 0)
                    {
                        // Recounted here, so msg reflects the mailbox at read time rather than at
                        // connect time.
                        msg = IMAP.MessageCount();

                        tblMessage = IMAP.FetchMessag(msg, msg);
                    }
                    else
                    {
                        msg = POP.MessageCount();

                        tblMessage = POP.FetchMessag(msg, msg);
                    }


                }
            }

            catch (Exception EX)
            {
                ObjLog.Write(EX);
            }
            return tblMessage;

        }

        /// <summary>
        /// Paged variant that starts from the saved position ClsInboxGlobal.MsgCnt and asks for
        /// Count messages. Unlike the other overload, it updates neither msg nor the saved
        /// position.
        /// </summary>
        public DataTable ReadAllEmaills(string UserName, int Count)
        {
            DataTable tblMessage = new DataTable();
            try
            {

                if (!IsConnect)
                {
                    ConnectServer(UserName);

                }
                if (IsConnect)
                {
                    if (ID == 0)
                    {
                        tblMessage = IMAP.FetchMessag(ClsInboxGlobal.MsgCnt, Count);
                    }
                    else
                    {
                        tblMessage = POP.FetchMessag(ClsInboxGlobal.MsgCnt, Count);
                    }


                }
            }

            catch (Exception EX)
            {
                ObjLog.Write(EX);
            }
            return tblMessage;

        }

        /// <summary>
        /// Loads credentials into the static fields. An empty UserName takes the first rows of the
        /// default account and mail-server tables, which set only the address, password and SMTP
        /// settings. Otherwise the named account's row supplies the incoming server, port, SSL
        /// flags, SMTP settings and the IsPOP/IsIMAP choice. A missing row leaves earlier values in
        /// place. A value that fails to convert throws, gets logged, and skips the remaining
        /// assignments.
        /// </summary>
        void GetUserInfO(string UserName)
        {
            try
            {
                DataTable DT = new DataTable();
                ClsAccounts acc = new ClsAccounts();
                if (UserName == "")
                {
                    DT = acc.getAccountDetails();
                    if (DT.Rows.Count > 0)
                    {
                        Address = DT.Rows[0][0].ToString().Trim();
                        Password = DT.Rows[0][1].ToString();
                    }
                    else
                    {
                        MessageBox.Show("please Insert Account Information");
                    }
                    DT.Clear();
                    DT = acc.getMailServer();
                    if (DT.Rows.Count > 0)
                    {

                        SmtpServerName = DT.Rows[0][0].ToString().Trim();


                        // Convert.ToInt16 limits stored ports to 32767; a larger value throws and
                        // ends up in the log.
                        SmtpPort = Convert.ToInt16(DT.Rows[0][1].ToString());
                        ssl = Convert.ToBoolean(DT.Rows[0][2].ToString());
                    }

                }
                else
                {
                    DT = ObjAccount.getAccountDetails(UserName);

                    if (DT.Rows.Count > 0)
                    {
                        Address = DT.Rows[0][0].ToString().Trim();

                        Password = DT.Rows[0][1].ToString();

                        // Lowercased and trimmed before it is used as the host name.
                        ServerName = DT.Rows[0][2].ToString().ToLower().Trim();

                        PortNo = Convert.ToInt16(DT.Rows[0][3].ToString());
                        SSLI = Convert.ToBoolean(DT.Rows[0][4].ToString());
                        SmtpServerName = DT.Rows[0][5].ToString().Trim();


                        SmtpPort = Convert.ToInt16(DT.Rows[0][6].ToString());
                        ssl = Convert.ToBoolean(DT.Rows[0][7].ToString());
                        // These two flags are read by column name and the rest by position, so the
                        // column order of the account query matters.
                        IsPOP = Convert.ToBoolean(DT.Rows[0]["IsPOP"].ToString());
                        IsImap = Convert.ToBoolean(DT.Rows[0]["IsIMAP"].ToString());

                    }
                }

            }
            catch(Exception Ex) { ObjLog.Write(Ex); }
        }

        /// <summary>
        /// IMAP wins when both flags are set. If neither flag is set or the connection fails,
        /// IsConnect is left unchanged and no error is raised, so callers test IsConnect
        /// afterwards.
        /// </summary>
        public void ConnectServer(string UserName)
        {
            try
            {
                GetUserInfO(UserName);
                if (IsImap)
                {
                    if (IMAP.ServerConnect(ServerName, PortNo, Address, Password, SSLI))
                    {
                        ID = 0;
                        IsConnect = true;
                        // The paging position starts at the total count, and ReadNextmails counts
                        // down from here.
                        ClsInboxGlobal.MsgCnt = IMAP.MessageCount();
                        msg = IMAP.MessageCount();

                    }
                }
                else if (IsPOP)
                {
                    if (POP.ConnectServer(ServerName, PortNo, Address, Password, SSLI))
                    {
                        ID = 1;
                        IsConnect = true;
                        ClsInboxGlobal.MsgCnt = POP.MessageCount();
                        msg = POP.MessageCount();

                    }
                }
            }
            catch (Exception EX)
            {
                ObjLog.Write(EX);
            }
        }

        /// <summary>
        /// Routes by ID to the client that connected and returns whatever list that client builds
        /// for the message; there is no connection check or exception handling here.
        /// </summary>
        public List<string> ReadMessage(int MessageId)
        {
            if (ID == 0)
            {
                return IMAP.ReadHTMLBody(MessageId);
            }
            else
            {
                return POP.ReadHTMLBodys(MessageId);
            }


        }

        public System.Data.DataTable Loadingimages(string temphtmlmessage)
        {

            int value = temphtmlmessage.IndexOf("src=\"file:///");
            string completesource = "";
            // Rebuilt on every call, so imagetable holds only the images of the latest message.
            imagetable = new System.Data.DataTable();
            imagetable.Columns.Add("id");
            imagetable.Columns.Add("imagepath");

            try
            {
                while (value != -1)
                {
                    System.Data.DataRow dr = imagetable.NewRow();


                    temphtmlmessage = temphtmlmessage.Substring(value, temphtmlmessage.Length - value);


                    value = temphtmlmessage.IndexOf("\"");
                    temphtmlmessage = temphtmlmessage.Substring(value + 1, temphtmlmessage.Length - (value + 1));

                    value = temphtmlmessage.IndexOf("\"");
                    completesource = temphtmlmessage.Substring(8, value - 8);
                    completesource = completesource.Replace("%20", " ");
                    completesource = completesource.Replace("/", "\\");
                    dr[0] = imagetable.Rows.Count.ToString();
                    dr[1] = completesource;
                    imagetable.Rows.Add(dr);
                    // Cuts at the closing quote so the next search starts after this attribute.
                    temphtmlmessage = temphtmlmessage.Substring(value, temphtmlmessage.Length - value);

                    value = temphtmlmessage.IndexOf("src=\"file:///");
                }

            }
            catch (Exception Ex)
            {
                // Only the message is logged; rows already added are kept and returned.
                ObjLog.Write(Ex.Message);
            }
            return imagetable;
        }
        public string replace_srctocontentid(string temphtmlmessage)
        {

            // The search walks temphtmlmessage while edits go to the copy tempmessage, so
            // replacements never shift the search positions.
            string tempmessage = temphtmlmessage;
            int value = temphtmlmessage.IndexOf("src=\"file:///");
            string completesource = "";

            count = 0;



            try
            {


                while (value != -1)
                {

                    temphtmlmessage = temphtmlmessage.Substring(value, temphtmlmessage.Length - value);


                    value = temphtmlmessage.IndexOf("\"");
                    temphtmlmessage = temphtmlmessage.Substring(value + 1, temphtmlmessage.Length - (value + 1));

                    value = temphtmlmessage.IndexOf("\"");
                    completesource = temphtmlmessage.Substring(0, value);



                    // Replace rewrites every occurrence in tempmessage, so a source repeated later
                    // in the message already carries the first number.
                    tempmessage = tempmessage.Replace(completesource, "cid:pic" + count.ToString());

                    temphtmlmessage = temphtmlmessage.Substring(value, temphtmlmessage.Length - value);

                    value = temphtmlmessage.IndexOf("src=\"file:///");


                    count++;
                }
            }
            catch (Exception Ex)
            {
                ObjLog.Write(Ex.Message);
            }

            return tempmessage;
        }





        #endregion

        #region Next Prev link related Functions
        /// <summary>
        /// Moves the saved position down by one page and fetches from there. Example: with MsgCnt 6
        /// and Count 10, Count shrinks to 6 and CounT stays 6. FetchMessag(6, 6) runs, and because
        /// the two values are equal, MsgCnt becomes 0, which hides the Next link.
        /// </summary>
        public DataTable ReadNextmails(string UserName, int Count)
        {
            int CounT = ClsInboxGlobal.MsgCnt;
            if (CounT < Count)
            {
                Count = CounT;
            }
            else
            {
                // if inbox contains (14) mails and  (10) messages shown on first page with next link
                // on clicking of next link it will show next 4(14-10) messages
                CounT -= (Count);
            }
            DataTable tblMessage = new DataTable();
            if (!IsConnect)
            {
                ConnectServer(UserName);
            }
            if (IsConnect)
            {
                if (ID == 0)
                {
                    tblMessage = IMAP.FetchMessag(CounT, Count);
                    ClsInboxGlobal.MsgCnt = CounT;
                }
                else
                {
                    tblMessage = POP.FetchMessag(CounT, Count);
                    ClsInboxGlobal.MsgCnt = CounT;
                }
                if (Count == CounT)
                { ClsInboxGlobal.MsgCnt = 0; }
            }

            return tblMessage;
        }

        /// <summary>
        /// Moves the position up by one page. Example: from MsgCnt 4 with Count 10, CounT becomes
        /// 14, FetchMessag(14, 10) runs, and MsgCnt becomes 14. Starting from MsgCnt 0, CounT
        /// equals Count, so MsgCnt is set back to 0.
        /// </summary>
        public DataTable ReadPreviousmails(string UserName, int Count)
        {
            int CounT = ClsInboxGlobal.MsgCnt;
                       
            CounT += (Count);
            DataTable tblMessage = new DataTable();
            if (!IsConnect)
            {
                ConnectServer(UserName);
            }
            if (IsConnect)
            {
                if (ID == 0)
                {
                    tblMessage = IMAP.FetchMessag(CounT, Count);
                    ClsInboxGlobal.MsgCnt = CounT;
                }
                else
                {
                    tblMessage = POP.FetchMessag(CounT, Count);
                    ClsInboxGlobal.MsgCnt = CounT;
                }
                if (Count == CounT)
                { ClsInboxGlobal.MsgCnt = 0; }
            }

            return tblMessage;
        }
        // this function check the availbility of link
        public void CheckMailNext(LinkLabel LblLink, int Count)
        {
            // Hidden when no position is saved, no page size is given, or the saved position is at
            // most one page, meaning no further page remains. Example: MsgCnt 14 with Count 10
            // shows the link; MsgCnt 4 hides it.
            if (ClsInboxGlobal.MsgCnt == 0 || ClsInboxGlobal.MsgCnt == Count || Count == 0 || ClsInboxGlobal.MsgCnt < Count)
            {
                LblLink.Visible = false;
            }
            else
            {
                LblLink.Visible = true;
            }
        }
        // this function check the availbility of link
        public void CheckMailPrevious(LinkLabel LblLink, int Count)
        {
            // Hidden when the position equals msg, the count from connect time, which means the
            // first page is showing.
            if (ClsInboxGlobal.MsgCnt == 0 || Count == 0 || ClsInboxGlobal.MsgCnt == this.msg)
            {
                LblLink.Visible = false;
            }
            else
            {
                LblLink.Visible = true;
            }
        }
        #endregion

        #region SSL
        /// <summary>
        /// Returns false when neither button is checked; the false button is tested last.
        /// </summary>
        public bool SSl(RadioButton rtbTrue, RadioButton rtbFalse)
        {
            bool SSLChk = false;
            if (rtbTrue.Checked)
            {
                SSLChk = true;
            }
            if (rtbFalse.Checked)
            {
                SSLChk = false;
            }
            return SSLChk;
        }

        /// <summary>
        /// Any value other than the exact text True, including lower-case true, checks the false
        /// button.
        /// </summary>
        public void SSl(string SSLValue, RadioButton rtbTrue, RadioButton rtbFalse)
        {

            if (SSLValue == "True")
            {
                rtbTrue.Checked = true;
            }
            else
            {
                rtbFalse.Checked = true;
            }

        }
        #endregion

        #endregion

        /// <summary>
        /// A missing subject always fails with a message. A missing body asks the user and passes
        /// only on Yes.
        /// </summary>
        public bool validation(string Body, string Subject)
        {
            bool bl = false;
            if (Subject != "")
            {
                if (Body == "")
                {
                    if (MessageBox.Show("Message not given .\r\nWould you like to continue?",
                            Application.ProductName, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                    {
                        bl = true;
                    }

                    else
                    {
                        bl = false;
                    }
                }
                else
                {
                    bl = true;
                }
            }
            else
            {
                MessageBox.Show("Subject not given");
                bl = false;
            }

            return bl;
        }

        #region Send Emails

        public bool SendGMail(string Toaddress, string Cc, string Bcc, string Subject, string MailMessage, string attach)
        {
            GetUserInfO(Address);
            Loadingimages(MailMessage);
            MailMessage = replace_srctocontentid(MailMessage);
            

            if (SendMail.send(Address, Password, Toaddress, Cc, Bcc, SmtpServerName, SmtpPort, Subject, MailMessage, ssl, attach, imagetable))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        #endregion

        /// <summary>
        /// Nothing happens if the dialog is cancelled, and a false result from the client shows no
        /// message.
        /// </summary>
        public void SaveAttachments(FolderBrowserDialog folder, int Uid, string strfilename)
        {

            if (folder.ShowDialog() == DialogResult.OK)
            {

                if (ID == 0)
                {
                    if (IMAP.SaveAttachments(Uid, strfilename, folder.SelectedPath))
                    {
                        MessageBox.Show("Download Sucessfully");
                    }
                }
                else
                {
                    if (POP.SaveAttachments(Uid, strfilename, folder.SelectedPath))
                    {
                        MessageBox.Show("Download Sucessfully");
                    }
                }
            }
        }


        public void DisConnect()
        {
            // Ends the session (POP commits its deletes at QUIT), so the next read connects afresh.
            if (IsConnect && ID == 0) IMAP.DisConnect();
            if (IsConnect && ID == 1) POP.DisConnect();
            IsConnect = false;
        }

        /// <summary>
        /// Routes by ID like the other message calls, without checking IsConnect first.
        /// </summary>
        public void DeleteMsg(int Uid)
        {

            if (ID == 0)
            {
                IMAP.DeleteMsg(Uid);
            }
            else
            {
                POP.DeleteMsg(Uid);
            }


        }



    }
}
