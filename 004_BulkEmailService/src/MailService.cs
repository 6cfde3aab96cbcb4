using System;
using System.Data;
using System.ServiceProcess;

namespace BulkEmailService
{
    /// <summary>
    /// The Windows service. Once a minute it sends the mail the program's scheduler has queued in
    /// MailQueue (with the task's embedded images), writes a report row for each, and removes what
    /// was sent; a mail that failed stays queued for the next minute.
    /// </summary>
    public class MailService : ServiceBase
    {
        #region fields
        private System.Timers.Timer _tmrManager;
        private ClsDbStroages objDbStroages = new ClsDbStroages();
        private clsLog objLog = new clsLog(AppDomain.CurrentDomain.BaseDirectory + @"Log\Log.txt", 0);
        private object objSync = new object();
        #endregion

        public MailService()
        {
            this.ServiceName = "BulkEmailService";
            _tmrManager = new System.Timers.Timer();
            _tmrManager.Interval = 60000;
            _tmrManager.AutoReset = true;
            _tmrManager.Elapsed += new System.Timers.ElapsedEventHandler(_tmrManager_Elapsed);
        }

        #region service
        protected override void OnStart(string[] args)
        {
            _tmrManager.Start();
        }

        protected override void OnStop()
        {
            _tmrManager.Stop();
        }

        void _tmrManager_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // ClsDbStroages handles one call at a time: a cycle that outlasts the minute is waited for.
            lock (objSync)
            {
                RunTasks();
            }
        }
        #endregion

        #region queue
        /// <summary>
        /// one cycle: send the queued mail that has not been sent
        /// </summary>
        internal void RunTasks()
        {
            try
            {
                DataTable dt = objDbStroages.getallparametervalues();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Status"].ToString() == "Y")
                    {
                        continue;
                    }
                    int id = Convert.ToInt32(row["ID"]);
                    string toaddress = row["ToAddress"].ToString();
                    bool ssl = row["SSL"].ToString().Trim().ToLower() == "true";
                    if (objDbStroages.sendingmail(row["UserName"].ToString(), row["Password"].ToString(), row["FromName"].ToString(), row["ReplyToAddress"].ToString(), toaddress, row["ServerName"].ToString(), Convert.ToInt32(row["PortNo"]), row["Subject"].ToString(), row["Html"].ToString(), row["Body"].ToString(), ssl, row["Attachments"].ToString(), row["TaskName"].ToString()))
                    {
                        objDbStroages.deletemsgdetails(id, toaddress);
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.Write(ex);
            }
        }
        #endregion
    }
}
