using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AccessData;

namespace AccessDataExample
{
    /// <summary>
    /// Example of the AccessData library: saves a grid of names and numbers to a new Access file,
    /// reads it back, and exports the grid to Excel and to a text file, all in the folder given as
    /// the first argument (default: AccessDataExample).
    /// </summary>
    static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string dir = args.Length > 0 ? args[0] : "AccessDataExample";
            Directory.CreateDirectory(dir);
            string mdb = Path.Combine(dir, "Contacts.mdb"), xls = Path.Combine(dir, "Contacts.xls"), txt = Path.Combine(dir, "Contacts.txt");
            foreach (string file in new string[] { mdb, xls, txt })
                File.Delete(file);

            DataGridView dgv = new DataGridView();
            dgv.Columns.Add("Name", "Name");
            dgv.Columns.Add("PhoneNo", "PhoneNo");
            dgv.Rows.Add("Asha", "9840012345");
            dgv.Rows.Add("Ravi", "9840067890");
            dgv.Rows.Add("Meena", "9840054321");

            bool saved = new ClsAccess().SaveData(dgv, mdb, "Contacts");
            Console.WriteLine("SaveData " + mdb + ": " + saved);
            DataTable all = new ClsAccess().DataRetrieve(mdb, "Contacts");
            DataTable names = new ClsData().Data("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb, "Contacts", new string[] { "Name", "PhoneNo" });
            Console.WriteLine("DataRetrieve: " + (all == null ? "null" : all.Rows.Count + " rows") + ", Data: " + names.Rows.Count + " rows");
            foreach (DataRow row in names.Rows)
                Console.WriteLine("  " + row["Name"] + "\t" + row["PhoneNo"]);

            clsExcel export = new clsExcel();
            bool excel = export.ExportToExcel(xls, dgv);
            bool text = export.ExportToTextFile(txt, dgv);
            Console.WriteLine("ExportToExcel " + xls + ": " + excel);
            Console.WriteLine("ExportToTextFile " + txt + ": " + text);
            return saved && all != null && excel && text ? 0 : 1;
        }
    }
}
