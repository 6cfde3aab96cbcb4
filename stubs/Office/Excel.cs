// Plain stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that is absent here):
// a workbook of one sheet whose cells the code fills through get_Range(...).Value2, written by
// SaveAs through NPOI (.xlsx as Office Open XML, any other name as an Excel 97-2003 .xls).
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public class Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        public Workbooks Workbooks { get { return _workbooks; } }

        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Worksheet _sheet = new Worksheet();

        public object ActiveSheet { get { return _sheet; } }
    }

    public class Worksheet
    {
        /// <summary>Cell values by (row, column), both from 0.</summary>
        internal readonly Dictionary<KeyValuePair<int, int>, object> Cells = new Dictionary<KeyValuePair<int, int>, object>();

        /// <summary>
        /// The name is fixed at "Sheet1" and has no setter, unlike Excel, where a sheet can be
        /// renamed through Name.
        /// </summary>
        public string Name { get { return "Sheet1"; } }

        public Range get_Range(object cell1, object cell2)
        {
            CellReference a = new CellReference(cell1.ToString());
            CellReference b = new CellReference((cell2 ?? cell1).ToString());
            return new Range(this, a.Row, a.Col, b.Row, b.Col);
        }

        /// <summary>
        /// FileFormat, Password and the other options are ignored, unlike Excel, which saves in the
        /// FileFormat given and protects the file with Password; here only the extension picks the
        /// format, and an existing file is replaced.
        /// </summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            IWorkbook book = Filename.EndsWith(".xlsx", System.StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(Name);
            foreach (KeyValuePair<KeyValuePair<int, int>, object> cell in Cells)
            {
                IRow row = sheet.GetRow(cell.Key.Key) ?? sheet.CreateRow(cell.Key.Key);
                ICell c = row.CreateCell(cell.Key.Value);
                // Only int, long, double and decimal are written as numbers; a bool or DateTime is
                // written as its text, unlike Excel, which keeps booleans and dates as typed
                // values.
                if (cell.Value is double || cell.Value is int || cell.Value is long || cell.Value is decimal)
                    c.SetCellValue(System.Convert.ToDouble(cell.Value));
                else
                    c.SetCellValue(cell.Value.ToString());
            }
            using (FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _row1, _col1, _row2, _col2;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            _sheet = sheet;
            _row1 = System.Math.Min(row1, row2);
            _col1 = System.Math.Min(col1, col2);
            _row2 = System.Math.Max(row1, row2);
            _col2 = System.Math.Max(col1, col2);
        }

        /// <summary>A 2-D array fills the range cell by cell; one value fills every cell. A leading
        /// apostrophe only marks text, as in Excel, and is not stored.</summary>
        public object Value2
        {
            // Only the top-left cell's value comes back, unlike Excel, which returns a 2-D array
            // for a range of more than one cell.
            get
            {
                object v;
                return _sheet.Cells.TryGetValue(new KeyValuePair<int, int>(_row1, _col1), out v) ? v : null;
            }
            set
            {
                System.Array block = value as System.Array;
                for (int r = _row1; r <= _row2; r++)
                    for (int c = _col1; c <= _col2; c++)
                    {
                        object v = value;
                        if (block != null)
                        {
                            int br = r - _row1 + block.GetLowerBound(0), bc = c - _col1 + block.GetLowerBound(1);
                            v = br <= block.GetUpperBound(0) && bc <= block.GetUpperBound(1) ? block.GetValue(br, bc) : null;
                        }
                        string s = v as string;
                        if (s != null && s.StartsWith("'"))
                            v = s.Substring(1);
                        KeyValuePair<int, int> key = new KeyValuePair<int, int>(r, c);
                        if (v == null)
                            _sheet.Cells.Remove(key);
                        else
                            _sheet.Cells[key] = v;
                    }
            }
        }
    }
}
