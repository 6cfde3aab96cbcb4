/*
 * Picks a serial port name by taking the last entry from SerialPort.GetPortNames. When the name's
 * final character is not a digit, that character is cut off.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace BulkEmail
{
    class clsPortAvailable
    {
        /// <summary>
        /// Matches any single digit. It is applied only to a one-character string.
        /// </summary>
        private const string ALL_NUMERIC_PATTERN = "[0-9]";
        private static readonly Regex All_Numeric_Regex = new Regex(ALL_NUMERIC_PATTERN);

        /// <summary>
        /// Takes the last name GetPortNames returns; "" when there is no port.
        /// </summary>
        public string GetAvailablePort()
        {
            string[] PortNames = System.IO.Ports.SerialPort.GetPortNames();
            if (PortNames.Length == 0)
            {
                return "";
            }
            int index = PortNames.Length - 1;
            string port = PortNames[index].ToString();
            int length = port.Length;
            // The check covers only the final character. "COM12" is returned whole and "COM4a"
            // becomes "COM4".
            string P1 = port.Substring(length - 1, 1);
            bool isNUmerical = AllNumeric(P1);
            if (!isNUmerical)
            {
                port = port.Substring(0, length - 1);
            }
            return port;
        }
        private static bool AllNumeric(string inputString)
        {
            if (All_Numeric_Regex.IsMatch(inputString))
            {
                return true;
            }
            return false;
        }
    } 
}
