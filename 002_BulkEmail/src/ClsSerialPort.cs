/*
 * Sends text messages through a modem on a serial port using AT commands. OpenSerialPort sets up
 * and opens one static port shared by every instance and hooks OnPortReceive, which signals a
 * static event whenever characters arrive. ReadReply waits on that event to gather each modem
 * reply, and SendMSG chains commands and replies to send one message. SendMSG needs OpenSerialPort
 * to have succeeded and PortClose not yet called.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text;

namespace BulkEmail
{
    class ClsSerialPort
    {
        /// <summary>
        /// Static, so all instances share one port; it is null before OpenSerialPort and after
        /// PortClose.
        /// </summary>
        static SerialPort port;
        /// <summary>
        /// Auto-reset: each Set releases one wait and then clears itself, so a receive event wakes
        /// a single ReadReply pass.
        /// </summary>
        static AutoResetEvent readNow = new AutoResetEvent(false);
        public bool OpenSerialPort(string Portname)
        {
            bool isValid = true;
            try
            {
                port = new SerialPort();
                port.PortName = Portname;
                port.BaudRate = 115200;
                port.DataBits = 8;
                port.StopBits = StopBits.One;
                port.Parity = Parity.None;
                port.ReadTimeout = 300;
                port.WriteTimeout = 300;
                // ISO-8859-1 maps every byte to one char, so reply bytes read as text one to one.
                port.Encoding = Encoding.GetEncoding("iso-8859-1");
                port.DataReceived += new SerialDataReceivedEventHandler(this.OnPortReceive);
                port.Open();
                port.DtrEnable = true;
                port.RtsEnable = true;
            }
            catch (Exception ex)
            {
                // On any failure the message is shown and false returned; port keeps the unopened
                // object.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                isValid = false;
            }
            return isValid;

        }

        public void OnPortReceive(object sender, SerialDataReceivedEventArgs e)
        {

            if (e.EventType == SerialData.Chars)
                readNow.Set();

        }

        /// <summary>
        /// Reads the modem's reply until it holds one of the endings, for up to 20 seconds. Each
        /// pass waits for the receive event, or 50 ms where the platform raises none.
        /// </summary>
        private string ReadReply(params string[] endings)
        {
            string reply = "";
            DateTime end = DateTime.Now.AddSeconds(20);
            // Stops once any ending is a substring; e.g. "AT\r\r\nOK\r\n" contains "OK\r\n". After
            // 20 s, whatever partial text arrived is returned.
            while (!Array.Exists(endings, reply.Contains) && DateTime.Now < end)
            {
                readNow.WaitOne(50);
                reply += port.ReadExisting();
            }
            return reply;
        }

        public void SendMSG(string content, string MobileNo)
        {

            System.Threading.Thread.Sleep(4000);
            // Stale bytes and a pending signal are cleared so leftovers from an earlier message
            // cannot satisfy the first reply check.
            port.DiscardInBuffer();
            port.DiscardOutBuffer();
            readNow.Reset();
            // WriteLine also appends the port's NewLine, so each command ends with "\r" and then
            // that line ending.
            port.WriteLine("AT\r");
            ReadReply("OK\r\n", "ERROR");
            // AT+CMGF=1 selects text mode, so the number and body go as plain characters.
            port.WriteLine("AT+CMGF=1\r");
            ReadReply("OK\r\n", "ERROR");
            // Quotes and line breaks are removed so the number cannot close the quoted argument or
            // end the command early; null becomes empty.
            string safeMobileNo = (MobileNo ?? "").Replace("\"", "").Replace("\r", "").Replace("\n", "");
            port.WriteLine("AT+CMGS=\"" + safeMobileNo + "\"\r");
            // The text goes after the modem's "> " prompt, and its reply is awaited. Character 26
            // (Ctrl+Z) ends the message text in text mode.
            if (ReadReply(">", "ERROR").Contains(">"))
            {
                port.WriteLine(content + (char)26);
                ReadReply("OK\r\n", "ERROR");
            }
            Thread.Sleep(1000);
            
         }

        /// <summary>
        /// Close serial port communication
        /// </summary>
        public bool PortClose()
        {
            try
            {
                Thread.Sleep(1000);
                port.Close();
                port.DataReceived -= new SerialDataReceivedEventHandler(OnPortReceive);
                port = null;
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as calling this twice when port is already null, yields
                // false.
                return false;
            }

        }
    }
}
