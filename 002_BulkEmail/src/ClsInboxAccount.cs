/*
 * Stores and reads mail account settings in the InboxAccount table of an Access database through
 * OLE DB. Each public method sets ExecQuery to one SQL statement with positional ? markers. It
 * then passes that statement, with its values in marker order, to ExecuteQuery for changes or to
 * ReturnQuery for reads. Both helpers open a new connection on every call, log any exception to
 * Log.txt and do not rethrow. A failed write therefore looks to the caller as if nothing happened,
 * and a failed read returns a table rather than null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace BulkEmail
{
    class ClsInboxAccount
    {
        #region declarartion Section

        /// <summary>
        /// Static and built once per process. The .mdb path comes from the application base
        /// directory, so the database must sit in WindowsService\DataBase below it.
        /// </summary>
        public static string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false";
        private clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Every method reuses this field and sets it just before the call that runs it.
        /// </summary>
        private string ExecQuery = "";

        #endregion declarartion Section

        #region Insert Method 

        public void InsertAccount(string UserNeme, string Password, string ServerName, int PortNo, bool SSI, string SmtpServerName, int SmtpPortNo, bool SSL, bool IsPoP, bool IsImap)
        {
            // There is no column list, so the ten values must follow the table's column order
            // exactly.
            ExecQuery = "insert into InboxAccount values(?,?,?,?,?,?,?,?,?,?)";
            ExecuteQuery(ExecQuery, UserNeme, Password, ServerName, PortNo, SSI, SmtpServerName, SmtpPortNo, SSL, IsPoP, IsImap);
        }

        #endregion Insert Method 

        #region Update Method

        public void ChangeAccount(string UserName, string Password, string ServerName, int PortNo, bool SSI, string SmtpServerName, int SmtpPortNo, bool SSL, bool IsPoP, bool IsImap)
        {
            ExecQuery = "update InboxAccount set Passward=?,ServerName=?,PortNo=?,SSLI=?,SmtpServer=?,SmtpPort=?,SSL=?,IsPOP=?,IsIMAP=? where UserName=? ";
            // UserName goes last because OLE DB binds by position, and its marker is the tenth
            // one, in the where clause.
            ExecuteQuery(ExecQuery, Password, ServerName, PortNo, SSI, SmtpServerName, SmtpPortNo, SSL, IsPoP, IsImap, UserName);
        }

        #endregion Update Method

        #region Delete Method

        public void RemoveAddress(string UserName)
        {
            ExecQuery = "delete from InboxAccount where UserName=?";
            ExecuteQuery(ExecQuery, UserName);
        }

        #endregion Delete Method

        #region Select Method

        public int CheckAccount(string UserName)
        {
            ExecQuery = "select * from InboxAccount where UserName=?";
            // Counts the matching accounts: 0 means none. A failed query also gives 0, because
            // ReturnQuery then returns a table with no rows.
            return ReturnQuery(ExecQuery, UserName).Rows.Count;
        }

        public DataTable ViewAccount()
        {
            DataTable dt = new DataTable();
            try
            {
                // Leaves out the password and the IsPOP and IsIMAP flags, which getAccountDetails
                // returns.
                ExecQuery = "select UserName,ServerName,PortNo,SSLI,SmtpServer,SmtpPort,SSL from InboxAccount";
                dt = ReturnQuery(ExecQuery);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dt;
        }

        public DataTable getAccountDetails()
        {
            ExecQuery = "select * from InboxAccount";
            return ReturnQuery(ExecQuery);
        }

        public DataTable getAccountDetails(string UserName)
        {
            ExecQuery = "select * from InboxAccount where UserName=?";
            return ReturnQuery(ExecQuery, UserName);
        }

        #endregion Select Method

        #region Function

        private void ExecuteQuery(string Query, params object[] Values)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnString))
                {
                    using (OleDbCommand cmd = new OleDbCommand(Query, conn))
                    {
                        foreach (object value in Values)
                        {
                            // Every parameter is named ? and added in argument order. A null value
                            // is sent as an empty string.
                            cmd.Parameters.AddWithValue("?", value ?? string.Empty);
                        }
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        private DataTable ReturnQuery(string Query, params object[] Values)
        {
            DataTable dt = new DataTable();
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnString))
                {
                    // Opened before the adapter so Fill runs on this connection. The using block
                    // closes it if Fill throws.
                    conn.Open();
                    using (OleDbDataAdapter da = new OleDbDataAdapter(Query, conn))
                    {
                        foreach (object value in Values)
                        {
                            da.SelectCommand.Parameters.AddWithValue("?", value ?? string.Empty);
                        }
                        da.Fill(dt);
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            // A caught failure still returns a DataTable, never null.
            return dt;
        }

        #endregion Function 
    }
}
