using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The tests share one database, one mailbox and one modem: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BulkEmail.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: log in behind the licence gate, open a menu
    /// item of the MDI main window, find a control by name, press a button closing the message
    /// boxes it shows. The stand-in servers' folders come from the environment as .ci/run sets it.
    /// </summary>
    static class FormDriver
    {
        public static readonly string ModemDir = Environment.GetEnvironmentVariable("GSM_MODEM_DIR") ?? "/tmp/gsm-modem/";
        public static readonly string MailDir = Environment.GetEnvironmentVariable("MAIL_STUB_DIR") ?? "/tmp/bulkemail-mail";

        /// <summary>Where the modem stand-in's sent.txt ends now.</summary>
        public static long SentEnd()
        {
            return File.Exists(ModemDir + "sent.txt") ? new FileInfo(ModemDir + "sent.txt").Length : 0;
        }

        /// <summary>The modem stand-in's sent.txt lines from that offset on, split into their fields.</summary>
        public static string[][] Sent(long start)
        {
            using (FileStream fs = new FileStream(ModemDir + "sent.txt", FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Seek(start, SeekOrigin.Begin);
                return new StreamReader(fs).ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).ToArray();
            }
        }

        /// <summary>Runs the message loop until done() holds or the time is up; returns done().</summary>
        public static bool WaitFor(Func<bool> done, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return done();
        }

        public static T Ctl<T>(Control frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        /// <summary>Logs in through a new frmLogin; returns the MDI main window, or null when refused.</summary>
        public static frmMain LogIn(string user, string pwd)
        {
            clsGlobalFields.loginRole = 0;
            FormStack.MdiForm = null;
            frmLogin frm = new frmLogin();
            frm.Show();
            Ctl<TextBox>(frm, "txtUserName").Text = user;
            Ctl<TextBox>(frm, "txtPassword").Text = pwd;
            Click(Ctl<Button>(frm, "btnLogin"));
            frm.Dispose();
            return (frmMain)FormStack.MdiForm;
        }

        /// <summary>
        /// Presses the button; each message box it shows is closed and its text kept, or, given an
        /// answer, answered with the button of that text (so is a common dialog such as a colour's).
        /// </summary>
        public static string Click(Button btn, string answer = null)
        {
            return Press(btn.PerformClick, answer);
        }

        public static string Click(ToolStripItem item, string answer = null)
        {
            return Press(item.PerformClick, answer);
        }

        static string Press(Action press, string answer)
        {
            string shown = "";
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm" || (answer != null && f.GetType().Name == "DialogForm"))
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                            shown += f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) + "\n";
                        Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                        if (button != null) button.PerformClick(); else f.Close();
                        break;
                    }
            };
            t.Start();
            press();
            t.Dispose();
            return shown;
        }

        /// <summary>The menu item of that name anywhere in the main window's menu.</summary>
        public static ToolStripMenuItem Menu(frmMain mdi, string name)
        {
            return Find(mdi.MainMenuStrip.Items, name);
        }

        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu == null) continue;
                if (menu.Name == name) return menu;
                ToolStripMenuItem found = Find(menu.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Clicks the menu item and returns the form it opened in the main window.</summary>
        public static T Open<T>(frmMain mdi, string name) where T : Form
        {
            Menu(mdi, name).PerformClick();
            foreach (Form f in mdi.MdiChildren)
                if (f is T) return (T)f;
            return null;
        }
    }
}
