/*
 * Moves scheduled mail through a queue kept by Cls_DbStroages. Addscheduletoqueue(TableName)
 * copies every row of a task table into the queue under one new id with status "N". SendMail later
 * sends the queued rows in order, deleting each one sent and stopping at the first that fails, so
 * the rest wait for the next call. All fields are static and shared by every caller.
 */
using System;
using System.Web;
using System.Data;
using System.Windows.Forms;
namespace BulkEmail
{
    public static class Cls_Addtoqueue
    {
        private static Cls_DbStroages objdatastore = new Cls_DbStroages();
        private static ClsAccounts account = new ClsAccounts();
        static DataTable dt, dts;
        static bool Mailstatus;
        static bool SSL=true;
        /// <summary>
        /// Shared by both Addscheduletoqueue overloads and kept between calls.
        /// </summary>
        static int id = 0;
        static string strid = "";
        public static string Addscheduletoqueue(string UserName, string Password, string ReplyToAddress,string ToAddress, string ServerName, string PortNo, string SSL, string Subject, string Body, string Html, string Attachments)
        {
            clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
            try
            {

                strid = objdatastore.getqueueid();
                if (strid != "")
                {
                    id = Convert.ToInt32(strid);
                } 
                id++;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return "Inserted successfully";
        }

        public static string Addscheduletoqueue(string TableName)
        {
            clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
            try
            {

                // The stored id plus one becomes the batch id, e.g. "41" gives 42. When getqueueid
                // returns "", the id from the previous call, starting at 0, is incremented
                // instead.
                strid = objdatastore.getqueueid();
                if (strid != "")
                {
                    id = Convert.ToInt32(strid);
                }
                id++;
                dts = account.ReadTask(TableName);
                for (int i = 0; i < dts.Rows.Count; i++)
                {
                    // Columns 0 to 12 are copied by position, and column 7 is converted to a
                    // short, so a task table must keep that order. All rows of one table share the
                    // same id.
                    objdatastore.insertMsgDetails(id, dts.Rows[i][0].ToString(), dts.Rows[i][1].ToString(), dts.Rows[i][2].ToString(), dts.Rows[i][3].ToString(), dts.Rows[i][4].ToString(), dts.Rows[i][5].ToString(), dts.Rows[i][6].ToString(), Convert.ToInt16(dts.Rows[i][7].ToString()), dts.Rows[i][8].ToString(), dts.Rows[i][9].ToString(), dts.Rows[i][10].ToString(), dts.Rows[i][11].ToString(), dts.Rows[i][12].ToString(), "N", TableName);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                // The caller is told what failed, not that the rows were inserted.
                return ex.Message;
            }
            return "Inserted successfully";
        }

        public static void SendMail()
        {
            clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

            try
            {
                dt = objdatastore.getallparametervalues();
                if (dt.Rows.Count > 0)
                {
                    int id;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        id = Convert.ToInt32(dt.Rows[i]["Id"].ToString());
                        string UserName = dt.Rows[i]["UserName"].ToString();
                        string Password = dt.Rows[i]["Password"].ToString();
                        var ReplyToAddress = dt.Rows[i]["ReplyToAddress"].ToString();
                        var ToAddress = dt.Rows[i]["ToAddress"].ToString();
                        string ServerName = dt.Rows[i]["ServerName"].ToString();
                        // A port above 32767 does not fit in Int16; the exception ends the whole
                        // pass.
                        var PortNo = Convert.ToInt16(dt.Rows[i]["PortNo"].ToString());
                        var ssl = dt.Rows[i]["SSL"].ToString();
                        // An SSL value other than true or false keeps the setting from the
                        // previous row or call, which starts as true.
                        if (ssl.ToLower() == "true")
                        {
                            SSL = true;
                        }
                        else if (ssl.ToLower() == "false")
                        {
                            SSL = false;
                        }
                        var Subject = dt.Rows[i]["Subject"].ToString();
                        var Body = dt.Rows[i]["Body"].ToString();
                        var Html = dt.Rows[i]["Html"].ToString();
                        var Attachments = dt.Rows[i]["Attachments"].ToString();

                        Mailstatus = objdatastore.sendingmail(UserName, Password,ReplyToAddress,ToAddress, ServerName, PortNo, Subject, Html, Body, SSL, Attachments);
                        // A row is deleted only after a successful send. The break leaves the
                        // failed row and all later ones queued.
                        if (Mailstatus)
                        {
                            objdatastore.deletemsgdetails(id);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
    }

}
