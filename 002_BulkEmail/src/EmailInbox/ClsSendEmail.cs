/*
 * Builds one HTML email from the caller's values and sends it over SMTP, returning whether the
 * send completed. send splits the To, Cc and Bcc strings on commas and keeps each non-blank
 * address that ClsValidation.isEmail accepts. It embeds every image path listed in the DataTable
 * as an inline resource, adds at most one file attachment, then configures an SmtpClient and
 * sends. Failures during sending are shown to the user in a message box, while failures while
 * composing the message are written to the log file instead.
 */
using System;
using System.Text;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using BulkEmail.ExportImport;
using BulkEmail;

namespace BulkEmail.EmailInbox
{
   class ClsSendEmail
    {
       
        ClsValidation valid = new ClsValidation();
        /// <summary>
        /// Failures while building the message go through clsLog to Log.txt in the application's
        /// startup folder.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + @"\Log.txt", 0);
        /// <summary>
        /// Returns true only when SmtpClient.Send returns without throwing. A null Cc or Bcc, a
        /// missing attachment file or an unreadable image path throws before sending; the outer
        /// catch logs it and false is returned.
        /// </summary>
        public bool send(string from_email_address, string password, string to_email_address, string Cc, string Bcc, string servername, int Port, string subject, string message, bool ssl, string attach, DataTable dt)
        {
            bool status = false;

            try
            {

                MailMessage messageProp = new MailMessage();
                SmtpClient SendMail = new SmtpClient();

                /// Composing Mail 
                /// 

                /// Address From
                messageProp.From = new MailAddress(from_email_address, from_email_address, System.Text.Encoding.UTF8);

                /// Address To

                string[] sto = to_email_address.Split(',');
                foreach (string To in sto)
                {
                    
                    if (To.Trim() != "")
                    {
                        if (valid.isEmail(To))
                        {
                            messageProp.To.Add(To);
                        }
                        else
                            MessageBox.Show("Invalid Address " + To);
                    }

                }

                /// Address CC

                string[] sCc = Cc.Split(',');
                foreach (string c in sCc)
                {
                    if (c.Trim() != "")
                    {
                        if (valid.isEmail(c))
                        {
                            messageProp.CC.Add(c);
                        }

                        else
                            MessageBox.Show("Invalid Address " + c);
                    }

                }

                /// Address BCC

                string[] sBcc = Bcc.Split(',');
                foreach (string bc in sBcc)
                {
                    if (bc.Trim() != "")
                    {
                        if (valid.isEmail(bc))
                        {
                            messageProp.Bcc.Add(bc);
                        }

                        else
                            MessageBox.Show("Invalid Address " + bc);
                    }

                }

                // The HTML view carries the inline images, so the body is set both as Body and as
                // this alternate view.
                AlternateView avHtml = AlternateView.CreateAlternateViewFromString(message, null, "text/html");
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // Column 1 of each row is read as an image file path and embedded as JPEG. The
                    // ContentId "pic" plus the row index lets the HTML refer to the first row as
                    // cid:pic0, the second as cid:pic1, and so on.
                    LinkedResource image1 = new LinkedResource(dt.Rows[i][1].ToString(), "image/jpeg");
                    image1.ContentId = "pic" + i.ToString();

                    avHtml.LinkedResources.Add(image1);


                }

                /// 
                if (attach != "")
                {

                    // An empty attach string means no attachment, and only one path can be given
                    // per message.
                    Attachment data = new Attachment(attach);
                    messageProp.Attachments.Add(data);
                }
                /// 

                /// <!--------Message Body------------------------
                messageProp.SubjectEncoding = System.Text.Encoding.UTF8;
                messageProp.Subject = subject;
                messageProp.Body = message;
                messageProp.BodyEncoding = System.Text.Encoding.UTF8;
                messageProp.IsBodyHtml = true;   /// Message format either it is HTML or Normal Text
                messageProp.Priority = MailPriority.High;   /// Setting the priority of the mail for Qurrying through it
                messageProp.AlternateViews.Add(avHtml);
                try
                {
                    /// <----------Authentication-----------------------

                    try
                    {
                        SendMail.Credentials = new NetworkCredential(from_email_address, password);
                    }
                    catch (Exception cred)
                    {
                        MessageBox.Show("Please Chech UserName & Password\n" + cred.Message);
                    }

                    /// <----------Port Number---------------------------
                    SendMail.Port = Port;

                    /// <----------Sender MAil Server--------------------
                    SendMail.Host = servername;
                    /// <-------Sending Email --------------------------
                    /// 
                    SendMail.EnableSsl = ssl;
                    // Port, host, SSL flag and credentials must all be set before this call. Any
                    // failure here, including authentication or connection errors, is reported as
                    // a server name or port problem and leaves status false.
                    SendMail.Send(messageProp);
                    status = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Please Check ServerName & PortNo\n" + ex.Message);
                    status = false;
                }
            }
            catch (Exception err)
            {
                ObjLog.Write(err);
            }
            return status;
        } 
  }

   
}
