/*
 * Writes the contents of the control held in GlobalClass.TargetControl to a file, choosing the
 * format from the path: an Access database, an Excel workbook or comma-separated text. The control
 * is either a ListBox or a DataGridView. Export is the entry point: it picks the source type and
 * the format, and each writer builds its output from the grid cells or list items. The Excel and
 * Access writers drive the Office applications through COM interop, then hand every COM object to
 * ReleaseComObject, which releases it on a background thread. Xml stands apart and appends a fixed
 * node tree to an XML file.
 */
using System;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using BulkEmail;

using System.Diagnostics;

namespace ImporterAndExporter
{
    class Exporter
    {
        /// <summary>
        /// Shared by every method here; failures are appended to Log.txt in the startup folder.
        /// </summary>
        BulkEmail.clsLog ObjLog = new BulkEmail.clsLog(Application.StartupPath + @"\Log.txt", 0);
        /// <summary>
        /// The format is chosen by substring, not by extension. "out.xlsx" contains ".xls" and goes
        /// to Excel, "data.mdb.txt" contains ".mdb" and goes to Access, and anything else becomes a
        /// text file. Any control that is not a ListBox is cast to DataGridView, so another type
        /// throws. Errors are logged and not rethrown, so callers get no signal of failure.
        /// </summary>
        public void Export(string filepath,string tablename)
        {
            try
            {
                if (GlobalClass.TargetControl is ListBox)
                {
                    ExportFromListbox(filepath,tablename);
                    return;
                }
            //Export from DataGridView
                DataGridView dgv = (DataGridView)GlobalClass.TargetControl;

                if (filepath.Contains(".mdb"))
                {
                    ExportToAccess(dgv, filepath,tablename);
                }
                else if (filepath.Contains(".xls"))
                {
                    ExportToExcel(dgv, filepath);
                }
                else
                {
                    ExportToTextFile(dgv, filepath);

                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                
            }
        }
        /// <summary>
        /// Writes one line per grid row, with cells separated by commas and written as-is, and no
        /// header line. A null cell leaves an empty field, so the values "a", null, "c" produce
        /// "a,,c" followed by CRLF. The placeholder new row of an editable grid is skipped.
        /// </summary>
        private void ExportToTextFile(DataGridView dgv, string filepath)
        {
            try
            {
		FileStream fs=new FileStream(filepath,FileMode.Create,FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (!dgv.Rows[i].IsNewRow)
                    {
                        for (int j = 0, k = dgv.Columns.Count; j < k; j++)
                        {

                            // The last column ends the line instead of adding a comma, so no row
                            // has a trailing separator.
                            if (j == (k - 1))
                            {
                                if (dgv[j, i].Value != null)
                                {
                                    sw.Write(dgv[j, i].Value.ToString() + "\r\n");
                                }
                                else
                                    sw.Write("\r\n");
                            }
                            else
                            {
                                if (dgv[j, i].Value == null)
                                {
                                    sw.Write(",");
                                }
                                else
                                {
                                    sw.Write(dgv[j, i].Value.ToString() + ",");
                                }

                            }
                        }
                    }
                }

                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

        }
        /// <summary>
        /// Each item is written with WriteLine plus an extra CRLF, so every item is followed by an
        /// empty line. For a data-bound list, the text comes from column ValueMember of the
        /// DataTable row at the same index, not from the item's display text.
        /// </summary>
        private void ExportToTextFile(ListBox Lstbox, string filepath)
        {    //Export From Listbox
            try
            {
               FileStream fs=new FileStream(filepath,FileMode.Create,FileAccess.Write);
               StreamWriter sw = new StreamWriter(fs);
                sw.AutoFlush = true;
                if (Lstbox.DataSource == null)
                {
                    for (int i = 0; i < Lstbox.Items.Count; i++)
                        sw.WriteLine(Lstbox.Items[i].ToString() + "\r\n");
                }
                else
                {
                    DataTable dt = (DataTable)Lstbox.DataSource;

                    for (int i = 0; i < Lstbox.Items.Count; i++)
                        sw.WriteLine(dt.Rows[i][Lstbox.ValueMember].ToString() + "\r\n");
                }
                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Starts a new Excel instance and puts the header texts on top, followed by every grid
        /// cell as text. It then saves to FileName, releases the COM objects and ends the Excel
        /// processes.
        /// </summary>
        private void ExportToExcel(DataGridView dgv, string FileName)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelApp.Workbooks.Add(Missing.Value);
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.ActiveSheet;
            try
            {
                if (excelWorksheet != null)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        // Column index i becomes a letter by adding 65, so 0 gives 'A' and 2 gives
                        // 'C'. The header is written to rows 1 and 2, but the data block starts at
                        // A2 and overwrites row 2, leaving the header on row 1 only.
                        excelWorksheet.get_Range(Convert.ToChar(i + 65) + "1", Convert.ToChar(i + 65) + "2").Value2 = dgv.Columns[i].HeaderText;
                    }
                    // One array row per grid row, including the new-row placeholder, whose entries
                    // stay null. Assigning the whole 2-D array to Value2 fills the block in one
                    // call instead of one call per cell.
                    string[,] ExportArray = new string[dgv.Rows.Count, dgv.Columns.Count];//Dynamic
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (!dgv.Rows[i].IsNewRow)
                        {
                            for (int j = 0; j < dgv.Columns.Count; j++)
                            {
                                if (dgv[j, i].Value == null)
                                    ExportArray[i, j] = "";
                                else
                                {
                                    ExportArray[i, j] = dgv.Rows[i].Cells[j].Value.ToString();
                                }
                            }
                        }
                    }
                    // The range must match the array size. With 3 columns and 5 rows the upper
                    // bounds are 2 and 4, giving "A2" to "C6".
                    Microsoft.Office.Interop.Excel.Range range = excelWorksheet.get_Range("A2", Convert.ToChar(ExportArray.GetUpperBound(1) + 65).ToString() + (ExportArray.GetUpperBound(0) + 2).ToString());
                    range.Value2 = ExportArray;
                    excelWorksheet.SaveAs(FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    ReleaseComObject(range);
                    ReleaseComObject(excelWorksheet);
                    ReleaseComObject(excelWorkBook);
                
                    excelApp.Quit();
                    ReleaseComObject(excelApp);
                    // Ends every process named EXCEL on the machine, not only the instance started
                    // here. It runs right after the release threads start and does not wait for
                    // them.
                    KillEXE();
                }
                    
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                // Also run on failure, so the Excel instance started above does not stay open.
                KillEXE();
            }
        }
        /// <summary>
        /// Any error from listing or killing a process is ignored.
        /// </summary>
        private void KillEXE()
        {
            string[] pNames = { "EXCEL" };

            try
            {
                foreach (string pName in pNames)
                {
                    Process[] processes = Process.GetProcessesByName(pName);
                    if (processes.Length > 0)
                    {
                        foreach (Process proc in processes)
                        {
                            proc.Kill();
                        }
                    }
                }
            }
            catch
            {
                // suppress error
            }
        }
        /// <summary>
        /// Starts one new thread per object and returns at once, so callers continue before the
        /// release has happened.
        /// </summary>
        private void ReleaseComObject(object Reference)
        {
            Thread t1 = new Thread(new ParameterizedThreadStart(ReleaseMe));
            t1.Start(Reference);
        }
       // Releases the COM object until its reference count reaches zero
        private void ReleaseMe(object obj)
        {
            try
            {
                // ReleaseComObject returns the remaining count; an exception, such as one for an
                // object that is not a COM wrapper, ends the loop and is logged.
                while (System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) > 0) { }
            }
            catch (Exception ex)
            {

                ObjLog.Write(ex);
            }
            finally
            {
                obj = null;
            }
        }
        /// <summary>
        /// Writes the list as two columns, DateTime and FromEmailId. DateTime stays empty, and each
        /// value goes in column B behind a leading apostrophe, which makes Excel store it as text.
        /// Unlike the grid version, this one does not end the Excel processes afterwards.
        /// </summary>
        private void ExportToExcel(ListBox Lstbox, string FileName)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.ActiveSheet;
            try
            {
                if (excelWorksheet != null)
                {
                    excelWorksheet.get_Range("A1", "A1").Value2 = "DateTime";
                    excelWorksheet.get_Range("B1", "B1").Value2 = "FromEmailId";
                    string[,] ExportArray = new string[Lstbox.Items.Count, 2];//Dynamic
                    if (Lstbox.DataSource == null)
                    {
                        for (int i = 0; i < Lstbox.Items.Count; i++)
                        {
                            ExportArray[i, 0] = "";
                            ExportArray[i, 1] = "'" + Lstbox.Items[i].ToString();
                        }
                    }
                    else
                    {
                        DataTable dt = (DataTable)Lstbox.DataSource;
                        for (int i = 0; i < Lstbox.Items.Count; i++)
                        {
                            ExportArray[i, 0] = "";
                            ExportArray[i, 1] = "'" + dt.Rows[i][Lstbox.ValueMember].ToString();
                        }
                    }
                    // With 3 items the upper bound is 2, so the range is A2 to B4.
                    Microsoft.Office.Interop.Excel.Range range = excelWorksheet.get_Range("A2", "B" + (ExportArray.GetUpperBound(0) + 2).ToString());
                    range.Value2 = ExportArray;
                    excelWorksheet.SaveAs(FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    ReleaseComObject(range);
                    ReleaseComObject(excelWorksheet);
                    ReleaseComObject(excelWorkBook);

                    excelApp.Quit();
                    ReleaseComObject(excelApp);
                }

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }


        /// <summary>
        /// Picks the OLE DB provider from the file suffix, ignoring case. .mdb and .xls use Jet
        /// 4.0, with Excel 8.0 properties added for .xls. .xlsx uses ACE 12.0 and takes
        /// GlobalClass.FilePath as its data source rather than SourceFile. Any other suffix throws
        /// ArgumentException, and the connection is returned unopened.
        /// </summary>
        private OleDbConnection getConnection(string SourceFile)
        {
            string ConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

            if (SourceFile.EndsWith(".mdb", true, Thread.CurrentThread.CurrentCulture))
                ConString = "Provider=Microsoft.jet.oledb.4.0;data source=" + SourceFile;

            else if (SourceFile.EndsWith(".xls", true, Thread.CurrentThread.CurrentCulture))
                ConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + SourceFile + ";Extended Properties=Excel 8.0;";

            else if (SourceFile.EndsWith(".xlsx", true, Thread.CurrentThread.CurrentCulture))
                ConString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + GlobalClass.FilePath + ";Extended Properties=Excel 12.0;";

            else
                throw new ArgumentException("Invalid File Format.\nIt must be Excel or Access");

            return new OleDbConnection(ConString);
        }

        /// <summary>
        /// Wraps a table or column name in square brackets for Jet SQL, so "First Name" becomes
        /// "[First Name]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            using (OleDbCommandBuilder builder = new OleDbCommandBuilder())
            {
                builder.QuotePrefix = "[";
                builder.QuoteSuffix = "]";
                return builder.QuoteIdentifier(name);
            }
        }

