using System;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SMS_Library
{
    /// <summary>
    /// Serial line to the GSM device. Reads are synchronous: a reply is collected until its final
    /// result code (OK, ERROR, +CMS ERROR, +CME ERROR); unsolicited output (RING, +CMTI, +CMT) is
    /// read by the keep-alive worker and handed to CKeepAlive.MissedCallAndMessageDetector.
    /// </summary>
    public class CSerialDriver
    {
        private const int RESPONSE_TIMEOUT = 20000;
        private const int QUIET_TIME = 300;
        private static readonly Regex FinalResult = new Regex(@"(^|\n)\s*(OK|ERROR|\+CM[SE] ERROR:[^\r\n]*)\s*\r?\n", RegexOptions.Multiline);

        public string portName;
        public SerialPort port;
        public bool ToSuspend = false;
        public CKeepAlive keepalive;
        private CLogger log;

        public CSerialDriver(string portName, int baud, CLogger log)
        {
            this.portName = portName;
            this.log = log;
            port = new SerialPort(portName, baud, Parity.None, 8, StopBits.One);
            port.Handshake = Handshake.None;
            port.Encoding = Encoding.GetEncoding("iso-8859-1");
            port.ReadTimeout = 1000;
            port.WriteTimeout = 5000;
        }

        public void Open()
        {
            log.Log(CLogger.LogLevel.LOG_INFO, "Opening port " + portName);
            port.Open();
            port.DtrEnable = true;
            port.RtsEnable = true;
        }

        public void Close()
        {
            log.Log(CLogger.LogLevel.LOG_INFO, "Closing port " + portName);
            if (port.IsOpen)
                port.Close();
        }

        /// <summary>Waits a moment for the device to finish talking, then drops what it said.</summary>
        public void EmptyBuffer()
        {
            Thread.Sleep(QUIET_TIME);
            while (port.BytesToRead > 0)
            {
                port.ReadExisting();
                Thread.Sleep(QUIET_TIME);
            }
        }

        /// <summary>Drops what is in the input buffer now.</summary>
        public void ClearBuffer()
        {
            port.DiscardInBuffer();
        }

        public void Send(string s)
        {
            log.Log(CLogger.LogLevel.LOG_SPLINFO, "SEND: " + s);
            port.Write(s);
        }

        public bool DataAvailable()
        {
            return port.BytesToRead > 0;
        }

        /// <summary>The reply up to its final result code; "" when none comes in time.</summary>
        public string GetResponse()
        {
            StringBuilder sb = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(RESPONSE_TIMEOUT);
            while (DateTime.Now < end)
            {
                if (port.BytesToRead > 0)
                {
                    sb.Append(port.ReadExisting());
                    if (FinalResult.IsMatch(sb.ToString()))
                    {
                        log.Log(CLogger.LogLevel.LOG_SPLINFO, "RECV: " + sb);
                        return sb.ToString();
                    }
                }
                else
                    Thread.Sleep(20);
            }
            log.Log(CLogger.LogLevel.LOG_WARNING, "GetResponse(): time-out, dropped: " + sb);
            return "";
        }

        /// <summary>Reads the pending unsolicited block and hands it to the keep-alive detector.</summary>
        public void GetRingAndMessageResponse()
        {
            string data = ReadUntilQuiet();
            log.Log(CLogger.LogLevel.LOG_SPLINFO, "UNSOLICITED: " + data);
            if (keepalive != null && data.Length > 0)
                keepalive.MissedCallAndMessageDetector(data);
        }

        /// <summary>Drains pending input without handing it on.</summary>
        public void GetRingAndMessageResponseInternalRunner()
        {
            ReadUntilQuiet();
        }

        /// <summary>What the device is saying now: waits up to 2 seconds for it to start.</summary>
        public string GetSpecialResponse()
        {
            for (int i = 0; i < 100 && port.BytesToRead == 0; i++)
                Thread.Sleep(20);
            return ReadUntilQuiet();
        }

        private string ReadUntilQuiet()
        {
            StringBuilder sb = new StringBuilder();
            while (port.BytesToRead > 0)
            {
                sb.Append(port.ReadExisting());
                Thread.Sleep(QUIET_TIME);
            }
            return sb.ToString();
        }
    }
}
