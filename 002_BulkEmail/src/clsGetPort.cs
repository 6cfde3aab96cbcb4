using System;
using System.IO.Ports;

namespace BulkEmail
{
    class clsGetPort
    {
        public string GetCurrentPort()
        {
            // The name last in the array is chosen; no ports throws IndexOutOfRangeException.
            String[] ports = SerialPort.GetPortNames();
            int ArrSize = ports.Length - 1;
            String SPort = ports[ArrSize].ToString();
            return SPort;
        }
    }
}
