/*
 * Reads mail from a POP3 server through one OpenPOP client kept for the object's life. connect
 * must run first, and it logs failures instead of throwing them. MessageCount then stores the
 * count that both Readmail overloads treat as the newest message number; before that call they use
 * 0. Each read fetches the message again by number into the shared msg field. Bodies use the last
 * body part, or the raw body when there are none, with HTML tags and line breaks removed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using OpenPOP.POP3;
using System.Windows.Forms;
using OpenPOP.MIMEParser;
using System.Text.RegularExpressions;
using System.Threading;

namespace BulkEmail
{
    class ClsPOP3
    {
        OpenPOP.POP3.POPClient client = new OpenPOP.POP3.POPClient();
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Newest message number, set by MessageCount and read by both Readmail overloads.
        /// </summary>
        int Count;
        string Body;
        /// <summary>
        /// Holds only the message being read: it is cleared before each add, so the lookup returns
        /// the message just fetched.
        /// </summary>
        Hashtable msgs = new Hashtable();
        OpenPOP.MIMEParser.Message msg;
        OpenPOP.MIMEParser.Message msgTemp;
      

        public void connect(string PopserverName, int portno, string username, string Password)
        {
            try
            {
                client.Connect(PopserverName, portno, true);
                client.Authenticate(username, Password);               
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        public int MessageCount()
        {
            Count = 0;
            Count = client.GetMessageCount();
            return Count;
        }
        /// <summary>
        /// Fills the ref outputs for one message. On any failure, datetime falls back to
        /// LastMailtime, and outputs not yet reached keep their earlier values.
        /// </summary>
        public void Readmail(int MessageId, ref DateTime LastMailtime, ref DateTime datetime, ref string subject, ref string fromAdd,ref string Bodymsg,ref string[] attach)
        {
            try
            {
                msgs.Clear();
                Bodymsg = "";
                Body = "";              
                // Count is the newest message number, so LastMailtime is the date of the latest
                // mail in the box (now, if that date cannot be read).
                LastMailtime = DateTimes(Count);
                msg = client.GetMessage(MessageId, false);
                msgs.Add("msg" + MessageId.ToString(), msg);
                datetime = DateTime.Parse(msg.Date);
                // A null subject makes ToString throw; the error is swallowed and subject keeps
                // the caller's value.
                try
                {
                    subject = msg.Subject.ToString();
                }
                catch
                {
                }
                fromAdd = msg.FromEmail.ToString();
                OpenPOP.MIMEParser.Message msginfo = (OpenPOP.MIMEParser.Message)msgs["msg" + MessageId];
                if (msginfo != null)
                {
                    // The last entry of MessageBody is used, and a message with no parsed parts
                    // falls back to its raw body.
                    if (msginfo.MessageBody.Count > 0)
                    {
                        Body = (string)msginfo.MessageBody[msginfo.MessageBody.Count - 1];
                    }
                    if (msginfo.MessageBody.Count == 0)
                    {
                        Body = msginfo.RawMessageBody;
                    }
                    Bodymsg = RemoveAllHtmlTag(Body);                 
                }
                // One file name per attachment, in the library's index order; a message without
                // attachments gives an empty array.
                attach = new string[msginfo.AttachmentCount];
                for (int i = 0; i < msginfo.AttachmentCount; i++)
                {
                   OpenPOP.MIMEParser.Attachment attachin= msginfo.GetAttachment(i);
                   attach[i] = msginfo.GetAttachmentFileName(attachin).ToString();
                }
            }
            catch (Exception ex)
            { 
                datetime = LastMailtime;
                ObjLog.Write(ex);
            }
        }    

            
       
        /// <summary>
        /// Returns four strings: this message's date, the date of message Count, the sender and the
        /// subject. Errors from fetching or date parsing reach the caller.
        /// </summary>
        public List<string> Readmail(int MessageId)
        {
            List<string> mailDetails = new List<string>();            
            msg = client.GetMessage(MessageId, false);
            mailDetails.Add(DateTime.Parse(msg.Date).ToString());
            msgTemp = client.GetMessage(Count, false);
            mailDetails.Add(DateTime.Parse(msgTemp.Date).ToString());
            mailDetails.Add(msg.FromEmail);
            try
            {
                mailDetails.Add(msg.Subject);
            }
            catch
            {
                // "<None>" stands in when reading the subject throws.
                mailDetails.Add("<None>");
            }
            return mailDetails;
        }
        /// <summary>
        /// Uses the same body rule as Readmail; fetch errors reach the caller instead of being
        /// logged.
        /// </summary>
        public string ReadMailBody(int MessageId)
        {
            string strBody = "";
             msgs.Clear();             
            msg = client.GetMessage(MessageId, false);
            msgs.Add("msg" +MessageId.ToString(), msg);             
            OpenPOP.MIMEParser.Message msginfo = (OpenPOP.MIMEParser.Message)msgs["msg" + MessageId];
            if (msginfo != null)
            {
                if (msginfo.MessageBody.Count > 0)
                {
                    Body = (string)msginfo.MessageBody[msginfo.MessageBody.Count - 1];
                }
                if (msginfo.MessageBody.Count == 0)
                {
                    Body = msginfo.RawMessageBody;
                }
                strBody = RemoveAllHtmlTag(Body);
                
            }
            return strBody;
        }
        /// <summary>
        /// Blocks the calling thread for two seconds after closing the connection.
        /// </summary>
        public void Disconnect()
        {
            client.Disconnect();
            Thread.Sleep(2000);
        }
        /// <summary>
        /// Falls back to the current time when the message cannot be fetched or its date header
        /// cannot be parsed.
        /// </summary>
        public DateTime DateTimes(int MessageId)
        {
            DateTime datetime=DateTime.Now;
            try
            {
                msg = client.GetMessage(MessageId, false);
                datetime = DateTime.Parse(msg.Date);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return datetime;
        }
        /// <summary>
        /// Like GetFromAddress, returns "" after logging when the fetch or the property read fails.
        /// </summary>
        public string GetSubject(int MessageId)
        {
            string subject = "";
            try
            {                
                msg = client.GetMessage(MessageId, false);
                subject = msg.Subject.ToString();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return subject;
        }
        public string GetFromAddress(int MessageId)
        {
            string FromAdd = "";
            try
            {
               
                msg = client.GetMessage(MessageId, false);
                FromAdd = msg.FromEmail.ToString();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return FromAdd;
        }
        
        public string RemoveAllHtmlTag(string Body)
        {            
            // The lazy match removes each tag separately, and (.|\n) lets a tag span lines.
            // Example: "<p>Hi&nbsp;there</p>\r\n" becomes "Hi there". Entities other than &nbsp;
            // are left as they are.
            Body = Regex.Replace(Body, "<(.|\\n)*?>", string.Empty);
            Body = Body.Replace("&nbsp;", " ");
            Body = Body.Replace("\n", "");
            Body = Body.Replace("\r", "");
            return Body;
        }
    }
}
