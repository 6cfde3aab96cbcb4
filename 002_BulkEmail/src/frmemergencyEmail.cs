using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Threading;
using System.Net;

namespace BulkEmail
{
    /// <summary>
    /// frm emergency email for sending emergency email 
    /// </summary>
    public partial class frmemergencyEmail : Form, ICommonForm
    {
        #region Variables declaration 

        private onlyconnect.IHTMLDocument2 doc;
        private onlyconnect.IHTMLElement eleplaintext;
        private List<DataTable> lstdatatable;
        private MailMessage msg;
        private int div;
        private int mod;
        private string MobileMessage;
        private string TempMessage;
        private string TempHtmlMessage;
        string tempmobileno;
        /// <summary>
        /// Because it is static, every instance shares this counter. replace_srctocontentid resets
        /// it to 0 at the start of each call.
        /// </summary>
        private static int count;
        #endregion

        #region Constructor declaration
        public frmemergencyEmail()
        {
            InitializeComponent();
        }
        #endregion

        #region ICommonForm
        /// <summary>
        /// The docked status box: FormShower's centering leaves the designed layout as it is.
        /// </summary>
        public Control getPrimaryControl
        {
            get { return rtbstatus; }
        }

        public Form getForm
        {
            get { return this; }
        }
        #endregion

        #region Method Declarations

