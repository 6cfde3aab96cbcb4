using System;
using System.IO;

namespace BulkEmail
{
    /// <summary>
    /// The registration log: errors of the licence classes with the software, module and hardware details.
    /// </summary>
    public class clskeylog
    {
        private clsLog objLog;

        public clskeylog(string strLogFile, long lngMaxSize)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strLogFile));
            }
            catch (Exception)
            {
                // The entries are then lost, as clsLog loses what it cannot write.
            }
            objLog = new clsLog(strLogFile, lngMaxSize);
        }

        public void Write(Exception ex, string strSoftware, string strModule, string strHardwareInfo)
        {
            objLog.Write(strSoftware + "\t" + strModule + "\t" + ex.Message + "\t" + strHardwareInfo);
        }
    }
}
