/*
 * Collects storage-volume details by running check.exe from the application folder through a
 * hidden command shell, with its output redirected into tmp.hdt. GetRemovableHardwareDetails
 * drives the shell and polls CheckProcessStatus, which also sets the tmp.hdt path. When the shell
 * prints the startup path, the shell is killed, and ReadFile loads the file's lowercased text into
 * strContent and deletes the file. findString pulls the "=" values out of that text.
 * GetAllUsbSerials refreshes the text first. GetDriveLetters and GetConnectedUsbDevices parse
 * whatever text an earlier refresh left, so they need one to have run. The background-worker
 * members run the same refresh off the calling thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Data.OleDb;
using BulkEmail;

namespace BulkEmail
{
    public class clsUsbSerial
    {

        private BackgroundWorker bgwCheckExe = new BackgroundWorker();

        private clskeylog objlog = new clskeylog(AppDomain.CurrentDomain.BaseDirectory+"Registrationlogfile\\log.txt",0);
        private string strTextFilePath;
        private string strContent;
        private Process processUsb = new Process();
        private List<string> strResultList=new List<string>();

        public clsUsbSerial()
        {
            
            bgwCheckExe.DoWork += new DoWorkEventHandler(bgwCheckExe_DoWork);
            bgwCheckExe.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCheckExe_RunWorkerCompleted);
        }

        //Background Worker Complete Event
        void bgwCheckExe_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the background refresh and removes tmp.hdt. File.Delete raises no error
            // if ReadFile has already removed the file.
            File.Delete(strTextFilePath);
        }

        //Background Worker DoWork Event
        void bgwCheckExe_DoWork(object sender, DoWorkEventArgs e)
        {
            this.GetRemovableHardwareDetails();

            bgwCheckExe.WorkerSupportsCancellation = true;
            bgwCheckExe.Dispose();
        }


        //Get all hardware details Asynchronously
        private void GetHardwareDetailsAsync()
        {
            // A new worker with both handlers is built for each run, so the refresh starts on a
            // fresh object.
            bgwCheckExe.Dispose();
            bgwCheckExe = new BackgroundWorker();
            bgwCheckExe.DoWork += new DoWorkEventHandler(bgwCheckExe_DoWork);
            bgwCheckExe.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCheckExe_RunWorkerCompleted);
            bgwCheckExe.RunWorkerAsync();
        }


        /// <summary>
        /// To Retrieve information about all mounted (Usb, MMC, SD Card, Compact Flash, etc.) storage volumes
        /// </summary>
        private void GetRemovableHardwareDetails()
        {
            string strProcessPath;

            try
            {


                System.Diagnostics.ProcessStartInfo sinf = new System.Diagnostics.ProcessStartInfo();
                sinf.FileName = "cmd";
                sinf.CreateNoWindow = true;
                sinf.RedirectStandardOutput = true;
                sinf.RedirectStandardInput = true;
                sinf.UseShellExecute = false;
                sinf.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;


                processUsb.StartInfo = sinf;





                processUsb.Start();



                // Gives the shell time to start before commands are written to its input.
                System.Threading.Thread.Sleep(500);



                strProcessPath = System.Windows.Forms.Application.StartupPath;
                // The path is quoted so a startup folder with spaces still works. The redirect
                // then writes tmp.hdt into that folder, which is the same path CheckProcessStatus
                // builds.
                processUsb.StandardInput.WriteLine("CD " + '\"' + strProcessPath + '\"');
                processUsb.StandardInput.WriteLine(Environment.NewLine);
                processUsb.StandardInput.WriteLine("\n");
                processUsb.StandardInput.WriteLine("check.exe >tmp.hdt");
                System.Threading.Thread.Sleep(1000);
                // Each ReadLine blocks until the shell writes a line. The loop ends once
                // CheckProcessStatus sees the shell has exited, which happens after the Kill
                // below.
                while (CheckProcessStatus() == false)
                {


                    processUsb.StandardInput.WriteLine("\n");
                    processUsb.StandardInput.WriteLine(Environment.NewLine);
                    Console.WriteLine(processUsb.StandardOutput.ReadLine());
                    System.Threading.Thread.Sleep(100);
                    processUsb.StandardInput.WriteLine("\n");
                    processUsb.StandardInput.WriteLine(Environment.NewLine);
                    if (processUsb.StandardOutput.ReadLine() != null)
                    {
                        // A line containing the startup path, the shell's current folder after the
                        // CD, is taken as the signal to stop the shell and read the output file.
                        if (processUsb.StandardOutput.ReadLine().ToLower().Contains(System.Windows.Forms.Application.StartupPath.ToLower()))
                        {
                            processUsb.Kill();
                            System.Threading.Thread.Sleep(1000);
                            if (File.Exists(strTextFilePath))
                            {
                                this.ReadFile();

                                System.Windows.Forms.Application.DoEvents();
                            }

                        }
                    }
                }
               

            }
            catch(Exception ex)
            {
                // Errors are logged and swallowed, so strContent keeps whatever an earlier read
                // stored, or null.
                objlog.Write(ex, "Email All Telnevex", "GetRemovableHardwareDetails", "");
            }

        }

        private  void ReadFile()
        {
            // Locking on this instance keeps two ReadFile calls on the same object from reading
            // and deleting the file at once.
            lock (this)
            {
                int intCount = 0;
                while (true)
                {

                    try
                    {
                        System.Windows.Forms.Application.DoEvents();
                        strContent = File.ReadAllText(strTextFilePath).ToLower();

                        break;

                    }
                    catch (Exception ex)
                    {
                        // Retries only while the error text reports the file as in use by another
                        // process. Any other error stops the loop and leaves strContent unchanged,
                        // and the file is still deleted after the pause.
                        if (ex.Message.Contains("because it is being used by another process"))
                        {

                            continue;


                        }

                        break;


                    }
                }
                System.Threading.Thread.Sleep(1000);
                File.Delete(strTextFilePath);
            }
        }






        private bool CheckProcessStatus()
        {
            try
            {
                // A newline is sent to the shell on every poll. If that write fails, the error is
                // logged and false is returned, so the calling loop keeps polling.
                processUsb.StandardInput.Write(Environment.NewLine);
                strTextFilePath = System.Windows.Forms.Application.StartupPath +"\\tmp.hdt";
                if (processUsb.HasExited == true)
                {

                    return true;
                }
                else
                {

                    return false;
                }
            }
            catch(Exception ex)
            {
                objlog.Write(ex, "Email All TELNEVEX", "CHECKPROCESSSTATUS()", "");
                return false;
            }
        }

        /// <summary>
        /// To find a string between other strings
        /// </summary>
        public List<string> findString(string strContent, string strStartWord, string strLastWord)
        {
            // Example: content "mountpoint        = e:\r\nusb serial = abc\r\n" with last word
            // "usb serial" takes "usb serial = abc" up to the carriage return and adds " abc", the
            // part after "=" with its leading space. No further start word follows, so the loop
            // ends.
            int intLastword = 0;
            // The same list object is cleared and returned on every call, so a list returned
            // earlier changes when findString runs again.
            strResultList.Clear();
            do
            {
                strContent = strContent.ToLower();
                // A start word that is missing makes IndexOf return -1, and the next IndexOf then
                // throws. A match with no carriage return after it, or no "=", also throws. Start
                // words must be lowercase to match the lowercased text.
                int intStartposition = strContent.IndexOf(strStartWord);

                intLastword = strContent.IndexOf(strLastWord, intStartposition);

                string resultString = strContent.Substring(intLastword);
                int intLastEndIndex = resultString.IndexOf(Convert.ToChar(13));

                string strResulttmp = resultString.Substring(0, intLastEndIndex);
                string[] strResultArray = strResulttmp.Split("=".ToCharArray());

                strResultList.Add(strResultArray[1]);

                strContent = resultString;
                int intSecondStartPoint = strContent.LastIndexOf(strStartWord);
                // The loop continues only while another start word appears at index 2 or later in
                // the remaining text.
                if (intSecondStartPoint < 2)
                {
                    break;
                }
            }
            while (true);
            return strResultList;
        }


        /// <summary>
        /// To Get all attached Drive Letters;
        /// </summary>
        public List<string> GetDriveLetters()
        {

            // With a space as the last word, the search stops at the space inside the start word
            // itself. So "mountpoint        = e:" yields " e:".
            return findString(strContent, "mountpoint        =", " ");
        }
        /// <summary>
        /// To Get all attached USB Devices Serial
        /// </summary>
        public List<string> GetAllUsbSerials()
        {
            
            GetRemovableHardwareDetails();
            try
            {
                
                return findString(strContent, "mountpoint        =", "usb serial");
            }
            catch (Exception ex)
            {
              
                // On a parse failure this starts the message program and asks the application to
                // exit. Exit does not stop this method, so the new exception is still thrown,
                // carrying the original message and inner exception.
                showmessageprocess();
                Application.Exit();
                throw new Exception(ex.Message,ex.InnerException);
            }

        }
        /// <summary>
        /// To Get all attached USB Devices Serial
        /// </summary>
        public List<string> GetAllUsbSerials(string strbaloon)
        {

            // Same refresh and parse as the parameterless overload, but a failure is only
            // rethrown, with no message program and no exit.
            GetRemovableHardwareDetails();
            try
            {

                return findString(strContent, "mountpoint        =", "usb serial");
            }
            catch (Exception ex)
            {
               
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        /// To Get All Connected USB Devices
        /// </summary>
        public List<string> GetConnectedUsbDevices()
        {
            
            return findString(strContent, "mountpoint        =", " ");

        }

        /// <summary>
        /// To Start the message display process
        /// </summary>
        public void showmessageprocess()
        {
            try
            {
                Process processshowmsg = new Process();

                ProcessStartInfo sinf = new ProcessStartInfo();

                // The message program is looked up in the application's base folder. A failure to
                // start it is logged, not thrown.
                sinf.FileName = AppDomain.CurrentDomain.BaseDirectory + "showmessage.exe";
              
                processshowmsg.StartInfo = sinf;
                processshowmsg.Start();
            }
            catch(Exception ex)
            {

                objlog.Write(ex, "advemailall", "Show message process", "");
            }

        }


    }
}
