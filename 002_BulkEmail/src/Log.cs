/*
 * Stores, reads and clears log entries in the Log table of the BulkEmail.mdb database under
 * WindowsService\DataBase in the application's base directory. Each method opens its own Jet
 * connection, runs one statement and closes it. The connection, command and query fields are
 * reassigned on every call rather than kept open.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace BulkEmail
{
    class Log
    {
        string query = "";
        OleDbConnection oledbcon;
        OleDbCommand oledbcmd;
        DataTable dt = new DataTable("table1");
        OleDbDataAdapter oleadapter;


        //InsertingLog
        public void WriteLog(string logType, string logModule, string logDescription)
        {
            // Adds one row stamped with the current local time and clsGlobalFields.loginUserName.
            // Null arguments are stored as empty strings, and any error is swallowed, so a failed
            // write leaves no trace.
            try
            {
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;" +
                    "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb" +
                    ";persist security Info=false");
                oledbcon.Open();
                // Jet binds the ? placeholders by position, so the parameters below must be added
                // in this column order.
                query = "insert into Log ([Type], [LogModule], [Dtime], [Description], [UserName] ) " +
                    "values(?, ?, ?," +
                    "?,?)";
                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.Parameters.AddWithValue("@Type", logType ?? "");
                oledbcmd.Parameters.AddWithValue("@LogModule", logModule ?? "");
                oledbcmd.Parameters.Add("@Dtime", OleDbType.Date).Value = DateTime.Now;
                oledbcmd.Parameters.AddWithValue("@Description", logDescription ?? "");
                oledbcmd.Parameters.AddWithValue("@UserName", clsGlobalFields.loginUserName ?? "");
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch
            {
            }
        }
        //getting the log details
        public DataTable getlog()
        {
            // Returns every log row with columns UserName, Dtime, Type, LogModule and Description.
            // On failure it shows the stack trace and returns an empty table.
            DataTable logdt = new DataTable("table");
            try
            {

                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;" +
                     "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb" +
                     ";persist security Info=false");
                oledbcon.Open();
                query = "select UserName,Dtime,Type,LogModule,Description from Log";
                oleadapter = new OleDbDataAdapter(query, oledbcon);
                oleadapter.Fill(logdt);
                oledbcon.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in the getting the Log Details" + e.StackTrace);
            }
            return logdt;

        }
        //Deleting The Log Details
        public void deleteLog()
        {
            // Removes all rows from Log, with no filter.
            try
            {
                oledbcon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;" +
                     "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\WindowsService\\DataBase\\BulkEmail.mdb" +
                     ";persist security Info=false");
                oledbcon.Open();
                query = "delete from Log";

                oledbcmd = new OleDbCommand(query, oledbcon);
                oledbcmd.ExecuteNonQuery();
                oledbcon.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in the Deleting the Log Details" + e.StackTrace);
            }
        }
    }
}
