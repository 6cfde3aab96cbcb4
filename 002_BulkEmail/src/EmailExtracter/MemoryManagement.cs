/*
 * Forces a full garbage collection and waits for finalizers. On NT-family Windows it then asks the
 * OS to trim the process working set, passing -1 for both limits to SetProcessWorkingSetSize.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace BulkEmail.EmailExtracter
{
    public class MemoryManagement
    {
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize
        (IntPtr proc, int min, int max);
        public void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                Process.LeaveDebugMode();
            }
        }
    }
}
