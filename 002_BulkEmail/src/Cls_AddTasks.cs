/*
 * Registers scheduled tasks and dispatches them once a minute. AddTask creates a per-task table
 * through ClsAccounts, stores the entries, and records the task's schedule and assembly details
 * through Cls_DbStroages. Calls with a count other than 1 only append entries to an existing task.
 * Once Start is called, a System.Timers.Timer fires every 60 seconds, rereads all tasks and hands
 * each one to the Cls_Schedule_Task method matching its type. createdatabase should run first so
 * both storage objects point at the same database file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace BulkEmail
{
    class Cls_AddTasks
    {
        #region fields
        private System.Timers.Timer _tmrManager;
        Cls_Schedule_Task objScheduleTask=new Cls_Schedule_Task();
        Cls_DbStroages objservice = new Cls_DbStroages();
        DataTable dt = new DataTable();
        ClsAccounts acc = new ClsAccounts();
        string taskname;
       string tasktype;
       string dayofweek;
        string DateForConversion;
        int dayofmonth;
        int interval;
        int Sno;
        public static string databasename;
        bool temp = false;
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0L);
        #endregion
        /// <summary>
        /// AutoReset keeps the 60000 ms timer firing until Stop is called. Elapsed runs on a
        /// thread-pool thread, not the UI thread.
        /// </summary>
        public Cls_AddTasks()
        {
            _tmrManager = new System.Timers.Timer();
            _tmrManager.Interval = 60000;
            _tmrManager.AutoReset = true;
            _tmrManager.Elapsed += new System.Timers.ElapsedEventHandler(_tmrManager_Elapsed);
        }
        #region createDataBase
        /// <summary>
        /// Rebuilds both storage objects on SmsAll6.0.mdb in the database folder under the
        /// application directory. A failure is logged by message only.
        /// </summary>
        public void createdatabase(string Databasename)
        {
            try
            {
                Databasename = (AppDomain.CurrentDomain.BaseDirectory + @"\database\" + "SmsAll6.0.mdb");
                    objservice = new Cls_DbStroages(Databasename);
                    objScheduleTask = new Cls_Schedule_Task(Databasename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex.Message);
            }
        }
        #endregion

        #region 
        /// <summary>
        /// count == 1 marks the first call for a task. That call must create the task's table, then
        /// stores StrList and writes the schedule and assembly rows; if the table cannot be
        /// created, it shows a message and stores nothing. Later calls only append StrList. temp
        /// becomes true only when the first-call path completes.
        /// </summary>
        public void AddTask(int id, int count, DateTime Date,string TaskName, string tasktype, string DayofTheWeek, int DayforMonthlyTask, int Interval, string Assemblyname, string Namespacename, string ClassName, string FunctionName, List<string> StrList)
        {
            temp = false;
            if (count == 1)
            {
                if (acc.createTable(TaskName) == true)
                {
                    if (acc.InsertScheduled(TaskName, StrList))
                    {
                        objservice.Inserttask(id, Date, TaskName, tasktype, DayofTheWeek, DayforMonthlyTask, Interval);
                        DataTable dt = objservice.GetMaxSno();
                        int sno = Convert.ToInt16(dt.Rows[0][0]);
                        objservice.InsertAssemblyInformation(TaskName, Namespacename, Assemblyname, ClassName, FunctionName);
                        temp = true;
                    }
                }
                else
                {
                    MessageBox.Show("TaskName is already stored");
                }
            }
            else
            {
                if (acc.InsertScheduled(TaskName, StrList))
                {
                }
            }
        }
        #endregion

        #region Read remeaining Records
        /// <summary>
        /// Returns the current task table. If the read fails, the exception is logged and the
        /// already-cleared previous table is returned, so callers get an empty table rather than
        /// null.
        /// </summary>
        public DataTable GetRemainingTask()
        {
            try
            {
                dt.Clear();

                dt = objservice.gettasks();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex.Message);
            }
            return dt;
        }
        #endregion

        #region Manager Methods

        public void Start()
        {
            _tmrManager.Start();
        }

        public void Stop()
        {
            _tmrManager.Stop();
        }
        /// <summary>
        /// Each tick reads the full task table and passes every row to the Cls_Schedule_Task method
        /// named for its type, along with its date, name and serial number.
        /// </summary>
        void _tmrManager_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                DataTable dt = objservice.gettasks();
                if (dt.Rows.Count != 0 & dt.Rows.Count > 0)
                {
                    // i runs from 1 to Count and n = i - 1 is the row index, so rows 0 to Count-1
                    // are all visited.
                    for (int j = dt.Rows.Count, i = 1; i <= j; i++)
                    {
                        int n = i - 1;
                        {
                            // Columns are read by position: 0 serial number, 1 date, 2 name, 3
                            // type, 4 weekday, 5 day of month, 6 interval.
                            Sno = Convert.ToInt32(dt.Rows[n][0]);
                            IFormatProvider culture = CultureInfo.InvariantCulture;
                            DateForConversion = Convert.ToString(dt.Rows[n][1], culture);
                            DateTime date2;
                            // A date that fails to parse leaves date2 at DateTime.MinValue, and
                            // the task is still dispatched with that value.
                            DateTime.TryParse(DateForConversion, culture, DateTimeStyles.AdjustToUniversal, out date2);
                            taskname = dt.Rows[n][2].ToString();
                            tasktype = dt.Rows[n][3].ToString();
                            dayofweek = dt.Rows[n][4].ToString();
                            dayofmonth = Convert.ToInt32(dt.Rows[n][5]);
                            interval = Convert.ToInt32(dt.Rows[n][6]);
                            // Type matching ignores case and surrounding spaces, so " Weekly" goes
                            // to Weekly_Task; unrecognized types are skipped.
                            switch (tasktype.ToLower().Trim())
                            {
                                case "daily":
                                    objScheduleTask.Daily_Task(date2, taskname, Sno);
                                    break;
                                case "weekly":
                                    objScheduleTask.Weekly_Task(date2, dayofweek, taskname, Sno);
                                    break;
                                case "monthly":
                                    objScheduleTask.Monthly_Task(dayofmonth, date2, taskname, Sno);
                                    break;
                                case "once":
                                    objScheduleTask.Once_Task(date2, taskname, Sno);
                                    break;
                                case "hourly":
                                    objScheduleTask.Hourly_task(date2, taskname, Sno, interval);
                                    break;
                                case "minutely":
                                    objScheduleTask.Minutely_Task(date2, taskname, Sno, interval);
                                    break;
                            }
                        }
                    }
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                // An exception abandons the remaining rows for this tick only; the timer keeps
                // firing and the next tick reads the table again.
                ObjLog.Write(ex);
            }
        }
        #endregion
    }
}
