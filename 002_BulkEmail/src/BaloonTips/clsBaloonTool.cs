using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using BulkEmail;

namespace BaloonTips
{
    /// <summary>
    /// Shows the program's notices (new mail and the like) as balloon tips of its tray icon. The
    /// program hosts it on tcp://127.0.0.1:63999/clsBaloonTool, where GlobalClass.ui reaches it
    /// from the background classes; the balloon is shown on the thread of the MDI main window.
    /// </summary>
    public class clsBaloonTool : MarshalByRefObject
    {
        internal static NotifyIcon notifyIcon;
        private static clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

        #region Host

        /// <summary>
        /// Registers the TCP channel and the well-known type; a second copy of the program finds the
        /// port taken, which is only logged. The channel has its own name, so a client channel that
        /// remoting registered by itself for an earlier proxy (GlobalClass.ui) does not clash with it.
        /// </summary>
        public static void Host()
        {
            try
            {
                Hashtable props = new Hashtable();
                props["port"] = 63999;
                props["bindTo"] = "127.0.0.1";
                props["name"] = "clsBaloonTool";
                ChannelServices.RegisterChannel(new TcpChannel(props, null, null), false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(clsBaloonTool), "clsBaloonTool", WellKnownObjectMode.Singleton);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// The singleton lives as long as the program.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// icon is a ToolTipIcon value: 0 none, 1 information, 2 warning, 3 error.
        /// </summary>
        public void Messageboxs(string title, string text, int icon)
        {
            Form frmMdi = FormStack.MdiForm;
            if (frmMdi != null && frmMdi.IsHandleCreated)
                frmMdi.BeginInvoke(new MethodInvoker(delegate { ShowBalloon(title, text, icon); }));
            else
                ShowBalloon(title, text, icon);
        }

        private static void ShowBalloon(string title, string text, int icon)
        {
            try
            {
                if (notifyIcon == null)
                {
                    notifyIcon = new NotifyIcon();
                    notifyIcon.Icon = System.Drawing.SystemIcons.Information;
                    notifyIcon.Text = clssoftwarename.softwarename;
                }
                notifyIcon.BalloonTipTitle = title;
                notifyIcon.BalloonTipText = text;
                notifyIcon.BalloonTipIcon = (ToolTipIcon)icon;
                notifyIcon.Visible = true;
                notifyIcon.ShowBalloonTip(5000);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        #endregion
    }
}
