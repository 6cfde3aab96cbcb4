/*
 * Reads a POP3 mailbox and turns message headers into DataTable rows for display. ConnectServer
 * must succeed first: it builds and logs in the Aspose client and caches the message count, which
 * the fetch methods use to clamp their ranges. Header tables share From, Subject, Size, Date and
 * Uid columns, though column order and the Uid type differ between methods. Body readers fetch a
 * whole message into the shared msg field and return its parts as a list of strings. Most methods
 * catch exceptions, write them to the log file and return what was built so far, or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;  
using System.IO;

namespace BulkEmail
{
    class ClsPOP
    {
        /// <summary>
        /// Log file beside the executable; every catch block in this class that logs writes here.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Set only by ConnectServer and stays 0 before that, so range methods clamp to 0 and
        /// return empty tables until a connection is made.
        /// </summary>
        int messageCount;

        // Declare objects
        Aspose.Network.Pop3.Pop3Client Client;
        Aspose.Network.Pop3.Pop3MailboxInfo info;
        /// <summary>
        /// Shared by the body readers; each call overwrites it with the last fetched message.
        /// </summary>
        Aspose.Network.Mail.MailMessage msg;
        Aspose.Network.Mail.Attachment att;
        Aspose.Network.Mail.AttachmentCollection attCollection;
        
        /// <summary>
        /// The only client used by FetchEmailMessage; the Aspose methods below use Client instead.
        /// </summary>
        LumiSoft.Net.POP3.Client.POP3_Client client = new LumiSoft.Net.POP3.Client.POP3_Client();

      public int MessageCount()
      {
          return messageCount;
      }

  
      /// <summary>
      /// Creates a fresh Aspose client on each call and returns true only when connect, login,
      /// count and mailbox info all succeed; any exception is logged and gives false.
      /// </summary>
      public bool ConnectServer(string ServerName, int PortNo, string UserName, string Password, bool SSL)
      {
          bool bol = false;
          try
          {
              Client=new Aspose.Network.Pop3.Pop3Client();
              Client.Host = ServerName;
              Client.Username = UserName;
              Client.Password = Password;
              Client.Port = PortNo;
              Client.Timeout = 300000;
              // SecurityMode is fixed, so encryption depends only on the caller's SSL flag on the
              // next line.
              Client.SecurityMode = Aspose.Network.Pop3.Pop3SslSecurityMode.None;

              Client.EnableSsl = SSL;
              Client.Connect();
              Client.Login(); 
            
              // The count is a snapshot and is not refreshed if the mailbox changes, until
              // ConnectServer runs again.
              messageCount = Client.GetMessageCount();
              info = Client.GetMailboxInfo();
              bol = true;
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
              bol = false;
          }
          return bol;
      }


    #region Mail Methods
      public bool Connect()
      {
          client=new LumiSoft.Net.POP3.Client.POP3_Client();
          client.Connect("pop.gmail.com", 587, true);
          client.Authenticate("user@mail.example", "<password>", true);
          LumiSoft.Net.POP3.Client.POP3_MessagesInfo msgInfos= client.GetMessagesInfo();
          foreach(LumiSoft.Net.POP3.Client.POP3_MessageInfo msgInfo in msgInfos)
          {
              byte[] bytes= client.GetMessage(msgInfo.MessageNumber);
              LumiSoft.Net.Mime.Mime mime= LumiSoft.Net.Mime.Mime.Parse(bytes);
              
          }
          return true;
      }

     /// <summary>
     /// Lists every message in one server call, with all columns typed as string. Uid holds the POP
     /// sequence number, not a server UID, so it is only valid within this session.
     /// </summary>
     public DataTable ReadAllMaills()
      {
          DataTable dtMaiils=new DataTable();
          try
          {
              dtMaiils.Columns.Add("From", typeof(string));
              dtMaiils.Columns.Add("Subject", typeof(string));
              dtMaiils.Columns.Add("Size", typeof(string));
              dtMaiils.Columns.Add("Date", typeof(string));
              dtMaiils.Columns.Add("Uid", typeof(string));
              Aspose.Network.Pop3.Pop3MessageInfoCollection mailsList;
              mailsList = Client.ListMessages();
              
              DataRow drAllUser;
              foreach (Aspose.Network.Pop3.Pop3MessageInfo mailInfo in mailsList)
              {
                  drAllUser = dtMaiils.NewRow();
                  drAllUser["From"] =mailInfo.From.ToString();
                  drAllUser["Subject"] = mailInfo.Subject.ToString();
                  drAllUser["Date"] =mailInfo.Date.ToString();
                  // Size is bytes divided by 1000 in decimal, with two places: 2048 bytes gives
                  // "2.05Kb".
                  drAllUser["Size"] = ((decimal)mailInfo.Size / 1000).ToString("f2") + "Kb";

                  drAllUser["Uid"] = mailInfo.SequenceNumber;

                  dtMaiils.Rows.Add(drAllUser);
              
              
              }

            
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }
          return dtMaiils;
      }

    /// <summary>
    /// Returns messages numbered 1 to Count, clamped to the cached count: with 3 messages and Count
    /// 10, rows are built for 1, 2 and 3. A Count of 0 or less gives an empty table.
    /// </summary>
    public  DataTable  FetchMessages(int Count)
      {
          DataTable dtMaiils = new DataTable();
          try
          {
              dtMaiils.Columns.Add("From", typeof(string));
              dtMaiils.Columns.Add("Subject", typeof(string));
              dtMaiils.Columns.Add("Size", typeof(string));
              dtMaiils.Columns.Add("Uid",typeof(Int64));
              dtMaiils.Columns.Add("Date", typeof(string));

              // The empty branch keeps Count when it is below messageCount; otherwise messageCount
              // replaces it.
              if (messageCount > Count)
              {
              }
              else
              {
                  Count= messageCount;
              }
              DataRow drNewmail;

              for (int i = 1; i <= Count; i++)
              {
                  Aspose.Network.Pop3.Pop3MessageInfo mailInfo = Client.ListMessage(i);
                 
                  drNewmail = dtMaiils.NewRow();
                  drNewmail["From"] = mailInfo.From.ToString();
                  drNewmail["Subject"] = mailInfo.Subject.ToString();
                  drNewmail["Date"] = mailInfo.Date;
                  drNewmail["Size"] = ((decimal)mailInfo.Size / 1000).ToString("f2") + "Kb";
                  drNewmail["Uid"] = mailInfo.SequenceNumber;
                  dtMaiils.Rows.Add(drNewmail);


              }
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }

          return dtMaiils;
         
        
      }

      /// <summary>
      /// Returns five strings in order: sender, subject, date, tag-stripped HTML body, and the date
      /// of the message numbered messageCount. On an error, the list holds only the items added
      /// before it.
      /// </summary>
      public List<string> ReadHTMLBody(int MessageId)
      {
          List<string> strbody = new List<string>();
          try
          { 
              msg = Client.FetchMessage((MessageId));
              strbody.Add(msg.From.ToString());
              string instr = msg.Subject.ToString();
              // Strips this literal marker from the subject text.
              strbody.Add(instr.Replace("(Aspose.Network Evaluation)", ""));
              strbody.Add(msg.Date.ToString());
              strbody.Add(RemoveAllHtmlTag(msg.HtmlBody.ToString()));
              // This second fetch replaces msg, so after the call msg holds the highest-numbered
              // message known at connect time, not MessageId.
              msg = Client.FetchMessage((messageCount));
              strbody.Add(DateTime.Parse(msg.Date.ToString()).ToString());
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }
          
         return strbody;
      }
      /// <summary>
      /// Returns sender, subject and body, then one entry per attachment name. The body is
      /// tag-stripped HTML when HtmlBody is not an empty string, and the plain text body otherwise.
      /// </summary>
      public List<string> ReadHTMLBodys(int MessageId)
      {
          List<string> strbody = new List<string>();
          try
          {
              msg = Client.FetchMessage((MessageId));
              strbody.Add(msg.From.ToString());
              string instr = msg.Subject.ToString();
              strbody.Add(instr.Replace("(Aspose.Network Evaluation)", ""));
              strbody.Add(msg.HtmlBody != "" ? RemoveAllHtmlTag(msg.HtmlBody.ToString()) : msg.TextBody);

            
              if (msg.Attachments.Count>0)
              {
                  foreach (Aspose.Network.Mail.Attachment att in msg.Attachments)
                  {
                     
                      // Names are trimmed only for the comparison; a null name is added as an
                      // empty string.
                      if((att.Name ?? "").Trim()!="License.txt")
                         strbody.Add(att.Name ?? "");
                    
                  
                  }
              
              }
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }

          return strbody;
      }

       /// <summary>
       /// Has no try/catch, so fetch errors reach the caller instead of the log.
       /// </summary>
       public string ReadTEXTBody(int MessageId)
        {
         msg = Client.FetchMessage((MessageId));

        return msg.TextBody.ToString();
 
         }




      #region Fetch Methods
       /// <summary>
       /// This method fetch all the mail messages by using the given first and last message no.
       /// </summary>
       /// <param name="firstMessageNo">start index in message list stored on the POP service.</param>
       /// <param name="lastMessageNo">end index in message list stored on the POP service.</param>
       public DataTable FetchMessage(int firstMessageNo, int lastMessageNo)
       {
           // Only lastMessageNo is clamped to the cached count; firstMessageNo is used as given.
           // With first 5, last 20 and 12 messages, rows are built for 5 to 12.
           DataTable dtMaiils = new DataTable();
           try
           {
               dtMaiils.Columns.Add("From", typeof(string));
               dtMaiils.Columns.Add("Subject", typeof(string));
               dtMaiils.Columns.Add("Size", typeof(string));
               dtMaiils.Columns.Add("Uid", typeof(Int64));
               dtMaiils.Columns.Add("Date", typeof(string));

               if (lastMessageNo < messageCount)
               {
               }
               else
               {
                   lastMessageNo = messageCount;
               }
               DataRow drNewmail;

               for (int i = firstMessageNo; i <= lastMessageNo; i++)
               {
                   Aspose.Network.Pop3.Pop3MessageInfo mailInfo = Client.ListMessage(i);
                   
                   drNewmail = dtMaiils.NewRow();
                   drNewmail["From"] = mailInfo.From.ToString();
                   drNewmail["Subject"] = mailInfo.Subject.ToString();
                   drNewmail["Date"] = mailInfo.Date;
                   drNewmail["Size"] = ((decimal)mailInfo.Size / 1000).ToString("f2") + "Kb";
                   drNewmail["Uid"] = mailInfo.SequenceNumber;
                   dtMaiils.Rows.Add(drNewmail);
                  
               }
           }
           catch (Exception ex)
           {
               ObjLog.Write(ex);
           }

           return dtMaiils;
       }

       
       /// <summary>
       /// This method fetches up to the given count of messages, going back from the given last message.
       /// </summary>
       public DataTable FetchMessag( int lastmessage,int getcount)
       {
           // Counts rows since the last snapshot to the shared global table.
           int count = 0;
           DataTable dtMaiils = new DataTable();
           try
           {
               dtMaiils.Columns.Add("From", typeof(string));
               dtMaiils.Columns.Add("Subject", typeof(string));
               dtMaiils.Columns.Add("Size", typeof(string));
               dtMaiils.Columns.Add("Date", typeof(string));
               // Unlike the other fetch methods, Date comes before Uid here and Uid is Int32.
               dtMaiils.Columns.Add("Uid", typeof(Int32));

               // Walks downward from lastmessage. With lastmessage 8 and getcount 3,
               // currentmessage is 5 and the loop reads 8, 7 and 6. With lastmessage 2 and
               // getcount 5, getcount becomes 2 and the loop reads 2 and 1.
               if (lastmessage < getcount)
               {
                   getcount = lastmessage;
               }

              int  currentmessage = lastmessage - getcount;
              // This happens when getcount is 0; the lower bound then drops to 0, so every message
              // from lastmessage down to 1 is read.
              if (currentmessage == lastmessage)
              {
                  currentmessage = 0;
              } 

              
              
              if (currentmessage >= 0)
              {
                  for (int i = lastmessage; i > currentmessage; i--)
                  {
                      // The snapshot is taken before the current row is added, so the global table
                      // receives copies holding 5, 11, 17, ... rows. Rows after the last snapshot
                      // appear only in the returned table.
                      if (count == 5)
                      {
                          BulkEmail.EmailInbox.ClsInboxGlobal.dtTemp = dtMaiils.Copy();
                           count = 0;
                        
                      }
                        else
                      {
                          count++;

                      }

                      // A message that fails to list is skipped silently and the loop goes on; it
                      // is not logged.
                      try
                      {
                          Aspose.Network.Pop3.Pop3MessageInfo mailInfo = Client.ListMessage(i);
                          DataRow drNewmail;

                          drNewmail = dtMaiils.NewRow();
                          drNewmail["From"] = mailInfo.From.ToString();
                          drNewmail["Subject"] = mailInfo.Subject.ToString();
                          drNewmail["Date"] = mailInfo.Date;
                          drNewmail["Size"] = ((decimal)mailInfo.Size / 1000).ToString("f2") + "Kb";
                          drNewmail["Uid"] = mailInfo.SequenceNumber;
                          dtMaiils.Rows.Add(drNewmail);

                      }
                      catch
                      {
                      }

                  }
              }
              
           }
           catch (Exception ex)
           {
               ObjLog.Write(ex);
           }

           return dtMaiils;
       }
      #endregion Fetch Methods

       /// <summary>
       /// Uses the LumiSoft client, downloading and MIME-parsing each full message. The "To" column
       /// is filled from the From header; when there are several addresses the last one wins, and
       /// with none the cell stays empty. MsgId is the POP message number as text.
       /// </summary>
       public DataTable FetchEmailMessage()
       {
           DataTable dt = new DataTable();
           try
           {
               dt.Columns.Add("To", typeof(string));
               dt.Columns.Add("Subject", typeof(string));
               dt.Columns.Add("Date", typeof(string));
               dt.Columns.Add("MsgId", typeof(string));
               LumiSoft.Net.POP3.Client.POP3_MessagesInfo msgInfos = client.GetMessagesInfo();
               foreach (LumiSoft.Net.POP3.Client.POP3_MessageInfo msgInfo in msgInfos)
               {
                   DataRow dr = dt.NewRow();
                   byte[] bytes = client.GetMessage(msgInfo.MessageNumber);
                   LumiSoft.Net.Mime.Mime mime = LumiSoft.Net.Mime.Mime.Parse(bytes);
                   LumiSoft.Net.Mime.AddressList from = mime.MainEntity.From;
                   foreach (LumiSoft.Net.Mime.MailboxAddress a in from)
                   {
                       dr["To"] = a.EmailAddress.ToString();

                   }
                   dr["Subject"] = mime.MainEntity.Subject.ToString();
                   dr["Date"] = mime.MainEntity.Date.ToString();
                   dr["MsgId"] = msgInfo.MessageNumber.ToString();
                   dt.Rows.Add(dr);
               }
           }
           catch (Exception ex)
           {
               ObjLog.Write(ex);
           }
           return dt;
       }

       /// <summary>
       /// The lazy pattern removes everything from each '&lt;' to the next '&gt;', across line
       /// breaks. Then &amp;nbsp; becomes a space and line breaks are dropped:
       /// "&lt;p&gt;Hi&amp;nbsp;there&lt;/p&gt;\r\n" gives "Hi there". Other entities are left as
       /// they are.
       /// </summary>
       public string RemoveAllHtmlTag(string Body)
       {
           Body = Regex.Replace(Body, "<(.|\\n)*?>", string.Empty);
           Body = Body.Replace("&nbsp;", " ");
           Body = Body.Replace("\n", "");
           Body = Body.Replace("\r", "");

           return Body;
       }

      public void DisConnect()
      {
          try
          {
              // Before a successful ConnectServer, Client is null; the resulting exception is
              // caught and logged.
              Client.Disconnect();

          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }

      }

      /// <summary>
      /// Fetches the message by number and saves each attachment whose trimmed name equals
      /// strFileName into strpath. Returns true if at least one attachment was saved.
      /// </summary>
      public bool SaveAttachments(int Uid, string strFileName,string strpath)
      {
          bool Attachment = false;
          try
          {

              Aspose.Network.Mail.MailMessage fetchedMsg = Client.FetchMessage(Uid);
              if (fetchedMsg.Attachments.Count > 0)
              {
                  foreach (Aspose.Network.Mail.Attachment att in fetchedMsg.Attachments)
                  {

                      if ((att.Name ?? "").Trim() == strFileName)
                      {
                          // Both paths are resolved to full form. The target must lie strictly
                          // under the base directory, compared case-insensitively. With strpath
                          // "C:\mail", "a.pdf" passes, but "..\a.pdf" resolves to "C:\a.pdf" and
                          // an empty name resolves to the base itself; both are skipped.
                          string baseDir = Path.GetFullPath(strpath + "\\");
                          string target = Path.GetFullPath(strpath + "\\" + strFileName);
                          if (target.Length <= baseDir.Length || !target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                          {
                              continue;
                          }
                          att.Save(target);
                          Attachment = true;
                      }


                  }

                 
              }
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }
          return Attachment;
      }

      /// <summary>
      /// Takes the message number used in the Uid columns; any failure is logged, not thrown.
      /// </summary>
      public void DeleteMsg(int Uid)
      {
          try
          {
              Client.DeleteMessage(Uid);
              
          }
          catch (Exception ex)
          {
              ObjLog.Write(ex);
          }



      }
        #endregion
    }
}
