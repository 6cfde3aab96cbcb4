/*
 * Builds machine identification strings from WMI hardware properties. GetSystemInfo appends the
 * processor ID and three board properties and keeps only letters and the digits 1 to 9. It
 * recurses, appending the same values again, until at least 28 characters remain, then returns the
 * first 28 in upper case plus a four-digit status code. The two Old variants follow the same loop
 * with other properties and 32 characters. EncryptMe reorders characters in groups of four.
 */
using System;
using System.Management;

namespace BulkEmail
{
    static class SystemInfo
    {
        /// <summary>
        /// Status per queried property, in query order: "2" for non-blank text, "1" for blank, "0"
        /// for null; each recursion overwrites all four.
        /// </summary>
        static string[] SysResult = new string[4];
        public static string GetSystemInfo(string SoftwareName)
        {
            string Processor;
            string BaseBoard;
            string BaseBoard_Product;
            string BaseBoard_Version;
            Processor = RunQuery("Processor", "ProcessorId");
            if (Processor != null)
            {
                if (Processor.Trim().Length > 0)
                {
                    SoftwareName += Processor;
                    SysResult[0] = "2";
                }
                else
                    SysResult[0] = "1";
            }
            else
                SysResult[0] = "0";
            BaseBoard = RunQuery("BaseBoard", "SerialNumber");
            if (BaseBoard != null)
            {
                if (BaseBoard.Trim().Length > 0)
                {
                    SoftwareName += BaseBoard;
                    SysResult[1] = "2";
                }
                else
                    SysResult[1] = "1";
            }
            else
                SysResult[1] = "0";

            BaseBoard_Product = RunQuery("BaseBoard", "Product");
            if (BaseBoard_Product != null)
            {
                if (BaseBoard_Product.Trim().Length > 0)
                {
                    SoftwareName += BaseBoard_Product;
                    SysResult[2] = "2";
                }
                else
                    SysResult[2] = "1";
            }
            else
                SysResult[2] = "0";

            BaseBoard_Version = RunQuery("BaseBoard", "Version");
            if (BaseBoard_Version != null)
            {
                if (BaseBoard_Version.Trim().Length > 0)
                {
                    SoftwareName += BaseBoard_Version;
                    SysResult[3] = "2";
                }
                else
                    SysResult[3] = "1";
            }
            else
                SysResult[3] = "0";


            SoftwareName = RemoveUseLess(SoftwareName);
            // The recursion stops only once the accumulated text reaches 28 characters. Example:
            // 20 cleaned characters trigger another round that appends the same properties to
            // those 20.
            if (SoftwareName.Length < 28)
                return GetSystemInfo(SoftwareName);
            else
                return (SoftwareName.Substring(0, 28)).ToUpper() + SysResult[0] + SysResult[1] + SysResult[2] + SysResult[3];
        }

        public static string GetSystemInfoOld2(string SoftwareName)
        {
            SoftwareName += RunQuery("Processor", "ProcessorId");
            SoftwareName += RunQuery("BaseBoard", "Product");
            string Manu = RunQuery("BaseBoard", "Manufacturer");
            if (Manu.Length >= 3)
                SoftwareName += Manu.Substring(0, 3);
            else
                SoftwareName += Manu;
            SoftwareName = RemoveUseLess(SoftwareName);
            if (SoftwareName.Length < 32)
                return GetSystemInfoOld2(SoftwareName);
            else
                return (SoftwareName.Substring(0, 32)).ToUpper();
        }

        public static string GetSystemInfoOld(string SoftwareName)
        {
            SoftwareName += RunQuery("Processor", "ProcessorId");
            SoftwareName += RunQuery("BaseBoard", "Product");
            string Manu = RunQuery("BaseBoard", "Manufacturer");
            if (Manu.Length >= 3)
                SoftwareName += Manu.Substring(0, 3);
            else
                SoftwareName += Manu;
            SoftwareName += RunQuery("DiskDrive", "Signature");
            SoftwareName += RunQuery("VideoController", "Caption");
            SoftwareName += RunQuery("BIOS", "Version");
            SoftwareName += RunQuery("OperatingSystem", "SerialNumber");
            SoftwareName = RemoveUseLess(SoftwareName);
            if (SoftwareName.Length < 32)
                return GetSystemInfoOld(SoftwareName);
            else
                return (SoftwareName.Substring(0, 32)).ToUpper();
        }

        /// <summary>
        /// Walks backwards so each removal shifts only characters already checked. Zero is removed
        /// as well, because the digit range starts at 1. Example: "BFEB-0F00" becomes "BFEBF"; the
        /// original case is kept.
        /// </summary>
        private static string RemoveUseLess(string st)
        {
            char chr;
            for (int i = st.Length - 1; i >= 0; i--)
            {
                chr = Char.ToUpper(st[i]);
                if ((!(chr >= 'A' && chr <= 'Z')) && (!(chr >= '1' && chr <= '9')))
                {
                    st = st.Remove(i, 1);
                }
            }
            return st;
        }

        /// <summary>
        /// Returns the property of the first instance found; an empty string comes back when there
        /// is no instance or when reading or converting the property throws.
        /// </summary>
        private static string RunQuery(string TableName, string MethodName)
        {
            ManagementObjectSearcher myProcessorObject = new ManagementObjectSearcher("Select * from Win32_" + TableName);
            foreach (ManagementObject obj in myProcessorObject.Get())
            {
                try
                {
                    return obj[MethodName].ToString();
                }
                catch { return ""; }
            }
            return "";
        }

        /// <summary>
        /// Each full group of four characters is written as 2nd, 4th, 3rd, 1st, and trailing 1 to 3
        /// characters are dropped. Example: "ABCDEFGH" becomes "BDCAFHGE".
        /// </summary>
        public static string EncryptMe(string s)
        {
            string encryptedstring = "";

            for (Int32 i = 0, j = 1, k = 2, l = 3; l < s.Length; i += 4, j += 4, k += 4, l += 4)
            {
                if (encryptedstring.Length == s.Length)
                    return encryptedstring;
                encryptedstring += s[j] + s[l].ToString() + s[k].ToString() + s[i].ToString();
            }
            return encryptedstring;
        }
    }
}
