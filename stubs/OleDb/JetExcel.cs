// Part of the System.Data.OleDb stand-in: what the Jet/ACE Excel driver did. The workbook (.xls or
// .xlsx) is read through NPOI into the connection's in-memory SQLite database: one table
// "SheetName$" per sheet, the first row giving the column names (F1, F2 ... where a header cell is
// empty), every value as text; whole numbers come without ".0".
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class JetExcel
    {
        public static void Load(string path, SqliteConnection con)
        {
            IWorkbook book;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(fs);
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                int width = 0;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                    if (sheet.GetRow(r) != null)
                        width = Math.Max(width, (int)sheet.GetRow(r).LastCellNum);
                List<string> names = new List<string>();
                for (int c = 0; c < width; c++)
                {
                    string name = header == null ? null : Text(header.GetCell(c));
                    if (string.IsNullOrEmpty(name) || names.Contains(name))
                        name = "F" + (c + 1);
                    names.Add("[" + name.Replace("]", ")").Replace("[", "(") + "]");
                }
                string table = "[" + sheet.SheetName.Replace("]", ")") + "$]";
                Run(con, "create table " + table + " (" + (width == 0 ? "[F1] TEXT COLLATE NOCASE" : string.Join(" TEXT COLLATE NOCASE, ", names.ToArray()) + " TEXT COLLATE NOCASE") + ")", null);
                if (width == 0)
                    continue;
                string insert = "insert into " + table + " values (" + string.Join(",", new string[width]).Replace(",", "?,") + "?)";
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                        continue;
                    object[] values = new object[width];
                    bool any = false;
                    for (int c = 0; c < width; c++)
                    {
                        string text = Text(row.GetCell(c));
                        values[c] = text == null ? (object)DBNull.Value : text;
                        any |= text != null;
                    }
                    if (any)
                        Run(con, insert, values);
                }
            }
        }

        private static void Run(SqliteConnection con, string sql, object[] values)
        {
            using (SqliteCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                if (values != null)
                    foreach (object v in values)
                        cmd.Parameters.Add(new SqliteParameter { Value = v });
                cmd.ExecuteNonQuery();
            }
        }

        private static string Text(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue == "" ? null : cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                case CellType.Numeric:
                    // Dates and fractions become text in the current culture, so 2.5 comes out as
                    // "2,5" under a comma-decimal culture, where the Jet driver hands such cells
                    // back as DateTime and Double values.
                    if (DateUtil.IsCellDateFormatted(cell))
                        return cell.DateCellValue.ToString();
                    double d = cell.NumericCellValue;
                    return d == Math.Floor(d) && Math.Abs(d) < 1e15 ? ((long)d).ToString(CultureInfo.InvariantCulture) : d.ToString(CultureInfo.CurrentCulture);
                default:
                    return null;
            }
        }
    }
}
