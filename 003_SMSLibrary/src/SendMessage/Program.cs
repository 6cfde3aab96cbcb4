using System;
using System.Text;
using SMS_Library;

namespace SendMessage
{
    class SendMessage
    {



        /// <summary>
        /// Console example that opens a device and prints its details, builds a long outgoing
        /// message, then disconnects.
        /// </summary>
        static void Main(string[] args)
        {

            // The port name, speed and manufacturer must match the connected device.
            CService srv = new CService("COM5",57600,"Nokia","");
            Console.WriteLine("SendMessage(): Send a message.");
            Console.WriteLine("  Using SMSLib API for .NET v1.0.3");
            Console.WriteLine();
            srv.SimPin = "0000";
            srv.SmscNumber = "";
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

            // The message is built but not sent before the disconnect.
            srv.Disconnect();
        }

        
    }
}
