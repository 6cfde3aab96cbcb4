using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SMS_Library;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// SMS_Library: PDU encoding/decoding, and CService against the GSM modem stand-in
    /// (stubs/servers/modem, started by .ci/run on /tmp/gsm-modem/COM7, with ptyshim.so preloaded).
    /// </summary>
    [Collection("Database")]
    public class SmsTests
    {
        /// <summary>SMS-SUBMIT -> SMS-DELIVER (drop TP-MR and TP-VP, add a time stamp), decoded by CIncomingMessage.</summary>
        static CIncomingMessage Deliver(string submit)
        {
            int p = 2 + Convert.ToInt32(submit.Substring(0, 2), 16) * 2;
            int first = Convert.ToInt32(submit.Substring(p, 2), 16);
            int addr = 4 + (Convert.ToInt32(submit.Substring(p + 4, 2), 16) + 1) / 2 * 2;
            string ud = submit.Substring(p + 8 + addr + ((first & 0x18) == 0x10 ? 2 : 0));
            return new CIncomingMessage("00" + (first & 0x40).ToString("X2") + submit.Substring(p + 4, addr + 4) + "62213121623300" + ud, 1, "SM");
        }

        [Fact]
        public void Pdu7BitRoundTrip()
        {
            string pdu = new COutgoingMessage("+491234567", "hellohello").GetPDU("+15550100000", 0, 0);
            Assert.Equal("07915155100000F00100099194214365F700000AE8329BFD4697D9EC37", pdu);
            CIncomingMessage m = Deliver(new COutgoingMessage("+491234567", "Price: 5€ [ok] {x} ~ ^ | \\ @£$ äöü").GetPDU("", 0, 0));
            Assert.Equal("Price: 5€ [ok] {x} ~ ^ | \\ @£$ äöü", m.text);
            Assert.Equal("+491234567", m.originator);
            Assert.Equal(new DateTime(2026, 12, 13, 12, 26, 33), m.date);
            Assert.Equal(0, m.mpRefNo);
        }

        [Fact]
        public void PduUcs2RoundTrip()
        {
            COutgoingMessage o = new COutgoingMessage("0301234567", "Привет, नमस्ते, 你好");
            o.Encoding = CMessage.MessageEncoding.EncUcs2;
            CIncomingMessage m = Deliver(o.GetPDU("", 0, 0));
            Assert.Equal(CMessage.MessageEncoding.EncUcs2, m.Encoding);
            Assert.Equal(o.text, m.text);
            Assert.Equal("0301234567", m.originator);
        }

        [Fact]
        public void PduConcatenatedRoundTrip()
        {
            COutgoingMessage o = new COutgoingMessage("+15551234567", string.Concat(Enumerable.Repeat("0123456789[]", 14)));
            o.ValidityPeriod = 8;
            Assert.True(o.IsBig());
            int parts = o.GetNoOfParts();
            Assert.Equal(2, parts);
            string text = "";
            for (int i = 1; i <= parts; i++)
            {
                CIncomingMessage m = Deliver(o.GetPDU("", 4660, i));
                Assert.Equal(new[] { 4660, i, parts }, new[] { m.mpRefNo, m.mpSeqNo, m.mpMaxNo });
                text += m.text;
            }
            Assert.Equal(o.text, text);
        }

        /// <summary>Connects to the modem stand-in and returns at once; ReceivingEnabled sets ready.</summary>
        static CService Connect(ManualResetEvent ready)
        {
            Assert.True(File.Exists(ModemDir + "COM7"), "GSM modem stand-in is not running");
            CService srv = new CService(ModemDir + "COM7", 115200, "Wavecom", "");
            srv.ReceivingEnabled += delegate { ready.Set(); };
            srv.Connect(true, false);
            return srv;
        }

        internal static CService Connect()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            CService srv = Connect(ready);
            Assert.True(ready.WaitOne(60000), "could not connect to the modem stand-in");
            return srv;
        }

        [Fact]
        public void ServiceSendsListThroughModem()
        {
            long start = SentEnd();
            CService srv = Connect();
            // With an SMSC number the AT+CMGS length leaves out its header; the stand-in checks it.
            srv.SmscNumber = "+15550100000";
            List<bool> processed = new List<bool>();
            srv.MessageProcessed += delegate(CService s, MessageProcessedEventArgs e) { processed.Add(e.Status); };
            List<COutgoingMessage> list = new List<COutgoingMessage>();
            list.Add(new COutgoingMessage("+15551230001", "Short one"));
            list.Add(new COutgoingMessage("+15551230002", string.Concat(Enumerable.Repeat("Long message text. ", 12))));
            // A loaded list goes after it.
            srv.MessageListToSend.Add(new COutgoingMessage("+15551230009", "Loaded one"));
            try
            {
                srv.SendMessage(list);
                srv.SendLoadedMessages();
            }
            finally
            {
                srv.Disconnect();
            }
            Assert.Equal(new[] { true, true, true }, processed);
            Assert.All(list.Concat(srv.MessageListToSend), m => Assert.NotEqual(DateTime.MinValue, m.dispatchDate));
            string[][] sent = Sent(start);
            Assert.Equal(4, sent.Length);
            Assert.Equal("Loaded one", sent[3][4]);
            Assert.Equal(new[] { "+15551230001", "0", "0", "0", "Short one" }, sent[0]);
            Assert.Equal(new[] { "1", "2" }, sent.Skip(1).Take(2).Select(l => l[2]));
            Assert.Equal(list[1].text, sent[1][4] + sent[2][4]);
        }

        /// <summary>Sends from Connected on, while the indications are still being set up: none is lost.</summary>
        [Fact]
        public void SmsSentRightAfterConnectGoesOutOnce()
        {
            long start = SentEnd();
            ManualResetEvent ready = new ManualResetEvent(false);
            CService srv = Connect(ready);
            List<COutgoingMessage> list = new List<COutgoingMessage>();
            try
            {
                Assert.True(SpinWait.SpinUntil(() => srv.Connected, 60000), "could not connect to the modem stand-in");
                for (DateTime end = DateTime.Now.AddSeconds(60); !ready.WaitOne(0) && DateTime.Now < end; )
                {
                    list.Add(new COutgoingMessage("+15551230003", "Early " + list.Count));
                    srv.SendMessage(list[list.Count - 1]);
                }
            }
            finally
            {
                srv.Disconnect();
            }
            Assert.True(ready.WaitOne(0));
            Assert.All(list, m => Assert.NotEqual(DateTime.MinValue, m.dispatchDate));
            Assert.Equal(list.Select(m => m.text), Sent(start).Select(l => l[4]));
        }

        /// <summary>
        /// A connect that fails (a PIN is asked and none is set; the network denies registration)
        /// ends both connect threads and closes the port. The failing modem is a stand-in of its
        /// own, stopped at the end.
        /// </summary>
        [Theory]
        [InlineData("--pin 1234")]
        [InlineData("--creg 3")]
        public void FailedConnectEndsItsThreadsAndClosesThePort(string modemArgs)
        {
            string dir = Path.Combine(Path.GetTempPath(), "gsm-fail-" + Guid.NewGuid().ToString("N"));
            string script = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(script, "stubs/servers/modem/gsmmodem.py")))
            {
                script = Path.GetDirectoryName(script.TrimEnd('/'));
            }
            Process modem = Process.Start(new ProcessStartInfo("python3", Path.Combine(script, "stubs/servers/modem/gsmmodem.py") + " --dir " + dir + " " + modemArgs) { UseShellExecute = false });
            try
            {
                Assert.True(SpinWait.SpinUntil(() => File.Exists(dir + "/COM7"), 10000), "the modem stand-in did not start");
                CService srv = new CService(dir + "/COM7", 115200, "Wavecom", "");
                srv.Connect(true, false);
                foreach (string name in new[] { "MainThread", "OtherThread" })
                {
                    Thread t = (Thread)typeof(CService).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(srv);
                    Assert.True(t.Join(30000), name + " still runs");
                }
                Assert.False(srv.Connected);
                Assert.False(srv.serialDriver.port.IsOpen);
            }
            finally
            {
                modem.Kill();
                modem.WaitForExit(5000);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A stopped run ends the driver's suspension, under which the keep-alive reads nothing,
        /// and the service's busy flag. ("/": the port name is a path here, so the pending file
        /// goes beside the port.)
        /// </summary>
        [Fact]
        public void StoppedRunEndsSuspension()
        {
            long start = SentEnd();
            CService srv = Connect();
            srv.DirectoryToSavePendingFile = "/";
            srv.isAborted = true;
            try
            {
                srv.SendMessage(new List<COutgoingMessage> { new COutgoingMessage("+15551230006", "Stopped") });
            }
            finally
            {
                srv.Disconnect();
            }
            Assert.Empty(Sent(start));
            Assert.False(srv.serialDriver.ToSuspend);
            Assert.False(srv.IsAtService);
        }

        /// <summary>
        /// A run started from a UI event (a timer tick, as a Send click) and paused takes the Resume
        /// click (another tick) while it waits. The UI thread has an application domain of its
        /// own; a pause that takes no click is resumed after 30 seconds, and marked late.
        /// </summary>
        [Fact]
        public void RunPausedOnUiThreadTakesResumeClick()
        {
            long start = SentEnd();
            AppDomain d = AppDomain.CreateDomain("pause", null, AppDomain.CurrentDomain.SetupInformation);
            Thread ui = new Thread(() => d.DoCallBack(SendPausedOnUiThread));
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(120000), "the paused run hung");
            Assert.Null(d.GetData("late"));
            Assert.Equal(new[] { "Paused", "Resumed" }, Sent(start).Select(l => l[4]));
        }

        static void SendPausedOnUiThread()
        {
            CService srv = Connect();
            srv.DirectoryToSavePendingFile = "/";
            Form f = new Form();
            System.Windows.Forms.Timer send = new System.Windows.Forms.Timer(), click = new System.Windows.Forms.Timer();
            send.Interval = 100;
            click.Interval = 1000;
            click.Tick += delegate { srv.isResumed = true; };
            System.Threading.Timer late = new System.Threading.Timer(delegate { AppDomain.CurrentDomain.SetData("late", true); srv.isResumed = true; }, null, 30000, Timeout.Infinite);
            send.Tick += delegate
            {
                send.Stop();
                click.Start();
                srv.isPaused = true;
                try
                {
                    srv.SendMessage(new List<COutgoingMessage> { new COutgoingMessage("+15551230007", "Paused"), new COutgoingMessage("+15551230007", "Resumed") });
                }
                finally
                {
                    late.Dispose();
                    srv.Disconnect();
                    f.Close();
                }
            };
            f.Shown += delegate { send.Start(); };
            Application.Run(f);
        }

        /// <summary>
        /// Lists sent on worker threads, as the forms' BackgroundWorkers send them, while the UI
        /// thread scrolls: the workers must not pump the UI thread's X events. The UI thread runs
        /// in an application domain of its own, with its own X connection, so a hang stays there.
        /// </summary>
        [Fact]
        public void ListsSentOnWorkersWhileUiScrolls()
        {
            long start = SentEnd();
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    // A hang, where there is one, comes mostly on the first send of an X connection.
                    for (int i = 0; i < 4; i++)
                    {
                        AppDomain.CreateDomain("scroll" + i, null, AppDomain.CurrentDomain.SetupInformation).DoCallBack(ScrollWhileSending);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(120000), "the UI thread or a worker hung");
            Assert.Null(error);
            Assert.Equal(16, Sent(start).Length);
        }

        static void ScrollWhileSending()
        {
            CService srv = Connect();
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    // A new form each time: the X events of its showing are still pending as the worker starts.
                    Form f = new Form();
                    Panel pn = new Panel();
                    pn.AutoScroll = true;
                    pn.Dock = DockStyle.Fill;
                    pn.Controls.Add(new Label { Size = new System.Drawing.Size(200, 5000) });
                    f.Controls.Add(pn);
                    f.Show();
                    Thread worker = new Thread(() => srv.SendMessage(new List<COutgoingMessage> { new COutgoingMessage("+15551230004", "Scroll"), new COutgoingMessage("+15551230005", "Scroll") }));
                    worker.Start();
                    for (int y = 0; worker.IsAlive; y ^= 100)
                    {
                        pn.AutoScrollPosition = new System.Drawing.Point(0, y);
                    }
                    f.Close();
                }
            }
            finally
            {
                srv.Disconnect();
            }
        }

        /// <summary>The message is stored although an empty block-phrase file exists.</summary>
        [Fact]
        public void IncomingSmsFiresReceivedAndStorage()
        {
            string block = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IncomingSMS/MessageToBlock.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(block));
            File.WriteAllText(block, "");
            CService srv = Connect();
            CIncomingMessage got = null;
            ManualResetEvent received = new ManualResetEvent(false);
            srv.MessageReceived += delegate(CService s, MessageReceivedEventArgs e) { got = e.Message; received.Set(); };
            try
            {
                string number = "+1555" + DateTime.Now.Ticks % 10000000;
                File.WriteAllText(ModemDir + "inject/test-sms", "sms " + number + " Hello from the stand-in\n");
                Assert.True(received.WaitOne(30000), "no MessageReceived");
                Assert.Equal(number, got.originator);
                Assert.Equal("Hello from the stand-in", got.text);
                // The keep-alive stores the message after raising the event.
                for (int i = 0; i < 100 && !ReceivedMessagesStorage.GetReceivedMessages().Select().Any(r => (string)r["From"] == number); i++)
                    Thread.Sleep(100);
                Assert.Contains(ReceivedMessagesStorage.GetReceivedMessages().Select(), r => (string)r["From"] == number);
            }
            finally
            {
                srv.Disconnect();
                File.Delete(block);
            }
        }

        /// <summary>A caller-id line with a name after the number: the number alone is the caller.</summary>
        [Fact]
        public void MissedCallNumberLeavesOutTheName()
        {
            CService srv = new CService(ModemDir + "COM7", 115200, "Wavecom", "");
            CKeepAlive ka = new CKeepAlive();
            ka.srv = srv;
            string caller = null;
            srv.MissedCall += delegate(CService s, MissedCallEventArgs e) { caller = e.Number; };
            ka.MissedCallAndMessageDetector("\r\n+CLCC: 1,1,4,0,0,\"+15551230008\",145,\"Alice\"\r\n\r\nOK\r\n");
            Assert.Equal("+15551230008", caller);
        }

        /// <summary>On a fresh setup (no BlockedNumbers folder) the first blocked number is saved.</summary>
        [Fact]
        public void FirstBlockedNumberIsSaved()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory + "BlockedNumbers";
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
            string number = "+1555" + (10000000 + DateTime.Now.Ticks % 90000000);
            ListBox lst = new ListBox();
            Assert.True(BlockedListStorage.AddInBlockedList(lst, number));
            Assert.Contains(number, File.ReadAllLines(dir + "/BlockedNumbers.txt"));
            lst.SetSelected(0, true);
            BlockedListStorage.RemoveNumbersFromListBox(lst);
            Assert.False(BlockedListStorage.CheckIsItThere(number));
        }
    }
}
