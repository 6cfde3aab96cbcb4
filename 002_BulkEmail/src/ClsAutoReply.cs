/*
 * Stores auto-reply rules in an AutoReply table of a Jet database file and reads them back. Each
 * public method puts positional SQL text in the shared ExecQuery field and passes it, with its
 * values, to ExecuteQuery for writes or ReturnQuery for reads. Both helpers open and close their
 * own connection on every call. Public methods catch every exception and write it to the log, so
 * callers never see an error: write methods just return, and read methods return an empty table or
 * list. GetAccountName builds on ReadAll to collect distinct user names.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
namespace BulkEmail
{
    class ClsAutoReply
    {
        
        /// <summary>
        /// Static and built once from the app domain's base directory, so the database path follows
        /// wherever the executable runs from.
        /// </summary>
        public static string ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.BaseDirectory + @"WindowsService\DataBase\BulkEmail1.mdb;persist security Info=false";
       /// <summary>
       /// Every catch block in the class sends its exception here, to Log.txt beside the startup
       /// path.
       /// </summary>
       clsLog ObjLog = new clsLog (System.Windows.Forms.Application.StartupPath + "\\Log.txt",0);
       /// <summary>
       /// Holds only the most recent query text; each method sets it just before running it.
       /// </summary>
       string ExecQuery = "";
        /// <summary>
        /// OLE DB binds "?" placeholders by position, not by name, so Values must come in the same
        /// order as the placeholders in Query.
        /// </summary>
        void ExecuteQuery(String Query, params object[] Values)
        {
            using (OleDbConnection objConnection = new    OleDbConnection(ConnString))
            {
                using (OleDbCommand objCommand = new OleDbCommand(Query, objConnection))
                {
                    foreach (object Value in Values)
                    {
                        // A null value becomes an empty string, so every placeholder still gets a
                        // value to bind.
                        objCommand.Parameters.AddWithValue("?", Value ?? string.Empty);
                    }
                    objConnection.Open();
                    objCommand.ExecuteNonQuery();
                    objConnection.Close();
                }                      
            }
        }

        /// <summary>
        /// Fills a new DataTable through an adapter whose SelectCommand gets the same positional
        /// parameters; a query that matches nothing still returns the table, with no rows.
        /// </summary>
        DataTable ReturnQuery(String Query, params object[] Values)
        {
            DataTable dtTemp=new DataTable ();
            using (OleDbConnection objConnection = new OleDbConnection(ConnString))
            {
               
                // Fill leaves a connection that is already open still open, so the explicit Close
                // below is what ends it.
                objConnection.Open();
                using (OleDbDataAdapter objDataAdapter=new OleDbDataAdapter (Query,objConnection ))
                {
                    foreach (object Value in Values)
                    {
                        objDataAdapter.SelectCommand.Parameters.AddWithValue("?", Value ?? string.Empty);
                    }
                    objDataAdapter.Fill(dtTemp);
                }  

                objConnection.Close();
            }
            return dtTemp;
        }
       #region ***ALL relatedTo AutoReply***
        /// <summary>
        /// Adds a rule with a start and end window. Dates are stored as strings from ToString, so
        /// their text follows the current culture. EOFD starts out equal to the start date. The
        /// arguments go in column order (Keywords, Subject, ReplyMessage), which is not the order
        /// of this method's parameters.
        /// </summary>
        public void InsertAutoReply(string strReceived,string strReply,string Subject,string UserName,string Password,string ServerName,string IPortNo,bool SSLI,string SmtpServer,string SPortNo,bool SSLS,DateTime startDate,DateTime EndDate,string Option,bool Working,bool IsImap,bool IsPop)
        {
            try
            {
                ExecQuery = "insert into AutoReply(Keywords,Subject,ReplyMessage,UserName,Passward,ServerName,IPortNo,SSLI,SmtpServer,SPortNo,SSLS,StartDate,EndDate,Options,EOFD,Working,Imap,Pop) values" +
                                     "(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                ExecuteQuery(ExecQuery, strReceived, Subject, strReply, UserName, Password, ServerName, IPortNo, SSLI, SmtpServer, SPortNo, SSLS, startDate.ToString(), EndDate.ToString(), Option, startDate.ToString(), Working, IsImap, IsPop);

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }

        /// <summary>
        /// Overload without a window: ArriveTime and EOFD are both set to the current time as
        /// strings, and StartDate and EndDate are left out.
        /// </summary>
        public void InsertAutoReply(string strReceived, string strReply, string Subject, string UserName, string Password, string ServerName, string IPortNo, bool SSLI, string SmtpServer, string SPortNo, bool SSLS, string Option, bool Working, bool IsImap,bool IsPop)
        {
            try
            {
                ExecQuery = "insert into  AutoReply(Keywords,Subject,ReplyMessage,UserName,Passward,ServerName,IPortNo,SSLI,SmtpServer,SPortNo,SSLS,ArriveTime,Options,EOFD,Working,Imap,Pop) values" +
                                     "(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                ExecuteQuery(ExecQuery, strReceived, Subject, strReply, UserName, Password, ServerName, IPortNo, SSLI, SmtpServer, SPortNo, SSLS, DateTime.Now.ToString(), Option, DateTime.Now.ToString(), Working, IsImap, IsPop);

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Matches on keyword alone, so it removes that keyword's rule for every user.
        /// </summary>
        public void DeleteAutoReply(string strReceived)
        {

            try
            {
                ExecQuery = "delete from AutoReply where Keywords=?";
                ExecuteQuery(ExecQuery, strReceived);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        /// <summary>
        /// Removes only the rule where both user name and keyword match; if no row matches, nothing
        /// changes and no error is raised.
        /// </summary>
        public void DeleteAutoReply(string UserName,string strReceived)
        {

            try
            {
                ExecQuery="delete from AutoReply where UserName=?" +
                                  " And Keywords=?";
                ExecuteQuery(ExecQuery, UserName, strReceived);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            
        }
        /// <summary>
        /// No WHERE clause: every rule is removed.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
               ExecQuery = "delete from AutoReply";
                ExecuteQuery(ExecQuery);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            
        }
        /// <summary>
        /// Sets the forward address and main option on the rule found by user and keyword; if no
        /// row matches, nothing is written.
        /// </summary>
        public void UpdateForward(string strUserName,string strReceived,string strToaddress,string Options)
        {
            try
            {
               ExecQuery =  "update AutoReply set ToAddress=?, MainOptions=? where UserName=?" +
               " And Keywords=?";
                ExecuteQuery(ExecQuery, strToaddress, Options, strUserName, strReceived);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        public void ChangeAutoReply(string strUserName, string strReceived, string strReply)
        {

            try
            {
             ExecQuery = "update AutoReply set ReplyMessage=? where UserName=?" +
                  " And Keywords=?";
                ExecuteQuery(ExecQuery, strReply, strUserName, strReceived);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Filters on user name only, so these server and port settings change on every rule that
        /// user owns, whatever its keyword.
        /// </summary>
        public void ChangeAutoReply(string strUserName,string strPassward,string strServerName,string IPortNo,bool SSLI,string strsmtpserver,string SportNo,bool SSLS)
        {
            try
            {
               ExecQuery = "update AutoReply set Passward=?,ServerName=?,IPortNo=?,SSLI=?,SmtpServer=?,SPortNo=?,SSLS=? where UserName=?";
                ExecuteQuery(ExecQuery, strPassward, strServerName, IPortNo, SSLI, strsmtpserver, SportNo, SSLS, strUserName);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Writes server settings and the reply text to the one rule found by user name and
        /// keyword.
        /// </summary>
        public void ChangeAutoReply(string strUserName, string strPassward, string strServerName, string IPortNo, bool SSLI, string strSmtpserver, string SportNo, bool SSLS,string strRecieved,string strReply, string strSubject,DateTime Arrived,string Option,bool Working)
        {
            try
            {
                ExecQuery = "update AutoReply set Passward=?,ServerName=?,IPortNo=?,SSLI=?,SmtpServer=?,SPortNo=?,SSLS=?,ReplyMessage=? where UserName=?" +
                  " And Keywords=?";
                ExecuteQuery(ExecQuery, strPassward, strServerName, IPortNo, SSLI, strSmtpserver, SportNo, SSLS, strReply, strUserName, strRecieved);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// The column list leaves out Passward, EOFD, Imap and Pop, so the rows returned never
        /// carry those values.
        /// </summary>
        public DataTable ReadAll()
        {
            DataTable dtAllRules = new DataTable();
            try
            {
                ExecQuery = "select Keywords,Subject,ReplyMessage,UserName,ServerName,IPortNo,SSLI,SmtpServer,SPortNo,SSLS,StartDate,EndDate,ArriveTime,ToAddress,Options,MainOptions,Working from AutoReply";
                dtAllRules = ReturnQuery(ExecQuery);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtAllRules;
           

        }
        /// <summary>
        /// Only the value is a parameter; strFieldName goes straight into the SQL text. It must
        /// name a real AutoReply column, or the query throws, the error is logged and an empty
        /// table comes back.
        /// </summary>
        public DataTable ReadAll(string strFieldName, string Values)
        {
            DataTable dtRules=new DataTable ();
           

            try
            {
                ExecQuery = "select * from AutoReply where " + strFieldName + "=?";

               dtRules = ReturnQuery(ExecQuery, Values);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtRules;
        }
        /// <summary>
        /// Boolean form for flag columns; for example ReadAll("Working", true) returns every rule
        /// whose Working flag is set.
        /// </summary>
        public DataTable ReadAll(string strFieldName, bool Values)
        {
            DataTable dtRules = new DataTable();    


            try
            {
                ExecQuery = "select * from AutoReply where " + strFieldName + "=?";

                dtRules = ReturnQuery(ExecQuery, Values);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtRules;
        }

        /// <summary>
        /// Returns each user name once, in the order it first appears. For example, rows with
        /// UserName a, b, a give ["a", "b"]. On an error the list holds whatever was gathered
        /// before it.
        /// </summary>
        public List<string> GetAccountName(string strFieldName, bool Values)
        {
            List<string> Accounts = new List<string>();
           
            try
            {
               DataTable dt= ReadAll(strFieldName, Values);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Contains is a linear search, so the list stays free of duplicates at a
                        // cost that grows with the number of rows.
                        if (!Accounts.Contains(dr["UserName"].ToString()))
                        {
                            Accounts.Add(dr["UserName"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }


            return Accounts;

        }
        /// <summary>
        /// No WHERE clause: every rule's Working flag is set to Values. For example, passing false
        /// stops all rules at once.
        /// </summary>
        public void OnAllAprocess  (bool Values)
        {
          
           try
            {
                ExecQuery = "update AutoReply set Working=?";
                ExecuteQuery(ExecQuery, Values);
            }
           catch (Exception ex)
           {
               ObjLog.Write(ex);
           }
        }
        /// <summary>
        /// Writes DtLast as a culture-formatted string into EOFD of the rule found by user name and
        /// keyword.
        /// </summary>
        public void UpdateLastAccessTime(string strUserName, string strKeyword,DateTime DtLast)
        {
           try
            {
                ExecQuery = "update AutoReply set EOFD=? where UserName=?" + " And Keywords=?";
                ExecuteQuery(ExecQuery, DtLast.ToString(), strUserName, strKeyword);
            }
           catch (Exception ex)
           {
               ObjLog.Write(ex);
           }
        }
        public void GetLastAccessTime(string strUserName, string strKeyword,DateTime DtLast)
        {
            try
            {

             ExecQuery = "select Keywords from AutoReply where UserName=?" +
                                              " And Keywords=?";
             ExecuteQuery(ExecQuery, strUserName, strKeyword);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        #endregion

    }
}
