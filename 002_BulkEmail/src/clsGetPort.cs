using System;
using System.IO.Ports;

namespace BulkEmail
{
    class clsGetPort
    {
        public string GetCurrentPort()
        {
            // The name last in the array is chosen; "" when there is no port.
            String[] ports = SerialPort.GetPortNames();
            if (ports.Length == 0)
            {
                return "";
            }
            int ArrSize = ports.Length - 1;
            return ports[ArrSize];
        }
    }
}
