/*
 * Stores and reads the bulk-mail program's data in a Jet database: tasks, per-function parameters,
 * assembly lookups, the mail queue, pending recipients and messages, groups, context entries and
 * embedded image paths. It also sends a single SMTP message, reshapes DataTables and fills
 * WinForms controls. Every database method opens its own connection from the shared connection
 * string, runs one statement and disposes it, so calls need no particular order. Parameters are
 * bound positionally through AddText. Most methods catch every exception, write it to the shared
 * log and return a default, an empty table or a fixed number, so callers rarely see a database
 * error.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net;

namespace BulkEmail
{
    /// <summary>
    /// Has no state beyond the three fields below, so a fresh instance behaves the same as a
    /// long-lived one.
    /// </summary>
    class Cls_DbStroages
    {
        /// <summary>
        /// Used only by sendingmail, which records a "Sent" or "Failed" row through it after each
        /// SMTP attempt.
        /// </summary>
        ClsAccounts objAccount = new ClsAccounts();


        /// <summary>
        /// Points the Jet 4.0 OLE DB provider at BulkEmail.mdb under WindowsService\DataBase below
        /// the application base directory. The Jet 4.0 provider is available only to 32-bit
        /// processes.
        /// </summary>
        string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false";
        

        /// <summary>
        /// Every catch block in this class writes its exception here, to Log.txt in the WinForms
        /// startup folder.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);


        


        public Cls_DbStroages()
        {
           
        }
        public Cls_DbStroages(string Databasename)
        {
           
        }
        /// <summary>
        /// Adds one Task row positionally and returns ExecuteNonQuery's affected-row count,
        /// normally 1. If any exception is logged, it returns 8 instead.
        /// </summary>
        public int Inserttask(int id, DateTime datetime, string taskname, string tasktype, string DayforWeeklytask, int DayForMonthlyTask,int Interval)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    // The id, date, month day and interval are spliced into the SQL text. The
                    // three strings are bound to the ? markers, and OleDb fills markers by
                    // position, so the AddText calls must stay in column order.
                    OleDbCommand cmd = new OleDbCommand("insert into Task values(" + id + ",'" + datetime + "',?,?,?," + DayForMonthlyTask + "," + Interval + ")", connection);
                    AddText(cmd, taskname);
                    AddText(cmd, tasktype);
                    AddText(cmd, DayforWeeklytask);
                    connection.Open();
                    int status = cmd.ExecuteNonQuery();
                    connection.Close();
                    return status;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                return 8;
            }
        }

        /// <summary>
        /// Adds a Parametersforfunction row with the serial number spliced in and the function name
        /// and parameter text bound. It returns the affected-row count, or 3 after a logged
        /// exception.
        /// </summary>
        public int InsertParameters(int sno, string FunctionName, string parameters)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("insert into Parametersforfunction values(" + sno + ",?,?)", connection);
                    AddText(cmd, FunctionName);
                    AddText(cmd, parameters);
                    connection.Open();
                    int status = cmd.ExecuteNonQuery();
                    connection.Close();
                    return status;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                return 3;
            }

        }
        /// <summary>
        /// Writes one Assemblyinformation row whose five values are all bound.
        /// GetTheAssemblyInformation later finds it by task name. Failures are only logged, and the
        /// caller gets no status.
        /// </summary>
        public void InsertAssemblyInformation(string TaskName, string namespaces, string assemblyname, string classname, string functionname)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("insert into Assemblyinformation values(?,?,?,?,?)", connection);
                    AddText(cmd, TaskName);
                    AddText(cmd, namespaces);
                    AddText(cmd, assemblyname);
                    AddText(cmd, classname);
                    AddText(cmd, functionname);
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
        }



        /// <summary>
        /// Removes the Parametersforfunction rows for sno and the Task row at that date and sno.
        /// Both statements run on one open connection without a transaction, so the first can
        /// succeed while the second fails.
        /// </summary>
        public int deleteOncetask(DateTime date, int sno)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbCommand cmd = new OleDbCommand("delete from Parametersforfunction where SNo=" + sno, connection))
                    {
                        // The date is a Date parameter, so no culture's text reaches Jet. The row
                        // is matched on both the date and SNo, so a task whose Datetime was moved
                        // by updatetheInterval is not deleted here.
                        OleDbCommand cmd2 = new OleDbCommand("delete from Task where Datetime=? and SNo =" + sno, connection);
                        cmd2.Parameters.Add("?", OleDbType.Date).Value = date;
                        connection.Open();
                        // The returned status is the number of parameter rows deleted, not the
                        // number of Task rows. The second delete's count is discarded, and if it
                        // throws after the first succeeded, the method returns 2.
                        int status = cmd.ExecuteNonQuery();
                        cmd2.ExecuteNonQuery();
                        connection.Close();
                        return status;
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                return 2;
            }

        }
        /// <summary>
        /// Queues one outgoing mail in MailQueue. The id comes from the caller, typically one more
        /// than getqueueid's maximum. Nothing is returned and failures are only logged.
        /// </summary>
        public void insertMsgDetails(int id, string UserName, string Password, string FromName, string ReplyToAddress, string ToName, string ToAddress, string ServerName, int PortNo, string SSL, string Subject, string Body, string Html, string Attachments, string Status, string TaskName)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    // Positional insert into MailQueue: id first, then five bound values, then the
                    // port, then eight more bound values. The AddText calls below must keep that
                    // order. The port is written as a quoted literal.
                    OleDbCommand cmd = new OleDbCommand("insert into MailQueue values(" + id + ",?,?,?,?,?,'" + PortNo + "',?,?,?,?,?,?,?,?)", connection);
                    // The markers are filled in the order of these calls. FromName is bound
                    // twelfth, after Status, so the column layout of MailQueue decides where it
                    // lands.
                    AddText(cmd, UserName);
                    AddText(cmd, Password);
                    AddText(cmd, ReplyToAddress);
                    AddText(cmd, ToAddress);
                    AddText(cmd, ServerName);
                    AddText(cmd, SSL);
                    AddText(cmd, Subject);
                    AddText(cmd, Body);
                    AddText(cmd, Html);
                    AddText(cmd, Attachments);
                    AddText(cmd, Status);
                    AddText(cmd, FromName);
                    AddText(cmd, TaskName);
                    connection.Open();
                    cmd.ExecuteNonQuery();

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
        }
        /// <summary>
        /// Marks a queued mail by setting its status column to "Y". The id is spliced into the SQL,
        /// and an id that matches no row updates nothing without any error.
        /// </summary>
        public void updatemsgdetails(int id)
        {
            try
            {
                string Status = "Y";
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("update MailQueue set status='" + Status + "' where Id = " + id, connection);
                    connection.Open();
                    cmd.ExecuteNonQuery();

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
        }
        /// <summary>
        /// Removes one MailQueue row by ID. A missing row is not an error, and exceptions are
        /// logged.
        /// </summary>
        public void deletemsgdetails(int queueid)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbCommand cmd = new OleDbCommand("delete from MailQueue where ID = " + queueid, connection))
                    {
                        connection.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
        }
        /// <summary>
        /// Loads every MailQueue row and column. After a logged failure it returns an empty table
        /// named table1, so callers cannot tell failure from an empty queue.
        /// </summary>
        public DataTable getallparametervalues()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select * from MailQueue", connection))
                    {

                        connection.Open();
                        da.Fill(dt);
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
            return dt;
        }
        /// <summary>
        /// Moves the Datetime of every Task row with this SNo to the given date, bound as a Date
        /// parameter. It returns the affected-row count, or 4 after a logged exception.
        /// </summary>
        public int updatetheInterval(DateTime date, int sno)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("update Task set Datetime=? where SNo = " + sno, connection);
                    cmd.Parameters.Add("?", OleDbType.Date).Value = date;
                    connection.Open();
                    int status = cmd.ExecuteNonQuery();
                    connection.Close();
                    return status;
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                return 4;
            }
        }
        /// <summary>
        /// Returns all Task rows. On error it returns an empty table.
        /// </summary>
        public DataTable gettasks()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select * from Task", connection))
                    {

                        connection.Open();
                        da.Fill(dt);
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
            return dt;
        }
        /// <summary>
        /// Returns every Assemblyinformation row. On error it returns an empty table.
        /// </summary>
        public DataTable ShowAssemblyInformation()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("Select * from Assemblyinformation", connection))
                    {
                        connection.Open();
                        da.Fill(dt);
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
            return dt;
        }
        /// <summary>
        /// Returns a one-row, one-column table holding the largest SNo in Task. The cell is DBNull
        /// when the table has no rows.
        /// </summary>
        public DataTable GetMaxSno()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select max(SNo) from Task", connection))
                    {

                        connection.Open();
                        da.Fill(dt);
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
            return dt;
        }
        /// <summary>
        /// Reads the largest SNo as text. Max over an empty Task table yields DBNull, whose
        /// ToString is "", so callers get "" both for no tasks and after a logged error, and must
        /// handle it before parsing.
        /// </summary>
        public string getId()
        {
            string sno = "";
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    connection.Open();
                    using (OleDbCommand cmd = new OleDbCommand("select Max(SNo) from Task", connection))
                    {
                        OleDbDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            sno = dr[0].ToString();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);

            }
            return sno;
        }
        /// <summary>
        /// Returns the largest MailQueue ID as text, or "" when the queue is empty. There is no
        /// try/catch, so connection or query errors reach the caller, unlike most methods here.
        /// </summary>
        public string getqueueid()
        {
            string queueid = "";
            using (OleDbConnection connection = new OleDbConnection(connectionstring))
            {
                connection.Open();
                using (OleDbCommand cmd = new OleDbCommand("select Max(ID) from MailQueue", connection))
                {
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        queueid = dr[0].ToString();
                    }
                    return queueid;
                }
            }

        }
        /// <summary>
        /// Looks up the namespace, assembly, class and function columns for a task name bound as a
        /// parameter. Exceptions are not caught here.
        /// </summary>
        public DataTable GetTheAssemblyInformation(string TaskName)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionstring))
            {
                using (OleDbDataAdapter da = new OleDbDataAdapter("select Namespace,Assemblyname,Classname,Functionname from Assemblyinformation where Taskname = ?", connection))
                {
                    AddText(da.SelectCommand, TaskName);
                    DataTable dt = new DataTable("table1");
                    connection.Open();
                    da.Fill(dt);
                    connection.Close();
                    return dt;
                }
            }
        }
        /// <summary>
        /// Returns the Parameters column for one serial number and function name. The number is
        /// spliced in and the name is bound. Errors propagate to the caller.
        /// </summary>
        public DataTable GetParameters(int sno, string Functionname)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionstring))
            {
                OleDbDataAdapter da = new OleDbDataAdapter("select Parameters from Parametersforfunction where SNo = " + sno + " and FunctionName = ?", connection);
                AddText(da.SelectCommand, Functionname);
                DataTable dt = new DataTable("table1");
                connection.Open();
                da.Fill(dt);
                connection.Close();
                return dt;
            }
        }
        /// <summary>
        /// Returns every Parameters value stored for the serial number, across all function names.
        /// Errors propagate.
        /// </summary>
        public DataTable GetParameters(int sno)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionstring))
            {
                using (OleDbDataAdapter da = new OleDbDataAdapter("select Parameters from Parametersforfunction where SNo = " + sno , connection))
                {
                    DataTable dt = new DataTable("table1");
                    connection.Open();
                    da.Fill(dt);
                    connection.Close();
                    return dt;
                }
            }
        }

        /// <summary>
        /// Builds and sends one message and returns true only after SmtpClient.Send returns. The
        /// SMTP user name is the from address.
        /// </summary>
        public bool sendingmail(string from_email_address, string password, string ReplToaddress, string to_email_address, string servername, int Port, string subject, string htmlmessage, string message, bool ssl, string attach)
        {
            bool success = false;
            try
            {
                MailMessage objemail = new MailMessage();
                SmtpClient objSmtp = new SmtpClient();
                // A bad recipient is logged and the message is built without it. Send then throws
                // for lack of recipients, which is recorded as "Failed".
                try
                {
                    objemail.To.Add(to_email_address);

                }
                catch (Exception ex)
                {
                    success = false;
                    ObjLog.Write(ex);
                }
                // A bad sender address is logged the same way. The later credential and Send step
                // then runs with From unset.
                try
                {
                    objemail.From = new MailAddress(from_email_address);
                }
                catch (Exception ex)
                {
                    success = false;
                    ObjLog.Write(ex);
                }
                // The HTML text goes into an alternate view while Body holds the plain message.
                // Because IsBodyHtml is also true, the plain message is declared as HTML.
                AlternateView htmlView = AlternateView.CreateAlternateViewFromString(htmlmessage, null, "text/html");

                objemail.Subject = subject;
                objemail.SubjectEncoding = System.Text.Encoding.UTF8;
                objemail.Body = message;
                objemail.BodyEncoding = System.Text.Encoding.UTF8;
                objemail.IsBodyHtml = true;
                objemail.Priority = MailPriority.High;
                objemail.AlternateViews.Add(htmlView);


                // attach is treated as one file path. A null attach throws here, which the outer
                // catch turns into a false result with no report row written.
                if (attach.Trim() != "")
                {
                    Attachment attachment = new Attachment(attach);

                    objemail.Attachments.Add(attachment);
                    GC.Collect();

                }


                // An empty reply-to is skipped. A malformed one throws from MailAddress before
                // sending, and the outer catch returns false without recording a report.
                if (ReplToaddress != "")
                {
                    MailAddress MA = new MailAddress(ReplToaddress);
                    objemail.ReplyTo = MA;

                }

                // Only failures from this block are recorded as "Failed" through objAccount.
                // Earlier failures are only logged.
                try
                {

                    objSmtp.Credentials = new NetworkCredential(from_email_address, password);
                    objSmtp.Port = Port;
                    objSmtp.Host = servername;
                    objSmtp.EnableSsl = ssl;
                    objSmtp.Send(objemail);

                    // success is set before insertReport, so if recording the report throws, the
                    // catch records "Failed" for a mail that was sent and the method returns
                    // false.
                    success = true;
                    objAccount.insertReport(from_email_address, to_email_address, subject, message, "Sent");

                }
                catch (Exception ex)
                {
                    success = false;
                    objAccount.insertReport(from_email_address, to_email_address, subject, message, "Failed");
                    ObjLog.Write(ex);
                }
            }
            catch (Exception ex)
            {
                success = false;
                ObjLog.Write(ex);
            }
            return success;
        }
        /// <summary>
        /// Adds a single bound value as a new Context row. Failures are logged.
        /// </summary>
        public void InsertContextMenu(string Value)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbCommand cmd = new OleDbCommand("insert into " +
                        "Context values(?)", connection))
                    {
                        AddText(cmd, Value);
                        connection.Open();
                        cmd.ExecuteNonQuery();
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Empties the Context table with no filter.
        /// </summary>
        public void deleteContext()
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbCommand cmd = new OleDbCommand("delete from Context", connection))
                    {
                        connection.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Returns all Context rows, or an empty table after a logged error.
        /// </summary>
        public DataTable ReadContext()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select * from Context", con))
                    {
                        con.Open();
                        da.Fill(dt);
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Fills a template. For each column, the token is the column name with spaces removed, in
        /// brackets, and it is replaced by that column's trimmed value in the given row. Example:
        /// column "FirstName", value " Ann " turns "Hi [FirstName]" into "Hi Ann".
        /// </summary>
        public string RemoveStrings(DataTable dt, string Message, int row)
        {
            string msg = Message;
            try
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string cname = dt.Columns[i].ColumnName;

                    cname = cname.Replace(" ", "");
                    string value = "[" + cname.Trim() + "]".Trim();
                    // The row is read by the space-stripped name, so the table must already have
                    // space-free column names, as RemoveWhiteSpace produces. Otherwise the lookup
                    // throws, the error is logged, and the text comes back with only earlier
                    // columns replaced. A row index out of range ends it the same way.
                    msg = msg.Replace(value, dt.Rows[row][cname].ToString().Trim());

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return msg;

        }
        /// <summary>
        /// Inserts one PendingList row of name, address and mobile, all bound. It is reached only
        /// through StoreToAddress.
        /// </summary>
        private void InsertToAddress(string Name, string ToAddress, string Mobileno)
        {
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("insert into " +
                        "PendingList values(?,?,?)", con);
                    AddText(cmd, Name);
                    AddText(cmd, ToAddress);
                    AddText(cmd, Mobileno);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Removes every PendingList row whose PendingMailids value equals the address.
        /// </summary>
        public void DeleteToAddress(string ToAddress)
        {
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {

                    using (OleDbCommand cmd = new OleDbCommand("delete from PendingList where PendingMailids=?", con))
                    {
                        AddText(cmd, ToAddress);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// Removes PendingList rows where the named column equals the bound value. The column name
        /// is spliced into the SQL, so it must be a real PendingList column.
        /// </summary>
        public void DeleteToAddress(string FielName, string values)
        {
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {

                    string query = "delete from PendingList where " + FielName + "=?";
                    OleDbCommand cmd = new OleDbCommand(query, con);
                    AddText(cmd, values);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Copies recipient rows into PendingList by column position. Exactly three columns map to
        /// name, address and mobile. Two columns get an empty mobile. Four or more columns insert
        /// nothing.
        /// </summary>
        public void StoreToAddress(DataTable dt)
        {
            try
            {
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Count == 3)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            InsertToAddress(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString());

                        }
                    }
                    // With a single column, reading index 1 throws on the first row. The outer
                    // catch logs it and stops, so no rows are stored.
                    if (dt.Columns.Count <= 2)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            string mobileno = "";
                            InsertToAddress(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), mobileno);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Reads the ToAddress table, not PendingList, which the methods above write. On error it
        /// returns an empty table.
        /// </summary>
        public DataTable ReadpendingToAddress()
        {
            DataTable dt = new DataTable();
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select * from ToAddress", con))
                    {
                        con.Open();

                        da.Fill(dt);
                        con.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Runs the delete through the adapter's SelectCommand via Fill. The matching rows in the
        /// named table are removed, and the returned table has no rows. The table and field names
        /// are spliced into the SQL and only the value is bound.
        /// </summary>
        public DataTable Deletetasks(string TableName, string FieldName, string Value)
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    string query = "Delete * from " + TableName + " where " + FieldName + "=?";
                    OleDbDataAdapter da = new OleDbDataAdapter(query, connection);
                    AddText(da.SelectCommand, Value);
                    connection.Open();
                    da.Fill(dt);
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Copies a table into a new one whose column names have spaces removed and whose columns
        /// are all strings. Two source names that differ only by spaces, such as "E Mail" and
        /// "EMail", throw a duplicate-column error here, which is not caught.
        /// </summary>
        public DataTable RemoveWhiteSpace(DataTable dt)
        {
            DataTable Newdt = new DataTable();

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string cname = dt.Columns[i].ColumnName;

                cname = cname.Replace(" ", "");
                Newdt.Columns.Add(cname);

            }
            foreach (DataRow drow in dt.Rows)
            {
                DataRow Nrow = Newdt.NewRow();

                Newdt.Rows.Add(FillRow(drow, Nrow));


            }

            return Newdt;
        }
        /// <summary>
        /// Works like RemoveWhiteSpace but drops every row whose first cell is empty. DBNull also
        /// prints as "", so null first cells are dropped too. Errors are caught and logged, and the
        /// table built so far is returned.
        /// </summary>
        public DataTable RemoveEmptyRow(DataTable dt)
        {
            DataTable Newdt = new DataTable();


            try
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string cname = dt.Columns[i].ColumnName;

                    cname = cname.Replace(" ", "");
                    Newdt.Columns.Add(cname);

                }
                foreach (DataRow drow in dt.Rows)
                {
                    if (drow[0].ToString() != "")
                    {
                        DataRow Nrow = Newdt.NewRow();

                        Newdt.Rows.Add(FillRow(drow, Nrow));
                    }

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return Newdt;
        }
        /// <summary>
        /// Copies values by column position, so the target row needs at least as many columns as
        /// the source. A failure partway is logged, and the partly filled row is still returned and
        /// added by the caller.
        /// </summary>
        private DataRow FillRow(DataRow row, DataRow Nrow)
        {
            try
            {
                if (row.ItemArray.Length > 0)
                {

                    for (int i = 0; i < row.ItemArray.Length; i++)
                    {
                        Nrow[i] = row[i];

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return Nrow;
        }
        /// <summary>
        /// Returns only the name, type and date columns of every Task, for display.
        /// </summary>
        public DataTable ReadScheduledMsg()
        {
            DataTable dt = new DataTable();
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select Taskname,Tasktype,Datetime from Task", con))
                    {
                        con.Open();

                        da.Fill(dt);
                        con.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Converts grid rows into a fixed Name, EmailId, Mobile table, skipping the grid's blank
        /// new-entry row.
        /// </summary>
        public DataTable convertTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Name");
                dt.Columns.Add("EmailId");
                dt.Columns.Add("Mobile");

                if (dgv.Rows.Count > 0)
                {
                    DataRow drow;
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (dgv.Rows[i].IsNewRow == false)
                        {
                            drow = dt.NewRow();
                            // An empty first cell has a null Value and throws here. That is not
                            // caught per cell, so the outer catch logs it and returns only the
                            // rows converted before it.
                            drow[0] = dgv.Rows[i].Cells[0].Value.ToString();

                            // Missing email or mobile cells become "" instead of ending the
                            // conversion.
                            try
                            {
                                drow[1] = dgv.Rows[i].Cells[1].Value.ToString();
                            }
                            catch
                            {
                                drow[1] = "";
                            }

                            try
                            {
                                drow[2] = dgv.Rows[i].Cells[2].Value.ToString();
                            }
                            catch
                            {
                                drow[2] = "";
                            }

                            dt.Rows.Add(drow);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

            return dt;
        }
        /// <summary>
        /// Deletes every row of the named table. The name is spliced into the SQL text.
        /// </summary>
        public void deletePendingMessage(string TableName)
        {

            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbCommand cmd = new OleDbCommand("delete from " + TableName, connection))
                    {
                        connection.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// Stores one pending message with subject and the two titles. An empty message string is
        /// skipped, but null passes the check and is stored as "".
        /// </summary>
        public void InsertPendingMSG(string messages, string subject, string MailTitle, string MobileTitle)
        {
            try
            {
                if (messages != "")
                {
                    using (OleDbConnection connection = new OleDbConnection(connectionstring))
                    {
                        OleDbCommand cmd = new OleDbCommand("insert into Pendingmessage values(?,?,?,?)", connection);
                        AddText(cmd, messages);
                        AddText(cmd, subject);
                        AddText(cmd, MailTitle);
                        AddText(cmd, MobileTitle);
                        connection.Open();
                        cmd.ExecuteNonQuery();
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Returns all rows of the Tem table, or an empty table after a logged error.
        /// </summary>
        public DataTable ReadPendingXl()
        {
            DataTable dt = new DataTable("table1");
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select * from Tem", connection))
                    {

                        connection.Open();
                        da.Fill(dt);
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Returns all Pendingmessage rows, or an empty table after a logged error.
        /// </summary>
        public DataTable ReadpendingMessage()
        {
            DataTable dt = new DataTable();
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select * from Pendingmessage", con))
                    {
                        con.Open();

                        da.Fill(dt);
                        con.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Adds one Context row per column, using the column's Caption, which defaults to its name.
        /// Empty captions are skipped. Existing rows are not cleared first, so callers that want a
        /// fresh list call deleteContext before this.
        /// </summary>
        public void ReadInsertContextMenu(DataTable dt)
        {
            try
            {
                if (dt.Columns.Count > 0)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        string colname = dt.Columns[i].Caption;
                        if (colname != "")
                        {
                            InsertContextMenu(colname);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }

        /// <summary>
        /// Removes every grid row except the new-entry row. Each pass deletes at index 0 while i
        /// keeps rising, so one pass clears only part of the grid. The outer loop repeats until row
        /// 0 is the new-entry row or the grid is empty.
        /// </summary>
        public void ClearGrid(DataGridView gv)
        {
            while (true)
            {
                try
                {
                    // Example: five data rows plus the new-entry row. The first pass removes three
                    // rows and the second removes one. The third pass removes the last one, leaves
                    // only the new-entry row, and reaches break.
                    for (int i = 0; i < gv.Rows.Count; i++)
                    {
                        if (gv.Rows[i].IsNewRow == false)
                        {
                            gv.Rows.RemoveAt(0);
                        }
                    }
                    if (gv.Rows.Count > 0)
                    {
                        if (gv.Rows[0].IsNewRow == false)
                            continue;
                    }

                    break;
                }
                catch (Exception ex)
                {
                    // A failure while removing is logged and ends the loop, which may leave some
                    // rows in place.
                    ObjLog.Write(ex);
                    break;
                }
            }
        }

        /// <summary>
        /// Records an image path against a task name in Embeded. Only the path text is stored, not
        /// the image bytes.
        /// </summary>
        public void InsertEmbededImg(string TaskName, string Path)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("insert into Embeded(TaskName,Images) values(?,?)", connection);
                    AddText(cmd, TaskName);
                    AddText(cmd, Path);
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    connection.Close();

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// Adds one member row to Groups. A group exists only as repeated GroupName values across
        /// these rows.
        /// </summary>
        public void InsertGroups(string GroupName, string UserName, string Address, string MobileNo)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("insert into Groups (GroupName,UserName,MailAddress,MobileNo) values(?,?,?,?)", connection);
                    AddText(cmd, GroupName);
                    AddText(cmd, UserName);
                    AddText(cmd, Address);
                    AddText(cmd, MobileNo);
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    connection.Close();

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Deletes rows where the named field equals the bound value in any table the caller names,
        /// not only Groups.
        /// </summary>
        public void DeleteGroups(string TableName, string FieldName, string Values)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionstring))
                {
                    OleDbCommand cmd = new OleDbCommand("delete from " + TableName + " where " + FieldName + "=?", connection);
                    AddText(cmd, Values);
                    connection.Open();
                    cmd.ExecuteNonQuery();


                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Returns one GroupName per member row, so names repeat. FillGroupsName removes the
        /// duplicates.
        /// </summary>
        public DataTable ReadGroupsName()
        {
            DataTable dt = new DataTable();
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select GroupName from Groups ", con))
                    {
                        con.Open();

                        da.Fill(dt);
                        con.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Returns the user name, address and mobile of every member whose GroupName equals the
        /// bound value.
        /// </summary>
        public DataTable ReadGroups(string GroupsName)
        {
            DataTable dt = new DataTable();
            try
            {
                using (OleDbConnection con = new OleDbConnection(connectionstring))
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter("select UserName,MailAddress,MobileNo from Groups" +
                        " where GroupName=?", con))
                    {
                        AddText(da.SelectCommand, GroupsName);
                        con.Open();

                        da.Fill(dt);
                        con.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Rebuilds the combo box as a placeholder entry followed by distinct group names, and ends
        /// with the placeholder selected.
        /// </summary>
        public void FillGroupsName(ComboBox cmbGroups)
        {
            try
            {
                cmbGroups.Items.Clear();
                cmbGroups.Items.Add("       ...");
                DataTable dt = ReadGroupsName();
                if (dt.Rows.Count > 0)
                {
                    string groupname = "";
                    foreach (DataRow drow in dt.Rows)
                    {
                        // This skips only consecutive repeats. For rows A, B, A it adds A, B, A,
                        // and RemoveCmdDuplicate then drops the second A.
                        if (groupname != drow[0].ToString())
                        {
                            cmbGroups.Items.Add(drow[0].ToString());
                            groupname = drow[0].ToString();
                        }

                    }
                }
                RemoveCmdDuplicate(cmbGroups);
                // RemoveCmdDuplicate leaves the selection on whatever item it read last, so the
                // selection is reset to the placeholder here.
                cmbGroups.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Removes later items equal in text to an earlier one. It reads each item by moving
        /// SelectedIndex, which can raise the combo box's selection events for every visited item.
        /// Errors are silently ignored.
        /// </summary>
        private void RemoveCmdDuplicate(ComboBox cmbGroups)
        {
            try
            {
                for (int i = 0; i < cmbGroups.Items.Count; i++)
                {
                    cmbGroups.SelectedIndex = i;
                    string aoption = cmbGroups.SelectedItem.ToString();
                    for (int j = i + 1; j < cmbGroups.Items.Count; j++)
                    {
                        cmbGroups.SelectedIndex = j;
                        string roption = cmbGroups.SelectedItem.ToString();
                        if (aoption == roption)
                        {
                            cmbGroups.Items.RemoveAt(j);
                            // The decrement makes the next pass re-check index j, which now holds
                            // the item that followed the removed one.
                            j--;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Gives the button the shared image list from ImporterAndExporter.GlobalClass, picks the
        /// image at Index, and places the image left and the text right.
        /// </summary>
        public void AssignImageList(Button btnAddressBook,int Index)
        {
            btnAddressBook.ImageList = ImporterAndExporter.GlobalClass.imgList;
            btnAddressBook.ImageIndex = Index;
            btnAddressBook.ImageAlign = ContentAlignment.MiddleLeft;
            btnAddressBook.TextAlign = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// OleDb matches parameters by position, so the "?" name is ignored and call order decides
        /// which marker each value fills. Null becomes "", so every marker gets a value.
        /// </summary>
        private static void AddText(OleDbCommand cmd, string value)
        {
            cmd.Parameters.AddWithValue("?", value ?? "");
        }


    }
}
