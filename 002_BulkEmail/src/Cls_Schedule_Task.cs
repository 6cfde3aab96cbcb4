using System;
using System.Data;


namespace BulkEmail
{
    /// <summary>
    /// Each *_Task method compares the clock with a stored schedule, down to the minute, and calls
    /// PerformTaskAction on a match. Every call made within the matching minute fires again.
    /// </summary>
    class Cls_Schedule_Task
    {
        #region declarations
        String assemblyname; String namespacename; String classname; String functionname; Object[] param;
        Cls_DbStroages objService = new Cls_DbStroages();
        ClsAccounts ObjAcc = new ClsAccounts();
        #endregion
        public Cls_Schedule_Task()
        {


        }
        public Cls_Schedule_Task(string databasename)
        {
            objService = new Cls_DbStroages(databasename);
        }
        /// <summary>
        /// This method is used for Daily Task processing
        /// </summary>
        /// <param name="DateOftask">It is the post back Time</param>
        /// <param name="taskname">taskname is done used for Updating Operation</param>
        /// <param name="sno">S.No is Primary key for the Assemblyinformation Table</param>

        public void Daily_Task(DateTime DateOftask, string taskname, int sno)
        {

            // Only the hour and minute are compared; the date part of DateOftask is ignored.
            if ((DateOftask.Hour == DateTime.Now.Hour) && (DateOftask.Minute == DateTime.Now.Minute))
            {
                PerformTaskAction(taskname, sno);
            }

        }
        /// <summary>
        /// This method is used for weekly Task processing
        /// </summary>
        /// <param name="DateOftask">It is the post back Time</param>
        /// <param name="dayoftheweeklyTask">Day of the week on which the task runs</param>
        /// <param name="taskname">taskname is done used for Updating Operation</param>
        /// <param name="sno">S.No is Primary key for the Assemblyinformation Table</param>
        public void Weekly_Task(DateTime DateOftask, String dayoftheweeklyTask, string taskname, int sno)
        {
            // The day name follows the current culture, so the stored name must be in the same
            // language. Case is ignored.
            if (dayoftheweeklyTask.ToLower() == DateTime.Now.ToString("dddd").ToLower())
                if ((DateOftask.Hour == DateTime.Now.Hour) && (DateOftask.Minute == DateTime.Now.Minute))
                    PerformTaskAction(taskname, sno);
        }
        /// <summary>
        /// This method is used for Monthly Task processing
        /// </summary>
        /// <param name="Dayofthemonthlytask">Day of the month on which the task runs</param>
        /// <param name="timeofthetask">It is the post back Time</param>
        /// <param name="taskname">taskname is done used for Updating Operation</param>
        /// <param name="sno">S.No is Primary key for the Assemblyinformation Table</param>

        public void Monthly_Task(Int32 Dayofthemonthlytask, DateTime timeofthetask, string taskname, int sno)
        {
            // A day such as 31 never matches in shorter months.
            if ((Dayofthemonthlytask == DateTime.Now.Day) && (timeofthetask.Hour == DateTime.Now.Hour) && (timeofthetask.Minute == DateTime.Now.Minute))
                PerformTaskAction(taskname, sno);
        }

        /// <summary>
        /// This method is used for ONCE Task processing
        /// </summary>
        /// <param name="dateandtime_OncetaskTodone">It is the post back Time</param>
        /// <param name="taskname">taskname is done used for Updating Operation</param>
        /// <param name="sno">S.No is Primary key for the Assemblyinformation Table</param>
        public void Once_Task(DateTime dateandtime_OncetaskTodone, string taskname, int sno)
        {
            // Matches to the minute; seconds are ignored. "hh" with "tt" keeps 9 AM and 9 PM
            // apart.
            if (dateandtime_OncetaskTodone.ToString("dd/MM/yy hh:mm tt") == DateTime.Now.ToString("dd/MM/yy hh:mm tt"))
            {
                // The action runs before any cleanup, so if it throws, nothing is deleted and a
                // later call in the same minute tries again.
                PerformTaskAction(taskname, sno);
                objService.deleteOncetask(dateandtime_OncetaskTodone, sno);
                //Drop the Table
                ObjAcc.DropTable(taskname);
                objService.Deletetasks("Assemblyinformation", "Taskname", taskname);

            }
        }
        /// <summary>
        /// This method is used for Hourly task  Task processing
        /// </summary>
        /// <param name="datetime_hourlytask">It is the post back Time</param>
        /// <param name="taskname">taskname is done used for Updating Operation</param>
        /// <param name="sno">S.No is Primary key for the Assemblyinformation Table</param>
        /// <param name="interval">Interval is the time in Hours</param>
        public void Hourly_task(DateTime datetime_hourlytask, string taskname, int sno, int interval)
        {
            if ((datetime_hourlytask.Hour == DateTime.Now.Hour) && (datetime_hourlytask.Minute == DateTime.Now.Minute))
            {
                PerformTaskAction(taskname, sno);
                // The next run time is written back. Example: a run at 09:30 with interval 2
                // stores 11:30.
                DateTime ddt = DateTime.Now.AddHours(interval);
                objService.updatetheInterval(ddt, sno);
            }
        }
        /// <summary>
        /// This method is used for Minutely task Task processing
        /// </summary>
        /// <param name="datetime_minutelytask">It is the post back Time</param>
        /// <param name="taskname">taskname is done used for Updating Operation</param>
        /// <param name="sno">S.No is Primary key for the Assemblyinformation Table</param>
        /// <param name="interval">Interval is the time in Minutes</param>
        public void Minutely_Task(DateTime datetime_minutelytask, string taskname, int sno, int interval)
        {
            // Only the minute is compared, so 10:05 also matches 11:05. Example: interval 15 at
            // 10:05 stores 10:20.
            if (datetime_minutelytask.Minute == DateTime.Now.Minute)
            {
                PerformTaskAction(taskname, sno);
                DateTime ddt = DateTime.Now.AddMinutes(interval);
                objService.updatetheInterval(ddt, sno);
            }
        }
        public void PerformTaskAction(String taskname, int sno)
        {
            DataTable dt = objService.GetTheAssemblyInformation(taskname);
            // Reads only the first row, with columns in the order namespace, assembly, class,
            // function. With no row for taskname this throws. The values go into fields, so they
            // stay until the next call overwrites them.
            namespacename = dt.Rows[0][0].ToString();
            assemblyname = dt.Rows[0][1].ToString();
            classname = dt.Rows[0][2].ToString();
            functionname = dt.Rows[0][3].ToString();
            param = new Object[1];
            param[0] = taskname.ToString();
            // The recorded function is a static one taking the task name, such as
            // Cls_Addtoqueue.Addscheduletoqueue.
            System.Reflection.Assembly.Load(assemblyname).GetType(namespacename + "." + classname).GetMethod(functionname, Type.GetTypeArray(param)).Invoke(null, param);
        }
    }

}
