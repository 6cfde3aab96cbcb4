/*
 * Reads and writes the application's Jet database file: account details, the blocked list, mail
 * server settings, mail and SMS reports, a pending list, per-task tables and tables built from
 * imported DataTables. Each public method opens its own connection from ConnString, runs one
 * statement and closes it. Most catch blocks log the exception and return -1, false or an empty
 * DataTable instead of throwing. Values are bound by position through AddParameter, while table
 * and column names are spliced into the SQL after QuoteName checks them. Three kinds of state are
 * shared: the connection and command fields, clsGlobalFields.Delay and NoOfMails, and
 * ImporterAndExporter.GlobalClass.Query, which createTempTable fills and insertTempPendingTable
 * reads, so that pair must run in that order.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Net.Mail;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BulkEmail
{
    class ClsAccounts
    {
        #region Memberd Private to Class
        /// <summary>
        /// Every logging catch block below writes through this one writer, which targets Log.txt in
        /// the application's startup folder.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + @"\Log.txt", 0);

        /// <summary>
        /// These fields are shared by every method and reassigned on each call, so calls on one
        /// instance must not overlap.
        /// </summary>
        String query = "";
        OleDbConnection oledbcon;
        OleDbCommand oledbcmd;
        OleDbDataAdapter oleadapter;
        #endregion

        /// <summary>
        /// Static, so every instance and both private helpers use the same Jet 4.0 provider and the
        /// BulkEmail.mdb file under WindowsService\DataBase in the application base directory.
        /// </summary>
        public static string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false";

        /// <summary>
        /// OleDb parameters bind values, not identifiers, so table and column names are spliced
        /// into the SQL text instead. This method checks and brackets them first. Null or empty
        /// names and names containing [, ], `, '.', '!' or any control character throw
        /// ArgumentException. For example, "First Name" becomes "[First Name]", and "a.b" throws.
        /// Callers with a catch block log that exception like any other failure.
        /// </summary>
        private static string QuoteName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(new char[] { '[', ']', '`', '.', '!' }) >= 0)
            {
                throw new ArgumentException("Invalid table or column name: " + name);
            }
            foreach (char c in name)
            {
                if (char.IsControl(c))
                {
                    throw new ArgumentException("Invalid table or column name: " + name);
                }
            }
            return "[" + name + "]";
        }

        /// <summary>
        /// OleDb matches "?" placeholders by position and ignores the "?" name, so the order of
        /// AddParameter calls must follow the placeholder order in the SQL. DateTime values are
        /// bound explicitly as OleDbType.Date. Any other value takes the type AddWithValue infers,
        /// and null is sent as an empty string.
        /// </summary>
        private static void AddParameter(OleDbCommand cmd, object value)
        {
            if (value is DateTime)
            {
                cmd.Parameters.Add("?", OleDbType.Date).Value = value;
            }
            else
            {
                cmd.Parameters.AddWithValue("?", value ?? "");
            }
        }

        #region Public Fields
        /// <summary>
        /// Returns every column of every AccountDetails row, or an empty table once an exception
        /// has been logged. UpdateAccountTable depends on this call leaving oledbcon assigned to a
        /// connection built from ConnString.
        /// </summary>
        public DataTable getAccountDetails()
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select * from AccountDetails";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }

        public long GetLastUID()
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select max(ID) as ID from MailReport";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            // On an empty MailReport max(ID) is DBNull, and a failed query leaves no row: the last
            // id is then 0.
            return dt.Rows.Count > 0 && dt.Rows[0]["ID"] != DBNull.Value ? Convert.ToInt64(dt.Rows[0]["ID"]) : 0;
        }
        /// <summary>
        /// Runs the caller's complete SQL text through ReturnQuery. Any error is logged, and an
        /// empty table is returned.
        /// </summary>
        public DataTable GetMailReport(string Query)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = ReturnQuery(Query);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Reads the same table as the parameterless overload but returns only the Username,
        /// FromName and ReplyToAddress columns.
        /// </summary>
        public DataTable getAccountDetails(string ss)
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select Username,FromName,ReplyToAddress from AccountDetails";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Deletes rows only where both the user name and the password match. Returns the number of
        /// rows deleted, 0 when nothing matches, or -1 after a logged exception.
        /// </summary>
        public int DeleteAccountDetails(string username, string password, string fromname)
        {
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from AccountDetails where UserName=? AND Passward=?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, username);
                AddParameter(oledbcmd, password);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// This insert has no column list, so its eight values must follow AccountDetails' own
        /// column order: user, password, count, current time, from name, reply-to address, mail
        /// count and delay.
        /// </summary>
        public int insertAccountDetails(String emailid, String password, int count, string fromname, string replytoaddress, string NOMails, string Delay)
        {
            // Both settings apply only when both strings are non-empty; otherwise both are set to
            // 0. Delay is scaled by 1000, so Delay "5" with NOMails "20" stores 5000 and 20. This
            // conversion runs before the try, so non-numeric or out-of-Int16 text throws to the
            // caller and is not logged.
            if (NOMails != "" && Delay != "")
            {
                clsGlobalFields.Delay = Convert.ToInt16(Delay) * 1000;
                clsGlobalFields.NoOfMails = Convert.ToInt16(NOMails);

            }
            else
            {
                clsGlobalFields.Delay = 0;
                clsGlobalFields.NoOfMails = 0;
            }
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "insert into AccountDetails values(?,?,?,?,?,?,?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, emailid);
                AddParameter(oledbcmd, password);
                AddParameter(oledbcmd, count);
                AddParameter(oledbcmd, System.DateTime.Now);
                AddParameter(oledbcmd, fromname);
                AddParameter(oledbcmd, replytoaddress);
                AddParameter(oledbcmd, clsGlobalFields.NoOfMails);
                AddParameter(oledbcmd, clsGlobalFields.Delay);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Names six columns explicitly, so any other AccountDetails columns take their defaults.
        /// Returns 1 for the inserted row or -1 after a logged exception.
        /// </summary>
        public int insertAccountDetails(String emailid, String password, string fromname, string replytoaddress, string NOMails, string Delay)
        {

            // Uses the same rule as the eight-value overload: both strings must be non-empty, and
            // Delay is multiplied by 1000, all before the try.
            if (NOMails != "" && Delay != "")
            {
                clsGlobalFields.Delay = Convert.ToInt16(Delay) * 1000;
                clsGlobalFields.NoOfMails = Convert.ToInt16(NOMails);

            }
            else
            {
                clsGlobalFields.Delay = 0;
                clsGlobalFields.NoOfMails = 0;
            }

            int flag = -1;
            try
            {


                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "insert into AccountDetails (Username,Passward,FromName,ReplyToAddress,NOFMails,Delay) values(?,?,?,?,?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, emailid);
                AddParameter(oledbcmd, password);
                AddParameter(oledbcmd, fromname);
                AddParameter(oledbcmd, replytoaddress);
                AddParameter(oledbcmd, clsGlobalFields.NoOfMails);
                AddParameter(oledbcmd, clsGlobalFields.Delay);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Returns all BlockedList rows, or an empty table after a logged exception.
        /// </summary>
        public DataTable getBlokedMailIds()
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select * from BlockedList";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Positional insert of a single value, so BlockedList is expected to have exactly one
        /// column to fill.
        /// </summary>
        public int insertBlockedList(string emailid)
        {
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "insert into BlockedList values(?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, emailid);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Clears BlockedList and returns the number of rows removed; an already empty table
        /// returns 0.
        /// </summary>
        public int DeleteAllBlockedList()
        {
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from BlockedList";
                oledbcmd = new OleDbCommand(query, oledbcon);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Removes only rows whose BlockedMailId equals the given address exactly. Returns 0 when
        /// none match.
        /// </summary>
        public int DeleteBlockedList(string emailid)
        {


            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete  from BlockedList where BlockedMailId=?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, emailid);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Replaces the stored server settings. The delete and the insert share one connection, so
        /// after success MailServer holds only the row just written. flag is overwritten by the
        /// insert, so success returns 1. The ssl flag is stored as the text "True" or "False".
        /// </summary>
        public int insertMailServer(string servername, decimal portno, Boolean ssl)
        {
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand("delete from MailServer", oledbcon);
                flag = oledbcmd.ExecuteNonQuery();
                query = "insert into MailServer values(?,?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, servername);
                AddParameter(oledbcmd, portno);
                AddParameter(oledbcmd, ssl.ToString());
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Returns all MailServer rows, which after insertMailServer is the single row it wrote.
        /// </summary>
        public DataTable getMailServer()
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select * from MailServer";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Records one mail attempt stamped with DateTime.Now. The message is cut to 255
        /// characters, so a 300-character body keeps its first 255. A null message throws inside
        /// the try, so it is logged and -1 is returned.
        /// </summary>
        public int insertReport(string fromemailid, string toemailid, string subject, string mailmessage, string status)
        {
            int flag = -1;
            try
            {
                if (mailmessage.Length > 255)
                {
                    mailmessage = mailmessage.Substring(0, 255);
                }
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                // The bracketed column list fixes the placeholder order that the AddParameter
                // calls below follow.
                query = "insert into MailReport([DateTime],[FromEmailId],[ToEmailId],[Subject],[MailMessage],[Status]) values(?,?,?,?,?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, DateTime.Now);
                AddParameter(oledbcmd, fromemailid);
                AddParameter(oledbcmd, toemailid);
                AddParameter(oledbcmd, subject);
                AddParameter(oledbcmd, mailmessage);
                AddParameter(oledbcmd, status);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// BETWEEN includes both ends, and the time parts of both dates count. A todate at midnight
        /// therefore leaves out entries later that same day. Rows come back sorted by DateTime.
        /// </summary>
        public DataTable getReport(DateTime fromdate, DateTime todate)
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select DateTime,FromEmailId,ToEmailId,Subject,MailMessage,Status from MailReport where DateTime between ? AND ? Order by DateTime";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, fromdate);
                AddParameter(oledbcmd, todate);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Positional insert, so the mail id and mobile number must follow PendingList's column
        /// order.
        /// </summary>
        public int insertPendingList(string mailid, string mobileNo)
        {
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "insert into PendingList values(?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, mailid);
                AddParameter(oledbcmd, mobileNo);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Returns every PendingList row, or an empty table after a logged exception.
        /// </summary>
        public DataTable getPendingList()
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select * from PendingList";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Empties PendingList and returns how many rows were removed.
        /// </summary>
        public int DeletePendingListt()
        {
            int flag = -1;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete  from PendingList";
                oledbcmd = new OleDbCommand(query, oledbcon);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Works like insertReport, including the 255-character cut, but takes the timestamp from
        /// the caller instead of the clock.
        /// </summary>
        public int insertSMSReport(DateTime dtime, string portname, string mobileno, string mailmessage, string status)
        {
            int flag = -1;
            try
            {
                if (mailmessage.Length > 255)
                {
                    mailmessage = mailmessage.Substring(0, 255);
                }
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "insert into SMSReport([DateTime],[PortName],[MobileNo],[Message],[Status]) values(?,?,?,?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, dtime);
                AddParameter(oledbcmd, portname);
                AddParameter(oledbcmd, mobileno);
                AddParameter(oledbcmd, mailmessage);
                AddParameter(oledbcmd, status);
                flag = oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Inclusive date range ordered by DateTime, as in getReport, but over SMSReport's five
        /// columns.
        /// </summary>
        public DataTable getSMSReport(DateTime fromdate, DateTime todate)
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "select DateTime,PortName,MobileNo,Message,Status from SMSReport where DateTime between ? AND ? Order by DateTime";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, fromdate);
                AddParameter(oledbcmd, todate);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        #region Creating Client Query

        /// <summary>
        /// Creates a per-task table with 13 fixed columns. InsertScheduled fills it, ReadTask and
        /// GetToaddress read it, and DropTable removes it. Returns false and logs on any error,
        /// such as a name rejected by QuoteName.
        /// </summary>
        public bool createTable(String TableName)
        {
            bool flag = false;
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                string createQuery = "create table " + QuoteName(TableName) + " (UserName varchar(255),Passward varchar(255),FromName varchar(255),ReplyToAddress varchar(50),ToName varchar(255),ToAddress varchar(50),ServerName varchar(255),PortNo int,SSL varchar(50),Subject Memo,Body Memo,Html Memo,Attach Memo)";
                oledbcmd = new OleDbCommand(createQuery, oledbcon);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
                flag = true;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// StrList is read by index in the same order as the column list, and index 7 is converted
        /// to Int16 for PortNo. The values array is built before the try, so a list shorter than 13
        /// entries or a non-numeric port throws to the caller unlogged.
        /// </summary>
        public bool InsertScheduled(string TableName, List<string> StrList)
        {
            bool flag = false;
            object[] values = { StrList[0].ToString(), StrList[1].ToString(), StrList[2].ToString(), StrList[3].ToString(), StrList[4].ToString(), StrList[5].ToString(), StrList[6].ToString(), Convert.ToInt16(StrList[7].ToString()), StrList[8].ToString(), StrList[9].ToString(), StrList[10].ToString(), StrList[11].ToString(), StrList[12].ToString() };
            try
            {
                query = "insert into " + QuoteName(TableName) + " (UserName,Passward,FromName,ReplyToAddress,ToName,ToAddress,ServerName,PortNo,SSL,Subject,Body,Html,Attach) values(?,?,?,?,?,?,?,?,?,?,?,?,?)";
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand(query, oledbcon);
                foreach (object value in values)
                {
                    AddParameter(oledbcmd, value);
                }
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
                flag = true;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return flag;
        }
        /// <summary>
        /// Returns every row of the named task table, or an empty table after a logged exception or
        /// a rejected name.
        /// </summary>
        public DataTable ReadTask(String TableName)
        {
            DataTable dt = new DataTable();
            try
            {
                query = "select * from " + QuoteName(TableName);
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Failures, including a table that does not exist, are not logged; the catch only closes
        /// the connection.
        /// </summary>
        public void DropTable(String TableName)
        {

            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "drop table " + QuoteName(TableName);
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception)
            {
                oledbcon.Close();
            }
        }
        /// <summary>
        /// Returns only the recipient name and address columns of a task table created by
        /// createTable.
        /// </summary>
        public DataTable GetToaddress(String TableName)
        {
            DataTable dt = new DataTable();
            try
            {
                query = "select ToName,ToAddress from " + QuoteName(TableName);
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand(query, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        /// <summary>
        /// Removes every MailReport row whose Status equals Option, whatever its date.
        /// </summary>
        public void DeleteSendingReport(string Option)
        {
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from MailReport where Status=?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, Option);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Removes only rows that have the given status and whose DateTime falls in the inclusive
        /// range.
        /// </summary>
        public void DeleteSendingReport(string Option, DateTime fromdate, DateTime todate)
        {
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from MailReport where (Status=?) AND (DateTime between ? AND ?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, Option);
                AddParameter(oledbcmd, fromdate);
                AddParameter(oledbcmd, todate);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Empties SMSReport completely.
        /// </summary>
        public void DeleteSMSReport()
        {
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from SMSReport";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Removes SMSReport rows in the inclusive date range, whatever their status.
        /// </summary>
        public void DeleteSMSReport(DateTime fromdate, DateTime todate)
        {
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from SMSReport where DateTime between ? AND ?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, fromdate);
                AddParameter(oledbcmd, todate);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #endregion

        #region CreateTable

        /// <summary>
        /// Builds a table whose columns mirror the captions of the given DataTable, plus an ID
        /// autonumber. For example, captions "Name", "E Mail" and "F3" give the column list
        /// "Name,EMail" and the definitions "ID int IDENTITY(1,1) NOT NULL,[Name]
        /// varchar(255),[EMail] varchar(255)". Every kept column is varchar(255), whatever its
        /// source type.
        /// </summary>
        public bool createTempTable(DataTable table, String TableName)
        {
            bool flag = false;
            Boolean flag1 = false;
            String columnDefs = "ID int IDENTITY(1,1) NOT NULL,";
            string columnNames = "";
            try
            {

                for (int i = 0; i < table.Columns.Count; i++)
                {
                    flag1 = false;
                    // A caption is skipped when it is exactly "F0" through "F29" or blank after
                    // trimming; "F30" and above are kept. insertTempPendingTable repeats this
                    // exact filter.
                    for (int j = 0; j < 30; j++)
                    {
                        if (table.Columns[i].Caption == "F" + j) { flag1 = true; }
                        if (table.Columns[i].Caption.Trim() == "") { flag1 = true; }
                    }
                    if (table.Columns[i].Caption.Trim() != "")
                    {
                        if (flag1 == false)
                        {
                            // Spaces are removed from the name, so "E Mail" becomes EMail;
                            // RemoveTempPending strips spaces the same way to find the column.
                            string columnName = table.Columns[i].Caption.Replace(" ", "");
                            columnDefs += QuoteName(columnName) + " varchar(255),";
                            columnNames += columnName + ",";
                        }
                    }
                }
                // Stored globally, without brackets, for insertTempPendingTable, so
                // createTempTable must succeed first for the same column set.
                ImporterAndExporter.GlobalClass.Query = columnNames.Substring(0, columnNames.Length - 1);
                // Removes the varchar definition made for a caption named ID, so the ID autonumber
                // column is not declared twice; this runs before the trailing comma is cut, so a
                // last caption named ID is matched too.
                columnDefs = columnDefs.Replace("[ID] varchar(255),", "");
                // Drops the trailing comma left by the last definition.
                columnDefs = columnDefs.Substring(0, columnDefs.Length - 1);
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                String createQuery = "create table " + QuoteName(TableName) + " (" + columnDefs + ")";
                oledbcmd = new OleDbCommand(createQuery, oledbcon);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
                flag = true;
            }
            catch (Exception)
            {
                // A table with no caption kept (a sheet without a header row) fails before any
                // connection is made.
                if (oledbcon != null) oledbcon.Close();
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Inserts each row of the DataTable into the named table, one statement per row. It relies
        /// on the column list createTempTable left in ImporterAndExporter.GlobalClass.Query.
        /// </summary>
        public void insertTempPendingTable(DataTable table, String FileName)
        {
            try
            {
                Boolean flag = false;
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        flag = false;
                        // This filter must match createTempTable's, so that the number of values
                        // equals the number of columns in the stored list.
                        for (int h = 0; h < 30; h++)
                        {
                            if (table.Columns[i].Caption == "F" + h) { flag = true; }
                            if (table.Columns[i].Caption.Trim() == "") { flag = true; }
                        }
                        if (flag == false)
                        {
                            // Cells that are empty or only whitespace are stored as an empty
                            // string; other cells keep their untrimmed text.
                            if (table.Rows[j][i].ToString().Trim() != "")
                            {
                                values.Add(table.Rows[j][i].ToString());
                            }
                            else { values.Add(""); }
                        }
                    }
                    // Each stored name is bracketed through QuoteName, and one "?" is generated
                    // per collected value.
                    String columns = string.Join(",", Array.ConvertAll(ImporterAndExporter.GlobalClass.Query.Split(','), QuoteName));
                    String insertQuery = "Insert into " + QuoteName(FileName) + "(" + columns + ") values (" + string.Join(",", values.ConvertAll(v => "?")) + ")";
                    // Each row opens its own connection. The first row that fails ends the loop,
                    // and rows already inserted stay in the table.
                    oledbcon = new OleDbConnection(ConnString);
                    oledbcon.Open();
                    oledbcmd = new OleDbCommand(insertQuery, oledbcon);
                    foreach (string value in values)
                    {
                        AddParameter(oledbcmd, value);
                    }
                    oledbcmd.ExecuteNonQuery();
                    oledbcon.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Deletes rows from the fixed table Tem where the named column equals Val. Spaces are
        /// stripped from the name to match createTempTable's column names.
        /// </summary>
        public void RemoveTempPending(string Name, string Val)
        {
            try
            {
                Name = Name.Replace(" ", "");
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                query = "delete from Tem where " + QuoteName(Name) + "=?";
                oledbcmd = new OleDbCommand(query, oledbcon);
                AddParameter(oledbcmd, Val);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        #endregion
        #region To update Account Table Delay and NOFMails Test
        /// <summary>
        /// Applies the same NOMails/Delay rule as the insert methods, before any try. It then
        /// rewrites those two fields on the first AccountDetails row only. Returns false when the
        /// table is empty or the update fails.
        /// </summary>
        public bool UpdateAccountTable(string NOMails, string Delay)
        {
            bool flag = false;
            if (NOMails != "" && Delay != "")
            {
                clsGlobalFields.Delay = Convert.ToInt16(Delay) * 1000;
                clsGlobalFields.NoOfMails = Convert.ToInt16(NOMails);
            }
            else
            {
                clsGlobalFields.Delay = 0;
                clsGlobalFields.NoOfMails = 0;
            }
            DataTable dt = getAccountDetails();
            if (dt.Rows.Count > 0)
            {
                // Column 0 of the first row supplies the user name for the WHERE clause, so later
                // rows are untouched.
                string UserName = dt.Rows[0][0].ToString();
                string query = "update AccountDetails set NOFMails=?,Delay=? where Username=?";
                try
                {
                    // Reopens the connection object that getAccountDetails created and closed just
                    // above, instead of building a new one.
                    oledbcon.Open();
                    oledbcmd = new OleDbCommand(query, oledbcon);
                    AddParameter(oledbcmd, clsGlobalFields.NoOfMails);
                    AddParameter(oledbcmd, clsGlobalFields.Delay);
                    AddParameter(oledbcmd, UserName);
                    oledbcmd.ExecuteNonQuery();
                    oledbcon.Close();
                    flag = true;
                }
                catch (Exception ex)
                {
                    oledbcon.Close();
                    ObjLog.Write(ex);
                    flag = false;
                }
            }
            return flag;
        }
        #endregion

        #region DataTable For report
        /// <summary>
        /// Runs the caller's SQL text unchanged. Errors are logged and give an empty table.
        /// </summary>
        public DataTable ReadReport(string strQuery)
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand(strQuery, oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }

        #endregion
        #region To Set the Report for Split String
        /// <summary>
        /// Returns a new DataSet holding a copy of dt with the same columns, where every value is
        /// turned into text. dt itself is left unchanged.
        /// </summary>
        public DataSet SetReport(int substring, DataTable dt)
        {
            DataTable dt1 = dt.Copy();
            dt1.Rows.Clear();
            DataRow dr;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt1.NewRow();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Only columns from the fifth on (index 4 and up) are truncated. With
                    // substring 50, a 120-character value keeps its first 50 characters, and
                    // shorter values are copied whole.
                    if (j > 3)
                    {
                        if (dt.Rows[i][j].ToString().Length > substring)
                        {
                            dr[j] = dt.Rows[i][j].ToString().Substring(0, (substring));
                        }
                        else
                        {
                            dr[j] = dt.Rows[i][j].ToString();
                        }
                    }
                    else
                    {
                        dr[j] = dt.Rows[i][j].ToString();
                    }
                }
                dt1.Rows.Add(dr);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt1);
            return ds;
        }
        #endregion
        #region MyRegion
        /// <summary>
        /// Returns all rows of the Smster table, or an empty table after a logged exception.
        /// </summary>
        public DataTable GetSmsterAccount()
        {
            DataTable dt = new DataTable();
            try
            {
                oledbcon = new OleDbConnection(ConnString);
                oledbcon.Open();
                oledbcmd = new OleDbCommand("select * from Smster", oledbcon);
                oleadapter = new OleDbDataAdapter(oledbcmd);
                oleadapter.Fill(dt);
                oledbcon.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }
        #endregion


        /// <summary>
        /// The using blocks dispose the command and connection even when ExecuteNonQuery throws.
        /// Exceptions are not caught here and reach the caller.
        /// </summary>
        private void ExecuteQuery(string Query)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnString))
            {
                using (OleDbCommand cmd = new OleDbCommand(Query, connection))
                {
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// The connection is disposed by its using block. Exceptions propagate, so GetMailReport's
        /// catch is what logs them.
        /// </summary>
        private DataTable ReturnQuery(string Query)
        {
            DataTable dt = new DataTable();
            using (OleDbConnection connection = new OleDbConnection(ConnString))
            {
                connection.Open();
                using (OleDbDataAdapter da = new OleDbDataAdapter(Query, connection))
                {
                    da.Fill(dt);
                }
                connection.Close();
            }
            return dt;
        }
        #endregion

    }
}
