/*
 * Wraps a LumiSoft IMAP_Client for the inbox screens. ServerConnect must run first: it replaces
 * the client, logs in, selects INBOX and caches the message count in totalMessages, which later
 * listing and date calls read. The listing methods fetch envelope, size and UID data for a range
 * of messages and turn each message into a DataTable row with From, Subject, Size, Date and Uid
 * columns. The reading methods fetch one message, parse it with Mime and return its parts as a
 * list of strings, while SaveAttachments writes a matching attachment to disk. Most methods catch
 * failures, write them to Log.txt and return whatever they had built so far.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LumiSoft.Net.IMAP;
using LumiSoft.Net.IMAP.Client;
using LumiSoft.Net.Mime;

namespace BulkEmail
{
    class ClsIMAP
    {
        /// <summary>
        /// Every caught exception is written through this log into Log.txt, in the folder the
        /// application started from.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

        /// <summary>
        /// Starts out unconnected. ServerConnect swaps in a new instance, and every fetch and
        /// delete goes through whichever instance is current.
        /// </summary>
        IMAP_Client client = new IMAP_Client();
        /// <summary>
        /// Message count cached by ServerConnect and refreshed by FetchMessage. Nothing else
        /// updates it, so it can lag behind the live client.MessagesCount.
        /// </summary>
        int totalMessages;
        /// <summary>
        /// This method returns the details of all messages in the selected folder
        /// </summary>
        public DataTable ReadAllMaills()
        {
            // The columns are added inside the try, so after a failure the caller still gets the
            // table with whatever columns and rows were built before it.
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("From", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Uid", typeof(string));

                IMAP_SequenceSet seqSets = new IMAP_SequenceSet();
                // The range 1:* covers every message from the first to the last in the selected
                // folder, so the whole inbox comes back in one request.
                seqSets.Parse("1:*");
                IMAP_FetchItem[] items = client.FetchMessages(seqSets, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                foreach (IMAP_FetchItem item in items)
                {
                    DataRow row = dt.NewRow();
                    IMAP_Envelope envelope = item.Envelope;
                    MailboxAddress[] fromAddress = envelope.From;
                    foreach (MailboxAddress m in fromAddress)
                    {
                        // Each address overwrites the one before it, so a From with several
                        // addresses keeps only the last one, and an empty From leaves the cell
                        // null.
                        row["From"] = m.EmailAddress;
                    }
                    string subject = "<none>";
                    if (envelope.Subject != null)
                    {
                        subject = envelope.Subject.ToString();
                    }
                    row["Subject"] = subject;
                    // The Date column holds strings, so the DateTime is stored in its string form.
                    row["Date"] = envelope.Date;
                    // Divides the byte count by 1000 and keeps two decimals. For example, a Size
                    // of 2048 gives 2.048, shown as "2.05 kb", with the decimal separator of the
                    // current culture.
                    row["Size"] = ((decimal)item.Size / 1000).ToString("f2") + " kb";
                    row["Uid"] = item.UID.ToString();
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
        /// This Message Sets the GridView Details
        /// </summary>
        public DataTable FetchMessages(int getcount)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("From", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Uid", typeof(string));
                // This compares the cached count with the live count, which can differ once mail
                // arrives or is deleted. Example: with 100 in both and getcount 20, lastmessage is
                // 80 and 1:20 is fetched. With getcount 0, or one above the live count, getcount
                // becomes the live count: 1:100 is fetched.
                int lastmessage = totalMessages - getcount;
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                if (lastmessage < client.MessagesCount && getcount <= client.MessagesCount)
                {
                }
                else
                {
                    getcount = client.MessagesCount;
                }
                // The range always starts at message 1, so this returns the first getcount
                // messages by number.
                seqSet.Parse(string.Format("{0}:{1}", 1, getcount));
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                foreach (IMAP_FetchItem item in items)
                {
                    DataRow row = dt.NewRow();
                    IMAP_Envelope envelope = item.Envelope;
                    MailboxAddress[] fromAddress = envelope.From;
                    foreach (MailboxAddress m in fromAddress)
                    {
                        row["From"] = m.EmailAddress;
                    }
                    string subject = "<none>";
                    if (envelope.Subject != null)
                    {
                        subject = envelope.Subject.ToString();
                    }
                    row["Subject"] = subject;
                    row["Date"] = envelope.Date;
                    row["Size"] = ((decimal)item.Size / 1000).ToString("f2") + " kb";
                    row["Uid"] = item.UID.ToString();

                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }

        #region Fetch Email
        /// <summary>
        /// Each call throws away the old client and makes a fresh one before connecting, so after a
        /// failure the class holds an unconnected client. Connecting, logging in and selecting
        /// INBOX must all succeed to return true. Any failure returns false without logging, and
        /// totalMessages keeps its earlier value.
        /// </summary>
        public bool ServerConnect(string ServerName, int PortNo, string UserName, string Password, bool SSL)
        {
            try
            {
                client = new IMAP_Client();
                client.Connect(ServerName, PortNo, SSL);
                client.Authenticate(UserName, Password);
                client.SelectFolder("INBOX");
                totalMessages = client.MessagesCount;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the cached count from the last ServerConnect or FetchMessage, not a fresh count
        /// from the server.
        /// </summary>
        public int MessageCount()
        {
            return totalMessages;
        }
        /// <summary>
        /// This Message Reads the sender, subject, body and attachment names of a message
        /// </summary>
        public List<string> ReadHTMLBody(int Uid)
        {
            // The list holds, in order, each From address, the subject or "  <None>   ", the body,
            // then one name per attachment. The positions after the senders therefore shift with
            // the number of From addresses.
            List<string> list = new List<string>();
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                // A range of Uid:Uid names just the one message.
                seqSet.Parse(string.Format("{0}:{1}", Uid, Uid));
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.MessageFlags | IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, false, true);
                foreach (IMAP_FetchItem item in items)
                {
                    IMAP_Envelope envelope = item.Envelope;

                    MailboxAddress[] fromAddress = envelope.From;
                    foreach (MailboxAddress m in fromAddress)
                    {
                        list.Add(m.EmailAddress);
                    }
                    if (envelope.Subject != null)
                    {
                        list.Add(envelope.Subject.ToString());
                    }
                    else
                    {
                        list.Add("  <None>   ");
                    }
                    Mime m1 = Mime.Parse(items[0].MessageData);
                    MimeEntity[] attachments = m1.Attachments;

                    if (items.Length > 0)
                    {
                        // The body comes from the HTML part, with tags stripped. A
                        // plain-text-only message gives its text.
                        if (m1.BodyHtml != null)
                        {
                            list.Add(RemoveAllHtmlTag(m1.BodyHtml));
                        }
                        else
                        {
                            // The ?? "" keeps exactly one body entry even when there is no text
                            // part.
                            list.Add(m1.BodyText ?? "");
                        }
                    }
                    if (attachments.Length > 0)
                    {
                        for (int i = 0; i < attachments.Length; i++)
                        {
                            // An attachment with no file name is listed as an empty string, so
                            // there is still one entry per attachment.
                            list.Add(attachments[i].ContentDisposition_FileName ?? "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return list;

        }
        /// <summary>
        /// This Messages Saves the Attachments
        /// </summary>
        public bool SaveAttachments(int Uid, string strFileName, string strpath)
        {
            // Stays false unless at least one matching attachment is actually written.
            bool allow = false;
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(string.Format("{0}:{1}", Uid, Uid));
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.MessageFlags | IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, false, true);
                foreach (IMAP_FetchItem item in items)
                {
                    Mime m1 = Mime.Parse(items[0].MessageData);
                    MimeEntity[] attachments = m1.Attachments;
                    if (attachments.Length > 0)
                    {
                        for (int i = 0; i < attachments.Length; i++)
                        {
                            // Trims the attachment name but not strFileName, and the match is
                            // case-sensitive. An attachment with no file name counts as "".
                            if ((attachments[i].ContentDisposition_FileName ?? "").Trim() == strFileName)
                            {
                                // Example: strpath C:\Mail and strFileName ..\x.txt give
                                // C:\Mail\..\x.txt. IsInsideFolder resolves that outside C:\Mail
                                // and rejects it, so nothing is written. If several attachments
                                // share the name, each one writes to the same path and the last
                                // one remains.
                                string targetPath = strpath + "\\" + strFileName;
                                if (IsInsideFolder(strpath, targetPath))
                                {
                                    attachments[i].DataToFile(targetPath);
                                    allow = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return allow;
        }
        private static bool IsInsideFolder(string folder, string path)
        {
            // Both paths are resolved with Path.GetFullPath, so .. segments are applied before
            // comparing. The folder is trimmed and given exactly one trailing separator, so C:\Out
            // and C:\Out\ both become C:\Out\.
            string baseFull = Path.GetFullPath(folder + "\\").TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string targetFull = Path.GetFullPath(path);
            // Example with the base C:\Out\: C:\Out\a.txt passes, C:\Out2\a.txt fails the prefix
            // test, and C:\Out\ itself fails the length test. The comparison ignores case.
            return targetFull.Length > baseFull.Length
                && targetFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// This Messages Reads the sender, subject, date and text body of a message into a list
        /// </summary>
        public List<string> ReadHTMLBodys(int Uid)
        {
            // The list holds, in order, each From address, the subject or its placeholder, the
            // envelope date, the text body from ReadTEXTBody, and the date MessageDate returns for
            // the cached total.
            List<string> list = new List<string>();
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(string.Format("{0}:{1}", Uid, Uid));
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, true);
                foreach (IMAP_FetchItem item in items)
                {
                    IMAP_Envelope envelope = item.Envelope;

                    MailboxAddress[] fromAddress = envelope.From;
                    foreach (MailboxAddress m in fromAddress)
                    {
                        list.Add(m.EmailAddress);
                    }
                    if (envelope.Subject != null)
                    {
                        list.Add(envelope.Subject.ToString());
                    }
                    else
                    {
                        list.Add("  <None>   ");
                    }
                    list.Add(envelope.Date.ToString());
                    // Makes a second server fetch for the same Uid.
                    list.Add(ReadTEXTBody(Uid));
                    // MessageCount() supplies the cached total, so this adds the date MessageDate
                    // gives for that number rather than for Uid. It is another server fetch.
                    list.Add(MessageDate(MessageCount()).ToString());
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return list;

        }
        /// <summary>
        /// This Messages Deletes the Message perticular Uid
        /// </summary>
        public void DeleteMessage(int Uid, bool RemoveUid)
        {
            // Unlike DeleteMsg, this lets the caller choose the second argument to DeleteMessages.
            // Errors are logged and not reported back to the caller.
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(Uid.ToString());
                client.DeleteMessages(seqSet, RemoveUid);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        /// <summary>
        /// This Messages Reads the Text Body
        /// </summary>
        public string ReadTEXTBody(int Uid)
        {
            // Returns "" when nothing is fetched, when the message has no text part (an HTML-only
            // message included), or when the fetch fails.
            string bodymessage = "";
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(Uid.ToString());
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.Message, true, true);
                if (items.Length > 0)
                {
                    Mime m1 = Mime.Parse(items[0].MessageData);
                    if (m1.BodyText != null)
                    {
                        bodymessage = m1.BodyText;
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return bodymessage;

        }
        #endregion

        /// <summary>
        /// This Messages Returns the messages in the given range
        /// </summary>
        public DataTable FetchMessage(int firstMessageNo, int lastMessageNo)
        {
            DataTable dt = new DataTable();
            try
            {
                // Selects INBOX again and refreshes totalMessages, so the clamp below and later
                // MessageCount calls use the current count.
                client.SelectFolder("INBOX");
                totalMessages = client.MessagesCount;
                dt.Columns.Add("From", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Uid", typeof(string));
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                // Example: firstMessageNo 1 and lastMessageNo 500 with 120 messages become 1:120.
                // firstMessageNo itself is never adjusted.
                if (lastMessageNo < totalMessages)
                {
                }
                else
                {
                    lastMessageNo = totalMessages;
                }
                seqSet.Parse(string.Format("{0}:{1}", firstMessageNo, lastMessageNo));
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                foreach (IMAP_FetchItem item in items)
                {
                    DataRow row = dt.NewRow();
                    IMAP_Envelope envelope = item.Envelope;
                    MailboxAddress[] fromAddress = envelope.From;
                    foreach (MailboxAddress m in fromAddress)
                    {
                        row["From"] = m.EmailAddress;
                    }
                    string subject = "<none>";
                    if (envelope.Subject != null)
                    {
                        subject = envelope.Subject.ToString();
                    }
                    row["Subject"] = subject;
                    row["Date"] = envelope.Date;
                    row["Size"] = ((decimal)item.Size / 1000).ToString("f2") + " kb";
                    row["Uid"] = item.UID.ToString();

                    {
                        dt.Rows.Add(row);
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
        /// This Messages Sets the DataGridView Messages per page
        /// </summary>
        public DataTable FetchMessag(int lastmessage, int getcount)
        {
            // Counts the fetches since the last snapshot copied into ClsInboxGlobal.dtTemp.
            int count = 0;
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("From", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("Uid", typeof(string));
                // Limits the page to the messages at or below lastmessage. Example: lastmessage 50
                // and getcount 20 give firstMessageNo 30 and fetch messages 50 down to 31.
                // Lastmessage 7 and getcount 20 fetch 7 down to 1.
                if (lastmessage < getcount)
                {
                    getcount = lastmessage;
                }
                int firstMessageNo = lastmessage - getcount;
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                // This holds only when getcount is 0. firstMessageNo then becomes 0, so every
                // message from lastmessage down to 1 is fetched.
                if (lastmessage == firstMessageNo)
                {
                    firstMessageNo = 0;
                }
                if (firstMessageNo >= 0)
                {
                    // Goes newest first with one server request per message number, so the rows
                    // come out in descending order.
                    for (int i = lastmessage; i > firstMessageNo; i--)
                    {
                        // A snapshot is copied before the 6th, 12th and 18th fetch and so on,
                        // holding 5, 11 and 17 rows. The counter goes back to 0 at each copy.
                        if (count == 5)
                        {
                            BulkEmail.EmailInbox.ClsInboxGlobal.dtTemp = dt.Copy();
                            count = 0;
                        }
                        else
                        {
                            count++;
                        }
                        seqSet.Parse(string.Format("{0}:{1}", i, i));
                        IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                        foreach (IMAP_FetchItem item in items)
                        {
                            DataRow row = dt.NewRow();
                            IMAP_Envelope envelope = item.Envelope;
                            MailboxAddress[] fromAddress = envelope.From;
                            foreach (MailboxAddress m in fromAddress)
                            {
                                row["From"] = m.EmailAddress;
                            }
                            string subject = "<none>";
                            if (envelope.Subject != null)
                            {
                                subject = envelope.Subject.ToString();
                            }
                            row["Subject"] = subject;
                            row["Date"] = envelope.Date;
                            row["Size"] = ((decimal)item.Size / 1000).ToString("f2") + " kb";
                            row["Uid"] = item.UID.ToString();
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
        /// This Messages DisConnects with Client
        /// </summary>
        public void DisConnect()
        {
            try
            {
                // A failure while disconnecting is logged and not rethrown.
                client.Disconnect();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        /// <summary>
        /// This MEssage Sets the data inside the Preiview Pane
        /// </summary>
        public List<string> Readmail(int MessageId)
        {
            List<string> list = new List<string>();
            try
            {
                // This date fetch runs before the message itself is requested, so each call makes
                // two server fetches.
                list.Add(MessageDate(totalMessages).ToString());
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(MessageId.ToString());
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.MessageFlags | IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message | IMAP_FetchItem_Flags.Size | IMAP_FetchItem_Flags.UID, true, false);
                foreach (IMAP_FetchItem item in items)
                {
                    IMAP_Envelope envelope = item.Envelope;

                    MailboxAddress[] fromAddress = envelope.From;
                    foreach (MailboxAddress m in fromAddress)
                    {
                        list.Add(m.EmailAddress);
                    }
                    string subject = "<none>";
                    if (envelope.Subject != null)
                    {
                        subject = envelope.Subject.ToString();
                    }
                    list.Add(subject);
                    list.Add(envelope.Date.ToString());
                    Mime m1 = Mime.Parse(items[0].MessageData);
                    if (items.Length > 0)
                    {
                        // A body entry is added when a text or an HTML part exists. The text part
                        // is preferred, and tags are stripped from whichever part is used.
                        if (m1.BodyHtml != null || m1.BodyText != null)
                        {
                            String BodyTxt = m1.BodyText;
                            string BodyTx = m1.BodyHtml;
                            if (BodyTxt != null)
                            {
                                BodyTxt = RemoveAllHtmlTag(BodyTxt);
                            }
                            else if (BodyTx.Trim() != "")
                            {
                                BodyTxt = RemoveAllHtmlTag(BodyTx);
                            }
                            list.Add(BodyTxt);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return list;

        }

        /// <summary>
        /// This Messages Deletes the Messages from the Server
        /// </summary>
        public void DeleteMsg(int Uid)
        {
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(Uid.ToString());
                // Same as DeleteMessage, but the second argument to DeleteMessages is always true.
                client.DeleteMessages(seqSet, true);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// This Messages Removes All Html Tags
        /// </summary>
        public string RemoveAllHtmlTag(string Body)
        {
            // The lazy match removes each tag separately, and (.|\n) lets a tag span lines.
            // Example: "<b>Hi</b>&nbsp;there\r\n" becomes "Hi there". Only &nbsp; is decoded. A
            // null Body throws, so callers check for null first.
            Body = System.Text.RegularExpressions.Regex.Replace(Body, @"<(.|\n)*?>", string.Empty);
            Body = Body.Replace("&nbsp;", " ");
            // Line breaks are removed rather than replaced, so text on separate lines joins with
            // no space between: "a\r\nb" gives "ab".
            Body = Body.Replace("\n", "");
            Body = Body.Replace("\r", "");
            return Body;

        }
        /// <summary>
        /// This Returns the Date of the given Message
        /// </summary>
        public DateTime MessageDate(int Uid)
        {
            // Falls back to the current time when nothing is fetched or the fetch fails.
            DateTime message = DateTime.Now;
            try
            {
                IMAP_SequenceSet seqSet = new IMAP_SequenceSet();
                seqSet.Parse(Uid.ToString());
                IMAP_FetchItem[] items = client.FetchMessages(seqSet, IMAP_FetchItem_Flags.Envelope | IMAP_FetchItem_Flags.Message, true, false);
                IMAP_FetchItem item;
                IMAP_Envelope Envelope;
                // If several items come back, the loop keeps the date of the last one.
                for (int i = 0; i < items.Length; i++)
                {
                    item = items[i];
                    Envelope = item.Envelope;
                    message = Envelope.Date;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return message;

        }

    }

}
