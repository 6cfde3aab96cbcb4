/*
 * Moves tabular data between Windows Forms controls and Access database files through the Jet 4.0
 * OLE DB provider, signing in as Admin with an empty password. DataRetrieve reads a whole table
 * into a DataTable. The two SaveData overloads first create the database file through Access
 * automation when it does not exist, then create a new table and insert one row per grid row or
 * list item. Every method opens its own connection, closes it in a finally block, and reports
 * failure by returning null or false instead of throwing.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Access;

namespace AccessData
{
    public class ClsAccess
    {
        /// <summary>
        /// Set only when a SaveData call has to create a missing database file; each such call
        /// replaces it and quits it right after.
        /// </summary>
        private Microsoft.Office.Interop.Access.Application accessApplication;
        /// <summary>
        /// Retrieve Data From Database
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public System.Data.DataTable DataRetrieve(string filePath, string tableName)
        {
            System.Data.OleDb.OleDbConnection conn = null;
            try
            {
                conn = new System.Data.OleDb.OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";user id=Admin;Password=;");
                conn.Open();
                string cmdstr = "select * from " + tableName;
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(cmdstr, conn);
                System.Data.OleDb.OleDbDataAdapter ad = new System.Data.OleDb.OleDbDataAdapter(cmd);
                System.Data.DataTable dt = new System.Data.DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Any failure, from a missing file to an unknown table, yields null rather than an
                // empty table, so callers must check for null.
                return null;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// save data
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="filepath"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public bool SaveData(DataGridView dgv,string filepath,string tablename)
        {
            if (File.Exists(filepath) == false)
            {
                // Creating a new database through Access and quitting with save-all leaves an
                // empty database file on disk for the connection below to open.
                accessApplication = new Microsoft.Office.Interop.Access.Application();
                accessApplication.NewCurrentDatabase(filepath);
                accessApplication.Quit(AcQuitOption.acQuitSaveAll);
            }
            System.Data.OleDb.OleDbConnection con = null;
            try
            {
                con = new System.Data.OleDb.OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";user id=Admin;Password=;");

                con.Open();
                string cmdCreateTable = "";


                // Builds the column definitions from the header texts, each as a 50-character text
                // field; headers Name and PhoneNo give "Name Text(50),PhoneNo Text(50)", with no
                // comma after the last column.
                for (int j = 0; j < dgv.Columns.Count; j++)
                {

                    if (j == dgv.Columns.Count - 1)
                    {
                        cmdCreateTable = cmdCreateTable + dgv.Columns[j].HeaderText + " Text(50)";
                    }
                    else
                    {
                        cmdCreateTable = cmdCreateTable + dgv.Columns[j].HeaderText + " Text(50),";
                    }
                }
                string str1 = "create table " + tablename + "(" + cmdCreateTable + ")";
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(str1, con);
                // CREATE TABLE fails if the table already exists, which sends control to the catch
                // and returns false before any row is written.
                cmd.ExecuteNonQuery();


                string colname = "";
                // The INSERT column list uses each column's Name, not its HeaderText as the CREATE
                // TABLE did, so the two must match for the insert to succeed.
                for (int k = 0; k < dgv.Columns.Count; k++)
                {
                    if (k == dgv.Columns.Count - 1)
                    {
                        colname =colname+dgv.Columns[k].Name;
                    }
                    else
                    {
                        colname = colname + dgv.Columns[k].Name + ",";
                    }
                }


                string cmdInsert = "";
                // Stops one short of the last grid row, so with three rows only rows 0 and 1 are
                // inserted.
                for (int i = 0; i <= dgv.Rows.Count - 2; i++)
                {
                    System.Data.OleDb.OleDbCommand cmd1 = new System.Data.OleDb.OleDbCommand();

                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                       
                        if (j == dgv.Columns.Count - 1)
                        {
                            cmdInsert = cmdInsert + "?";
                        }
                        else
                        {
                            cmdInsert = cmdInsert + "?,";
                        }
                        // Jet binds ? placeholders by position, so parameters must be added in
                        // column order and the @p names only need to differ; a null cell becomes
                        // an empty string.
                        cmd1.Parameters.AddWithValue("@p" + j, Convert.ToString(dgv[j, i].Value));
                    }

                    string str2 = "insert into " + tablename + "(" + colname + ") values(" + cmdInsert + ")";
                    // The placeholder list is built anew for each row, so it is cleared after use;
                    // otherwise the next row's statement would carry twice as many ? marks.
                    cmdInsert = "";
                    cmd1.CommandText = str2;
                    cmd1.Connection = con;
                    cmd1.ExecuteNonQuery();

                }
                con.Close();
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Save data
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="filepath"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public bool SaveData(ListBox lst, string filepath, string tablename)
        {
            if (File.Exists(filepath) == false)
            {
                accessApplication = new Microsoft.Office.Interop.Access.Application();
                accessApplication.NewCurrentDatabase(filepath);
                accessApplication.Quit(AcQuitOption.acQuitSaveAll);
            }
            System.Data.OleDb.OleDbConnection con = null;
            try
            {
                con = new System.Data.OleDb.OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";user id=Admin;Password=;");

                con.Open();

                // This overload always creates the same two text columns, whatever the list holds.
                string str1 = "create table "+tablename+"(Name Text(50),PhoneNo Text(50))";


                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(str1, con);
                cmd.ExecuteNonQuery();
                // Each item goes into PhoneNo alone, leaving Name empty in every row; an empty
                // list still creates the table and returns true.
                for (int i = 0; i <lst.Items.Count; i++)
                {
                    string str2 = "insert into " + tablename + "(PhoneNo) values(?)";
                    System.Data.OleDb.OleDbCommand cmd1 = new System.Data.OleDb.OleDbCommand(str2, con);
                    cmd1.Parameters.AddWithValue("@PhoneNo", lst.Items[i].ToString());
                    cmd1.ExecuteNonQuery();

                }
                
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            return true;
        }
    }
}
