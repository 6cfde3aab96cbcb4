using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using BulkEmailService;
using Xunit;

namespace BulkEmail.Tests
{
    /// <summary>One cycle of the service on its database, sending to the SMTP sink (see MailTests).</summary>
    [Collection("Database")]
    public class ServiceTests
    {
        [Fact]
        public void CycleSendsTheDueTasksMailAndMovesTheTasksOn()
        {
            new TcpClient("127.0.0.1", 10025).Close();
            string sink = (Environment.GetEnvironmentVariable("MAIL_STUB_DIR") ?? "/tmp/bulkemail-mail") + "/smtp/new";
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase/BulkEmail.mdb"));
            // Tasks are matched to the minute: queue and run within one.
            if (DateTime.Now.Second > 50) Thread.Sleep(10000);
            DateTime now = DateTime.Now;
            string tag = Guid.NewGuid().ToString("N");
            ClsDbStroages db = new ClsDbStroages();
            string[] names = { "Once", "Minutely", "Daily" };
            DateTime[] times = { now, now.AddHours(-1), now.AddMinutes(1) };
            for (int i = 0; i < 3; i++)
            {
                db.Inserttask(i + 1, times[i], "T" + i, names[i], "", 0, 5);
                db.insertMsgDetails(i + 1, "test@localhost.com", "secret", "Asha", "", "Ravi", "ravi@example.org", "localhost", 10025, "True", tag + i, "Body", "<b>Offer</b>", "", "N", "T" + i);
            }

            new MailService().RunTasks();

            string[] subjects = Directory.GetFiles(sink).Select(f => MimeKit.MimeMessage.Load(f).Subject).Where(s => s.StartsWith(tag)).ToArray();
            Assert.Equal(new[] { tag + "0", tag + "1" }, subjects.OrderBy(s => s));
            DataTable queue = db.getallparametervalues();
            Assert.Equal(new object[] { "T1", "Y", "T2", "N" }, queue.Rows.Cast<DataRow>().SelectMany(r => new[] { r["TaskName"], r["Status"] }));
            DataTable tasks = db.gettasks();
            Assert.Equal(new object[] { "T1", "T2" }, tasks.Rows.Cast<DataRow>().Select(r => r["Taskname"]));
            Assert.Equal(now.AddMinutes(5), (DateTime)tasks.Rows[0]["Datetime"], TimeSpan.FromSeconds(30));
            Assert.Equal(times[2], (DateTime)tasks.Rows[1]["Datetime"], TimeSpan.FromSeconds(1));
            Assert.Equal(2, db.ReadTask("MailReport").Select("Status = 'Sent'").Length);
        }
    }
}
