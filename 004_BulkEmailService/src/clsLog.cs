using System;
using System.IO;

namespace BulkEmailService
{
    /// <summary>
    /// Appends timestamped entries (an error or a plain message) to the service's log file.
    /// </summary>
    public class clsLog
    {
        private static object objSync = new object();
        private string strLogFile;
        private long lngMaxSize;

        /// <summary>
        /// lngMaxSize above 0 starts the file anew once it has grown past that many bytes; 0 keeps it growing.
        /// </summary>
        public clsLog(string strLogFile, long lngMaxSize)
        {
            this.strLogFile = strLogFile;
            this.lngMaxSize = lngMaxSize;
        }

        public void Write(Exception ex)
        {
            Write(ex.GetType().Name + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
        }

        public void Write(string strMessage)
        {
            try
            {
                lock (objSync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strLogFile));
                    if (lngMaxSize > 0 && File.Exists(strLogFile) && new FileInfo(strLogFile).Length > lngMaxSize)
                    {
                        File.Delete(strLogFile);
                    }
                    File.AppendAllText(strLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + strMessage + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // A log that cannot be written must not stop the service.
            }
        }
    }
}
