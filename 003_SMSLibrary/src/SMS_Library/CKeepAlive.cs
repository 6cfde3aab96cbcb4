/*
 * Runs a polling loop for an SMS service and turns the phone's unsolicited output into missed-call
 * and received-message handling. RunProc sleeps three seconds per pass and, while the service is
 * connected, has the serial driver read pending data. MissedCallAndMessageDetector branches on
 * +CLCC, RING, two +CMT forms and +CMTI. Calls are recorded, raised and stored unless the same
 * number rang within 15 seconds. Messages are raised, checked against a block phrase, then
 * answered from AutoReply.xml or a default text, or just stored.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace SMS_Library
{
    public class CKeepAlive
    {
        /// <summary>
        /// Milliseconds between polls, also used as the wait while the driver is suspended.
        /// </summary>
        private const int KEEP_ALIVE_INTERVAL = 3000;
        /// <summary>
        /// stopFlag asks RunProc to end. stopped is set only once RunProc has actually left its
        /// loop, and it is what Killed reports.
        /// </summary>
        private bool stopFlag;
        private bool stopped;
        /// <summary>
        /// Must be set before RunProc starts.
        /// </summary>
        public CService srv;
        EventLog evlog =new EventLog("mylog");
        /// <summary>
        /// The last caller seen and when. Both call branches share them to suppress repeated
        /// notifications within 15 seconds.
        /// </summary>
        DateTime LastCallDateTime = DateTime.MinValue;
        String LastCallNumber = "";
        /// <summary>
        /// Detected calls are appended here, including repeats in the +CLCC and Motorola paths. Its
        /// columns are created on first use.
        /// </summary>
        public DataTable dtmissedcalls = new System.Data.DataTable();
        /// <summary>
        /// Initialize "keep alive" worker.
        /// </summary>
        public CKeepAlive()
        {
            stopFlag = false;
            stopped = false;
            // Creating an event source needs administrative rights. Once the source exists, later
            // runs only attach to it.
            if (!EventLog.SourceExists("mysource"))
                EventLog.CreateEventSource("mysource", "mylog");
            evlog.Source = "mysource";
        }


        /// <summary>
        /// Kills "keep alive" wroker.
        /// </summary>
        public void KillMe()
        {
            // Only sets the flag. The loop notices it after its current sleep, so Killed turns
            // true some seconds later.
            stopFlag = true;
        }

        /// <summary>
        /// Checks if "keep alive" worker is killed.
        /// </summary>
        /// <returns>TRUE or FALSE about stopping flag.</returns>
        public bool Killed()
        {
            return stopped;
        }


        /// <summary>
        /// Restarts "keep alive" worker.
        /// </summary>
        public void Restart()
        {
            // Runs RunProc on the calling thread, so Restart does not return until the worker is
            // killed again.
            stopFlag = false;
            stopped = false;
            RunProc();
        }

        /// <summary>
        /// This is the main process that is running continously,
        /// until stop flag is raised.
        /// </summary>
        public void RunProc()
        {
            
            
            while (!stopFlag)
            {
                try
                {
                    // While the driver is marked for suspension, the loop keeps sleeping without
                    // touching the port. Any exception during the wait is ignored.
                    Thread.Sleep(KEEP_ALIVE_INTERVAL);
                    while (srv.serialDriver.ToSuspend)
                        Thread.Sleep(KEEP_ALIVE_INTERVAL);
                }
                catch
                {
                }

                // Checked again after the sleep, so a KillMe during the wait ends the loop without
                // one more read.
                if (stopFlag)
                    break;

                // Locks are taken in this order: the service sync object first, then the port.
                lock (srv._SYNC_)
                {
                    if (srv.Connected)
                    {
                        try
                        {
                            lock (srv.serialDriver.port)
                            {
                                // Reads only when at least three bytes are waiting, so a bare line
                                // ending on its own does not start a read.
                                if (srv.serialDriver.port.BytesToRead > 2)
                                    srv.serialDriver.GetRingAndMessageResponse();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Read errors are printed and the loop goes on to the next pass.
                            Console.WriteLine(ex.StackTrace + "Error At RunProc");
                        }
                    }
                }
            }
            stopped = true;
        }
        public void addingmissedcalls(DateTime dtime, string mobileno)
        {
            // Columns are added on the first call. Both are string columns, so the time is stored
            // as text.
            if (dtmissedcalls.Columns.Count == 0)
            {
                dtmissedcalls.Columns.Add("DateTime");
                dtmissedcalls.Columns.Add("MobileNo");
            }
            DataRow dr = dtmissedcalls.NewRow();
            dr["DateTime"] = dtime;
            dr["MobileNo"] = mobileno;
            dtmissedcalls.Rows.Add(dr);
        }
        public void deletemissedcalls()
        {
            // Clears the rows but keeps the columns.
            dtmissedcalls.Rows.Clear();
        }
        public void MissedCallAndMessageDetector(string CurrentResponse)
        {
            try
            {
                // CMGR matches the +CMGR header and its numeric fields up to the line break, so
                // replacing it leaves the message part.
                Regex CMGR = new Regex(@"\s*\+CMGR:\s*\d([,\s])*\d*[\r\n]*", RegexOptions.IgnoreCase);
                // Everything after +CMT: is optional in CMT, so it matches any +CMT: line. That is
                // why the quoted-letter form is tested first below.
                Regex CMT = new Regex(@"\s*\+CMT:\s*([,\s])*\d*[\r\n]*", RegexOptions.IgnoreCase);
                // Matches +CMT: whose first field is a single quoted letter.
                Regex CMTWithAlphabets = new Regex("\\s*\\+CMT:\\s*\"[A-Z]\"([,\\s])*\\d*[\\r\\n]*", RegexOptions.IgnoreCase);
                // Matches +CMTI: and its quoted storage name, leaving the storage index after it.
                Regex CMTI = new Regex(@"\s*\+CMTI:\s*"".*""[,\s]*", RegexOptions.IgnoreCase);
                // The first quoted field, the caller number; a quoted name after it is left out.
                Regex FindingNumbers = new Regex(@"""[^""]*""", RegexOptions.IgnoreCase);



                String strnum = "";
                // +CLCC is tested before RING, so a response holding both is handled as a call
                // list reply.
                if (CurrentResponse.Contains("+CLCC"))
                {
                    Match oMatch = FindingNumbers.Match(CurrentResponse);

                    if (oMatch.Value != "")
                    {
                        strnum = oMatch.Value.Replace("\"", "");
                        bool repeated = false;
                        // A number repeated within 15 seconds of the last detection counts as the
                        // same ringing. LastCallDateTime is refreshed on each detection, so rings
                        // at 0, 10 and 20 seconds give one notification, since each gap is 10
                        // seconds.
                        if (strnum == LastCallNumber)
                        {
                            DateTime t = DateTime.Now;

                            TimeSpan ts = t.Subtract(LastCallDateTime);
                            if (ts.TotalSeconds <= 15)
                            {
                                repeated = true;
                            }
                        }
                        // The call is added to dtmissedcalls even when it is a repeat. Only the
                        // event and the stored record are skipped.
                        addingmissedcalls(DateTime.Now, strnum);
                        if (!repeated)
                        {
                            srv.RunMissed(srv, new MissedCallEventArgs(DateTime.Now, strnum));
                            MissedCallsStorage.StoreCall(srv, new MissedCallEventArgs(DateTime.Now, strnum));
                        }
                    }

                    if (strnum != null && strnum != "")
                    {
                        LastCallNumber = strnum;
                        LastCallDateTime = DateTime.Now;
                    }
                }

                

                else if (CurrentResponse.Contains("RING"))
                {
                    try
                    {
                        // Motorola phones get the number by polling AT+CLCC. Other phones enable
                        // caller identification with AT+CLIP=1 and read what follows.
                        if (srv.deviceInfo.manufacturer.ToUpper().Contains("MOTOROLA"))
                        {
                            int j = 0;
                            Match oMatch;

                            // Up to four rounds of send, wait and read, stopping at the first
                            // response that holds a quoted string.
                            do
                            {

                                srv.serialDriver.GetRingAndMessageResponseInternalRunner();
                                srv.serialDriver.Send("AT+CLCC\r");
                                int i = 0;
                                lock (srv.serialDriver.port)
                                {
                                    // Waits for more than two bytes, at most four 2-second pauses
                                    // (about 8 seconds). The same pattern appears in the other
                                    // branches.
                                    while (srv.serialDriver.port.BytesToRead <= 2)
                                    {
                                        if (i > 3) break;
                                        i++;
                                        Thread.Sleep(2000);
                                    }
                                }
                                CurrentResponse = srv.serialDriver.GetSpecialResponse();

                                oMatch = FindingNumbers.Match(CurrentResponse);
                                j++;
                            } while (j < 4 && oMatch.Value == "");
                            if (oMatch.Value != "")
                            {
                                strnum = oMatch.Value.Replace("\"", "");
                                bool repeated = false;
                                if (strnum == LastCallNumber)
                                {
                                    DateTime t = DateTime.Now;

                                    TimeSpan ts = t.Subtract(LastCallDateTime);
                                    if (ts.TotalSeconds <= 15)
                                    {
                                        repeated = true;
                                    }
                                }
                                addingmissedcalls(DateTime.Now, strnum);
                                if (!repeated)
                                {
                                    srv.RunMissed(srv, new MissedCallEventArgs(DateTime.Now, strnum));
                                    MissedCallsStorage.StoreCall(srv, new MissedCallEventArgs(DateTime.Now, strnum));
                                }
                            }

                        }
                        else
                        {
                            // Counting the read just before the loop, up to five responses are
                            // examined for a quoted number.
                            int readsLeft = 5;
                            srv.serialDriver.Send("AT+CLIP=1\r");
                            Thread.Sleep(400);
                            srv.serialDriver.Send("AT+CLIP=1\r");
                            int i = 0;
                            lock (srv.serialDriver.port)
                            {
                                while (srv.serialDriver.port.BytesToRead <= 2)
                                {

                                    if (i > 3) break;
                                    i++;
                                    Thread.Sleep(2000);
                                }
                            }
                            CurrentResponse = srv.serialDriver.GetSpecialResponse();
                            do
                            {
                                if (FindingNumbers.IsMatch(CurrentResponse))
                                {
                                    Match oMatch = FindingNumbers.Match(CurrentResponse);
                                    if (oMatch.Value != "")
                                    {
                                        strnum = oMatch.Value.Replace("\"", "");
                                        // Unlike the other call paths, a repeat here leaves the
                                        // loop before the call is recorded, so dtmissedcalls gets
                                        // no row for it.
                                        if (strnum == LastCallNumber)
                                        {
                                            DateTime t = DateTime.Now;

                                            TimeSpan ts = t.Subtract(LastCallDateTime);
                                            if (ts.TotalSeconds <= 15)
                                                break;
                                        }
                                        addingmissedcalls(DateTime.Now, strnum);
                                        srv.RunMissed(srv, new MissedCallEventArgs(DateTime.Now, strnum));
                                        MissedCallsStorage.StoreCall(srv, new MissedCallEventArgs(DateTime.Now, strnum));
                                    }

                                    // Any response holding a quoted string ends the search.
                                    break;
                                }
                                CurrentResponse = srv.serialDriver.GetSpecialResponse();
                                readsLeft--;
                            }
                            while (readsLeft > 0);
                        }
                    }
                    catch
                    {
                    }
                    // Updated after both RING paths, even when an exception cut the branch short,
                    // as long as a number was found.
                    if (strnum != null && strnum != "")
                    {
                        LastCallNumber = strnum;
                        LastCallDateTime = DateTime.Now;

                    }
                }
                else if (CMTWithAlphabets.IsMatch(CurrentResponse))
                {

                    CIncomingMessage msg = null;
                    if (CMTWithAlphabets.IsMatch(CurrentResponse))
                    {
                        // The response is cut at blank lines, and the i-th block is taken as the
                        // i-th message, so each +CMT header must start its own block. Fewer blocks
                        // than headers raise an index error that the outer catch swallows.
                        int count = CMTWithAlphabets.Matches(CurrentResponse).Count;
                        string[] results = CurrentResponse.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < count; i++)
                        {
                            String Recompose = results[i];
                            // Removing the header and all CRLF pairs leaves the text handed to
                            // CIncomingMessage.
                            String Result = CMTWithAlphabets.Replace(Recompose, "");
                            Regex Replace = new Regex(@"\r\n");
                            Result = Replace.Replace(Result, "");
                            msg = new CIncomingMessage(Result, 0, "");
                            // Subscribers are notified before the block check, so a message that
                            // gets blocked is still reported.
                            srv.RunReceived(srv, new MessageReceivedEventArgs(msg));
                            // If the text contains the phrase from MessageToBlock.txt, ignoring
                            // case, the sender is blocked and the method returns. The message gets
                            // no reply and is not stored, and later messages in the same response
                            // are dropped. Only the shared list and its file change, since the
                            // ListBox is a throwaway.
                            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\MessageToBlock.txt"))
                            {
                                string MessageToBlock = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\MessageToBlock.txt");
                                if (MessageToBlock.Length > 0 && msg.text.ToUpper().Contains(MessageToBlock.ToUpper()))
                                {

                                    BlockedListStorage.AddInBlockedList(new ListBox(), msg.originator);
                                    return;
                                }
                            }
                            evlog.WriteEntry("It cleared the buffer after, received a message");
                            // When replies are enabled, Reply stores the message with its reply.
                            // Otherwise the message is stored with an empty reply and category.
                            if (msg != null && CService.isReplyNeed)
                            {
                                Reply(srv, msg);
                            }
                            else
                            {
                                evlog.WriteEntry("It didn't reply. msg is null or reply no needed");
                                ReceivedMessagesStorage.StoreSms(srv, msg, "", "");
                            }

                        }
                    }
                }
                else if (CMT.IsMatch(CurrentResponse))
                {
                    CIncomingMessage msg = null;
                    try
                    {

                        // Splitting and handling work as in the quoted-letter branch, but
                        // exceptions here are swallowed by this branch's own catch.
                        int count = CMT.Matches(CurrentResponse).Count;
                        string[] results = CurrentResponse.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < count; i++)
                        {
                            String Recompose = results[i];
                            String Result = CMT.Replace(Recompose, "");
                            Regex Replace = new Regex(@"\r\n");
                            Result = Replace.Replace(Result, "");
                            msg = new CIncomingMessage(Result, 0, "");
                            srv.RunReceived(srv, new MessageReceivedEventArgs(msg));
                            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\MessageToBlock.txt"))
                            {
                                string MessageToBlock = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\MessageToBlock.txt");
                                if (MessageToBlock.Length > 0 && msg.text.ToUpper().Contains(MessageToBlock.ToUpper()))
                                {

                                    BlockedListStorage.AddInBlockedList(new ListBox(), msg.originator);
                                    return;
                                }
                            }
                            evlog.WriteEntry("It cleared the buffer after, received a message");
                            if (msg != null && CService.isReplyNeed)
                            {
                                Reply(srv, msg);
                            }
                            else
                            {
                                evlog.WriteEntry("It didn't reply. msg is null or reply no needed");
                                ReceivedMessagesStorage.StoreSms(srv, msg, "", "");
                            }

                        }
                    }
                    catch
                    {
                    }
                }
                else if (CMTI.IsMatch(CurrentResponse))
                {
                    CIncomingMessage msg = null;
                    try
                    {
                        // For +CMTI: "SM",3, removing the header leaves 3 and a line ending. The
                        // first digit run then gives position 3.
                        String strPosition = CMTI.Replace(CurrentResponse, "");
                        strPosition = strPosition.Replace("\r\n", "");
                        Regex findnumbers = new Regex(@"\d+");
                        strPosition = findnumbers.Match(strPosition).Value;
                        int Position = 0,errcnt=0;

                        if (int.TryParse(strPosition, out Position))
                        {
                            // Reads the stored message with AT+CMGR and retries after 5 seconds on
                            // an ERROR reply. The loop ends once errcnt passes 3, so there are at
                            // most four attempts.
                            do
                            {
                                srv.serialDriver.GetRingAndMessageResponseInternalRunner();
                                srv.serialDriver.Send("AT+CMGR=" + Position + "\r");

                                int i = 0;
                                lock (srv.serialDriver.port)
                                {
                                    while (srv.serialDriver.port.BytesToRead <= 2)
                                    {
                                        if (i > 3) break;
                                        i++;
                                        Thread.Sleep(2000);
                                    }
                                }
                                CurrentResponse = srv.serialDriver.GetSpecialResponse();
                                if (!CurrentResponse.Contains("ERROR"))
                                    break;
                                errcnt++;
                                Thread.Sleep(5000);
                            } while(errcnt<=3);

                            // If every attempt failed, the last response has no +CMGR header and
                            // the message is dropped without notice.
                            if (CMGR.IsMatch(CurrentResponse))
                            {
                                String result = CMGR.Replace(CurrentResponse, "");
                                // Removing the header and the final OK leaves the message body,
                                // including any line breaks inside it.
                                result = result.Replace("\r\nOK\r\n", "");
                                
                                msg = new CIncomingMessage(result, 0, "");
                                srv.RunReceived(srv, new MessageReceivedEventArgs(msg));
                                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\MessageToBlock.txt"))
                                {
                                    string MessageToBlock = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\MessageToBlock.txt");
                                    if (MessageToBlock.Length > 0 && msg.text.ToUpper().Contains(MessageToBlock.ToUpper()))
                                    {

                                        BlockedListStorage.AddInBlockedList(new ListBox(), msg.originator);
                                        return;
                                    }
                                }
                                evlog.WriteEntry("It cleared the buffer, after received a message");
                                if (msg != null && CService.isReplyNeed)
                                {
                                    Reply(srv, msg);
                                }
                                else
                                {
                                    ReceivedMessagesStorage.StoreSms(srv, msg, "", "");
                                    evlog.WriteEntry("It didn't reply. msg is null or reply no needed");
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                
            }
            catch
            {
            }

        }
        /// <summary>
        /// Stores the incoming message with the reply text and matched category before sending, so
        /// the record exists even if sending throws. Returns the reply text, or an empty string
        /// when there is none.
        /// </summary>
        private string Reply(CService service, CIncomingMessage msg)
        {
            String Section;
            COutgoingMessage msgout = ProcessSms(msg.text, msg.originator, out Section);
            ReceivedMessagesStorage.StoreSms(service, msg, msgout != null ? msgout.text : "", Section);
            if (msgout != null)
            {
                srv.SendMessage(msgout);
                evlog.WriteEntry("It replied");
                return msgout.text;
            }
            else
            {
                evlog.WriteEntry("The sms is null. Could not replied");
                return "";
            }
        }
        ///
        ///Process the sms and return the appropriate message
        ///
        private COutgoingMessage ProcessSms(string sms, string Originator, out String category)
        {
            COutgoingMessage msgout = null;
            category = "";
            // The XML is read with DTD processing prohibited and no resolver. Its first table
            // holds the keyword in column 0 and the reply text in column 1.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "IncomingSMS\\AutoReply.xml"))
            {
                DataSet ds = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(AppDomain.CurrentDomain.BaseDirectory + "IncomingSMS\\AutoReply.xml", settings))
                {
                    ds.ReadXml(reader);
                }
                DataTable dt = ds.Tables[0];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The first row whose keyword appears anywhere in the message wins, ignoring
                    // case, so row order sets priority. For example, the keyword price matches
                    // What is the PRICE?. An empty keyword matches every message.
                    if (sms.ToLower().Contains(dt.Rows[i][0].ToString().ToLower()))
                    {
                        msgout = new COutgoingMessage(Originator, dt.Rows[i][1].ToString());
                        category = dt.Rows[i][0].ToString();
                        break;
                    }
                }
            }
            // Without a keyword match, the default text is used with the category * Default. If
            // that text is blank or only whitespace, no reply is produced.
            if (msgout == null)
            {
                string defMessage = GetDefaultMessage();
                if (defMessage.Trim().Length > 0)
                {
                    // The whitespace check uses a trimmed copy, but the untrimmed text is what
                    // gets sent.
                    msgout = new COutgoingMessage(Originator, defMessage);
                    evlog.WriteEntry("Default message assigned");
                    category = "* Default";
                }
                else
                {
                    msgout = null;
                    evlog.WriteEntry("Default message is empty");
                    category = "";
                }
            }
            return msgout;
        }

        /// <summary>
        /// Read errors go to the event log and give an empty default, which means no reply.
        /// </summary>
        private string GetDefaultMessage()
        {
            String DefaultMessage = "";
            try
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\defaultReply.txt"))
                {
                    DefaultMessage = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "\\IncomingSMS\\defaultReply.txt");
                }
            }
            catch (Exception ex)
            {
                evlog.WriteEntry("Error in getting default message " + ex.Message);
            }
            return DefaultMessage;
        }
    }
}
