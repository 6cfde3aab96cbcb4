/*
 * Prints a DataGridView through a DataGridViewPrinter. SetupThePrinting shows the print dialog,
 * applies its settings and margins to the PrintDocument, asks whether to center the report, and
 * stores the printer object. Print must be called from the document's PrintPage handler, and only
 * after SetupThePrinting has returned true; before that, MyDataGridViewPrinter is null.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;


namespace BulkEmail
{
    class ClsPrinter
    {
        DataGridViewPrinter MyDataGridViewPrinter;


        /// <summary>
        /// Ends any cell edit first, so a value still being typed is included in the grid. Returns
        /// false when the dialog is cancelled, and then no printer object is built.
        /// </summary>
        public bool SetupThePrinting(System.Drawing.Printing.PrintDocument printDocument1,DataGridView dgvLogDetails,StringBuilder caption,string DocumentName)
        {
            dgvLogDetails.EndEdit();

            System.Windows.Forms.PrintDialog MyPrintDialog = new System.Windows.Forms.PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;
            MyPrintDialog.Document = null;
            printDocument1.DocumentName = DocumentName;

            MyPrintDialog.Document = printDocument1;
            printDocument1.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDocument1.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, in the order left, right, top, bottom.
            printDocument1.DefaultPageSettings.Margins = new Margins(20, 40, 40, 40);


            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            // The two constructions differ only in their third argument, which is true when the
            // user answers Yes.
            if (MessageBox.Show("Do you want the report to be centered on the page", "SMSEMAILER", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                MyDataGridViewPrinter = new DataGridViewPrinter(dgvLogDetails, printDocument1, true, true, caption.ToString(), new Font("Times New Roman", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black,
                    true);
            else

                MyDataGridViewPrinter = new DataGridViewPrinter(dgvLogDetails, printDocument1, false, true, caption.ToString(), new Font("Times New Roman", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black,
                true);


            return true;
        }
        public void Print(PrintPageEventArgs e)
        {
            // When DrawDataGridView returns false, HasMorePages keeps its default of false and the
            // print job ends after this page.
            if (MyDataGridViewPrinter.DrawDataGridView(e.Graphics))
            {
                e.HasMorePages = true;
            }
        }

    }

}
