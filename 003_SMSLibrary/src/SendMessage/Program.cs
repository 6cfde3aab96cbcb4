using System;
using System.Text;
using SMS_Library;

namespace SendMessage
{
    class SendMessage
    {



        /// <summary>
        /// Console example that opens a device and prints its details, builds a long outgoing
        /// message, sends it, then disconnects.
        /// </summary>
        static void Main(string[] args)
        {

            // The port name, speed and manufacturer must match the connected device:
            // SendMessage.exe [port] [speed] [manufacturer] (default COM5 57600 Nokia).
            CService srv = new CService(args.Length > 0 ? args[0] : "COM5", args.Length > 1 ? int.Parse(args[1]) : 57600, args.Length > 2 ? args[2] : "Nokia", "");
            Console.WriteLine("SendMessage(): Send a message.");
            Console.WriteLine("  Using SMSLib API for .NET v1.0.3");
            Console.WriteLine();
            srv.SimPin = "0000";
            srv.SmscNumber = "";
            // Connect returns at once and sets the device up on two threads; ReceivingEnabled
            // tells when both are done (Disconnect interrupts them while they still run).
            System.Threading.ManualResetEvent ready = new System.Threading.ManualResetEvent(false);
            srv.ReceivingEnabled += delegate(object sender, EventArgs e) { ready.Set(); };
            srv.Connect(true, false);
            if (!ready.WaitOne(60000))
            {
                Console.WriteLine("SendMessage(): could not connect to the device.");
                return;
            }
            Console.WriteLine("Mobile Device Information:");
            Console.WriteLine("\tManufacturer  : " + srv.DeviceInfo.Manufacturer);
            Console.WriteLine("\tModel         : " + srv.DeviceInfo.Model);
            Console.WriteLine("\tSerialNo      : " + srv.DeviceInfo.SerialNo);
            Console.WriteLine("\tIMSI          : " + srv.DeviceInfo.Imsi);
            Console.WriteLine("\tS/W Version   : " + srv.DeviceInfo.SwVersion);
            Console.WriteLine("\tBattery Level : " + srv.DeviceInfo.BatteryLevel + "%");
            Console.WriteLine("\tSignal Level  : " + srv.DeviceInfo.SignalLevel + "%");

            // Set-up message...
            COutgoingMessage msg = new COutgoingMessage("+910000000000", "Message from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NETMessage from SMSLib for .NET.");
            // The text is far longer than one SMS, so it has to go out split over several parts. A
            // 7-bit part holds at most 160 characters.
            msg.Encoding = CMessage.MessageEncoding.Enc7Bit;
            msg.StatusReport = false;
            msg.ValidityPeriod = 8;

            srv.SendMessage(msg);
            Console.WriteLine("SendMessage(): message sent in " + msg.GetNoOfParts() + " part(s).");
            srv.Disconnect();
        }

        
    }
}
