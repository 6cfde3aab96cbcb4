/*
 * Holds state shared between forms as static fields: one instance of each import and export form,
 * the target controls and values passed between screens, and a remoting proxy. Static initializers
 * run once, before the class is first used, so every caller sees the same form objects.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ImporterAndExporter;
using System.Timers;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using BaloonTips;

namespace ImporterAndExporter
{
    static class GlobalClass
    {
        public static int Count = 0;
        public static ImageList imgList;
        public static frmAccessFileSelection frmAccess = new frmAccessFileSelection();
        public static TextFileImporter frmTextImport = new TextFileImporter();
        public static FileSelection frmSelection = new FileSelection();
        public static frmExportWizard frmExportAccess = new frmExportWizard();
        public static string FilePath = "";
        public static Control TargetControl = new Control();
        public static Control TargetControl1 = new Control();
        public static string SheetName = "";
        public static string UserName = "";
        public static string TempPendingEmail = "";
        public static string TempPendingMobile = "";
        public static string Query="";
        public static string portName = "";
        public static DataTable dt;
        public static DateTime Logindate;
        public static bool IsUnsubscribe = false;
        public static TcpChannel tcpclient = new TcpChannel();
       /// <summary>
       /// Proxy for the clsBaloonTool object published over .NET Remoting on the local machine at
       /// port 63999. Calls on it go to that listener.
       /// </summary>
       public   static clsBaloonTool ui = (clsBaloonTool)Activator.GetObject(typeof(clsBaloonTool), "tcp://127.0.0.1:63999/clsBaloonTool");

    }
}
