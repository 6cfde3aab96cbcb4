using System;
using System.Data;
using System.ServiceProcess;

namespace BulkEmailService
{
    /// <summary>
    /// The Windows service. Once a minute it reads the Task table, and for each task whose time has
    /// come it sends the mail queued for it in MailQueue; then a once task is deleted with its
    /// table, assembly information and embedded images, and an hourly or minutely task is moved on
    /// by its Interval. The times are matched to the minute, as the program's Cls_Schedule_Task does.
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

        #region tasks
        /// <summary>
        /// one cycle: run the tasks that are due now
        /// </summary>
        internal void RunTasks()
        {
            try
            {
                DataTable dt = objDbStroages.gettasks();
                DateTime now = DateTime.Now;
                foreach (DataRow row in dt.Rows)
                {
                    // Columns by position, as Inserttask writes them: SNo, Datetime, Taskname,
                    // Tasktype, Weekday, Dayofmonth, Interval.
                    int sno = Convert.ToInt32(row[0]);
                    DateTime date = Convert.ToDateTime(row[1]);
                    string taskname = row[2].ToString();
                    string tasktype = row[3].ToString().ToLower().Trim();
                    string dayofweek = row[4].ToString();
                    int dayofmonth = Convert.ToInt32(row[5]);
                    int interval = Convert.ToInt32(row[6]);
                    bool sametime = date.Hour == now.Hour && date.Minute == now.Minute;
                    bool due = false;
                    switch (tasktype)
                    {
                        case "daily":
                        case "hourly":
                            due = sametime;
                            break;
                        case "weekly":
                            due = sametime && dayofweek.ToLower() == now.ToString("dddd").ToLower();
                            break;
                        case "monthly":
                            due = sametime && dayofmonth == now.Day;
                            break;
                        case "once":
                            due = sametime && date.Date == now.Date;
                            break;
                        case "minutely":
                            due = date.Minute == now.Minute;
                            break;
                    }
                    if (!due)
                    {
                        continue;
                    }
                    SendQueuedMail(taskname, tasktype == "once");
                    switch (tasktype)
                    {
                        case "once":
                            objDbStroages.deleteOncetask(date, sno);
                            objDbStroages.DropTable(taskname);
                            objDbStroages.Deletetasks("Assemblyinformation", "Taskname", taskname);
                            objDbStroages.DeleteEmbededImage(taskname);
                            break;
                        case "hourly":
                            objDbStroages.updatetheInterval(now.AddHours(interval), sno);
                            break;
                        case "minutely":
                            objDbStroages.updatetheInterval(now.AddMinutes(interval), sno);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.Write(ex);
            }
        }

        /// <summary>
        /// send the mail queued for the task; a sent mail of a once task leaves the queue, the
        /// mail of a repeating task stays queued for its next run, marked as sent (Y)
        /// </summary>
        private void SendQueuedMail(string taskname, bool once)
        {
            DataTable dt = objDbStroages.getallparametervalues();
            foreach (DataRow row in dt.Rows)
            {
                if (string.Compare(row["TaskName"].ToString(), taskname, true) != 0)
                {
                    continue;
                }
                int id = Convert.ToInt32(row["ID"]);
                string toaddress = row["ToAddress"].ToString();
                bool ssl = row["SSL"].ToString().Trim().ToLower() == "true";
                bool sent = objDbStroages.sendingmail(row["UserName"].ToString(), row["Password"].ToString(), row["FromName"].ToString(), row["ReplyToAddress"].ToString(), toaddress, row["ServerName"].ToString(), Convert.ToInt32(row["PortNo"]), row["Subject"].ToString(), row["Html"].ToString(), row["Body"].ToString(), ssl, row["Attachments"].ToString(), taskname);
                if (sent && once)
                {
                    objDbStroages.deletemsgdetails(id, toaddress);
                }
                else if (sent)
                {
                    objDbStroages.updatemsgdetails(id);
                }
            }
        }
        #endregion
    }
}
