/*
 * Tests scheduled mail: tasks stored through Cls_AddTasks, the due checks of Cls_Schedule_Task
 * that queue a task's mail, and the task list that deletes tasks. One test adds a task through
 * frmemail's Add task button and checks what it stores, then calls the daily, weekly, monthly,
 * hourly and minutely checks at times that do and do not match. The other runs a Once task through
 * the task manager's private timer handler under a day-first culture. AddTask writes a
 * two-recipient task directly, and Queued counts the queued mails of a task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>
    /// Scheduled mail on the program's side: a task stored by Cls_AddTasks, the due checks of
    /// Cls_Schedule_Task queueing its mail through the recorded function, and the task list.
    /// </summary>
    [Collection("Database")]
    public class SchedulerTests
    {
        /// <summary>Adds a task of two recipients through the one used directly, as frmemail's Add task does.</summary>
        static string AddTask(DateTime at, string type)
        {
            ClsAccounts.ConnString = Login.ConnString;
            // A random task name keeps rows from other tests and from earlier runs apart.
            string task = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The new SNo is one more than getId. The leading "0" turns an empty id into 0 and
            // leaves a number such as "7" as 7, giving 8.
            int sno = Convert.ToInt32("0" + new Cls_DbStroages().getId()) + 1;
            string[] to = { "ravi@example.org", "meena@example.org" };
            // Both recipients share one SNo, numbered 1 and 2. The strings that follow name the
            // assembly, class and method called when the task is due.
            for (int i = 0; i < to.Length; i++)
                new Cls_AddTasks().AddTask(sno, i + 1, at, task, type, "", 0, 5, "BulkEmail", "BulkEmail", "Cls_Addtoqueue", "Addscheduletoqueue",
                    new List<string> { "test@localhost.com", "secret", "Asha", "", "Ravi", to[i], "localhost", "10025", "True", "Offer", "Body", "<b>Offer</b>", "" });
            return task;
        }

        static int Queued(string task)
        {
            // Counts the queued parameter rows whose TaskName is this task.
            return new Cls_DbStroages().getallparametervalues().Select("TaskName = '" + task + "'").Length;
        }

        [Fact]
        public void EachScheduleQueuesItsTaskWhenDueAndTheListDeletesIt()
        {
            DateTime now = DateTime.Now;
            ClsAccounts.ConnString = Login.ConnString;
            // frmemail needs a sender account and a mail server in the database before it can add
            // a task.
            new ClsAccounts().insertAccountDetails("test@localhost.com", "secret", 0, "Asha", "", "", "");
            new ClsAccounts().insertMailServer("localhost", 10025, true);
            new Login("", "").checkuser("delete * from Login");
            frmMain mdi = LogIn("admin", "secret");
            frmemail mail = Open<frmemail>(mdi, "tsmBulkMail");
            string task = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ctl<TextBox>(mail, "txtTaskName").Text = task;
            Ctl<ComboBox>(mail, "cmbTaskType").Text = "Daily";
            // Not due now: the main windows of earlier tests keep their schedulers running.
            Ctl<DateTimePicker>(mail, "dtpTaskDate").Value = now.AddDays(-3).AddMinutes(-2);
            // Adding a task with no recipients is refused with a message.
            Assert.Contains("Add at least one recipient", Click(Ctl<Button>(mail, "btnAddTask")));
            DataGridView to = Ctl<DataGridView>(mail, "dgvToMail");
            to.Rows.Add("Ravi", "ravi@example.org", "");
            to.Rows.Add("Meena", "meena@example.org", "");
            Ctl<TextBox>(mail, "txtsubject").Text = "Offer for [Name]";
            ((TextBox)Ctl<onlyconnect.HtmlEditor>(mail, "rtbbody").Controls[0]).Text = "<b>Offer</b><IMG src=\"file:///tmp/offer.jpg\">";
            Click(Ctl<Button>(mail, "btnAddTask"));
            int sno = Convert.ToInt32(new Cls_AddTasks().GetRemainingTask().Select("Taskname = '" + task + "'")[0]["SNo"]);
            DataTable stored = new ClsAccounts().ReadTask(task);
            // One row is stored per recipient, with [Name] in the subject replaced by that
            // recipient's name.
            Assert.Equal(new object[] { "Asha", "Ravi", "ravi@example.org", "Offer for Ravi" }, new[] { stored.Rows[0]["FromName"], stored.Rows[0]["ToName"], stored.Rows[0]["ToAddress"], stored.Rows[0]["Subject"] });
            Assert.Contains("<b>Offer</b><IMG src=\"cid:pic0\">", stored.Rows[0]["Html"].ToString());
            Assert.Equal(2, stored.Rows.Count);

            // The due checks match to the minute: they run within one.
            if (DateTime.Now.Second > 50) Thread.Sleep(10000);
            now = DateTime.Now;
            Cls_Schedule_Task schedule = new Cls_Schedule_Task();
            // Each check is given a time or day that does not match: two minutes early, tomorrow's
            // weekday name, and tomorrow's day of the month.
            schedule.Daily_Task(now.AddMinutes(-2), task, sno);
            schedule.Weekly_Task(now, now.AddDays(1).ToString("dddd"), task, sno);
            schedule.Monthly_Task(now.AddDays(1).Day, now, task, sno);
            Assert.Equal(0, Queued(task));
            schedule.Daily_Task(now, task, sno);
            // The weekday is passed in upper case and still matches, since the total at the end
            // counts this run.
            schedule.Weekly_Task(now, now.ToString("dddd").ToUpper(), task, sno);
            schedule.Monthly_Task(now.Day, now, task, sno);
            // The list is read before the repeating runs move the task's time.
            frmTasks list = Open<frmTasks>(mdi, "tsmTasks");
            DataGridView tasks = Ctl<DataGridView>(list, "dgvTasks");
            tasks.CurrentCell = tasks.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Taskname"].Value.ToString() == task).Cells["Taskname"];
            Assert.Equal(2, Ctl<DataGridView>(list, "dgvTaskMails").Rows.Count);
            // The hourly run moves the task's stored time to now plus two hours, which is checked
            // within a tolerance of 60 seconds.
            schedule.Hourly_task(now, task, sno, 2);
            Assert.Equal(now.AddHours(2), (DateTime)new Cls_AddTasks().GetRemainingTask().Select("SNo = " + sno)[0]["Datetime"], TimeSpan.FromSeconds(60));
            schedule.Minutely_Task(now.AddHours(3), task, sno, 5);
            // Five matching runs times two recipients gives 10: daily, weekly, monthly, hourly and
            // minutely.
            Assert.Equal(10, Queued(task));
            Assert.Equal(new[] { "meena@example.org", "ravi@example.org" }, new Cls_DbStroages().getallparametervalues().Select("TaskName = '" + task + "'").Select(r => r["ToAddress"].ToString()).Distinct().OrderBy(a => a));

            // Delete removes the whole task whatever its time now.
            Click(Ctl<Button>(list, "btnDelete"));
            Assert.DoesNotContain(tasks.Rows.Cast<DataGridViewRow>(), r => r.Cells["Taskname"].Value.ToString() == task);
            // After the delete, ReadTask returns a table with no columns.
            Assert.Equal(0, new ClsAccounts().ReadTask(task).Columns.Count);
            Assert.Empty(new Cls_DbStroages().GetTheAssemblyInformation(task).Rows.Cast<DataRow>());
            mdi.Dispose();
        }

        [Fact]
        public void OnceTaskIsQueuedAndRemovedByTheSchedulerInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-GB writes the day before the month; the caller's culture is put back in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                if (DateTime.Now.Second > 50) Thread.Sleep(10000);
                DateTime at = DateTime.Now;
                // Drops the fraction of a second, so 09:15:42.7 becomes 09:15:42.
                at = at.AddTicks(-(at.Ticks % TimeSpan.TicksPerSecond));
                string task = AddTask(at, "Once");
                // The private timer handler is invoked on a new Cls_AddTasks with null sender and
                // arguments, so one due check runs at once.
                typeof(Cls_AddTasks).GetMethod("_tmrManager_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Cls_AddTasks(), new object[] { null, null });
                Assert.Equal(2, Queued(task));
                Assert.Empty(new Cls_AddTasks().GetRemainingTask().Select("Taskname = '" + task + "'"));
                Assert.Empty(new Cls_DbStroages().GetTheAssemblyInformation(task).Rows.Cast<DataRow>());

                // A task moved on and then deleted on dates whose day cannot be a month.
                at = new DateTime(2025, 11, 13, 9, 0, 0);
                task = AddTask(at, "Once");
                int sno = Convert.ToInt32(new Cls_AddTasks().GetRemainingTask().Select("Taskname = '" + task + "'")[0]["SNo"]);
                // updatetheInterval returns the number of task rows it changed.
                Assert.Equal(1, new Cls_DbStroages().updatetheInterval(at.AddDays(1), sno));
                Assert.Equal(at.AddDays(1), new Cls_AddTasks().GetRemainingTask().Select("SNo = " + sno)[0]["Datetime"]);
                // deleteOncetask is given the moved time, not the original one.
                new Cls_DbStroages().deleteOncetask(at.AddDays(1), sno);
                Assert.Empty(new Cls_AddTasks().GetRemainingTask().Select("SNo = " + sno));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
