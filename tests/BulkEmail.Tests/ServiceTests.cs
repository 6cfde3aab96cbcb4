/*
 * Runs one cycle of the mail service against a freshly deleted database and a local SMTP listener
 * on port 10025. It queues three messages under one task: an unsent one to the listener, one
 * already marked "Y", and an unsent one to port 9. It then checks that only the first reaches the
 * sink's mailbox directory. It also checks which queue rows remain, the Sent and Failed report
 * rows, and that the task row is still there.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using BulkEmailService;
using Xunit;
using static BulkEmail.Tests.FormDriver;

namespace BulkEmail.Tests
{
    /// <summary>One cycle of the service on its database, sending to the SMTP sink (see MailTests).</summary>
    [Collection("Database")]
    public class ServiceTests
    {
        [Fact]
        public void CycleSendsTheUnsentQueueKeepsWhatFailedAndLeavesTheTasks()
        {
            // Connecting once makes the test fail at the start, with a socket error, when nothing
            // listens on port 10025.
            new TcpClient("127.0.0.1", 10025).Close();
            string sink = MailDir + "/smtp/new";
            // Removing the .mdb file means the rows counted below come only from this test's
            // inserts.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase/BulkEmail.mdb"));
            // The "N" format gives 32 hex digits with no hyphens, used as a subject prefix so this
            // run's mails can be picked out of a sink shared with other tests.
            string tag = Guid.NewGuid().ToString("N");
            ClsDbStroages db = new ClsDbStroages();
            db.Inserttask(1, DateTime.Now, "T0", "Once", "", 0, 0);
            // Queued unsent, already sent, and unsent to a server that refuses.
            db.insertMsgDetails(1, "test@localhost.com", "secret", "Asha", "", "Ravi", "ravi@example.org", "localhost", 10025, "True", tag + "0", "Body", "<b>Offer</b>", "", "N", "T0");
            db.insertMsgDetails(1, "test@localhost.com", "secret", "Asha", "", "Ravi", "sent@example.org", "localhost", 10025, "True", tag + "1", "Body", "<b>Offer</b>", "", "Y", "T0");
            db.insertMsgDetails(2, "test@localhost.com", "secret", "Asha", "", "Ravi", "mira@example.org", "localhost", 9, "True", tag + "2", "Body", "<b>Offer</b>", "", "N", "T0");

            new MailService().RunTasks();

            // Every file in the sink is parsed as a MIME message and kept only if its subject
            // starts with this run's tag.
            MimeKit.MimeMessage[] mails = Directory.GetFiles(sink).Select(f => MimeKit.MimeMessage.Load(f)).Where(m => m.Subject.StartsWith(tag)).ToArray();
            Assert.Equal(new[] { tag + "0" }, mails.Select(m => m.Subject));
            Assert.Equal("Asha", mails[0].From.Mailboxes.First().Name);
            // The row that went out is gone from the queue, while the row already marked "Y" and
            // the one refused on port 9 remain, in insertion order.
            Assert.Equal(new[] { "sent@example.org", "mira@example.org" }, db.getallparametervalues().Rows.Cast<DataRow>().Select(r => r["ToAddress"].ToString()));
            // Only the two rows that were attempted get report rows; the "Y" row adds none.
            Assert.Equal(new[] { "Sent", "Failed" }, db.ReadTask("MailReport").Rows.Cast<DataRow>().Select(r => r["Status"].ToString()));
            Assert.Equal(1, db.gettasks().Rows.Count);
        }
    }
}
