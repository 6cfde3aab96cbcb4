/*
 * Runs the program through the Visual Basic application framework as a single instance. When
 * another launch happens, the framework raises StartupNextInstance in this process, which
 * maximizes FormStack.MdiForm. Before the main form is built, other processes named "Email All XP"
 * are ended. The main form is a frmRegistrationForm given a new frmLogin, and the program exits
 * when it closes.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;


namespace BulkEmail
{
    class MySingleInstanceApplication : WindowsFormsApplicationBase
    {

        public MySingleInstanceApplication()
            : base()
        {

            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
            this.StartupNextInstance += new StartupNextInstanceEventHandler(this.SIApp_StartupNextInstance);

        }

        protected override void OnCreateMainForm()
        {
            
            System.Diagnostics.Process[] _OtherProcess = System.Diagnostics.Process.GetProcessesByName("Email All XP");
            foreach (System.Diagnostics.Process _p in _OtherProcess)
            {
                // The current process is skipped so it does not end itself.
                if (_p.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
                {
                   
                        _p.Kill();
                    
                    
                }
            }


            this.MainForm = new frmRegistrationForm(new frmLogin());
        }


        protected void SIApp_StartupNextInstance(object sender, StartupNextInstanceEventArgs eventArgs)
        {
            FormStack.MdiForm.WindowState = FormWindowState.Maximized;
        }


    }
}
