/*
 * Polls a POP3 or IMAP mailbox and forwards new messages as SMS texts through the shared modem
 * session held in frmemail. CheckMails connects and stores the message count, and ReadMails must
 * follow it on the same instance. ReadMails walks messages newest first, stops at the first one
 * not newer than the stored watermark for the chosen slot, and disconnects at the end. Watermarks
 * live in endtime, one per slot, and all are seeded with the current time on first use. DateCompar
 * appends each accepted mail to cmdMobile.txt, and SendSMS splits bodies into 160-character parts
 * sent one at a time with pauses.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BulkEmail
{
    class ClsReadmail
    {
        private string last_accessed_DateTime = DateTime.Now.ToString();
        private string Title;
        private string Body;
        private string Subject;
        private string Fromid;
        private string Mailbody;
        private DateTime endfeedTime;
        private DateTime CurrentMailTime;
        private string[] attach;
        private int Countmsg;
        private int div;
        private int mod;
        private int innercount;
        private int choice;
        private int PortNo;
        private string[] MobileNo;
        private string[] MailID;
        Clsdateconversion datea = new Clsdateconversion();
        ClsSerialPort SMS = new ClsSerialPort();
        ClsPOP3 pop = new ClsPOP3();
        OpenPOP.POP3.POPClient popclient = new OpenPOP.POP3.POPClient();
        Clsdateconversion date = new Clsdateconversion();
        public static string Port = "";
        ClsIMAPs imap = new ClsIMAPs();
        string Filterfrom;
        string ServerName;
        string AttachFilename = "";
        /// <summary>
        /// Watermark time strings, one per slot; ReadMails picks the slot with its end argument, so
        /// only 0 to 99 are valid and any other value throws inside the logged try block.
        /// </summary>
        string[] endtime = new string[100];
        /// <summary>
        /// Stays 0 until the first ReadMails call seeds every endtime slot, then becomes 1.
        /// </summary>
        int initializetime = 0;
        private clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        BaloonTips.clsBaloonTool baloon = new BaloonTips.clsBaloonTool();


        string ToAddress;
        /// <summary>
        /// Returns true only when the chosen protocol connected and the count was read; POP wins
        /// when both flags are set, and an IMAP connect that returns false leaves false without an
        /// exception. On failure Countmsg keeps its earlier value, and ToAddress is set to Username
        /// before connecting.
        /// </summary>
        public bool CheckMails(string PopServer, int PopPortno, string Username, string Password, bool IsImap, bool IsPop)
        {
            bool temp = false;
            try
            {
                ToAddress = Username;
                if (IsPop)
                {
                    pop.connect(PopServer, PopPortno, Username, Password);
                    Countmsg = pop.MessageCount();
                    temp = true;
                }
                else if (IsImap)
                {
                    if (imap.ServerConnect(PopServer, PopPortno, Username, Password))
                    {
                        Countmsg = imap.MessageCount();
                        temp = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                temp = false;
            }
            return temp;
        }

        /// <summary>
        /// ID chooses "pop" or "imap" for reading and for the disconnect in finally. The envelope
        /// list is used as [0] date compared, [1] date text stored as the new watermark, [2] sender
        /// and [3] subject. Errors are only logged, and the method returns true in every case.
        /// </summary>
        public bool ReadMails(string ID, System.Collections.Generic.List<string> MobileNo, string Filterid, int Option, int Values, int end)
        {
            bool status = true;
            int lop;
            System.Collections.Generic.List<string> strEnvelope;
            DateTime bsd_time;
            int j;
            try
            {
                if (initializetime == 0)
                {
                    initializestarttime();
                }
                // Every comparison in the loop uses the watermark read here. endtime[end] is
                // overwritten with each examined envelope's [1] value, including the one that ends
                // the loop. Example: watermark 10:00 and messages 5, 4, 3 dated 10:30, 10:10 and
                // 9:50 forward 5 and 4, then stop at 3, leaving 3's date in the slot.
                last_accessed_DateTime = endtime[end];
                if (Countmsg > 0)
                {
                    for (lop = Countmsg; lop >= 1; lop--)
                    {
                        strEnvelope = GetMailInfo(lop, ID);
                        bsd_time = DateTime.Parse(last_accessed_DateTime);
                       
                        if (DateCompar(DateTime.Parse(strEnvelope[0]), bsd_time, strEnvelope[3].ToString()))
                        {
                            endtime[end] = (strEnvelope[1].ToString());
                            try
                            {
                                ImporterAndExporter.GlobalClass.ui.Messageboxs("To : " + ToAddress, "From : " + strEnvelope[2].ToString(), 2);
                            }
                            catch { }
                            Fromid = (strEnvelope[2].ToString().Trim());

                           
                            
                            // With a filter set, only a sender matching it exactly, ignoring case
                            // and outer spaces, goes on; other mail is skipped by continue after
                            // its date has already been stored in the slot.
                            if (Filterid != "" && Filterid != null)
                            {

                                if (Filterid.Trim().ToLower() == strEnvelope[2].ToString().Trim().ToLower())
                                {
                                    Title = strEnvelope[3].ToString();
                                }
                                else
                                    continue;
                            }
                            else
                            {
                                Title = strEnvelope[3].ToString();
                            }
                            // Each number gets its own SMS after a 2-second pause, and the body is
                            // fetched from the server again for every number.
                            for (j = 0;j<MobileNo.Count;j++)
                            {
                                System.Threading.Thread.Sleep(2000);
                                SendSMS(Option, Values, Title, AttachFilename, GetBodyMsg(lop, ID), MobileNo[j].ToString().Trim());
                            }
                        }
                        else
                        {
                            endtime[end] = (strEnvelope[1].ToString());
                            break;
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            finally
            {
                if (ID == "pop")
                {
                    pop.Disconnect();
                }
                if (ID == "imap")
                {
                    imap.Disconnect();
                }
            }
            return status;
        }

        /// <summary>
        /// Seeding all 100 slots with the current time means the first poll forwards only mail
        /// dated after this moment.
        /// </summary>
        private void initializestarttime()
        {
            for (int i = 0; i < 100; i++)
            {
                DateTime dte = System.DateTime.Now;
                endtime[i] = dte.ToString();
            }
            initializetime = 1;
        }




        /// <summary>
        /// Does nothing unless frmemail.srv exists and is connected. Option 1 sends sender and
        /// subject, option 2 the whole body, and option 3 the body first cut to Values characters;
        /// the cut happens before the sender prefix is added, so parts still exceed Values.
        /// </summary>
        private void SendSMS(int Option, int Values, string Title, string AttachFilename, string Body, string Mobilenumber)
        {
            Mailbody = "";
            if (frmemail.srv != null)
            {
                if (frmemail.srv.Connected)
                {
                    if (Option == 1)
                    {
                        SendMSG("Sender: " + Fromid + " Sub : " + Title, Mobilenumber);
                    }
                    if (Option == 2)
                    {
                        if (Body != "")
                        {
                            Body = "Sender : " + Fromid + " Content : " + Body;
                            // The loop ends once Body is empty, since 0 / 160 and 0 % 160 are both
                            // 0. Example: 350 characters send 160, then 160, then 30; exactly 160
                            // characters send one part, because Substring(160, 0) leaves an empty
                            // string.
                            while (Body.Length / 160 != 0 || Body.Length % 160 != 0)
                            {
                                if (Body.Length >= 160)
                                {
                                    Mailbody = Body.Substring(0, 160);
                                }
                                else
                                {
                                    Mailbody = Body;
                                    Body = "";
                                }
                                div = Body.Length / 160;
                                mod = Body.Length % 160;
                                if (div >= 1)
                                {
                                    Body = Body.Substring(160, Body.Length - 160);

                                }
                                System.Threading.Thread.Sleep(1000);
                                SendMSG(Mailbody, Mobilenumber);
                            }
                        }
                    }
                    if (Option == 3)
                    {
                        if (Body.Length > Values)
                        {
                            Body = Body.Substring(0, Values);
                        }
                        if (Body != "")
                        {

                            Body = "Sender : " + Fromid + " Content : " + Body;
                            while (Body.Length / 160 != 0 || Body.Length % 160 != 0)
                            {
                                if (Body.Length >= 160)
                                {
                                    Mailbody = Body.Substring(0, 160);
                                }
                                else
                                {
                                    Mailbody = Body;
                                    Body = "";
                                }
                                div = Body.Length / 160;
                                mod = Body.Length % 160;
                                if (div >= 1)
                                {
                                    Body = Body.Substring(160, Body.Length - 160);
                                }
                                System.Threading.Thread.Sleep(1000);
                                SendMSG(Mailbody, Mobilenumber);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every caller here passes the text first and the number second, so MobileNo holds the
        /// text and MMessage the number. The report says "Sent" when the first queued message's
        /// dispatchDate is no longer DateTime.MinValue after SendMessage. Clearing the list
        /// afterwards keeps each call to one message.
        /// </summary>
        private void SendMSG(string MobileNo, string MMessage)
        {
            try
            {
                frmemail.outmsg.Add(new SMS_Library.COutgoingMessage(MMessage, MobileNo));
                frmemail.srv.SendMessage(frmemail.outmsg);   
                new ClsAccounts().insertSMSReport(DateTime.Now, frmemail.srv.serialDriver.portName, MMessage, MobileNo, frmemail.outmsg[0].dispatchDate != DateTime.MinValue ? "Sent" : "Failed");
                frmemail.outmsg.Clear();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }


        /// <summary>
        /// True only when the mail time is strictly later, so equal times are rejected. Each true
        /// result also appends the recipient, the subject cut to 10 characters and both times to
        /// cmdMobile.txt in the startup folder, creating the file on first use.
        /// </summary>
        public bool DateCompar(DateTime Currentmailtime, DateTime LastAccestime, string Subject)
        {
            bool Status = false;
            if (DateTime.Compare(Currentmailtime, LastAccestime) > 0)
            {
                string fileName = Application.StartupPath + "\\cmdMobile.txt";
                string strMess;
                        strMess = ToAddress + " : " + Subject + "\t" + Currentmailtime.ToString() + "\t" + LastAccestime.ToString() + "\n";

                if (Subject.Length > 10)
                {
                    strMess = ToAddress + " : " + Subject.Substring(0,10) + "\t" + Currentmailtime.ToString() + "\t" + LastAccestime.ToString() + "\n";
                }

                if (File.Exists(fileName))
                {
                    File.AppendAllText(fileName, strMess);
                }
                else
                {
                    File.WriteAllText(Application.StartupPath + "\\cmdMobile.txt", strMess);
                }
                Status = true;
            }
            return Status;
        }



        /// <summary>
        /// Any other Server value gives an empty list, and ReadMails then throws on indexing it,
        /// which ends that pass through its catch.
        /// </summary>
        public System.Collections.Generic.List<string> GetMailInfo(int MailNo, string Server)
        {
            System.Collections.Generic.List<string> Envelope = new System.Collections.Generic.List<string>();
            if (Server == "pop")
            {
                Envelope = (pop.Readmail(MailNo));
            }
            else if (Server == "imap")
            {
                Envelope = (imap.ReadEnvelop(MailNo));
            }
            return Envelope;
        }
        /// <summary>
        /// Returns an empty string for any Server value other than "pop" or "imap".
        /// </summary>
        public string GetBodyMsg(int MailNo, string Server)
        {
            string temp = "";
            if (Server == "pop")
            {
                temp = pop.ReadMailBody(MailNo);
            }
            else if (Server == "imap")
            {
                temp = imap.ReadTEXTBody(MailNo);
            }
            return temp;
        }
    }
}
