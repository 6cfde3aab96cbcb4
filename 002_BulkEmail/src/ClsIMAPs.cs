/*
 * Runs one IMAP_Client session against the INBOX of a mailbox. ServerConnect must run first: it
 * replaces the client, logs in, selects INBOX and stores the message count in totalMessages, which
 * later calls read. The FetchMessage overloads and FetchMessag turn envelope, size and UID data
 * for a range of message numbers into a DataTable with From, Subject, Size, Date and Uid text
 * columns. ReadHTMLBody, ReadTEXTBody, Readmail, MessageDate and ReadEnvelop fetch a single
 * message by the number given to read headers, a body or a date, and DeleteMessage removes one.
 * Most methods catch any exception, pass it to ObjLog and return a default value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using LumiSoft.Net.IMAP;
using LumiSoft.Net.IMAP.Client;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using LumiSoft.Net.Mime;
using System.Data;
namespace BulkEmail 
{
    public class ClsIMAPs
    {
        /// <summary>
        /// Fetch calls need ServerConnect to have run first, because it swaps this instance for a
        /// connected one that has INBOX selected.
        /// </summary>
        private IMAP_Client client = new IMAP_Client();
        /// <summary>
        /// Every exception caught in this class is written here: Log.txt in the folder of the
        /// application's executable.
        /// </summary>
        private clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        private Stream strs;
        /// <summary>
        /// INBOX count as read by ServerConnect or FetchMessage(int, int); FetchMessage(int),
        /// Readmail and, through MessageCount, ReadEnvelop all rely on it.
        /// </summary>
        private int totalMessages;
        /// <summary>
        /// Made anew by each call of FetchMessage(), FetchMessage(int) and FetchMessag;
        /// FetchMessage(int, int) builds its own table instead.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Used only by Readmail, for its RemoveAllHtmlTag.
        /// </summary>
        private ClsPOP3 Pop = new ClsPOP3();

        /// <summary>
        /// Unlike the other list methods, this method and FetchMessage(int) have no try/catch, so a
        /// failed fetch reaches the caller.
        /// </summary>
        public DataTable FetchMessage()
        {
            dt = new DataTable();
            dt.Columns.Add("From", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Size", typeof(string));
            dt.Columns.Add("Date", typeof(string));
            dt.Columns.Add("Uid", typeof(string));

            IMAP_SequenceSet uidSet = new IMAP_SequenceSet();

            // "1:*" is the IMAP range from the first message to the highest, so the table covers
            // the whole folder.
            uidSet.Parse("1:*");


            //Only Envelope entity fetch, mesaage won't be seen as read.
            IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
            foreach (IMAP_FetchItem i in messagesInfo)
            {
                DataRow row = dt.NewRow();

                IMAP_Envelope imp = i.Envelope;
                MailboxAddress[] fromlist = imp.From;

                // When an envelope has several From addresses, each one overwrites the last, so
                // the row keeps only the final address.
                foreach (MailboxAddress f in fromlist)
                {
                    row["From"] = f.EmailAddress;
                }
                string subject = "<none>";
                if (imp.Subject != null)
                {
                    subject = imp.Subject.ToString();
                }
                row["Subject"] = subject;
                row["Date"] = imp.Date;
                // The byte count is divided by 1000 and given two decimals: 2500 bytes becomes
                // "2.50 kb".
                row["Size"] = ((Decimal)i.Size / 1000).ToString("f2") + " kb";
                row["Uid"] = i.UID.ToString();

                dt.Rows.Add(row);
            }
            return dt;
        }

        public DataTable FetchMessage(int getcount)
        {
            dt = new DataTable();
            dt.Columns.Add("From", typeof(string));
            dt.Columns.Add("Subject", typeof(string));
            dt.Columns.Add("Size", typeof(string));
            dt.Columns.Add("Date", typeof(string));
            dt.Columns.Add("Uid", typeof(string));
            // Example with 50 messages: getcount 20 gives count 30, below 50, so the range is
            // 1:20; getcount 0 or 60 makes the range 1:50.
            int count = totalMessages - getcount;

            IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
            // The empty branch keeps getcount as given; when either test fails, getcount becomes
            // the full count, so the range cannot run past the last message.
            if (count < client.MessagesCount && getcount <= client.MessagesCount)
            {
            }
            else
            {
                getcount = client.MessagesCount;
            }
            // The range always counts up from message 1, so this method takes the lowest-numbered
            // messages, unlike FetchMessag.
            uidSet.Parse(string.Format("{0}:{1}", 1, getcount));


            //Only Envelope entity fetch, mesaage won't be seen as read.
            IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
            foreach (IMAP_FetchItem i in messagesInfo)
            {
                DataRow row = dt.NewRow();

                IMAP_Envelope imp = i.Envelope;
                MailboxAddress[] fromlist = imp.From;

                foreach (MailboxAddress f in fromlist)
                {
                    row["From"] = f.EmailAddress;
                }
                string subject = "<none>";
                if (imp.Subject != null)
                {
                    subject = imp.Subject.ToString();
                }
                row["Subject"] = subject;
                row["Date"] = imp.Date;
                row["Size"] = ((Decimal)i.Size / 1000).ToString("f2") + " kb";
                row["Uid"] = i.UID.ToString();

                dt.Rows.Add(row);

            }
            return dt;
        }

        /// <summary>
        /// Each call builds a new IMAP_Client in place of the previous one. The method returns
        /// false, with the exception logged, if connecting, logging in or selecting INBOX fails.
        /// </summary>
        public bool ServerConnect(string ServerName, int PortNo, string UserName, string Password)
        {
            try
            {
                client = new IMAP_Client();
                client.Connect(ServerName, PortNo, true);
                client.Authenticate(UserName, Password);

                // The fetch methods in this class read from whichever folder is selected, and
                // MessagesCount refers to that folder.
                client.SelectFolder("INBOX");

                totalMessages = client.MessagesCount;

                return true;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                return false;
            }

        }

        /// <summary>
        /// Returns the cached count without contacting the server, so it can be stale until
        /// ServerConnect or FetchMessage(int, int) runs again.
        /// </summary>
        public int MessageCount()
        {
            return totalMessages;
        }

        /// <summary>
        /// Returns the HTML part, or "" when there is none or the fetch fails. From and To receive
        /// the last address of their lists, and Subject stays as the caller passed it when the
        /// envelope has none.
        /// </summary>
        public string ReadHTMLBody(int Uid, ref string Subject, ref  string To, ref  string From)
        {
            string Body="";
            try
            {
                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(Uid.ToString());

                // Requests both the envelope and the full raw message, because the body is parsed
                // from MessageData.
                IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message, false, true);

                foreach (IMAP_FetchItem i in messagesInfo)
                {
                    IMAP_Envelope imp = i.Envelope;

                    MailboxAddress[] fromlist = imp.From;
                    foreach (MailboxAddress f in fromlist)
                    {
                        From = f.EmailAddress;
                    }
                    MailboxAddress[] tolist = imp.To;
                    foreach (MailboxAddress t in tolist)
                    {
                        To = t.EmailAddress;
                    }
                    if (imp.Subject != null)
                    {
                        Subject = imp.Subject.ToString();
                    }

                    if (messagesInfo.Length > 0)
                    {
                        // The first fetched item is parsed; with a single number in the set, that
                        // is the same item as i.
                        Mime mime = Mime.Parse(messagesInfo[0].MessageData);

                        if (mime.BodyHtml != null)
                        {
                            Body = mime.BodyHtml;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return Body;
        }

        public void DeleteMessage(int Uid, bool RemoveUid)
        {
            try
            {
                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(Uid.ToString());
                // RemoveUid goes straight to the library call. A failure is only logged, and the
                // caller gets no signal.
                client.DeleteMessages(uidSet, RemoveUid);
                
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }


        /// <summary>
        /// The HTML part without its tags, else the plain-text part; "" when the message has neither.
        /// </summary>
        public string ReadTEXTBody(int Uid)
        {
            string Body = "";
            try
            {
                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(Uid.ToString());

                // Only the raw message is fetched here, with no envelope, because just the body is
                // needed.
                IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Message, true, false);


                if (messagesInfo.Length > 0)
                {
                    Mime mime = Mime.Parse(messagesInfo[0].MessageData);
                    if (mime.BodyHtml != null)
                    {
                       // The HTML part wins when both parts exist. The plain-text part also passes
                       // through RemoveAllHtmlTag, which removes its line breaks too.
                       Body = RemoveAllHtmlTag(mime.BodyHtml);
                    }
                    else if (mime.BodyText != null)
                    {
                        Body = RemoveAllHtmlTag(mime.BodyText);
                    }
                }




            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return Body;
        }

        
        /// <summary>
        /// Reselects INBOX and refreshes totalMessages before building the range. With 40 messages,
        /// arguments 11 and 60 give the range 11:40. If an error occurs, the caller gets whatever
        /// columns and rows were added before it.
        /// </summary>
        public DataTable FetchMessage(int firstMessageNo, int lastMessageNo)
        {
            // This local table hides the dt field, so the table built by earlier calls stays as it
            // was.
            DataTable dt = new DataTable();
            try
            {
                client.SelectFolder("INBOX");
                totalMessages = client.MessagesCount;

                dt.Columns.Add("From", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Uid", typeof(string));

               
                if (lastMessageNo < totalMessages)
                {

                }
                else
                {
                    lastMessageNo = totalMessages;
                }

                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(string.Format("{0}:{1}", firstMessageNo, lastMessageNo));


                //Only Envelope entity fetch, mesaage won't be seen as read.
                IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                foreach (IMAP_FetchItem i in messagesInfo)
                {
                    DataRow row = dt.NewRow();

                    IMAP_Envelope imp = i.Envelope;
                    MailboxAddress[] fromlist = imp.From;

                    foreach (MailboxAddress f in fromlist)
                    {
                        row["From"] = f.EmailAddress;
                    }
                    string subject = "<none>";
                    if (imp.Subject != null)
                    {
                        subject = imp.Subject.ToString();
                    }
                    row["Subject"] = subject;
                    row["Date"] = imp.Date;
                    row["Size"] = ((Decimal)i.Size / 1000).ToString("f2") + " kb";
                    row["Uid"] = i.UID.ToString();

                    dt.Rows.Add(row);

                }

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        
        /// <summary>
        /// Collects getcount messages counting down from lastmessage, one fetch per message. For
        /// example, lastmessage 50 and getcount 10 give count 40, so i runs from 50 down to 41.
        /// Lastmessage 5 with getcount 10 caps getcount to 5 and reads messages 5 to 1.
        /// </summary>
        public DataTable FetchMessag(int lastmessage, int getcount)
        {
            try
            {
                dt = new DataTable();
                dt.Columns.Add("From", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Uid", typeof(string));

                if (lastmessage < getcount)
                    getcount = lastmessage;

                int count = lastmessage - getcount;
                
                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();

                if (count >= 0)
                {
                    for (int i = lastmessage; i > count; i--)
                    {
                        // Each pass parses the single number i:i into the shared set, so rows come
                        // out with the highest number first.
                        uidSet.Parse(string.Format("{0}:{1}", i, i));


                        //Only Envelope entity fetch, mesaage won't be seen as read.
                        IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                        foreach (IMAP_FetchItem j in messagesInfo)
                        {
                            DataRow row = dt.NewRow();

                            IMAP_Envelope imp = j.Envelope;
                            MailboxAddress[] fromlist = imp.From;

                            foreach (MailboxAddress f in fromlist)
                            {
                                row["From"] = f.EmailAddress;
                            }
                            string subject = "<none>";
                            if (imp.Subject != null)
                            {
                                subject = imp.Subject.ToString();
                            }
                            row["Subject"] = subject;
                            row["Date"] = imp.Date;
                            row["Size"] = ((Decimal)j.Size / 1000).ToString("f2") + " kb";
                            row["Uid"] = j.UID.ToString();

                            dt.Rows.Add(row);

                        }
                    }


                }




            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }

        /// <summary>
        /// Fills its ref arguments from one message. Bodymsg is set only when the message has an
        /// HTML part; otherwise it keeps the caller's value. Subject and fromAdd also keep their
        /// values if nothing is fetched.
        /// </summary>
        public void Readmail(int MessageId, ref DateTime LastMailtime, ref DateTime datetime, ref string subject, ref string fromAdd, ref string Bodymsg, ref string[] attach)
        {
            // This is set before the try, so the caller always gets a one-element array holding
            // "", even when the fetch fails.
            attach = new string[1];
            attach[0] = "";

            try
            {
                // This is the date of the message numbered totalMessages, which is the last
                // message as of the latest count.
                LastMailtime = MessageDate(totalMessages);

                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(MessageId.ToString());

                IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message | IMAP_FetchItem_Flags.InternalDate | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);

                foreach (IMAP_FetchItem i in messagesInfo)
                {
                    IMAP_Envelope imp = i.Envelope;

                    MailboxAddress[] fromlist = imp.From;
                    foreach (MailboxAddress f in fromlist)
                    {
                        fromAdd = f.EmailAddress;
                    }
                    subject = "<none>";
                    if (imp.Subject != null)
                    {
                        subject = imp.Subject.ToString();
                    }

                    datetime = imp.Date;


                    if (messagesInfo.Length > 0)
                    {
                        Mime mime = Mime.Parse(messagesInfo[0].MessageData);
                        if (mime.BodyHtml != null)
                        {
                            // When an HTML part exists, the plain-text part is still preferred,
                            // stripped by Pop. The HTML is used only if there is no text part and
                            // the HTML is not blank.
                            Bodymsg = mime.BodyText;
                            string tempStr = mime.BodyHtml;

                            if (Bodymsg != null)
                            {
                                Bodymsg = Pop.RemoveAllHtmlTag(Bodymsg);
                            }
                            else if (tempStr.Trim() != "")
                            {
                                Bodymsg = Pop.RemoveAllHtmlTag(tempStr);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On failure, datetime falls back to the last message's date read at the start.
                datetime = LastMailtime;
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// Returns the envelope date of the given message. It returns DateTime.Now when nothing is
        /// fetched or the fetch fails, so callers cannot tell a real date from the fallback.
        /// </summary>
        public DateTime MessageDate(int Uid)
        {
            DateTime messagetime = DateTime.Now;
            try
            {
                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(Uid.ToString());

                IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message, true, false);

                foreach (IMAP_FetchItem i in messagesInfo)
                {
                    IMAP_Envelope imp = i.Envelope;

                    messagetime = imp.Date;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                messagetime = DateTime.Now;
            }
            return messagetime;
        }

        public void Disconnect()
        {
            try
            {
                // Errors on disconnect are logged and not rethrown.
                client.Disconnect();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// For one message the list holds, in order: its date, the date of the last message (a
        /// second fetch), each From address, and the subject or "  &lt;None&gt;   ". With one
        /// sender that makes four entries. The list is empty if nothing was fetched.
        /// </summary>
        public List<string> ReadEnvelop(int Id)
        {
            List<string> Detail = new List<string>();
            try
            {
                IMAP_SequenceSet uidSet = new IMAP_SequenceSet();
                uidSet.Parse(string.Format("{0}:{1}", Id, Id));

                IMAP_FetchItem[] messagesInfo = client.FetchMessages(uidSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);

                foreach (IMAP_FetchItem i in messagesInfo)
                {
                    IMAP_Envelope imp = i.Envelope;

                    MailboxAddress[] fromlist = imp.From;

                    Detail.Add(imp.Date.ToString());
                    Detail.Add(MessageDate(MessageCount()).ToString());
                    foreach (MailboxAddress f in fromlist)
                    {
                        Detail.Add(f.EmailAddress);
                    }

                    if (imp.Subject != null)
                    {
                        Detail.Add(imp.Subject.ToString());
                    }
                    else
                    {
                        Detail.Add("  <None>   ");
                    }
                }

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return Detail;
        }

        public string RemoveAllHtmlTag(string Body)
        {
            // Tags are matched lazily from "<" to the nearest ">". The (.|\n) form lets a tag span
            // lines, since "." alone does not match a newline.
            Body = Regex.Replace(Body, "<(.|\\n)*?>", string.Empty);
            Body = Body.Replace("&nbsp;", " ");
            // All line breaks are removed, so lines run together: "<p>Hi&nbsp;there</p>\r\nBye"
            // becomes "Hi thereBye".
            Body = Body.Replace("\n", "");
            Body = Body.Replace("\r", "");
            return Body;
        }
        
    }

}