        /// <summary>
        /// Creates a new Access database at filepath through Access interop and closes Access. It
        /// then uses OLE DB to create the table and insert every grid row. Unlike the other
        /// writers, it rethrows after logging, so Export's catch logs the same error a second time.
        /// </summary>
        private void ExportToAccess(DataGridView dgv, string filepath,string tablename)
        {
            try
            {
                Microsoft.Office.Interop.Access.Application access = new Microsoft.Office.Interop.Access.ApplicationClass();
                access.NewCurrentDatabase(filepath);
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);
                ReleaseComObject(access);
                OleDbConnection oConn = getConnection(filepath);
                oConn.Open();

                string str = "";
                for (int j = 0, k = dgv.Columns.Count; j < k; j++)
                {
                    // Every column is Text(50) and named after its header, so headers Name and
                    // Mail give "[Name] Text(50),[Mail] Text(50)," before the trailing comma is
                    // trimmed.
                    str = str + QuoteIdentifier(dgv.Columns[j].HeaderText) + " Text(50),";
                }

                str = str.TrimEnd(',');


                string CreateTable = "Create Table " + QuoteIdentifier(tablename) + "(" + str + ")";
                OleDbCommand cmd = new OleDbCommand(CreateTable, oConn);
                cmd.ExecuteNonQuery();

                str = "";
                for (int i = 0,j=dgv.Rows.Count; i < j; i++)
                {
                    if (!dgv.Rows[i].IsNewRow)
                    {
                        str = "";
                        OleDbCommand cmdinsert = new OleDbCommand();
                        for (int x = 0, y = dgv.Columns.Count; x < y; x++)
                        {
                            // OLE DB binds "?" placeholders by position, so parameters must be
                            // added in column order and the "@p" names play no part. A null cell
                            // is stored as a single space.
                            str += "?,";
                            if (dgv[x, i].Value == null)
                                cmdinsert.Parameters.AddWithValue("@p" + x, " ");
                            else
                                cmdinsert.Parameters.AddWithValue("@p" + x, dgv[x, i].Value.ToString());

                        }

                        str = str.TrimEnd(',');

                        string insert = "Insert Into " + QuoteIdentifier(tablename) + " Values(" + str + ")";
                        cmdinsert.CommandText = insert;
                        cmdinsert.Connection = oConn;
                        cmdinsert.ExecuteNonQuery();
                    }
                }
                oConn.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                throw;
            }
        }
        private void ExportFromListbox(string filepath,string TableName)
        {
            ListBox lst =(ListBox)GlobalClass.TargetControl;

            if (filepath.Contains(".mdb"))
            {
                ExportToAccess(lst, filepath,TableName);
            }
            else if (filepath.Contains(".xls"))
            {
               ExportToExcel(lst, filepath);
            }
            else
            {
                ExportToTextFile(lst, filepath);

            }
        }
        /// <summary>
        /// Creates a fresh database with a two-column Text(50) table and fills only FromEmailId for
        /// each item, leaving DateTime null. Values come from the item text or, for a data-bound
        /// list, from column ValueMember of the DataTable row at the same index. Errors are logged
        /// and not rethrown.
        /// </summary>
        private void ExportToAccess(ListBox lst, string filepath,string TableName)
        {
            try
            {

                Microsoft.Office.Interop.Access.Application access = new Microsoft.Office.Interop.Access.ApplicationClass();
                access.NewCurrentDatabase(filepath);
                access.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll);
                ReleaseComObject(access);
                OleDbConnection oConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";user id=Admin;Password=;");
                oConn.Open();

