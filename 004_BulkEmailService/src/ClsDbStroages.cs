/*
 * Stores scheduled tasks, their assembly and parameter details, a mail queue, embedded-image
 * paths, send reports and tooltip addresses in an Access file, and sends queued mail over SMTP.
 * Each data method follows one pattern: Connect opens a fresh connection, a command or adapter is
 * built in a shared field and run, then Disconnect closes it. Any exception is written to the log
 * and the method returns its starting value (0, -1, an empty string or an empty table). The conn,
 * oledbcmd, oleadapter and reader fields are shared, so one instance must run only one operation
 * at a time. sendingmail reads a task's image paths through ReadEmbededImg and records each send
 * attempt through insertReport.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Windows;
using System.Net.Mail;
using System.Windows.Forms;

namespace BulkEmailService
{
    /// <summary>
    /// Holds no data of its own between calls beyond the last connection, command, adapter and
    /// reader objects; every public method opens and closes its own connection.
    /// </summary>
    public class ClsDbStroages
    {
        /// <summary>
        /// The database file is found relative to the application's base directory, so it moves
        /// with the installed program rather than the working directory.
        /// </summary>
        private string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\DataBase\\BulkEmail.mdb;persist security Info=false";
        private OleDbConnection conn;
        private OleDbCommand oledbcmd;
        private OleDbDataAdapter oleadapter;
        private clsLog objLog = new clsLog(AppDomain.CurrentDomain.BaseDirectory + @"Log\Log.txt", 0);
        private Cls_Accounts objAccount = new Cls_Accounts();
        /// <summary>
        /// Shared by getId, getqueueid and ReadToolTips; each closes it before Disconnect so the
        /// connection can be closed cleanly.
        /// </summary>
        private OleDbDataReader reader;

        /// <summary>
        /// If Open throws, the error is logged and conn keeps an unopened connection; the caller's
        /// next command then throws and lands in the caller's own catch.
        /// </summary>
        public void Connect()
        {
            try
            {
                // A connection that a failed method left open is closed first.
                if (conn != null)
                {
                    conn.Close();
                }
                conn = new OleDbConnection(connectionstring);
                conn.Open();

            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        /// Has to follow Connect; with conn still null it throws NullReferenceException. Every
        /// caller in this class calls Connect first.
        /// </summary>
        public void Disconnect()
        {
            conn.Close();
        }
        public ClsDbStroages()
        {

        }
        public ClsDbStroages(string Databasename)
        {
        }

        /// <summary>
        /// adds a positional text parameter to the command
        /// </summary>
        private static void AddParameter(OleDbCommand command, string value)
        {
            command.Parameters.AddWithValue("?", value ?? string.Empty);
        }

        /// <summary>
        /// save task to access database
        /// </summary>
        public int Inserttask(int id, DateTime datetime, String taskname, String tasktype, String DayforWeeklytask, int DayForMonthlyTask, int Interval)
        {
            int rowaffected = 0;
            // With no column list, values fill the Task columns in the table's own order. The id
            // and the two numbers go into the text as digits, and datetime goes in as quoted text
            // from DateTime.ToString, so its format follows the current culture; for example id 5,
            // monthly day 3 and interval 7 give values(5,'…',?,?,?,3,7).
            String query = "insert into Task values(" + id + ",'" + datetime + "',?,?,?," + DayForMonthlyTask + "," + Interval + ")";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(query, conn);
                AddParameter(oledbcmd, taskname);
                AddParameter(oledbcmd, tasktype);
                AddParameter(oledbcmd, DayforWeeklytask);
                // One inserted row gives 1; a failure anywhere keeps the initial 0, which is how
                // callers can tell the insert did not happen.
                rowaffected = oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return rowaffected;
        }

        /// <summary>
        /// save the parameters to the access database
        /// </summary>
        public int InsertParameters(int sno, String FunctionName, String parameters)
        {
            int rowaffected = 0;
            // Columns are filled in table order: the serial number as a literal, then the function
            // name and the parameter text as bound values.
            String query = "insert into Parametersforfunction values(" + sno + ",?,?)";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(query, conn);
                AddParameter(oledbcmd, FunctionName);
                AddParameter(oledbcmd, parameters);
                rowaffected = oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return rowaffected;
        }

        /// <summary>
        /// insert the assembly details to the database
        /// </summary>
        public void InsertAssemblyInformation(String TaskName, String namespaces, String assemblyname, String classname, String functionname)
        {
            String Query;
            // The five values fill the Assemblyinformation columns in table order;
            // GetTheAssemblyInformation later reads four of them back by task name.
            Query = "insert into Assemblyinformation values(?,?,?,?,?)";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                AddParameter(oledbcmd, TaskName);
                AddParameter(oledbcmd, namespaces);
                AddParameter(oledbcmd, assemblyname);
                AddParameter(oledbcmd, classname);
                AddParameter(oledbcmd, functionname);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
        }

        /// <summary>
        /// insert the mail details to the access database to maintain the queue
        /// for sending mail from the queue
        /// </summary>
        public void insertMsgDetails(int id, String UserName, String Password, String FromName, String ReplyToAddress,
            String ToName, String ToAddress, String ServerName, int PortNo, String SSL, String Subject,
            String Body, String Html, String Attachments, String Status, String TaskName)
        {
            // The binding order below, not the argument order, decides which column each value
            // reaches: after Id come UserName, Password, ReplyToAddress, ToAddress and ServerName,
            // then the port as a quoted literal, then SSL, Subject, Body, Html, Attachments,
            // Status, FromName and TaskName.
            String Query = "insert into MailQueue values(" + id + ",?,?,?,?,?,'" + PortNo + "',?,?,?,?,?,?,?,?)";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                AddParameter(oledbcmd, UserName);
                AddParameter(oledbcmd, Password);
                AddParameter(oledbcmd, ReplyToAddress);
                AddParameter(oledbcmd, ToAddress);
                AddParameter(oledbcmd, ServerName);
                AddParameter(oledbcmd, SSL);
                AddParameter(oledbcmd, Subject);
                AddParameter(oledbcmd, Body);
                AddParameter(oledbcmd, Html);
                AddParameter(oledbcmd, Attachments);
                AddParameter(oledbcmd, Status);
                AddParameter(oledbcmd, FromName);
                AddParameter(oledbcmd, TaskName);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        ///  Delete the once task with the given date and serial number
        /// </summary>
        public void deleteOncetask(DateTime date, int sno)
        {
            // The match is on the date passed as a Date parameter, so no culture's text reaches
            // Jet. It has to equal the stored Datetime value, or no rows are deleted.
            string Query = "delete from Task where Datetime=? and SNo =" + sno + "";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                oledbcmd.Parameters.Add("?", OleDbType.Date).Value = date;
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        /// drop the given table
        /// </summary>
        public void DropTable(String TableName)
        {
            // The table name is placed straight into the SQL. A missing table or a failure makes
            // Jet throw, which is only logged; nothing is returned to the caller.
            String Query = "drop table " + TableName;
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        /// delete the rows of the given table whose field matches the value
        /// </summary>
        public void Deletetasks(string TableName, string FieldName, string Value)
        {
            // TableName and FieldName are put straight into the SQL text. Only Value is bound as a
            // parameter.
            string Query = "Delete * from " + TableName + " where " + FieldName + "=?";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                AddParameter(oledbcmd, Value);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        /// set the status of the queued mail to Y
        /// </summary>
        public void updatemsgdetails(int id)
        {
            // Marks a queued row as handled; only the Id is matched, and an Id with no row changes
            // nothing and raises no error.
            string status = "Y";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand("update MailQueue set status='" + status + "' where Id = " + id + "", conn);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        /// delete the queued mail from the table
        /// </summary>
        public void deletemsgdetails(int queueid, string ToAddress)
        {
            try
            {
                Connect();
                // Both the queue Id and the recipient address must match, so a row with the same
                // Id but another address is kept.
                oledbcmd = new OleDbCommand("delete from MailQueue where ID = " + queueid + " AND Toaddress=?", conn);
                AddParameter(oledbcmd, ToAddress);
                oledbcmd.ExecuteNonQuery();
                Disconnect();

            }
            catch (Exception e)
            {
                objLog.Write(e);
            }


        }

        /// <summary>
        /// get all mail parameters to send mail
        /// </summary>
        public DataTable getallparametervalues()
        {
            DataTable dt = new DataTable("table1");

            try
            {
                Connect();
                // Returns every queue row, including rows already set to status Y; no filtering
                // happens here.
                oleadapter = new OleDbDataAdapter("select * from MailQueue", conn);
                oleadapter.Fill(dt);
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return dt;
        }

        /// <summary>
        /// set the next due date of the task
        /// </summary>
        public int updatetheInterval(DateTime date, int sno)
        {
            // Returns the number of rows updated: 1 when the SNo exists, 0 when it does not. Any
            // exception returns 4 instead and is not written to the log.
            try
            {
                int result = 0;
                Connect();
                // Date passed as a Date parameter, same as deleteOncetask.
                oledbcmd = new OleDbCommand("update Task set Datetime=? where SNo = " + sno + "", conn);
                oledbcmd.Parameters.Add("?", OleDbType.Date).Value = date;
                result = oledbcmd.ExecuteNonQuery();
                Disconnect();
                return result;

            }
            catch (Exception)
            {
                return 4;
            }
        }

        /// <summary>
        /// read all tasks from task table
        /// </summary>
        public DataTable gettasks()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                Connect();
                oleadapter = new OleDbDataAdapter("select * from Task", conn);
                oleadapter.Fill(dt);
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return dt;
        }

        /// <summary>
        /// read the assembly information
        /// </summary>
        public DataTable ShowAssemblyInformation()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                Connect();

                oleadapter = new OleDbDataAdapter("Select * from Assemblyinformation", conn);
                oleadapter.Fill(dt);
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return dt;
        }

        /// <summary>
        /// get the maximum id from task table
        /// </summary>
        public String getId()
        {
            String id = "";
            try
            {
                Connect();
                // Max over an empty table gives a database null, whose ToString is an empty
                // string, so an empty result means either no tasks or a failure. For rows with SNo
                // 1, 2 and 7 the result is "7".
                oledbcmd = new OleDbCommand("select Max(SNo) from Task", conn);
                reader = oledbcmd.ExecuteReader();
                if (reader.Read())
                {
                    id = reader[0].ToString();
                }
                reader.Close();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return id;

        }

        /// <summary>
        /// get the maximum queue id from the MailQueue table
        /// </summary>
        public String getqueueid()
        {
            String id = "";
            try
            {
                Connect();
                // Same rules as getId: an empty MailQueue or a failure both give an empty string.
                oledbcmd = new OleDbCommand("select Max(ID) from MailQueue", conn);
                reader = oledbcmd.ExecuteReader();
                if (reader.Read())
                {
                    id = reader[0].ToString();
                }
                reader.Close();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return id;
        }

        /// <summary>
        /// retrieves the assembly information from the access data base
        /// based on the task name
        /// </summary>
        public DataTable GetTheAssemblyInformation(String TaskName)
        {
            DataTable dt = new DataTable("table1");
            try
            {
                Connect();
                // The four columns come back in this order: Namespace, Assemblyname, Classname,
                // Functionname.
                oleadapter = new OleDbDataAdapter("select Namespace,Assemblyname,Classname,Functionname from Assemblyinformation where Taskname = ?", conn);
                AddParameter(oleadapter.SelectCommand, TaskName);
                oleadapter.Fill(dt);
                Disconnect();

            }
            catch (Exception ee)
            {
                objLog.Write(ee);
            }
            return dt;
        }

        /// <summary>
        /// send the mail of a task
        /// </summary>
        public bool sendingmail(string from_email_address, string password, string FromName, string ReplToaddress, string to_email_address, string servername, int Port, string subject, string htmlmessage, string message, bool ssl, string attach, string TaskName)
        {
            // Stays false unless smtp.Send returns without an exception; every other path logs and
            // returns false.
            bool success = false;
            try
            {
                MailMessage mail = new MailMessage();
                SmtpClient smtp = new SmtpClient();
                try
                {
                    // A bad recipient address is only logged and building the message goes on;
                    // with no recipient, Send later throws and the attempt is reported as Failed.
                    mail.To.Add(to_email_address);
                }
                catch (Exception e)
                {
                    success = false;
                    objLog.Write(e);
                }
                try
                {
                    mail.From = new MailAddress(from_email_address, FromName, System.Text.Encoding.UTF8);
                }
                catch (Exception e)
                {
                    success = false;
                    objLog.Write(e);
                }
                // Add images to the HTML version of the message.
                AlternateView plainView = AlternateView.CreateAlternateViewFromString(htmlmessage, null, "text/html");
                // Each row's Images value is a file path. Resources get content ids pic0, pic1 and
                // so on in row order, so the HTML must refer to cid:pic0, cid:pic1; two rows give
                // pic0 and pic1. Every image is labelled image/jpeg whatever the file type.
                DataTable dt = ReadEmbededImg(TaskName);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    LinkedResource image = new LinkedResource(dt.Rows[i][0].ToString(), "image/jpeg");
                    image.ContentId = "pic" + i.ToString();
                    plainView.LinkedResources.Add(image);
                }
                mail.Subject = subject;
                mail.SubjectEncoding = System.Text.Encoding.UTF8;
                // message becomes the main body and is marked as HTML, while htmlmessage travels
                // in the alternate view together with the linked images.
                mail.Body = message;
                mail.BodyEncoding = System.Text.Encoding.UTF8;
                mail.IsBodyHtml = true;
                mail.Priority = MailPriority.High;
                mail.AlternateViews.Add(plainView);
                // attach holds a single file path. A null value makes Trim throw, and the outer
                // catch logs it without writing any report row.
                if (attach.Trim() != "")
                {
                    Attachment attachmail = new Attachment(attach);
                    mail.Attachments.Add(attachmail);
                    GC.Collect();
                }
                // A null reply address passes this test, and constructing a MailAddress from it
                // throws into the outer catch, so no report row is written.
                if (ReplToaddress != "")
                {
                    MailAddress ReplyTo = new MailAddress(ReplToaddress);
                    mail.ReplyTo = ReplyTo;
                }
                try
                {
                    // The sender address also serves as the SMTP user name.
                    smtp.Credentials = new System.Net.NetworkCredential(from_email_address, password);
                    smtp.Port = Port;
                    smtp.Host = servername;
                    smtp.EnableSsl = ssl;
                    smtp.Send(mail);
                    success = true;
                    // The report row is written only after Send returns. A failure while writing
                    // it is logged inside insertReport and does not change the result.
                    insertReport(from_email_address, to_email_address, subject, message, "Sent");
                }
                catch (Exception ee)
                {
                    // Only failures from the credential setup or Send reach this catch; errors
                    // earlier in building the message go to the outer catch and leave no report
                    // row.
                    insertReport(from_email_address, to_email_address, subject, message, "Failed");
                    success = false;
                    objLog.Write(ee);
                }
            }
            catch (Exception e)
            {
                success = false;
                objLog.Write(e);
            }
            return success;
        }

        /// <summary>
        /// delete the embedded images of the task
        /// </summary>
        public void DeleteEmbededImage(string TaskName)
        {
            // Removes every image row for the task, so sendingmail will then embed no images for
            // it.
            string Query = "delete from Embeded where TaskName=?";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                AddParameter(oledbcmd, TaskName);
                oledbcmd.ExecuteNonQuery();
                Disconnect();

            }
            catch (Exception e)
            {
                objLog.Write(e);
            }

        }

        /// <summary>
        /// read the embedded images from access database
        /// </summary>
        public DataTable ReadEmbededImg(string TaskName)
        {
            DataTable dt = new DataTable("table1");
            try
            {
                Connect();
                // Returns a one-column table of paths, and sendingmail reads column 0 of each row.
                oleadapter = new OleDbDataAdapter("select Images from Embeded where TaskName=?", conn);
                AddParameter(oleadapter.SelectCommand, TaskName);
                oleadapter.Fill(dt);
                Disconnect();

            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return dt;
        }
        /// <summary>
        /// insert a tool tip address
        /// </summary>
        private void InsertBaloon(String address)
        {
            // Each call adds one address row to Baloon; ReadToolTips reads them all back and
            // deleteToolTips clears them.
            try
            {
                Connect();
                oledbcmd = new OleDbCommand("insert into Baloon(Address) values (?)", conn);
                AddParameter(oledbcmd, address);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
        }

        /// <summary>
        /// read tabledata from the tablename
        /// </summary>
        public DataTable ReadTask(String TableName)
        {
            DataTable dt = new DataTable();
            String Query = "";
            try
            {
                // Any table name is accepted as it stands; an unknown table is logged and an
                // empty, column-less table is returned.
                Query = "select * from " + TableName;
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return dt;


        }

        /// <summary>
        /// insert a report row for a sent or failed mail
        /// </summary>
        public int insertReport(String fromemailid, String toemailid, String subject, String mailmessage, String status)
        {
            int rowaffected = -1;
            string Query = "";
            try
            {
                // Keeps the message within 255 characters, the largest size of an Access Text
                // field; a 300-character message is stored as its first 255. A null message throws
                // here, is logged, and -1 is returned.
                if (mailmessage.Length > 255)
                {
                    mailmessage = mailmessage.Substring(0, 255);
                }
                Connect();
                // The timestamp is the local time at insert, passed as a Date parameter. All
                // values are bound in the order of the column list.
                Query = "insert into MailReport([DateTime],[FromEmailId],[ToEmailId],[Subject],[MailMessage],[Status]) values(?,?,?,?,?,?)";
                oledbcmd = new OleDbCommand(Query, conn);
                oledbcmd.Parameters.Add("?", OleDbType.Date).Value = DateTime.Now;
                AddParameter(oledbcmd, fromemailid);
                AddParameter(oledbcmd, toemailid);
                AddParameter(oledbcmd, subject);
                AddParameter(oledbcmd, mailmessage);
                AddParameter(oledbcmd, status);
                rowaffected = oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }
            return rowaffected;
        }

        /// <summary>
        /// Read the tool tips
        /// </summary>
        public List<string> ReadToolTips()
        {
            List<String> Address = new List<string>();
            string Query = "select Address from Baloon";
            try
            {

                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                reader = oledbcmd.ExecuteReader();
                // No ORDER BY is given, so the list follows whatever order Jet returns the rows
                // in.
                while (reader.Read())
                {
                    Address.Add(reader[0].ToString());
                }
                reader.Close();
                Disconnect();

            }
            catch (Exception e)
            {
                objLog.Write(e);
            }


            return Address;
        }

        /// <summary>
        /// delete tool tips
        /// </summary>
        public void deleteToolTips()
        {
            // With no WHERE clause, every tooltip address is removed.
            string Query = "delete from Baloon";
            try
            {
                Connect();
                oledbcmd = new OleDbCommand(Query, conn);
                oledbcmd.ExecuteNonQuery();
                Disconnect();
            }
            catch (Exception e)
            {
                objLog.Write(e);
            }


        }


    }
}
