/*
 * Prevents a second running copy and shuts the application down. CheckProductName exits when more
 * than one process has the product name, and it stores that name. KillproductName kills every
 * process with the stored name, plus any BulkEmail.vshost process, before exiting.
 * CheckProductName must run first, or no process matches the stored name.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace BulkEmail
{
    class ClsTaskmanager
    {
        string productname;
        public void KillproductName()
        {
            
            Process[] p = Process.GetProcesses();
            foreach (Process pname in p)
            {
                if (pname.ProcessName == productname)
                {
                    pname.Kill();
                }
                else if (pname.ProcessName == "BulkEmail.vshost")
                {
                    pname.Kill();
                }
            }
            Application.Exit();
        }
        public void CheckProductName()
        {
            Process[] process = Process.GetProcessesByName(Application.ProductName);
            if (process.Length > 1)
            {
                MessageBox.Show("There is already another instance of the application running");
                Application.Exit();
            }
            productname = Application.ProductName;
        }
    }
}
