/*
 * Checks a USB key against the software name at regular intervals and shuts the application down
 * when the check fails. timerstart runs a background worker whose only job is to hook the Elapsed
 * handler and start the timer. From then on the timer raises Elapsed on thread-pool threads. Each
 * raise verifies the key, logs any exception and asks the user to insert the device.
 */
using System;
using System.Linq;
using System.Timers;
using System.Management;
using System.Windows.Forms;
using System.ComponentModel;

namespace BulkEmail
{
    class Clstimer
    {
        private BackgroundWorker bgwtimer = new BackgroundWorker();
        private clskeylog objlog = new clskeylog(AppDomain.CurrentDomain.BaseDirectory + "Registrationlogfile\\log.txt", 0);
        private System.Timers.Timer objtimer = new System.Timers.Timer();
        private xmlstorage objxmlstore = new xmlstorage();
        private clsUsbSerial serial = new clsUsbSerial();
        private clsUsbId objusbid = new clsUsbId(clssoftwarename.softwarename);

        public Clstimer()
        {
            bgwtimer.DoWork += new DoWorkEventHandler(bgwtimer_DoWork);
            // 50000 ms, so a check about every 50 seconds. It repeats because AutoReset keeps its
            // default of true.
            objtimer.Interval = 50000;
        }

        private void bgwtimer_DoWork(object sender, DoWorkEventArgs e)
        {
            objtimer.Elapsed += new ElapsedEventHandler(objtimer_Elapsed);
            bgwtimer.WorkerSupportsCancellation = true;
            objtimer.Start();
        }

        void objtimer_Elapsed(object sender, ElapsedEventArgs e)
        {   try{
                    System.Threading.Thread.Sleep(800);
                    bool id = objusbid.CompareAndVerifyKey(clssoftwarename.softwarename);
                    if(id==false)
                        {
                            serial.showmessageprocess();
                            Application.Exit();
                        }
                     }
                             catch (Exception t)
                                {
                                     objlog.Write(t, clssoftwarename.softwarename, "Timer Elapsed", "");
             
                                     // An exception whose message mentions startindex is handled
                                     // like a failed key check and also exits. The insert-device
                                     // prompt is shown after every caught exception.
                                     if (t.Message.ToLower().Contains("startindex"))
                                         {
                                             serial.showmessageprocess();
                                             Application.Exit();
                                         }
                                    MessageBox.Show("Please insert usb device" + t.Message);
                                }


        }


        public void timerstart()
        {
            // Throws InvalidOperationException if called while the worker is still busy.
            bgwtimer.RunWorkerAsync();
        }
    }
}
