using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SMS_Library
{
    /// <summary>
    /// 	<para>Service class.</para>
    /// 	<para>Represents a GSM SMS Service and provides the necessary methods to access it.</para>
    /// </summary>
    /// <remarks>
    /// 	<para>Through this class, a user can read, send and delete messages from the GSM device. In
    /// addition, it supports also status and history monitoring functions.
    /// </para>
    /// </remarks>
    /// <example><para>Usage example and methods description are available in SMSLib API for .NET documentation.</para>
    ///   <para>Alternatively, you may check the included sample project, if it's not possible to access the documentation files.</para>
    /// </example>
    public class CService
    {

        private const string VALUE_NOT_REPORTED = "N/A";

        public const string _name = "SMSLib API for .NET";
        public const string _version = "v1.0.3";

        /// <summary>
        /// Static members are shared by every CService, so the counters and AllReport add up sends
        /// from all ports.
        /// </summary>
        public static object WritterLock = new object();
        public object _SYNC_ = new object();
        public static bool isIndicationsEnabled = false;
        public static bool isReplyNeed = false;

        static public List<SmsReportModel> AllReport = new List<SmsReportModel>();
        public bool IsUsingSony = false;

        // Instance variables
        // String carrying GSM Device SMSC number
        private bool isTheLinkKeepOnOpen;
        private string smscNumber = null;

        // String carrying SIM Pin code
        private string simPin = null;

        // Device AT Handler
        private CATHandler atHandler;
        public CSerialDriver serialDriver;

        private bool connected = false;

        public CDeviceInfo deviceInfo = null;

        public string SimPin
        {
            get { return simPin; }
            set { simPin = value; }

        }
        public string SmscNumber
        {
            get { return smscNumber; }
            set { smscNumber = value; }

        }
        public bool Connected
        {
            get { return connected; }
        }

        public CDeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
        }

        private Thread keepAliveThread = null;
        public CLogger log = null;
        public List<COutgoingMessage> MessageListToSend = new List<COutgoingMessage>();
        public string DirectoryToSavePendingFile = "";
        
        private int outMpRefNo;
        private int MessageIndexToStopOrPause = -1;
        private string LatestPendingFileNameToDeleteWhenResume = "";

        private List<object> mpMsgList;
        private Thread MainThread;
        private Thread OtherThread;

        public static int TotalSentMessages = 0;

        public static int TotalFailedMessages = 0;

        public static int TotalMessages = 0;

        public static int BlockedNumbersCount = 0;

        // Event declarations

        /// <summary>
        /// 	<para>Message Processed event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action, whenever an outgoing message is processed.</para>
        /// </remarks>
        /// <example>Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event MessageProcessedEventHandler MessageProcessed;
        /// <summary>
        /// 	<para>Sending Finished event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action, whenever an outgoing messages queue processing is finished</para>
        /// </remarks>
        /// <example>Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event System.EventHandler SendingFinished;

        /// <summary>
        /// 	<para>Message Received event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action, whenever a new message is received.</para>
        /// </remarks>
        /// <example>Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event MessageReceivedEventHandler MessageReceived;

        /// <summary>
        /// 	<para>Missed Call event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action, whenever a missed call has been made.</para>
        /// </remarks>
        /// <example>Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event MissedCallEventHandler MissedCall;

        /// <summary>
        /// 	<para>Device Connected event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action,
        /// whenever a GSM device is connected.</para>
        /// </remarks>
        /// <example>
        /// Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event ConnectedEventHandler DeviceConnected;

        /// <summary>
        /// 	<para>Device Disconnected event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action,
        /// whenever a GSM device is disconnected.</para>
        /// </remarks>
        /// <example>
        /// Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event DisConnectedEventHandler DeviceDisconnected;

        /// <summary>
        /// 	<para>Receiving Enabled event.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>Subscribe to this event to take action,
        /// whenever the sync flow is completed successfully and GSM device is ready to receive messages.</para>
        /// </remarks>
        /// <example>
        /// Please, refer to SMSLib API for .NET documentation for a sample that demonstrates how to catch this event.
        /// </example>
        public event System.EventHandler ReceivingEnabled;

        // Public Methods
        /// <summary>
        /// 	<para>Service class constructor.</para>
        /// </summary>
        /// <param name="port">Serial port (COM Port) to be used for communication with the GSM device. (i.e "COM1")</param>
        /// <param name="baud">Baud rate to be used for serial communication with the device.</param>
        /// <param name="gsmDeviceManufacturer">GSM device manufacturer.</param>
        /// <param name="gsmDeviceModel">GSM device model.</param>
        ///	<remarks><para>Constructor to be used when GSM device manufacturer and model are known. Supported models are earlier described in documentation of <see cref="CATHandler.GsmDevice"/> enumeration.
        ///</para></remarks>
        public CService(string port, int baud, string gsmDeviceManufacturer, string gsmDeviceModel)
        {
            // Create a logger
            log = new CLogger();

            // Log information about lib
            log.Level = CLogger.LogLevel.LOG_ERROR;
            log.Log(CLogger.LogLevel.LOG_INFO, _name + " " + _version);
            log.Log(CLogger.LogLevel.LOG_INFO, "Using port: " + port + " @ " + baud + " baud.");

            // Initialize variables
            smscNumber = "";
            simPin = null;
            connected = false;

            // Initialize serial driver
            serialDriver = new CSerialDriver(port, baud, log);

            // Reset device info
            deviceInfo = new CDeviceInfo();

            // Create appropriate AT handler
            if (gsmDeviceManufacturer.ToUpper().Equals("SIEMENS"))
            {
                // The manufacturer test ignores case, but the model must be exactly "TC35". Any
                // other Siemens model gets the generic handler.
                if (gsmDeviceModel.Equals("TC35"))
                {
                    atHandler = new CATHandler_Siemens_TC35(serialDriver, log);
                    log.Log(CLogger.LogLevel.LOG_INFO, "Using Siemens TC35 AT Handler.");
                }
                else
                {
                    atHandler = new CATHandler(serialDriver, log);
                    log.Log(CLogger.LogLevel.LOG_INFO, "Using Generic AT Handler.");
                }
            }
            else if (gsmDeviceManufacturer.ToUpper().Equals("WAVECOM"))
            {
                atHandler = new CATHandler_Wavecom(serialDriver, log);
                log.Log(CLogger.LogLevel.LOG_INFO, "Using Wavecom Generic AT Handler.");
            }
            else if (gsmDeviceManufacturer.ToUpper().Equals("SONYERICSSON"))
            {
                IsUsingSony = true;
                atHandler = new CATHandler_SonyEricsson(serialDriver, log);
                log.Log(CLogger.LogLevel.LOG_INFO, "Using Sony-Ericsson Generic AT Handler.");
            }
            else
            {
                atHandler = new CATHandler(serialDriver, log);
                log.Log(CLogger.LogLevel.LOG_INFO, "Using Generic AT Handler.");
            }
            // Starting reference number for concatenated messages, kept in 0..65535. Example:
            // Next() returning 200000 gives 200000 % 65536 = 3392.
            outMpRefNo = new Random().Next();
            outMpRefNo = outMpRefNo % 65536;
            mpMsgList = new List<object>();
        }


        /// <summary>
        /// 	<para>Connect to the GSM device.</para>
        /// </summary>
        /// <param name="isEnableIndications">Enables indications from GSM device.</param>
        /// <param name="isReplyNeed">In Nokia case, if message enter the device comes in reply to the previous one.</param>
        /// <remarks>
        /// 	<para>Method to be called after <see cref="CService.CService(string, int , string, string)"/> and before using any other method in order to establish
        /// communication with the GSM device. This method initializes serial port, creates AT handler, synchronizes with GSM device
        /// and enables indications.
        /// This method should run only once and stay alive till the execution of a program.
        /// Otherwise any other action will be taken sequentially.
        /// </para>
        /// </remarks>
        public void Connect(bool isEnableIndications, bool isReplyNeed)
        {
            CService.isReplyNeed = isReplyNeed;
            try
            {
                // NewConnect and EnableIndications run on separate threads. EnableIndications
                // polls connected every 5 seconds, so indications are set up only after NewConnect
                // completes. Connect returns at once, before the device is ready; DeviceConnected
                // signals readiness. isReplyNeed is static and shared by every CService.
                MainThread = new Thread(new ThreadStart(NewConnect));
                MainThread.Start();

                OtherThread = new Thread(new ParameterizedThreadStart(EnableIndications));
                OtherThread.Start(isEnableIndications);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 	<para>Disable indications from device.</para>
        /// </summary>
        public void DisableIndications()
        {
            atHandler.DisableIndications();
        }
        public void EnableIndications(object isEnableIndications)
        {
            // isIndicationsEnabled is static and shared by every CService. A non-bool argument
            // throws InvalidCastException here.
            isIndicationsEnabled = (bool)isEnableIndications;
            while (!connected)
            {
                // A failed connect ends NewConnect's thread with connected still false: then
                // there is nothing to set up.
                if (!MainThread.IsAlive && !connected)
                {
                    return;
                }
                Thread.Sleep(5000);
            }
            if (isIndicationsEnabled)
            {
                lock (_SYNC_)
                {
                    atHandler.EnableIndications(deviceInfo.manufacturer);
                }
                if (serialDriver.keepalive == null)
                {
                    serialDriver.keepalive = new CKeepAlive();
                }
                serialDriver.keepalive.srv = this;
                // A thread kept from an earlier run is interrupted and the keep-alive restarted.
                // Only a first start, or one after Disconnect has cleared keepAliveThread, uses
                // RunProc and raises ReceivingEnabled.
                if (keepAliveThread != null)
                {
                    if (keepAliveThread.IsAlive)
                    {
                        keepAliveThread.Interrupt();
                    }
                    keepAliveThread = new Thread(new ThreadStart(serialDriver.keepalive.Restart));
                    keepAliveThread.Start();
                }
                else
                {
                    keepAliveThread = new Thread(new ThreadStart(serialDriver.keepalive.RunProc));
                    keepAliveThread.Start();
                    if (ReceivingEnabled != null)
                    {
                        ReceivingEnabled(this, new EventArgs());
                    }
                }
            }
            else
            {
                lock (_SYNC_)
                {
                    atHandler.DisableIndications();
                }
            }
        }
        /// <summary>
        /// 	<para>Opens the port, synchronizes with the device and initializes it.</para>
        /// </summary>
        private void NewConnect()
        {
            // Check if we are already connected to a device
            lock (_SYNC_)
            {
                if (connected)
                {
                    throw new AlreadyConnectedException();
                }
                else
                {
                    // Order of steps: Sync comes before EmptyBuffer so leftover replies are
                    // flushed before Reset. The PIN is entered before Init. PDU mode is set before
                    // connected becomes true, because reading and sending both work on PDUs.
                    // connected must be true before RefreshDeviceInfo, which throws
                    // NotConnectedException otherwise. Disconnect before connected is true only
                    // closes the serial port.
                    try
                    {
                        // Open serial port
                        serialDriver.Open();

                        // Synchronize with device
                        atHandler.Sync();

                        // Remove anything that left in the buffer
                        serialDriver.EmptyBuffer();

                        // Reset device
                        atHandler.Reset();

                        // Check if device is connected
                        if (atHandler.IsAlive())
                        {
                            // Check if device is waiting for SIM Pin
                            if (atHandler.WaitingForPin())
                            {
                                // Check if Pin is set
                                if (simPin == null)
                                {
                                    throw new NoPinException();
                                }
                                else
                                {
                                    // Send Pin code
                                    if (!atHandler.EnterPin(simPin))
                                    {
                                        // Wrong Pin
                                        throw new InvalidPinException();
                                    }
                                }
                            }

                            // Initialize device
                            atHandler.Init();

                            // Turn off GSM device echo
                            atHandler.EchoOff();

                            // Echo is off by now, and the registration parser expects only the
                            // +CREG reply and OK.
                            WaitForNetworkRegistration();   // Wait until network registration

                            // Enable verbose error reporting
                            atHandler.SetVerboseErrors();

                            // Get storage locations
                            atHandler.GetStorageLocations();

                            log.Log(CLogger.LogLevel.LOG_INFO, "MEM: Storage Locations Found: " + atHandler.StorageLocations);

                            // Turn on PDU mode
                            atHandler.SetPduMode();

                            // Connected
                            connected = true;

                            // Refresh device information
                            RefreshDeviceInfo();

                            // Generate device connected event
                            if (DeviceConnected != null)
                            {
                                DeviceConnected(this);
                            }
                        }
                        else
                        {
                            log.Log(CLogger.LogLevel.LOG_ERROR, (new NotConnectedException()).Message);
                            Disconnect();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Error : Close serial port.
                        log.Log(CLogger.LogLevel.LOG_ERROR, ex.GetType().Name + ": " + ex.Message);
                        Disconnect();
                    }
                }
            }
        }

        /// <summary>
        /// 	<para>Disconnects from the GSM device.</para>
        /// </summary>
        public void Disconnect()
        {
            // Check if we are already connected to a device
            if (connected)
            {
                lock (_SYNC_)
                {
                    int st = 0;
                    if (MainThread != null && MainThread.IsAlive)
                    {
                        MainThread.Interrupt();
                    }
                    if (OtherThread != null && OtherThread.IsAlive)
                    {
                        OtherThread.Interrupt();
                    }
                    if (keepAliveThread != null)
                    {
                        // KillMe asks the keep-alive loop to end, and Interrupt wakes it from a
                        // sleep or wait. The wait loop below gives up after 200 passes.
                        serialDriver.keepalive.KillMe();
                        keepAliveThread.Interrupt();

                        st = 0;
                        while (!serialDriver.keepalive.Killed())
                        {
                            try
                            {
                                st++;
                                keepAliveThread.Join();
                                if (keepAliveThread.ThreadState == (ThreadState.Unstarted | ThreadState.Stopped | ThreadState.Aborted))
                                {
                                    break;
                                }
                            }
                            catch
                            {
                            }
                            if (st > 200)
                            {
                                break;
                            }
                        }
                        // Clearing this makes the next EnableIndications take the first-start
                        // path.
                        keepAliveThread = null;
                    }

                    // Close serial port
                    serialDriver.Close();
                    // The link is not anymore Keep GSM Link on!
                    connected = false;
                    // Generate device disconnected event
                    if (DeviceDisconnected != null)
                    {
                        DeviceDisconnected(this);
                    }
                }
            }
            else
            {
                // A connect that failed before connected was set leaves the port open.
                serialDriver.Close();
            }
        }
        /// <summary>
        /// 	<para>Refreshes device information.</para>
        /// </summary>
        public void RefreshDeviceInfo()
        {
            lock (_SYNC_)
            {
                if (connected)
                {
                    // Refresh manufacturer
                    if (deviceInfo.manufacturer.Length == 0)
                    {
                        deviceInfo.manufacturer = GetManufacturer();
                    }
                    // Refresh model
                    if (deviceInfo.model.Length == 0)
                    {
                        deviceInfo.model = GetModel();
                    }
                    // Serial Number?
                    if (deviceInfo.serialNo.Length == 0)
                    {
                        deviceInfo.serialNo = GetSerialNo();
                    }
                    // IMSI?
                    if (deviceInfo.imsi.Length == 0)
                    {
                        // The IMSI always comes back as the fixed masked text.
                        deviceInfo.imsi = GetImsi();
                    }
                    // Firmware version?
                    if (deviceInfo.swVersion.Length == 0)
                    {
                        deviceInfo.swVersion = GetSwVersion();
                    }
                    deviceInfo.batteryLevel = GetBatteryLevel();
                    deviceInfo.signalLevel = GetSignalLevel();
                }
                else
                {
                    throw new NotConnectedException();
                }
            }
        }
        /// <summary>
        /// 	<para>Deletes a message,.</para>
        /// </summary>
        /// <param name="memIndex">Message memory location.</param>
        /// <param name="memLocation">Message memory index.</param>
        public void DeleteMessage(int memIndex, string memLocation)
        {
            lock (_SYNC_)
            {
                if (connected)
                {
                    // Send delete command
                    atHandler.DeleteMessage(memIndex, memLocation);
                }
                else
                {
                    throw new NotConnectedException();
                }
            }
        }
        /// <summary>
        /// 	<para>Deletes a message,.</para>
        /// </summary>
        /// <param name="message">Message object.</param>
        public void DeleteMessage(CIncomingMessage message)
        {
            lock (_SYNC_)
            {
                if (message.memIndex >= 0)
                {
                    DeleteMessage(message.memIndex, message.memLocation);
                }
                else
                {
                    // A joined multipart message has memIndex -1 and its stored parts in
                    // mpMemIndex, so "4,7,9" deletes three locations. The nested lock on _SYNC_ is
                    // re-entered by the same thread, which C# locks allow.
                    if (message.memIndex == -1)
                    {
                        if (message.mpMemIndex.Length > 0)
                        {
                            string[] strs = message.mpMemIndex.Split(',');
                            for (int i = 0; i < strs.Length; i++)
                            {
                                DeleteMessage(short.Parse(strs[i]), message.memLocation);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 	<para>Reads messages from the GSM device memory into a list.</para>
        /// </summary>
        /// <remarks>
        /// 	<para>
        /// This method returns a list of messages containing all the messages found in device memory.
        /// Resulting list can be filtered, when the desired message class is specified.
        /// </para>
        /// </remarks>
        /// <param name="messageClass">Requested message class. If the value CMessage::MessageClass::ClassAll is specified,
        /// the resulting list will include all messages, Otherwise, it will return the desired messages which are marked with the corresponding message class.</param>
        /// <example>Before attemtping to run any of the following examples, please check if you have added the necessary using directives for this example.
        /// <code>
        /// using SMS_Library;
        /// </code>
        /// 	<para>The following will read messages from device memory and generate a list including all of them.</para>
        /// <code>
        /// List&lt;CIncomingMessage&gt; msgs; 
        /// int Index = 0;
        /// // Read Messages
        /// msgs = gsmDevice.ReadMessages(CIncomingMessage::MessageClass::ClassAll);
        /// foreach(CIncomingMessage m in msgs)
        /// {
        ///     // Output Message Info
        ///     Console.WriteLine(Index.ToString() + ": " + m.ToString() + "\r\n" + m.Text);
        ///     Index++;
        /// }
        /// </code>
        /// 	<para>The following will read messages of a specific class from device memory and generate a list including only them.</para>
        /// <code>
        /// List&lt;CIncomingMessage&gt; msgs; 
        /// int Index = 0;
        /// // Read Messages, list will include only messages of class 0
        /// msgs = gsmDevice.ReadMessages(CIncomingMessage::MessageClass::Class0);
        /// foreach(CIncomingMessage m in msgs)
        /// {
        ///     // Output Message Info
        ///     Console.WriteLine(Index.ToString() + ": " + m.ToString() + "\r\n" + m.Text);
        ///     Index++;
        /// }
        /// </code>
        /// </example>
        public List<CIncomingMessage> ReadMessages(CIncomingMessage.MessageClass messageClass)
        {
            Regex r1 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            string data;
            StringReader reader;
            int fIndex, tIndex, index;
            CIncomingMessage mp = null;
            string temp;
            string pdu;
            string locations;
            List<CIncomingMessage> messageList = new List<CIncomingMessage>();
            int i;
            CIncomingMessage message;
            int a;
            int k;
            List<CIncomingMessage> mpMsgs;
            CIncomingMessage mpMsg;
            bool isRefNoFound;

            lock (_SYNC_)
            {
                if (connected)
                {
                    atHandler.SwitchToCmdMode();

                    // Get available storage locations in device memory.
                    locations = atHandler.StorageLocations;

                    // StorageLocations is a run of two-character storage names, so "SMME" is read
                    // as "SM" and then "ME". A trailing odd character is ignored. A storage that
                    // cannot be selected is skipped.
                    for (i = 0; i < (locations.Length / 2); i++)
                    {
                        // Set memory location to read.
                        if (atHandler.SetMemoryLocation(locations.Substring(i * 2, 2)))
                        {
                            // Read all messages from device memory.
                            data = atHandler.ListMessages(messageClass);
                            // Replace all "[\r]x0aOK[\r]x0a" with "\nOK"
                            // responce from MULTIplexer alwayes have \r as last character,
                            // but reader have replaced it by \n
                            data = r1.Replace(data, "\nOK");

                            reader = new StringReader(data);
                            // Find first message
                            do
                            {
                                temp = reader.ReadLine();
                                if (temp == null)
                                {
                                    break;
                                }
                                else
                                {
                                    temp = temp.Trim();
                                }
                            }
                            while (temp.Length <= 0);
                            while (temp != null)
                            {
                                // Trim white spaces..
                                temp = temp.Trim();
                                if (temp.Length <= 0 || temp.Equals("OK"))
                                {
                                    break;
                                }
                                // Indices
                                fIndex = temp.IndexOf(':');
                                tIndex = temp.IndexOf(',');
                                // An ERROR line is stepped over by reading the line after it.
                                if (temp.IndexOf("ERROR") >= 0)
                                {
                                    temp = reader.ReadLine();
                                }
                                else
                                {
                                    // A listing header looks like "+CMGL: 3,1,,24". The memory
                                    // index is the text between the colon and the first comma,
                                    // here 3, and the next line is the PDU.
                                    index = short.Parse((temp.Substring(fIndex + 1, tIndex - fIndex - 1)).Trim());

                                    // Get message PDU
                                    pdu = reader.ReadLine();
                                    if (pdu == null)
                                    {
                                        temp = reader.ReadLine();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (IsIncomingMessage(pdu))
                                            {
                                                message = new CIncomingMessage(pdu, index, locations.Substring(i * 2, 2));

                                                if (message.mpRefNo == 0)
                                                {
                                                    if (mp != null)
                                                    {
                                                        mp = null; // defective Multipart message will not be added into the list
                                                    }
                                                    messageList.Add(message); // Not Multipart message
                                                    deviceInfo.Statistics.TotalIn++;
                                                }
                                                else
                                                {
                                                    isRefNoFound = false;
                                                    // Parts are grouped in mpMsgList by reference number
                                                    // alone, one list per reference. A part whose
                                                    // sequence number is already in its group is
                                                    // dropped. mpMsgList is a field, so groups not yet
                                                    // complete survive to later ReadMessages calls and
                                                    // can be completed by parts read then.
                                                    for (a = 0; a < mpMsgList.Count; a++)
                                                    {
                                                        mpMsgs = (List<CIncomingMessage>)mpMsgList[a];
                                                        mpMsg = mpMsgs[0];
                                                        if (mpMsg.mpRefNo == message.mpRefNo)
                                                        {
                                                            bool isSeqExist = false;
                                                            for (k = 0; k < mpMsgs.Count; k++)
                                                            {
                                                                mpMsg = mpMsgs[k];
                                                                if (mpMsg.mpSeqNo == message.mpSeqNo)
                                                                {
                                                                    isSeqExist = true;
                                                                    break;
                                                                }
                                                            }
                                                            if (!isSeqExist)
                                                            {
                                                                mpMsgs.Add(message);
                                                            }
                                                            isRefNoFound = true;
                                                            break;
                                                        }
                                                    }
                                                    if (!isRefNoFound)
                                                    {
                                                        mpMsgs = new List<CIncomingMessage>();
                                                        mpMsgs.Add(message);
                                                        mpMsgList.Add(mpMsgs);
                                                    }
                                                }
                                            }
                                            else if (IsStatusReportMessage(pdu))
                                            {
                                                CStatusReportMessage srptMesg = null;
                                                srptMesg = new CStatusReportMessage(pdu, index, locations.Substring(i * 2, 2));
                                                messageList.Add(srptMesg);
                                                deviceInfo.Statistics.TotalIn++;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            log.Log(CLogger.LogLevel.LOG_ERROR, "Unhandled SMS in inbox, skipping...");
                                        }
                                        // Find next message
                                        do
                                        {
                                            temp = reader.ReadLine();
                                            if (temp == null)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                temp = temp.Trim();
                                            }
                                        }
                                        while (temp.Length <= 0);
                                    }
                                }
                            }
                            reader.Close();
                        }
                    }
                }
                else
                {
                    throw new NotConnectedException();
                }
            }

            // Joining runs after the lock is released. It appends complete multipart messages
            // after the single messages and status reports.
            messageList = CheckMpMsgList(messageList);
            return messageList;
        }

        private List<CIncomingMessage> CheckMpMsgList(List<CIncomingMessage> messageList)
        {
            int i, x, k;
            List<CIncomingMessage> mpMsgs;
            CIncomingMessage mpMsg;
            CIncomingMessage message = null;

            for (i = 0; i < mpMsgList.Count; i++)
            {
                mpMsgs = (List<CIncomingMessage>)mpMsgList[i];
                mpMsg = mpMsgs[0];
                bool flag = false;
                // A group is joined only once it holds as many parts as its first part's mpMaxNo.
                // Shorter groups stay in mpMsgList for a later read.
                if (mpMsg.mpMaxNo == mpMsgs.Count)
                {
                    flag = true;
                    // Parts are visited in sequence order 1..mpMaxNo, whatever order they were
                    // read in. Part 1 becomes the joined message, and every later part adds its
                    // text and memory index. Three parts stored at 4, 7 and 9 end with mpMemIndex
                    // "4,7,9".
                    for (x = 0; x < mpMsgs.Count; x++)
                    {
                        for (k = 0; k < mpMsgs.Count; k++)
                        {
                            mpMsg = mpMsgs[k];
                            if (mpMsg.mpSeqNo == (x + 1))
                            {
                                if (mpMsg.mpSeqNo == 1)
                                {
                                    message = mpMsg;
                                    message.mpMemIndex = message.memIndex.ToString();
                                    break;
                                }
                                else
                                {
                                    message.AddText(mpMsg.Text);
                                    message.mpSeqNo = mpMsg.mpSeqNo;
                                    message.mpMemIndex += (message.mpMemIndex.Length == 0 ? "" : ",") + mpMsg.memIndex;
                                    if (mpMsg.mpSeqNo == mpMsg.mpMaxNo)
                                    {
                                        // memIndex -1 marks a joined message.
                                        // DeleteMessage(CIncomingMessage) then deletes each index
                                        // listed in mpMemIndex.
                                        message.memIndex = -1;
                                        messageList.Add(message);
                                        message = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    mpMsgs.Clear();
                    mpMsgs = null;
                }
                if (flag)
                {
                    // Stepping i back keeps the loop on the group that slid into the removed slot.
                    mpMsgList.RemoveAt(i);
                    i--;
                }
            }
            return messageList;
        }

        private void ClearAllReports()
        {
            // Only the sent and failed counters and the report list are reset. TotalMessages and
            // BlockedNumbersCount keep their values.
            CService.TotalSentMessages = 0;
            CService.TotalFailedMessages = 0;

            AllReport.Clear();
        }

        /// <summary>
        /// 	<para>Keeps link between the device and the controlling system unchanged (open), for the subsequent operations.</para>
        /// </summary>
        /// <returns>true if the link is ON, false if new device has no more memory </returns>
        /// <example>
        ///  <code>
        ///  <b>//  In case of huge amount of messages to be sent,     </b>
        ///  <b>//  just before the subsequent MsgList to be executed, </b>
        ///  <b>//  call this methods:                                 </b>
        ///  _sllibService.KeepOnOpenGsmLink(); // initially            <b>//  before SendMessages(MsgList)</b>
        ///  _sllibService.SendMessages(MsgList);               <b>// not depends on number of SendMessages() calls</b>
        ///  .........
        ///  _sllibService.SendMessages(AnotherMsgList);        <b>// not depends on number of SendMessages() calls</b>
        /// 
        ///   _sllibService.CloseGsmLink(); // at the end        <b>//  after the last sending transactions.</b>
        ///  </code>
        /// </example>
        public bool KeepOnOpenGsmLink()
        {
            // The handler is asked only while the flag is false, so repeated calls do not reopen
            // an open link.
            if (!isTheLinkKeepOnOpen)
            {
                isTheLinkKeepOnOpen = atHandler.KeepGsmLinkOpen();
            }

            return isTheLinkKeepOnOpen;
        }

        /// <summary>
        /// 	<para>Closes link between the device and controlling system for the subsequent operations.</para>
        /// </summary>
        /// <returns>true if link was closed, false if used for operations </returns>
        /// <example>
        ///  <code>
        ///  <b>//  In case of huge amount of messages to be sent,     </b>
        ///  <b>//  just before the subsequent MsgList to be executed, </b>
        ///  <b>//  call this methods:                                 </b>
        ///  _sllibService.KeepOnOpenGsmLink(); // initially            <b>//  before SendMessages(MsgList)</b>
        ///  _sllibService.SendMessages(MsgList);               <b>// not depends on number of SendMessages() calls</b>
        ///  .........
        ///  _sllibService.SendMessages(AnotherMsgList);        <b>// not depends on number of SendMessages() calls</b>
        /// 
        ///   _sllibService.CloseGsmLink(); // at the end        <b>//  after the last sending transactions.</b>
        ///  </code>
        /// </example>
        public bool CloseGsmLink()
        {
            // The handler is always asked, and the flag becomes the negation of its answer.
            isTheLinkKeepOnOpen = !atHandler.CloseGsmLinkNow();

            return !isTheLinkKeepOnOpen;
        }

        public void SendMessage(List<COutgoingMessage> messageList)
        {
            IsAtService = true;
            ListOfMessagesOnProcessingToSavePending = messageList;
            // ToSuspend stays true for the whole run. The early returns below skip SendingFinished
            // and the resets at the end of the method; TakeActionOnPauseOrStop makes the resets
            // on a stop.
            serialDriver.ToSuspend = true;
            lock (_SYNC_)
            {
                int result, messageLength;
                string pduMessage;
                COutgoingMessage message;
                int i, j, k, SMSCLen;
                result = -1;
                if (connected)
                {
                    // The link is closed and reopened at the start of each run.
                    // isTheLinkKeepOnOpen is not updated here.
                    atHandler.CloseGsmLinkNow();
                    atHandler.KeepGsmLinkOpen();
                    for (i = 0; i < messageList.Count; i++)
                    {
                        message = messageList[i];
                        // Set before the blocked check, so a pause or stop saves the list from the
                        // current message on. Example: with 10 messages and a stop at i = 3,
                        // SavePending writes messages 3..9, 7 in all.
                        MessageIndexToStopOrPause = i;

                        // Blocked recipients are skipped with no send, report entry or
                        // MessageProcessed event. They do not count as failed.
                        if (BlockedListStorage.CheckIsItThere(message.recipient))
                        {
                            Interlocked.Increment(ref BlockedNumbersCount);
                            continue;
                        }
                        else
                        {
                            result = -1;
                            // DoEvents lets a caller on the UI thread handle pause and stop
                            // clicks, which set isPaused or isAborted, before the check below.
                            // Only that thread pumps: under Mono a worker thread that pumps can
                            // take the X event the UI thread waits for, and both threads hang.
                            if (System.Windows.Forms.Application.MessageLoop)
                            {
                                System.Windows.Forms.Application.DoEvents();
                            }
                            if (TakeActionOnPauseOrStop())
                            {
                                return;
                            }
                            if (!message.IsBig())
                            {
                                // Send message in PDU mode.
                                pduMessage = message.GetPDU(smscNumber, 0, 0);
                                // The PDU is hex text, two characters per octet, so halving gives
                                // the octet count.
                                messageLength = pduMessage.Length;
                                messageLength = messageLength / 2;
                                if (smscNumber != null)
                                {
                                    // With an empty SMSC number only one octet, the SMSC length
                                    // octet, is taken off. A null number leaves the octet count as
                                    // it is.
                                    if (smscNumber.Length == 0)
                                    {
                                        messageLength = messageLength - 1;
                                    }
                                    else
                                    {
                                        SMSCLen = smscNumber.Length;
                                        if (smscNumber[0] == '+')
                                        {
                                            SMSCLen--;
                                        }
                                        if ((SMSCLen % 2) != 0)
                                        {
                                            SMSCLen++;
                                        }
                                        // The AT send command takes the length of the TPDU alone,
                                        // without the SMSC part at the head of the PDU. That part
                                        // is one length octet, one type-of-address octet and the
                                        // SMSC digits packed two per octet, so k counts the type
                                        // octet plus the digit octets and the extra 1 removes the
                                        // length octet. Example: "+12345678901" has 11 digits,
                                        // rounded up to 12, so k = 7 and 8 octets come off. A
                                        // 60-character PDU (30 octets) is then sent with length
                                        // 22.
                                        k = (2 + SMSCLen) / 2;
                                        messageLength = messageLength - k - 1;
                                    }
                                }
                                result = (atHandler.SendMessage(messageLength, pduMessage, this));
                                // On -2 isAborted is cleared and the run ends at once, without
                                // SavePending.
                                if (result == -2)
                                {
                                    isAborted = false;
                                    return;
                                }
                                if (result >= 0)
                                {
                                    message.refNo = (result);
                                    message.dispatchDate = (DateTime.Now);
                                }
                                else
                                {
                                    message.dispatchDate = DateTime.MinValue;
                                }

                            }
                            else
                            {
                                for (j = 1; j <= message.GetNoOfParts(); j++)
                                {
                                    // Pause and stop are also checked between parts. A stop here
                                    // saves the list from the current message, parts already sent
                                    // included.
                                    if (TakeActionOnPauseOrStop())
                                    {
                                        return;
                                    }
                                    message.validityPeriod = 8;
                                    pduMessage = message.GetPDU(smscNumber, outMpRefNo, j);
                                    messageLength = pduMessage.Length;
                                    messageLength = messageLength / 2;
                                    if (smscNumber != null)
                                    {
                                        if (smscNumber.Length == 0)
                                        {
                                            messageLength = messageLength - 1;
                                        }
                                        else
                                        {
                                            SMSCLen = smscNumber.Length;
                                            if (smscNumber[0] == '+')
                                            {
                                                SMSCLen--;
                                            }
                                            if ((SMSCLen % 2) != 0)
                                            {
                                                SMSCLen++;
                                            }
                                            k = (2 + SMSCLen) / 2;
                                            messageLength = messageLength - k - 1;
                                        }
                                    }
                                    result = (atHandler.SendMessage(messageLength, pduMessage, this));
                                    if (result == -2)
                                    {
                                        isAborted = false;
                                        return;
                                    }
                                }

                                // All parts of one message share one reference, which lets the
                                // receiver join them. The next long message gets the following
                                // number, wrapping from 65535 back to 0.
                                outMpRefNo = (outMpRefNo + 1) % 65536;
                            }
                            string personName = "";
                            if (message.PersonName.Length > 0)
                                personName = message.PersonName;
                            else
                                personName = SmsReportModel.GetPersonName(message.recipient);
                            bool statusResult = false;
                            // For a multipart message result holds only the last part's outcome.
                            // That outcome alone decides the report status and the counters.
                            if (result >= 0)
                            {
                                message.refNo = (result);
                                message.dispatchDate = DateTime.Now;
                                deviceInfo.Statistics.TotalOut++;
                                statusResult = true;
                                Interlocked.Increment(ref CService.TotalSentMessages);
                            }
                            else
                            {
                                message.dispatchDate = DateTime.MinValue;
                                statusResult = false;
                                Interlocked.Increment(ref CService.TotalFailedMessages);
                            }
                            // The report is saved after every message. A run that ends early
                            // leaves the report on disk up to the last processed message.
                            AddToReport(serialDriver.portName, message.recipient, statusResult, personName, message.text);
                            SmsReportModel.SaveReport();

                            // Fires for sent and failed messages alike.
                            if (MessageProcessed != null)
                            {
                                //Index=0,PortName=1,PersonName=2,MobileNo=3,Time=4,Status=5
                                MessageProcessed(this, new MessageProcessedEventArgs(message.index, serialDriver.portName, personName, message.recipient, DateTime.Now, statusResult));
                            }
                        }
                    }
                }
            }
            if (SendingFinished != null)
            {
                SendingFinished(this, new EventArgs());
            }
            serialDriver.ToSuspend = false;

            IsAtService = false;
        }

        /// <summary>
        /// Stop is checked before pause. Stop clears isAborted, ends the run's suspend and busy
        /// flags, saves the pending list and returns true so the caller returns. Pause saves the
        /// pending list and blocks until isResumed or isAborted. It then deletes the pending file,
        /// since the run carries on.
        /// </summary>
        public bool TakeActionOnPauseOrStop()
        {
            bool isStopped = false;
            if (isAborted)
            {
                isAborted = false;
                serialDriver.ToSuspend = false;
                IsAtService = false;
                SavePending(MessageIndexToStopOrPause, ListOfMessagesOnProcessingToSavePending);
                isStopped = true;
            }
            if (isPaused)
            {
                SavePending(MessageIndexToStopOrPause, ListOfMessagesOnProcessingToSavePending);
                // An abort while paused ends this wait. The abort is acted on only at the next
                // check, which saves the pending list again.
                WaitUntilResume();

                if (LatestPendingFileNameToDeleteWhenResume != null && LatestPendingFileNameToDeleteWhenResume != "")
                {
                    File.Delete(LatestPendingFileNameToDeleteWhenResume);
                }
                LatestPendingFileNameToDeleteWhenResume = "";
            }
            return isStopped;
        }

        /// <summary>
        /// Unlike the list overload, this skips the blocked check, report, counters, events and
        /// pause checks. It uses SendMessageSpecial, and the results of multipart parts are not
        /// stored on msg.
        /// </summary>
        public void SendMessage(COutgoingMessage msg)
        {
            lock (_SYNC_)
            {
                int result, messageLength;
                string pduMessage;
                int k, j, SMSCLen;
                result = -1;
                if (connected)
                {
                    result = -1;
                    // Send message in PDU mode.
                    if (!msg.IsBig())
                    {
                        pduMessage = msg.GetPDU(smscNumber, 0, 0);
                        messageLength = pduMessage.Length;
                        messageLength = messageLength / 2;
                        if (smscNumber != null)
                        {
                            if (smscNumber.Length == 0)
                            {
                                messageLength = messageLength - 1;
                            }
                            else
                            {
                                SMSCLen = smscNumber.Length;
                                if (smscNumber[0] == '+')
                                {
                                    SMSCLen--;
                                }
                                if ((SMSCLen % 2) != 0)
                                {
                                    SMSCLen++;
                                }
                                k = (2 + SMSCLen) / 2;
                                messageLength = messageLength - k - 1;
                            }
                        }
                        result = (atHandler.SendMessageSpecial(messageLength, pduMessage, this));
                        if (result == -2)
                        {
                            isAborted = false;
                            return;
                        }
                        if (result >= 0)
                        {
                            msg.refNo = (result);
                            msg.dispatchDate = (DateTime.Now);
                        }
                        else
                        {
                            msg.dispatchDate = DateTime.MinValue;
                        }
                    }
                    else
                    {
                        for (j = 1; j <= msg.GetNoOfParts(); j++)
                        {
                            pduMessage = msg.GetPDU(smscNumber, outMpRefNo, j);
                            messageLength = pduMessage.Length;
                            messageLength = messageLength / 2;
                            if (smscNumber != null)
                            {
                                if (smscNumber.Length == 0)
                                {
                                    messageLength = messageLength - 1;
                                }
                                else
                                {
                                    SMSCLen = smscNumber.Length;
                                    if (smscNumber[0] == '+')
                                    {
                                        SMSCLen--;
                                    }
                                    if ((SMSCLen % 2) != 0)
                                    {
                                        SMSCLen++;
                                    }
                                    k = (2 + SMSCLen) / 2;
                                    messageLength = messageLength - k - 1;
                                }
                            }
                            result = (atHandler.SendMessageSpecial(messageLength, pduMessage, this));
                            if (result == -2)
                            {
                                isAborted = false;
                                return;
                            }
                        }
                        outMpRefNo = (outMpRefNo + 1) % 65536;
                    }
                }
            }
        }

        /// <summary>
        /// Sends MessageListToSend the way SendMessage(list) does, except that ToSuspend is not
        /// set (a stop clears it). Pause and stop are checked only between messages, not between
        /// parts. The pending list is the same object as MessageListToSend.
        /// </summary>
        public void SendLoadedMessages()
        {
            IsAtService = true;
            List<COutgoingMessage> messageList = this.MessageListToSend;
            ListOfMessagesOnProcessingToSavePending = this.MessageListToSend;
            lock (_SYNC_)
            {
                int result, messageLength;
                string pduMessage;
                COutgoingMessage message = null;
                int i, k, j, SMSCLen;
                result = -1;
                if (connected)
                {
                    atHandler.CloseGsmLinkNow();
                    atHandler.KeepGsmLinkOpen();
                    for (i = 0; i < messageList.Count; i++)
                    {
                        MessageIndexToStopOrPause = i;

                        message = messageList[i];

                        if (BlockedListStorage.CheckIsItThere(message.recipient))
                        {
                            Interlocked.Increment(ref BlockedNumbersCount);
                            continue;
                        }
                        else
                        {
                            result = -1;
                            if (System.Windows.Forms.Application.MessageLoop)
                            {
                                System.Windows.Forms.Application.DoEvents();
                            }
                            if (TakeActionOnPauseOrStop())
                            {
                                return;
                            }

                            if (!message.IsBig())
                            {
                                // Send message in PDU mode.
                                pduMessage = message.GetPDU(smscNumber, 0, 0);
                                messageLength = pduMessage.Length;
                                messageLength = messageLength / 2;
                                if (smscNumber != null)
                                {
                                    if (smscNumber.Length == 0)
                                    {
                                        messageLength = messageLength - 1;
                                    }
                                    else
                                    {
                                        SMSCLen = smscNumber.Length;
                                        if (smscNumber[0] == '+')
                                        {
                                            SMSCLen--;
                                        }
                                        if ((SMSCLen % 2) != 0)
                                        {
                                            SMSCLen++;
                                        }
                                        k = (2 + SMSCLen) / 2;
                                        messageLength = messageLength - k - 1;
                                    }
                                }
                                result = (atHandler.SendMessage(messageLength, pduMessage, this));
                                if (result == -2)
                                {
                                    isAborted = false;
                                    return;
                                }
                                if (result >= 0)
                                {
                                    message.refNo = (result);
                                    message.dispatchDate = (DateTime.Now);
                                }
                                else
                                {
                                    message.dispatchDate = DateTime.MinValue;
                                }
                            }
                            else
                            {
                                for (j = 1; j <= message.GetNoOfParts(); j++)
                                {
                                    pduMessage = message.GetPDU(smscNumber, outMpRefNo, j);
                                    messageLength = pduMessage.Length;
                                    messageLength = messageLength / 2;
                                    if (smscNumber != null)
                                    {
                                        if (smscNumber.Length == 0)
                                        {
                                            messageLength = messageLength - 1;
                                        }
                                        else
                                        {
                                            SMSCLen = smscNumber.Length;
                                            if (smscNumber[0] == '+')
                                            {
                                                SMSCLen--;
                                            }
                                            if ((SMSCLen % 2) != 0)
                                            {
                                                SMSCLen++;
                                            }
                                            k = (2 + SMSCLen) / 2;
                                            messageLength = messageLength - k - 1;
                                        }
                                    }
                                    result = (atHandler.SendMessage(messageLength, pduMessage, this));
                                    if (result == -2)
                                    {
                                        isAborted = false;
                                        return;
                                    }
                                }

                                outMpRefNo = (outMpRefNo + 1) % 65536;
                            }

                            string PersonName = "";
                            if (message.PersonName.Length > 0)
                                PersonName = message.PersonName;
                            else
                                PersonName = SmsReportModel.GetPersonName(message.recipient);
                            bool statusResult = false;
                            if (result >= 0)
                            {
                                message.refNo = (result);
                                message.dispatchDate = DateTime.Now;
                                deviceInfo.Statistics.TotalOut++;
                                statusResult = true;
                                Interlocked.Increment(ref CService.TotalSentMessages);
                            }
                            else
                            {
                                message.dispatchDate = DateTime.MinValue;
                                statusResult = false;
                                Interlocked.Increment(ref CService.TotalFailedMessages);
                            }
                            AddToReport(serialDriver.portName, message.recipient, statusResult, PersonName, message.text);
                            SmsReportModel.SaveReport();

                            if (MessageProcessed != null)
                            {
                                //Index=0,PortName=1,PersonName=2,MobileNo=3,Time=4,Status=5
                                MessageProcessed(this, new MessageProcessedEventArgs(message.index, serialDriver.portName, PersonName, message.recipient, DateTime.Now, statusResult));
                            }
                        }
                    }
                }
            }
            if (SendingFinished != null)
            {
                SendingFinished(this, new EventArgs());
            }

            IsAtService = false;
        }

        public bool IsAtService;
        public bool isAborted = false;
        public bool isPaused = false;
        public bool isResumed = false;
        /// <summary>
        /// Writes messages i to the end with BinaryFormatter to
        /// DirectoryToSavePendingFile\PORTn.bound, so COM3 gives PORT3.bound. There is one file per
        /// port, replaced on each save. The name is stored before writing so that a resume can
        /// delete it. BinaryFormatter needs COutgoingMessage and everything it holds to be
        /// serializable; a write failure is only logged.
        /// </summary>
        private void SavePending(int i, List<COutgoingMessage> messageList)
        {
            // WritterLock is static, so saves from all services run one at a time.
            lock (WritterLock)
            {
                BinaryFormatter serializer = new BinaryFormatter();
                FileStream fs = null;
                List<COutgoingMessage> al = new List<COutgoingMessage>();
                LatestPendingFileNameToDeleteWhenResume = DirectoryToSavePendingFile + @"\" + (serialDriver.portName).Replace("COM", "PORT") + ".bound";

                if (!Directory.Exists(DirectoryToSavePendingFile))
                {
                    Directory.CreateDirectory(DirectoryToSavePendingFile);
                }
                try
                {
                    fs = new FileStream(LatestPendingFileNameToDeleteWhenResume, FileMode.Create, FileAccess.Write);
                    for (; i < messageList.Count; i++)
                    {
                        al.Add(messageList[i]);
                    }
                    serializer.Serialize(fs, al);
                }
                catch (Exception ex)
                {
                    log.Log(CLogger.LogLevel.LOG_ERROR, "Error when save pending list.\r\n" + ex.Message + ex.StackTrace);
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }

                // The logged count is the number of messages collected, even when serialization
                // failed.
                string count = al.Count.ToString();
                log.Log(CLogger.LogLevel.LOG_SPLINFO, "Pending messages saved " + count + " messages unable to send.");
            }
        }

        private List<COutgoingMessage> ListOfMessagesOnProcessingToSavePending;
        private void WaitUntilResume()
        {
            // Polls once a second. On exit it clears isPaused and isResumed but leaves isAborted
            // set.
            while (!isResumed && !isAborted)
            {
                // A run on the UI thread handles the resume or stop click here.
                if (System.Windows.Forms.Application.MessageLoop)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                Thread.Sleep(1000);
            }
            isPaused = false;
            isResumed = false;
        }

        private void AddToReport(string portName, string recipient, bool status, string PersonName, string Message)
        {
            // Services on other ports add and save under their own _SYNC_, so the shared list
            // takes the shared WritterLock, as SaveReport does.
            lock (WritterLock)
            {
                AllReport.Add(new SmsReportModel(portName, PersonName, recipient, DateTime.Now, status, Message));
            }
        }

        // Wait for network registration...
        private bool WaitForNetworkRegistration()
        {
            Regex r1, r2, r3;
            r1 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\+CREG:", RegexOptions.IgnoreCase);

            string temp, creg;
            string[] fields;

            bool ret = false;
            // Polls every 5 seconds while the device searches for a network. NewConnect holds
            // _SYNC_ during this wait, so every other locked call blocks until it ends.
            while (true)
            {
                temp = atHandler.GetNetworkRegistration();
                if (temp.IndexOf("ERROR") > 0)
                {
                    return false;
                }
                // Order matters here. OK is removed first, then all whitespace, then the "+CREG:"
                // prefix, so "+CREG: 0,1" followed by OK becomes "0,1" and fields[1] is the
                // registration status.
                creg = r3.Replace(r2.Replace(r1.Replace(temp, ""), ""), "");
                try
                {
                    fields = creg.Split(',');
                    // The OopsException throws for status 0, 3 and 4 leave the method, so the
                    // connect fails. A reply that does not parse is logged as invalid and polling
                    // goes on. Status 1 or 5 ends the loop, and a reply containing ERROR returns
                    // false.
                    switch (short.Parse(fields[1]))
                    {
                        case 0:
                            log.Log(CLogger.LogLevel.LOG_ERROR, "GSM: Auto-registration disabled!");
                            throw (new OopsException("GSM Network Auto-Registration disabled!"));
                        case 1:
                            log.Log(CLogger.LogLevel.LOG_INFO, "GSM: Registered to home network.");
                            ret = true;
                            break; // Registered to home network!
                        case 2:
                            log.Log(CLogger.LogLevel.LOG_WARNING, "GSM: Not registered, searching for network...");
                            break; // Not registered, searching for network...
                        case 3:
                            log.Log(CLogger.LogLevel.LOG_ERROR, "GSM: Network registration denied!");
                            throw (new OopsException("GSM Network Registration denied!"));
                        case 4:
                            log.Log(CLogger.LogLevel.LOG_ERROR, "GSM: Unknown registration error!");
                            throw (new OopsException("GSM Network Registration error!"));
                        case 5:
                            log.Log(CLogger.LogLevel.LOG_INFO, "GSM: Registered to foreign network (roaming).");
                            ret = true;
                            break; // Registered to foreign network (roaming)
                        default:
                            // Unknown response
                            break;
                    }
                }
                catch (OopsException)
                {
                    throw;
                }
                catch
                {
                    log.Log(CLogger.LogLevel.LOG_WARNING, "waitForNetworkRegistration(): Invalid response, keep searching for network...");
                }

                if (ret)
                {
                    break;
                }
                // Wait until network registration...
                System.Threading.Thread.Sleep(5000);
            }// while( true)

            return ret;
        }

        // Return true if pdu is an incoming message
        // This works because in PDU mode, the first byte gives the comprimed SMSC 
        // field length. 
        private bool IsIncomingMessage(string pdu)
        {
            int mti_index;

            int smscLen = Int16.Parse(pdu.Substring(0, 2), NumberStyles.HexNumber);

            // The first octet of a stored PDU gives the SMSC field length in octets. The first
            // TPDU octet follows it, and with two hex characters per octet it starts at (smscLen +
            // 1) * 2. Example: a PDU starting "07" has it at character 16.
            mti_index = (smscLen + 1) * 2;

            int mtivalue = Int16.Parse(pdu.Substring(mti_index, 2), NumberStyles.HexNumber);

            // The low two bits of that octet are the message type indicator. 00 marks an
            // SMS-DELIVER, which is what this method treats as incoming.
            if ((mtivalue & 0x03) == 0)
            {
                return true;
            }
            return false;
        }

        private bool IsStatusReportMessage(string pdu)
        {
            int mti_index;

            int smscLen = Int16.Parse(pdu.Substring(0, 2), NumberStyles.HexNumber);

            mti_index = (smscLen + 1) * 2;

            int mtivalue = Int16.Parse(pdu.Substring(mti_index, 2), NumberStyles.HexNumber);

            // Only bit 1 is tested. ReadMessages asks this only after IsIncomingMessage returned
            // false, and a PDU matching neither test is passed over without being listed or
            // logged.
            if ((mtivalue & 0x02) == 0x02)
            {
                return true;
            }
            return false;
        }

        // Device managements methods
        private string GetManufacturer()
        {
            Regex r1, r2, r3;
            // r1 matches any reply containing ERROR or "ERROR: n", and the value becomes "N/A".
            r1 = new Regex("\\s*[\\x00-\\x7F]*\\s+ERROR(?:: \\d+)?\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\s+", RegexOptions.IgnoreCase);
            string temp;

            temp = atHandler.GetManufacturer();
            if (r1.Match(temp).Success)
            {
                return VALUE_NOT_REPORTED;
            }
            // OK is removed before all whitespace, so a multi-word reply is run together: "Foo
            // Bar" becomes "FooBar".
            temp = r3.Replace(r2.Replace(temp, ""), "");
            return temp;
        }
        private string GetModel()
        {
            Regex r1, r2, r3;
            r1 = new Regex("\\s*[\\x00-\\x7F]*\\s+ERROR(?:: \\d+)?\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\s+", RegexOptions.IgnoreCase);
            string temp;

            temp = atHandler.GetModel();
            if (r1.Match(temp).Success)
            {
                return VALUE_NOT_REPORTED;
            }
            temp = r3.Replace(r2.Replace(temp, ""), "");
            return temp;
        }
        private string GetSerialNo()
        {
            Regex r1, r2, r3;
            r1 = new Regex("\\s*[\\x00-\\x7F]*\\s+ERROR(?:: \\d+)?\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\s+", RegexOptions.IgnoreCase);
            string temp;

            temp = atHandler.GetSerialNo();
            if (r1.Match(temp).Success)
            {
                return VALUE_NOT_REPORTED;
            }
            temp = r3.Replace(r2.Replace(temp, ""), "");
            return temp;
        }
        private string GetImsi()
        {
            return "** MASKED **";
        }
        private string GetSwVersion()
        {
            Regex r1, r2, r3;
            r1 = new Regex("\\s*[\\x00-\\x7F]*\\s+ERROR(?:: \\d+)?\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\s+", RegexOptions.IgnoreCase);
            string temp;

            temp = atHandler.GetSwVersion();
            if (r1.Match(temp).Success)
            {
                return VALUE_NOT_REPORTED;
            }
            temp = r3.Replace(r2.Replace(temp, ""), "");

            return temp;
        }

        private int GetBatteryLevel()
        {
            Regex r1, r2, r3;
            r1 = new Regex("\\s*[\\x00-\\x7F]*\\s+ERROR(?:: \\d+)?\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\s+", RegexOptions.IgnoreCase);
            string[] fields;
            string temp;

            temp = atHandler.GetBatteryLevel();
            if (r1.Match(temp).Success)
            {
                return 0;
            }
            temp = r3.Replace(r2.Replace(temp, ""), "");
            // "+CBC: 0,85" reduces to "+CBC:0,85" and splits on ':' and ',' into "+CBC", "0",
            // "85". fields[2] is the charge level. Fewer than three fields or an unparsable value
            // gives 0.
            fields = temp.Split((new char[2] { ':', ',' }));
            int i = 0;
            if (fields.GetUpperBound(0) >= 2)
            {
                int.TryParse(fields[2], out i);
            }

            return i;
        }
        private int GetSignalLevel()
        {
            Regex r1, r2, r3;
            r1 = new Regex("\\s*[\\x00-\\x7F]*\\s+ERROR(?:: \\d+)?\\s+", RegexOptions.IgnoreCase);
            r2 = new Regex("\\s+OK\\s+", RegexOptions.IgnoreCase);
            r3 = new Regex("\\s+", RegexOptions.IgnoreCase);
            string[] fields;
            string temp;

            temp = atHandler.GetSignalLevel();
            if (r1.Match(temp).Success)
            {
                return 0;
            }
            temp = r3.Replace(r2.Replace(temp, ""), "");
            // "+CSQ: 15,99" reduces and splits so that fields[1] is "15".
            fields = temp.Split((new char[2] { ':', ',' }));
            int i = 0;
            if (fields.GetUpperBound(0) >= 1)
            {
                int.TryParse(fields[1], out i);
            }
            // The signal value runs 0..31 and is scaled to a percentage with integer division. 15
            // gives 48 and 31 gives 100.
            i = (i * 100) / 31;
            return i;
        }

        /// <summary>
        /// Raise MissedCall and MessageReceived for code outside this class. With no subscribers
        /// nothing happens.
        /// </summary>
        public void RunMissed(CService sender, MissedCallEventArgs me)
        {
            if (MissedCall != null)
                MissedCall(sender, me);
        }
        public void RunReceived(CService sender, MessageReceivedEventArgs me)
        {
            if (MessageReceived != null)
                MessageReceived(sender, me);
        }
    }
}
