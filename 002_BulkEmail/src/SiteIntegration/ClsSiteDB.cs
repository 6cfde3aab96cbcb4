/*
 * Stores and reads site account rows in the Smster table of a local Access database through the
 * Jet OLE DB provider. Each public method sets the shared Query string, then passes it with
 * positional parameters to ExecuteQuery for inserts and deletes or to ReturnQuery for selects.
 * Both helpers open a fresh connection for every call. The public methods catch and log every
 * exception, so a failure shows up only as a false result, an empty table, or nothing at all for
 * DeleteRecord.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace BulkEmail.SiteIntegration
{
    class ClsSiteDB
    {
        /// <summary>
        /// Built once per process from the application base directory, so the database file must be
        /// at WindowsService\DataBase\BulkEmail.mdb beneath it.
        /// </summary>
        public static string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "WindowsService\\DataBase\\BulkEmail.mdb;persist security Info=false";

        private clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Shared by all methods and overwritten on each call, so one instance should not run two
        /// queries at the same time.
        /// </summary>
        private string Query = "";

        /// <summary>
        /// This function Add Sitebased Useraccount in Access database
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPwd"></param>
        /// <param name="IsActivate"></param>
        /// <param name="IsUnsubscripe"></param>
        /// <param name="IsAutoReply"></param>
        /// <param name="IsReadReceipt"></param>
        /// <returns></returns>
        public bool AddUserInfo(string strUserName, string strPwd, bool IsActivate, bool IsUnsubscripe, bool IsAutoReply, bool IsReadReceipt,bool Iswithname,string strSenderId)
        {
            bool blnFlag = false;
            try
            {
                // OLE DB binds the ? placeholders by position, not by name, so the eight
                // parameters below must stay in the same order as the column list.
                Query = "insert into Smster(SmsterUserName,SmsterPassword,Authendication,IsUnsubscripe,IsAutoReply,IsReadRecipt,IsWithName,SenderId) values(?,?,?,?,?,?,?,?)";
                // A null username, password or sender id is written as an empty string.
                ExecuteQuery(Query,
                    new OleDbParameter("SmsterUserName", strUserName ?? ""),
                    new OleDbParameter("SmsterPassword", strPwd ?? ""),
                    new OleDbParameter("Authendication", IsActivate),
                    new OleDbParameter("IsUnsubscripe", IsUnsubscripe),
                    new OleDbParameter("IsAutoReply", IsAutoReply),
                    new OleDbParameter("IsReadRecipt", IsReadReceipt),
                    new OleDbParameter("IsWithName", Iswithname),
                    new OleDbParameter("SenderId", strSenderId ?? ""));
                // Reached only if the insert did not throw; a failed insert, such as a missing
                // database file, goes to the catch and returns false.
                blnFlag = true;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                blnFlag = false;
            }
            return blnFlag;
        }

        /// <summary>
        /// This Function delete User Account From Sitebased
        /// </summary>
        /// <param name="strUserName"></param>
        public void DeleteRecord(string strUserName)
        {
            try
            {
                // This is the Access form of DELETE, and every row whose SmsterUserName matches is
                // removed; if no row matches, nothing is deleted and no error is raised.
                Query = "Delete * from Smster where SmsterUserName=?";
                ExecuteQuery(Query, new OleDbParameter("SmsterUserName", strUserName ?? ""));
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// This Function Read All Records from SiteBase and put in Objects
        /// </summary>
        /// <returns></returns>
        public DataTable ReadAllAccountInfo()
        {
            DataTable dtbl = new DataTable();
            try
            {
                Query = "select * from Smster";
                // On failure the empty table created above is returned, so callers cannot tell an
                // error from a table with no rows.
                dtbl = ReturnQuery(Query);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Read Particular User Record from SiteBase and put in Objects
        /// </summary>
        /// <param name="strUserName"></param>
        /// <returns></returns>
        public DataTable ReadAllAccountInfo(string strUserName)
        {
            DataTable dtbl = new DataTable();
            try
            {
                Query = "select * from Smster where SmsterUserName=?";
                dtbl = ReturnQuery(Query, new OleDbParameter("SmsterUserName", strUserName ?? ""));
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// Execute Query
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="Parameters"></param>
        private void ExecuteQuery(string Query, params OleDbParameter[] Parameters)
        {
            // The using blocks dispose the command and connection even when Open or the query
            // throws, and the exception then passes up to the caller's catch.
            using (OleDbConnection Conn = new OleDbConnection(ConnString))
            {
                using (OleDbCommand com = new OleDbCommand(Query, Conn))
                {
                    // With no parameters, as in the parameterless ReadAllAccountInfo, an empty
                    // array is added and the command runs unchanged.
                    com.Parameters.AddRange(Parameters);
                    Conn.Open();
                    com.ExecuteNonQuery();
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Execute Query and Return the Value(s)
        /// </summary>
        /// <param name="Query"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        private DataTable ReturnQuery(string Query, params OleDbParameter[] Parameters)
        {
            DataTable dtbl = new DataTable();
            using (OleDbConnection Cnn = new OleDbConnection(ConnString))
            {
                Cnn.Open();
                using (OleDbDataAdapter adap = new OleDbDataAdapter(Query, Cnn))
                {
                    adap.SelectCommand.Parameters.AddRange(Parameters);
                    // Fill adds the result columns and rows to dtbl; a filter that matches nothing
                    // leaves a table with columns and zero rows.
                    adap.Fill(dtbl);
                }
                Cnn.Close();
            }
            return dtbl;
        }
    }
}
