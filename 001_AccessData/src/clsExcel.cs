/*
 * Exports name and phone pairs from a DataGridView, or the items of a ListBox, into an Excel
 * worksheet through Excel automation or into a plain text file. The automation objects and the
 * file stream and writer are fields that every call overwrites rather than keeps between calls.
 * Grid exports take the first two cells of each row as name and phone number, while list exports
 * write a single space where the name goes. Every method returns true on success and false when it
 * catches an exception.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace AccessData
{
    public class clsExcel
    {

        /// <summary>
        /// Create Excel Workboo
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application app;
        private Microsoft.Office.Interop.Excel.Worksheet wksheet;
        private Microsoft.Office.Interop.Excel.Workbook wkbook;

        /// <summary>
        /// Create Text file to export
        /// </summary>
        private System.IO.FileStream fs;
        private System.IO.StreamWriter sw;

        /// <summary>
        /// export to excel
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public bool ExportToExcel(string FileName,DataGridView dgv)
        {
            try
            {
                app = new Microsoft.Office.Interop.Excel.Application();
                wkbook = app.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                wksheet = (Microsoft.Office.Interop.Excel.Worksheet)wkbook.ActiveSheet;
                if (wksheet != null)
                {
                    

                    // The header row is fixed to Name and PhoneNo, so data starts on row 2.
                    wksheet.get_Range("A1", "A1").Value2 = "Name";
                    wksheet.get_Range("B1", "B1").Value2 = "PhoneNo";
                    // Fills one Rows.Count by 2 array so the whole block is written in one
                    // assignment; the grid's new row and rows with an empty first cell stay null
                    // and come out as blank cells.
                    string[,] s = new string[dgv.Rows.Count, 2];
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        // A failure on one row is ignored; if the second cell is null, the name
                        // already stored in s[i, 0] stays and the phone cell is blank.
                        try
                        {
                            if (!dgv.Rows[i].IsNewRow && dgv.Rows[i].Cells[0].Value != null)
                            {
                                s[i, 0] = dgv.Rows[i].Cells[0].Value.ToString();
                                s[i, 1] = dgv.Rows[i].Cells[1].Value.ToString();
                            }
                        }
                        catch { }
                    }
                    // The range ends at row Rows.Count + 1 to match the array, so three grid rows
                    // give A2:B4.
                    Microsoft.Office.Interop.Excel.Range range = wksheet.get_Range("A2", "B" + (s.GetUpperBound(0) + 1));
                    range.Value2 = s;
                    // Missing.Value leaves every optional SaveAs argument at Excel's default.
                    wksheet.SaveAs(FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    app.Quit();
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// export to excel
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool ExportToExcel(string FileName, ListBox lst)
        {
            try
            {
                app = new Microsoft.Office.Interop.Excel.Application();
                wkbook = app.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                wksheet = (Microsoft.Office.Interop.Excel.Worksheet)wkbook.ActiveSheet;
               
                    wksheet.get_Range("A1", "A1").Value2 = "Name";
                    wksheet.get_Range("B1", "B1").Value2 = "PhoneNo";
                    for (int i = 0; i < lst.Items.Count; i++)
                    {
                        try
                        {
                            // List item i lands on row i + 2, below the header, so the first item
                            // fills A2 and B2.
                            Microsoft.Office.Interop.Excel.Range range = wksheet.get_Range("A"+(i+2), "A"+(i+2));
                            range.Value2 = " ";
                            Microsoft.Office.Interop.Excel.Range range1 = wksheet.get_Range("B" + (i + 2), "B" + (i + 2));
                            // The leading apostrophe makes Excel keep the value as text, so a
                            // phone number keeps leading zeros and is not reformatted as a number.
                            range1.Value2 = "'" +lst.Items[i];
                        }
                        catch
                        { 
                            // A failed cell write returns false at once, before the workbook is
                            // saved or Excel is quit.
                            return false;
                        }   
                    }
                    
                    wksheet.SaveAs(FileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    app.Quit();
                
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Create txt file
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public bool ExportToTextFile(string FileName,DataGridView dgv)
        {
            try
            {
                // FileMode.Create replaces any existing file with the same name.
                fs = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs);
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {

                        // Each kept row becomes two lines, first cell then second; the new row and
                        // rows with an empty first cell are skipped.
                        if (!dgv.Rows[i].IsNewRow && dgv.Rows[i].Cells[0].Value != null)
                        {

                            sw.WriteLine(dgv.Rows[i].Cells[0].Value.ToString());
                            sw.WriteLine(dgv.Rows[i].Cells[1].Value.ToString());
                        }
                    }


                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// create text file
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="lst"></param>
        /// <returns></returns>
        public bool ExportToTextFile(string FileName, ListBox lst)
        {
            try
            {
                fs = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs);
                
                for (int i = 0; i < lst.Items.Count; i++)
                {
                    // Each item takes two lines, a single space then the item text, matching the
                    // two-line layout of the grid export.
                    sw.WriteLine(" ");
                    sw.WriteLine(lst.Items[i].ToString());
                    
                }


                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
    }
}