                string CreateTable = "Create Table " + QuoteIdentifier(TableName) + "(" + "DateTime Text(50),FromEmailId Text(50)" + ")";
                OleDbCommand cmd = new OleDbCommand(CreateTable, oConn);
                cmd.ExecuteNonQuery();

                string str = "";
                int i = lst.Items.Count;
                {
                    if (lst.DataSource == null)
                    {
                        for (int j = 0; j < i; j++)
                        {

                            str = "Insert Into " + QuoteIdentifier(TableName) + "(fromEmailId) values(?)";
                            OleDbCommand cmdinsert = new OleDbCommand(str, oConn);
                            cmdinsert.Parameters.AddWithValue("@FromEmailId", lst.Items[j].ToString());
                            cmdinsert.ExecuteNonQuery();

                        }
                    }
                    else
                    {
                        DataTable dt = (DataTable)lst.DataSource;
                        for (int j = 0; j < i; j++)
                        {

                            str = "Insert Into " + QuoteIdentifier(TableName) + "(FromEmailId) values(?)";
                            OleDbCommand cmdinsert = new OleDbCommand(str, oConn);
                            cmdinsert.Parameters.AddWithValue("@FromEmailId", dt.Rows[j][lst.ValueMember].ToString());
                            cmdinsert.ExecuteNonQuery();

                        }
                    }
                    
                }
                oConn.Close();
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
        }
        /// <summary>
        /// Loads the XML file at Path, first creating it with an empty Root element if it does not
        /// exist. It then appends a childNode holding a SecondChildNode with attribute Name="Value"
        /// and saves. Each call appends another childNode. Other load errors, such as malformed
        /// XML, reach the caller.
        /// </summary>
        public void Xml(string Path)
        {
            var doc = new XmlDocument();
            // With no resolver, Load does not fetch external entities or DTDs.
            doc.XmlResolver = null;
            try
            {
                doc.Load(Path);
            }
            catch (System.IO.FileNotFoundException)
            {
                var xml = new XmlTextWriter(Path, Encoding.UTF8);
                xml.Formatting = Formatting.Indented;
                xml.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                xml.WriteStartElement("Root");
                xml.Close();
                doc.Load(Path);
            }
            XmlNode root = doc.DocumentElement;
            XmlElement childNode = doc.CreateElement("childNode");
            XmlElement secondChildNode = doc.CreateElement("SecondChildNode");
            XmlText userText = doc.CreateTextNode("hello");
            userText.Value = "hello, world";
            root.AppendChild(childNode);
            childNode.AppendChild(secondChildNode);
            secondChildNode.SetAttribute("Name", "Value");
            secondChildNode.AppendChild(userText);
            // The text node is already attached, so this last assignment is what gets saved: the
            // element text becomes "replacing hello world".
            userText.Value = "replacing hello world";
            doc.Save(Path);
        }
    }
}