        /// <summary>
        /// Loading Images from message body
        /// </summary>
        /// <param name="temphtmlmessage">html message as a parameter</param>
        /// <returns>returns a datatable containing image locations</returns>
        public DataTable Loadingimages(string temphtmlmessage)
        {
            int ind = temphtmlmessage.IndexOf("src=\"file:///");
            string desc = "";

            imagetable = new System.Data.DataTable();
            imagetable.Columns.Add("id");
            imagetable.Columns.Add("imagepath");
            try
            {
                while (ind != -1)
                {
                    System.Data.DataRow dr = imagetable.NewRow(); 
                    temphtmlmessage = temphtmlmessage.Substring(ind, temphtmlmessage.Length - ind);
                    ind = temphtmlmessage.IndexOf("\"");
                    temphtmlmessage = temphtmlmessage.Substring(ind + 1, temphtmlmessage.Length - (ind + 1));
                    ind = temphtmlmessage.IndexOf("\"");
                    desc = temphtmlmessage.Substring(8, ind - 8);
                    desc = desc.Replace("%20", " ");
                    desc = desc.Replace("/", "\\");
                    // Row ids run 0, 1, 2 in document order. mailsending gives each file the
                    // ContentId "pic" plus its row index, and replace_srctocontentid numbers the
                    // cid:picN references the same way, so all three must scan the source
                    // identically.
                    dr[0] = imagetable.Rows.Count.ToString();
                    dr[1] = desc;
                    imagetable.Rows.Add(dr);

                    temphtmlmessage = temphtmlmessage.Substring(ind, temphtmlmessage.Length - ind); 
                    ind = temphtmlmessage.IndexOf("src=\"file:///");
                    if (ind == -1)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ObjLog.Write(e.Message);
            }
            return imagetable;
        }
        /// <summary>
        /// Replaces all Source Locations to Content id update .
        /// </summary>
        /// <param name="temphtmlmessage">pass the html message as a parameter</param>
        /// <returns>returns a string containing resulted html message</returns>
        public string replace_srctocontentid(string temphtmlmessage)
        {
            string result = temphtmlmessage;

            int ind = temphtmlmessage.IndexOf("src=\"file:///");
            string desc = "";
            count = 0;

            try
            {
                while (ind != -1)
                {
                    temphtmlmessage = temphtmlmessage.Substring(ind, temphtmlmessage.Length - ind);
                    ind = temphtmlmessage.IndexOf("\"");
                    temphtmlmessage = temphtmlmessage.Substring(ind + 1, temphtmlmessage.Length - (ind + 1));
                    ind = temphtmlmessage.IndexOf("\"");
                    desc = temphtmlmessage.Substring(0, ind);
                    result = result.Replace(desc, "cid:pic" + count.ToString());
                    temphtmlmessage = temphtmlmessage.Substring(ind, temphtmlmessage.Length - ind);
                    count++;
                    ind = temphtmlmessage.IndexOf("src=\"file:///");
                    if (ind == -1)
                    {
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ObjLog.Write(e.Message);
            }
            return result;
        }

        #endregion

        #region EventHandler Declarations
        /// <summary>
        /// Sets all formattings for the components on paint
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">paint events as parameter</param>
        private void frmemergencyEmail_Paint(object sender, PaintEventArgs e)
        {
            Form form = this;
            Graphics graphics = e.Graphics;
            // The gradient runs diagonally from white at the top-left to blue at the bottom-right,
            // across the whole form size.
            System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0), new System.Drawing.Point(form.Width, form.Height), System.Drawing.Color.White, System.Drawing.Color.FromArgb(72,159,255));
            graphics.FillRectangle(linearGradientBrush, 0, 0, form.Width, form.Height);

        }
        /// <summary>
        /// Event to send email to all the email ids in the datagridview containing To Address
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as event parameter</param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // A send in progress keeps its recipients, pictures and message: Send does nothing
            // until it ends.
            if (SendEmail.IsBusy)
                return;
            // A whitespace-only subject counts as empty.
            if (txtsubject.Text.Trim() != "")
            {
                string strText = "";
                doc = rtbbody.HtmlDocument2;

                eleplaintext = doc.GetBody();

                // innerText can be null for an empty body and is treated as "".
                strText = (eleplaintext.innerText != null) ? eleplaintext.innerText : "";
                TempMessage = strText;

                // The image table and the cid HTML are built from the same document source, so
                // row N and cid:picN refer to the same picture. dt is a form field that the
                // worker thread reads later in mailsending.
                dt = Loadingimages(rtbbody.GetDocumentSource());
                TempHtmlMessage = replace_srctocontentid(rtbbody.GetDocumentSource());
                if (strText == "")
                {
                    if (MessageBox.Show("Message not given .\r\nWould you like to continue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                        this.CheckConditions();
                    else
                        return;
                }
                else
                {
                    this.CheckConditions();
                }
            }
            else
            {
                MessageBox.Show("Subject id Empty");
            }


        }

        private void SetAccountInfo()
        {
            
            try
            {
                ClsAccounts objaccounts = new ClsAccounts();
                DataTable dtaccountdetails = objaccounts.getAccountDetails();
                lstdatatable = new List<DataTable>();

                // This local dt hides the form's dt field, which holds the image table;
                // mailsending reads the field, so the two must stay apart.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("emailid");
                dt.Columns.Add("password");
                dt.Columns.Add("fromname");
                dt.Columns.Add("toaddress");
                dt.Columns.Add("subject");
                dt.Columns.Add("message");
                dt.Columns.Add("boolhtml");
                dt.Columns.Add("attachements");
                dt.Columns.Add("PlainMsg");
                dt.Columns.Add("ReplyToAddress");
                dt.Columns.Add("MobileNo");
                dt.Columns.Add("MobileMessage");
                // lstdatatable always holds this single table; SendEmail_DoWork still loops over
                // the list.
                lstdatatable.Add(dt);

                if (dtaccountdetails.Rows.Count > 0)
                {

                    System.Data.DataTable dtmailserver = objaccounts.getMailServer();
                    if (dtmailserver.Rows.Count > 0)
                    {
                        // The mail server row is read by position: 0 host, 1 port, 2 SSL flag as
                        // "True" or "False".
                        servername = dtmailserver.Rows[0][0].ToString();
                        // Convert.ToInt16 limits the port to 32767. A larger value throws, the
                        // outer catch logs it, and nothing is sent.
                        portnumber = Convert.ToInt16(dtmailserver.Rows[0][1].ToString());
                        sslstatus = bool.Parse(dtmailserver.Rows[0][2].ToString());
                    }

                    // index is never advanced, so every recipient is sent from the first account
                    // row. Its columns used are 0 e-mail, 1 password, 4 from name and 5 reply-to.
                    int index = 0;
                    for (int i = 0; i < dgvEmemail.Rows.Count; i++)
                    {

                        if (!dgvEmemail.Rows[i].IsNewRow)
                        {
                            if (dgvEmemail.Rows[i].Cells[1].Value != (object)"" || dgvEmemail.Rows[i].Cells[2].Value != (object)"")
                            {
                                DataRow dr = lstdatatable[0].NewRow();
                                dr["emailid"] = dtaccountdetails.Rows[index][0].ToString();
                                dr["password"] = dtaccountdetails.Rows[index][1].ToString();
                                dr["fromname"] = dtaccountdetails.Rows[index][4].ToString();
                                dr["toaddress"] = (dgvEmemail.Rows[i].Cells[1].Value == null ? "" : dgvEmemail.Rows[i].Cells[1].Value.ToString());
                                dr["ReplyToAddress"] = dtaccountdetails.Rows[index][5].ToString();
                                dr["toaddress"] = (dgvEmemail.Rows[i].Cells[1].Value == null ? "" : dgvEmemail.Rows[i].Cells[1].Value.ToString());
                                // "[UserName]" in the subject is replaced with the recipient's name.
                                dr["subject"] = txtsubject.Text.Trim().Replace("[UserName]", Convert.ToString(dgvEmemail.Rows[i].Cells[0].Value));
                                dr["boolhtml"] = true;
                                dr["attachements"] = "";
                                dr["message"] = TempHtmlMessage;
                                dr["PlainMsg"] = TempMessage;
                                try
                                {
                                    // The mobile column is the third, by position: a text import
                                    // names it colMobile.
                                    tempmobileno = dgvEmemail.Rows[i].Cells[2].Value == null ? "" : dgvEmemail.Rows[i].Cells[2].Value.ToString();
                                }
                                catch
                                {
                                }
                                dr["MobileNo"] = tempmobileno;

                                // When checked, the text message is the plain text of the HTML
                                // body; otherwise it is the separate mobile message.
                                if (checkBox1.Checked) dr["MobileMessage"] = dr["PlainMsg"].ToString();
                                else dr["MobileMessage"] = MobileMessage;


                                lstdatatable[0].Rows.Add(dr);
                            }
                        }
                    }


                    // Only one send runs at a time. The marquee and timer are started before the
                    // worker so that its status strings get shown.
                    if (!SendEmail.IsBusy)
                    {
                        pbaremail.Visible = true;
                        timer1.Enabled = true;
                        SendEmail.RunWorkerAsync();
                    }
                }
                else
                {
                    MessageBox.Show("Please Insert Account Information");
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }

        private void CheckConditions()
        {
            try
            {

                // With no SMS gateway object, or one that is not connected, mail is sent with an
                // empty mobile message.
                if (frmemail.srv != null)
                {
                    if (frmemail.srv.Connected)
                    {
                        if (!(checkBox1.Checked))
                        {
                            // An SMS-capable send needs either the separate mobile text or the
                            // "Set For Sms" box ticked.
                            if (txtMobileMessage.Text != "")
                            {
                                MobileMessage = txtMobileMessage.Text;
                                SetAccountInfo();
                            }
                            else
                            {
                                MessageBox.Show("Please Insert Mobile Mesage");
                            }
                        }
                        else
                        {
                            MobileMessage = TempMessage;
                            SetAccountInfo();
                        }
                    }
                    else
                    {
                        MobileMessage = "";
                        SetAccountInfo();
                    }
                }
                else
                {
                    MobileMessage = "";
                    SetAccountInfo();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        /// <summary>
        ///Clears All the values in the body 
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtsubject.Text = "";
            txtMobileMessage.Text = "";
            rtbbody.LoadDocument("");
            rtbhtml.Text = "";

            // Rows.Clear throws on a data-bound grid, so a bound grid is unbound instead.
            if (dgvEmemail.DataSource != null)
            {
                dgvEmemail.DataSource = null;
            }
            else
            {
                dgvEmemail.Rows.Clear();           
            }
        }
        /// <summary>
        ///Cuts a selected text from the toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btncut_Click(object sender, EventArgs e)
        {
            rtbbody.Cut();
        }
        /// <summary>
        ///Copies a selected text from the toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btncopy_Click(object sender, EventArgs e)
        {
            rtbbody.Copy();
        }
        /// <summary>
        ///Pastes a selected text from a  toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btnpaste_Click(object sender, EventArgs e)
        {
            rtbbody.Paste();
        }
        /// <summary>
        ///Sets bold effect for a selected text from the toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btnbold_Click(object sender, EventArgs e)
        {
            rtbbody.HtmlDocument2.ExecCommand("bold", false, null);
        }
        /// <summary>
        ///Sets italic effect for a selected text from the toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btnitalic_Click(object sender, EventArgs e)
        {
            rtbbody.HtmlDocument2.ExecCommand("italic", false, null);
        }
        /// <summary>
        ///Sets underline effect for a selected text from the toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btnUnderLine_Click(object sender, EventArgs e)
        {

            rtbbody.HtmlDocument2.ExecCommand("underline", false, null);
        }
        /// <summary>
        ///Sets color for a font from the toolbar
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void btncolor_Click(object sender, EventArgs e)
        {
            if (cld1.ShowDialog() == DialogResult.OK)
            {
                // The colour goes as #rrggbb, which the ForeColor command takes for a named or custom pick.
                rtbbody.HtmlDocument2.ExecCommand("ForeColor", false, "#" + (cld1.Color.ToArgb() & 0xFFFFFF).ToString("x6"));
            }
        }

        /// <summary>
        /// Inserts a Image from a  toolbar using open file dialog in html editor
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void ToolbtnInsertImage_Click(object sender, EventArgs e)
        {
            try
            {
                // The message tab is selected first so that the picture lands in the editor
                // document.
                tbbody.SelectedTab = tpmessage;
                fldemailall.Filter = "Image Files(*.JPG;*.GIF)|*.JPG;*.GIF";
                if (fldemailall.ShowDialog() == DialogResult.OK)
                {
                    string ext = Path.GetExtension(fldemailall.FileName);
                    ext = ext.ToLower().Trim();
                    // The filter offers JPG and GIF, but a typed .jpeg name is accepted too.
                    if (ext == ".gif" || ext == ".jpg" || ext == ".jpeg")
                    {
                        onlyconnect.IHTMLElement ele = rtbbody.HtmlDocument2.GetBody();
                        ele.innerHTML = ele.innerHTML + "<DIV><IMG src=\"" + fldemailall.FileName + "\"/></DIV>";
                    }
                }

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        ///Preview a text from a  toolbar Using a New Form Preview with browser Control
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void Tsbpreview_Click(object sender, EventArgs e)
        {
            frmBrowser frm = new frmBrowser(rtbbody.GetDocumentSource());
            frm.Show();
        }
        /// <summary>
        /// Displays a full view preview of the text from the html editor
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void TsbFullView_Click(object sender, EventArgs e)
        {
            // The editor becomes the shared target control before Preview opens. The form load set
            // it to the grid.
            assign(rtbbody);   
            Preview prvw = new Preview(rtbbody.GetDocumentSource());
            prvw.Show();
            prvw.FormClosed += delegate { assign(dgvEmemail); };
        }
        /// <summary>
        /// Assigns a control to a temparory string for searching componet for printing
        /// </summary>
        /// <param name="ctrl">control as a parameter</param>
        public void assign(Control ctrl)
        {
            ImporterAndExporter.GlobalClass.TargetControl = ctrl;
        }
        /// <summary>
        /// Change font size according to the user 
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void cmbfontsize_SelectedIndexChanged(object sender, EventArgs e)
        {

            rtbbody.HtmlDocument2.ExecCommand("FontSize", false,cmbfontsize.SelectedItem.ToString());
        }
        /// <summary>
        /// Change font  to the user 
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void cmbfonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtbbody.HtmlDocument2.ExecCommand("FontName",false, cmbfonts.SelectedItem.ToString());
        }

        /// <summary>
        /// sends changed text from html editor document to Rich Text Box 
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void rtbhtml_TextChanged(object sender, EventArgs e)
        {
            try
            {
                onlyconnect.IHTMLElement ele = rtbbody.HtmlDocument2.GetBody();
                // The HTML tab's text replaces the editor body, so edits made there show up in the
                // message.
                ele.innerHTML = rtbhtml.Text;
                rtbhtml.Text.Replace("<META content=" + Convert.ToChar(34) + "MSHTML 6.00.3790.1830" + Convert.ToChar(34) + "name=GENERATOR>", ""); rtbhtml.Text.Normalize();
                GC.Collect();
            }
            catch (Exception ex)
            {
                
	            ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Form load event 
        /// </summary>
        /// <param name="sender">sender as a parameter of object type</param>
        /// <param name="e">Event handler as an parameter</param>
        private void frmemergencyEmail_Load(object sender, EventArgs e)
        {
            // The recipient grid is the shared target control whenever this form is active, until
            // TsbFullView replaces it.
            ImporterAndExporter.GlobalClass.TargetControl = dgvEmemail;
            frmemailload();
        }

        private void frmemergencyEmail_Activated(object sender, EventArgs e)
        {
            ImporterAndExporter.GlobalClass.TargetControl = dgvEmemail;
        }
        #endregion

        #region Email sending Method declaration as separate thread
        /// <summary>
        /// email sending method
        /// </summary>
        /// <param name="toaddress">to address for email</param>
        /// <param name="fromaddress">from address for email</param>
        /// <param name="fromname">from name for email</param>
        /// <param name="subject">subject for mail</param>
        /// <param name="pwd">password for authenticating mailserver</param>
        /// <param name="attachements">attachments for the emergency mail</param>
        /// <param name="mailmessage">string body for the message sent</param>
        /// <param name="htmlmessage">html body for the message</param>
        /// <param name="i">number </param>
        /// <param name="j">number</param>
        public void mailsending(string toaddress, string fromaddress, string fromname, string subject, string pwd, string attachements, string mailmessage, string htmlmessage, int i, int j, string replytoaddress)
        {
            // inserted gates the closing "Sent" report row; a failed send clears it after writing
            // its own report. A rejected address, picture or setting ends the attempt there.
            bool inserted = true;
            bool sendasync = false;
            msg = new MailMessage();
            msg.To.Clear();

            //To Address 
            try
            {
                msg.To.Add(toaddress);
            }
            catch (Exception ex)
            {
                inserted = false;
                try
                {
                    objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "To Address Not Valid");
                }
                catch
                {
                    ObjLog.Write(ex);
                }
                return;
            }



            // The site account's read-receipt image and unsubscribe link, for the report row this mail gets.
            htmlmessage = new SiteIntegration.ClsSiteUI().FixQueryString(htmlmessage, objaccounts.GetLastUID() + 1, fromaddress, toaddress);
            // The linked pictures belong to this HTML view, so cid references resolve within it.
            AlternateView av1 = AlternateView.CreateAlternateViewFromString(htmlmessage, null, "text/html");

            // Each file from the image table is embedded in the HTML view. Its ContentId must
            // match the cid:picN reference produced for the same index.
            try
            {
                for (int cid = 0; cid < dt.Rows.Count; cid++)
                {
                    LinkedResource inline = new LinkedResource(dt.Rows[cid][1].ToString(), "image/jpeg");

                    inline.ContentId = "pic" + cid.ToString();

                    av1.LinkedResources.Add(inline);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                return;
            }

            //From Address 
            try
            {

                // The display name is encoded as UTF-8 so that names outside ASCII survive in the
                // header.
                msg.From = new MailAddress(fromaddress, fromname, System.Text.Encoding.UTF8); //From Address with Display name 
            }
            catch (Exception ex)
            {
                inserted = false;
                try
                {
                    objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                }
                catch
                {
                    ObjLog.Write(ex);
                }
                return;
            }
            msg.Subject = subject;
            msg.SubjectEncoding = System.Text.Encoding.UTF8;
            //Message Content 
            msg.Body = htmlmessage;
            msg.IsBodyHtml = true;
            msg.Priority = MailPriority.High;
            msg.AlternateViews.Add(av1);

            // An empty reply-to leaves ReplyTo unset.
            if (replytoaddress != "")
            {
                MailAddress address = new MailAddress(replytoaddress);
                msg.ReplyTo = address; 
            }

            System.Net.Mail.SmtpClient smtpMail = new System.Net.Mail.SmtpClient();
            try
            {


                //Authenticating Mail Server with username and password
                smtpMail.Credentials = new NetworkCredential(fromaddress, pwd);
                smtpMail.Port = portnumber;
                smtpMail.Host = servername;
                smtpMail.EnableSsl = sslstatus;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

                try
                {
                    objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                }
                catch
                {
                    ObjLog.Write(ex);
                }
                return;
            }


            bool networkavailable = checknetavailbility();
            bool finallysent = false;
            if (networkavailable)
            {
                finallysent = true;
                //Mail Sending 
                try
                {
                    if (sendasync)
                    {
                        object userState = msg;
                        smtpMail.SendAsync(msg, userState);

                        Thread.Sleep(10000);
                    }
                    else
                    {
                        smtpMail.Send(msg);
                    }

                }
                catch (Exception ex)
                {
                    // The match is on the exception's message text. Only that wording gets a
                    // single retry; any other failure is logged and reported as Failed.
                    if (ex.Message.StartsWith("The operation has timed out"))
                    {
                        try
                        {
                            if (sendasync)
                            {
                                object userState = msg;
                                smtpMail.SendAsync(msg, userState);

                                Thread.Sleep(10000);
                            }
                            else
                            {
                                smtpMail.Send(msg);
                            }
                        }
                        catch
                        {
                            inserted = false;
                            ObjLog.Write(ex);
                            try
                            {
                                objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                            }
                            catch
                            {
                                ObjLog.Write(ex);
                            }
                        }
                    }
                    else
                    {
                        inserted = false;
                        ObjLog.Write(ex);
                        try
                        {
                            objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                        }
                        catch
                        {
                            ObjLog.Write(ex);
                        }
                    }

                }
            }
            else
            {
                // While name resolution fails, this loop never gives up. It checks once a second
                // and logs each failure, then waits 20 seconds before sending.
                while (!networkavailable)
                {
                    networkavailable = checknetavailbility();
                    if (networkavailable)
                    {
                        Thread.Sleep(20000);
                        finallysent = true;
                        //Mail Sending 
                        try
                        {
                            if (sendasync)
                            {
                                object userState = msg;
                                smtpMail.SendAsync(msg, userState);

                                Thread.Sleep(10000);
                            }
                            else
                            {
                                smtpMail.Send(msg);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message.StartsWith("The operation has timed out"))
                            {
                                try
                                {
                                    if (sendasync)
                                    {
                                        object userState = msg;
                                        smtpMail.SendAsync(msg, userState);

                                        Thread.Sleep(10000);
                                    }
                                    else
                                    {
                                        smtpMail.Send(msg);
                                    }
                                }
                                catch
                                {
                                    inserted = false;
                                    ObjLog.Write(ex);
                                    try
                                    {
                                        objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                                    }
                                    catch
                                    {
                                        ObjLog.Write(ex);
                                    }
                                }
                            }
                            else
                            {
                                inserted = false;
                                ObjLog.Write(ex);

                                try
                                {
                                    objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                                }
                                catch (Exception exn)
                                {
                                    ObjLog.Write(exn);
                                }
                            }
                        }
                    }
                    else
                    {

                        Thread.Sleep(1000);
                    }
                }

                if (finallysent == false)
                {
                    Thread.Sleep(20000);
                    finallysent = true;
                    //Mail Sending 
                    try
                    {
                        if (sendasync)
                        {
                            object userState = msg;
                            smtpMail.SendAsync(msg, userState);

                            Thread.Sleep(10000);
                        }
                        else
                        {
                            smtpMail.Send(msg);
                        }

                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.StartsWith("The operation has timed out"))
                        {
                            try
                            {
                                if (sendasync)
                                {
                                    object userState = msg;
                                    smtpMail.SendAsync(msg, userState);

                                    Thread.Sleep(10000);
                                }
                                else
                                {
                                    smtpMail.Send(msg);
                                }
                            }
                            catch
                            {
                                inserted = false;
                                ObjLog.Write(ex);
                                try
                                {
                                    objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                                }
                                catch
                                {
                                    ObjLog.Write(ex);
                                }
                            }
                        }
                        else
                        {
                            inserted = false;
                            ObjLog.Write(ex);
                            try
                            {
                                objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Failed");
                            }
                            catch
                            {
                                ObjLog.Write(ex);
                            }
                        }

                    }

                }
            }

            if (inserted)
            {
                try
                {
                    objaccounts.insertReport(fromaddress, toaddress, subject, mailmessage, "Sent");
                }
                catch (Exception ex)
                {
                    ObjLog.Write(ex);
                }
            }

        }
        /// <summary>
        /// Check internet availability
        /// </summary>
        /// <returns>returns false if the host cannot be resolved else true</returns>
        public bool checknetavailbility()
        {
            bool networkconnection = true;
            try
            {
                // The connection counts as online once a public host name resolves. This tests DNS
                // only, not the mail server.
                System.Net.Dns.GetHostEntry("www.google.com");
                networkconnection = true;
            }
            catch (Exception ex)
            {
                networkconnection = false;
                ObjLog.Write(ex);
            }
            return networkconnection;
        }
        #endregion

      

        #region Formload method declaration 
        /// <summary>
        /// for loading all fonts from console and also points for font size at the fontsize textbox. 
        /// </summary>
        public void frmemailload()
        {
            try
            {
                cmbfonts.Items.Clear();
                foreach (FontFamily oFontFamily in System.Drawing.FontFamily.Families)
                {
                    cmbfonts.Items.Add(oFontFamily.Name);
                    cmbfonts.AutoCompleteCustomSource.Add(oFontFamily.Name);
                }
                cmbfontsize.Items.Clear();
                // The size list offers 1 to 7, the sizes the FontSize command takes, and the chosen
                // item goes unchanged to it.
                for (int i = 1; i <= 7; i++)
                {
                    cmbfontsize.Items.Add(i);
                }

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #endregion

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                txtMobileMessage.Enabled = false;
            }
            else  
            {
                txtMobileMessage.Enabled = true ;
            }
        }
        #region worker sendemail declarations
        private void SendEmail_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            for (int j = 0; j < lstdatatable.Count; j++)
            {

                for (int i = 0; i < lstdatatable[j].Rows.Count; i++)
                {
                    if (lstdatatable[j].Rows[i][3].ToString() != "")
                    {
                        // The worker never touches controls. It only writes these status strings,
                        // and timer1 appends them on the UI thread.
                        smsmessage = "Mail Sending to " + lstdatatable[j].Rows[i][3].ToString() + DateTime.Now.ToString(" hh:mm:ss tt");
                        // The arguments are read by column index from the table built in
                        // SetAccountInfo: 3 toaddress, 0 emailid, 2 fromname, 4 subject, 1
                        // password, 7 attachements, 8 PlainMsg, 5 message. Reordering the columns
                        // there silently swaps these values.
                        mailsending(lstdatatable[j].Rows[i][3].ToString(), lstdatatable[j].Rows[i][0].ToString(), lstdatatable[j].Rows[i][2].ToString(), lstdatatable[j].Rows[i][4].ToString(), lstdatatable[j].Rows[i][1].ToString(), lstdatatable[j].Rows[i][7].ToString(), lstdatatable[j].Rows[i][8].ToString(), lstdatatable[j].Rows[i][5].ToString(), i, j, lstdatatable[j].Rows[i]["ReplyToAddress"].ToString());
                        // This status is set after mailsending returns, whatever the outcome, so
                        // MsgCount counts attempts per address.
                        smsmessage = "Mail Sent to " + lstdatatable[j].Rows[i][3].ToString() + DateTime.Now.ToString(" hh:mm:ss tt");
                        MsgCount++;
                    }
                    // A row with no e-mail address can still get a text message, and the reverse
                    // also holds.
                    if (lstdatatable[j].Rows[i]["MobileNo"].ToString() != "")
                    {
                        tempmobileno = lstdatatable[j].Rows[i]["MobileNo"].ToString();
                        // The gateway state is checked again on the worker thread, because it can
                        // change after the send starts.
                        if (frmemail.srv != null)
                        {
                            if (frmemail.srv.Connected)
                            {
                                if (tempmobileno != "")
                                {
                                    sentsmsreport = "Sms Sending to " + tempmobileno + DateTime.Now.ToString(" hh:mm:ss tt");

                                    // The shared outgoing list is cleared before and after each
                                    // part, so every SendMessage call carries exactly one part.
                                    frmemail.outmsg.Clear();
                                    string outmsg = "";
                                    string outputtosms = lstdatatable[j].Rows[i]["MobileMessage"].ToString();
                                    // This condition holds exactly while the text is non-empty.
                                    // The text goes out in parts of 159 characters; for example,
                                    // 400 characters are sent as 159, 159 and 82.
                                    while ((outputtosms.Length / 159 != 0) || (outputtosms.Length % 159) != 0)
                                    {


                                        if (outputtosms.Length >= 159)
                                        {
                                            outmsg = outputtosms.Substring(0, 159);
                                        }
                                        else
                                        {
                                            outmsg = outputtosms;
                                            outputtosms = "";
                                        }
                                        div = outputtosms.Length / 159;
                                        mod = outputtosms.Length % 159;

                                        // div is taken before the string is shortened, so only a
                                        // remainder of 159 or more has its first 159 characters
                                        // cut away. A shorter tail was already emptied above,
                                        // which ends the loop.
                                        if (div >= 1) outputtosms = outputtosms.Substring(159, outputtosms.Length - 159);
                                        if (tempmobileno != "")
                                        {
                                            // The first argument is the account e-mail id from
                                            // column 0 of the row.
                                            frmemail.outmsg.Add(new SMS_Library.COutgoingMessage(lstdatatable[j].Rows[i][0].ToString(), tempmobileno, outmsg));
                                            frmemail.srv.SendMessage(frmemail.outmsg);
                                            objaccounts.insertSMSReport(DateTime.Now, frmemail.srv.serialDriver.portName, tempmobileno, outmsg, frmemail.outmsg[0].dispatchDate != DateTime.MinValue ? "Sent" : "Failed");
                                            frmemail.outmsg.Clear();

                                        }
                                    }



                                    // This counts recipients, not parts; a 400-character text adds
                                    // 1 here although three messages go out.
                                    SMSCount++;
                                    sentsmsreport = "Sms Sent to " + tempmobileno + DateTime.Now.ToString(" hh:mm:ss tt");

                                }

                            }
                        }
                    }

                }


            }


        }

        /// <summary>
        /// This stops the marquee and the timer. MsgCount and SMSCount are never reset, so the
        /// counts add up across sends for the life of the form.
        /// </summary>
        private void SendEmail_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            pbaremail.Visible = false;
            timer1.Enabled = false;
            rtbstatus.AppendText(System.Environment.NewLine + sentsmsreport);
            lblSentcount.Text = "Mail Sent Count: " + MsgCount.ToString() + " Sms Count: " + SMSCount.ToString();
        }
        #endregion

        /// <summary>
        /// These handlers keep the caret, and so the newest status line, in view.
        /// </summary>
        private void rtbstatus_MultilineChanged(object sender, EventArgs e)
        {
            rtbstatus.ScrollToCaret();
        }

        private void rtbstatus_CursorChanged(object sender, EventArgs e)
        {
            rtbstatus.ScrollToCaret();
        }

        private void rtbstatus_TextChanged(object sender, EventArgs e)
        {
            rtbstatus.ScrollToCaret();
        }

        /// <summary>
        /// Each tick shows and then clears only the latest value of each string, so a status
        /// overwritten between two ticks is never displayed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (sentsmsreport != "")
            {
                rtbstatus.AppendText(Environment.NewLine + sentsmsreport);
                lblSentcount.Text = "Mail Sent Count: " + MsgCount.ToString() + " Sms Count: " + SMSCount.ToString();
                sentsmsreport = "";
            }
            if (smsmessage != "")
            {
                rtbstatus.AppendText(Environment.NewLine + smsmessage);
                lblSentcount.Text = "Mail Sent Count: " + MsgCount.ToString() + " Sms Count: " + SMSCount.ToString();
                smsmessage = "";
            }




        }



        private void tphtml_Click(object sender, EventArgs e)
        {
            rtbhtml.Text = rtbbody.GetDocumentSource();
        }

        /// <summary>
        /// Setting Text here raises rtbhtml_TextChanged, which writes the text back into the editor
        /// body. This happens when the tab is shown or hidden, not on a repaint, so edits stay.
        /// </summary>
        private void tphtml_VisibleChanged(object sender, EventArgs e)
        {
            rtbhtml.Text = rtbbody.GetDocumentSource();
        }

    }
}
