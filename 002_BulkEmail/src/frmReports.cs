using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The mail report (MailReport) and SMS report (SMSReport) of a date range or of all dates,
    /// through ClsAccounts, and the activity log (Log); each is shown, deleted and printed through
    /// ClsPrinter in a print preview.
    /// </summary>
    public partial class frmReports : Form, ICommonForm
    {
        #region Declaration Section

        ClsAccounts objAccounts = new ClsAccounts();
        Log objLog = new Log();
        ClsPrinter objPrinter = new ClsPrinter();

        #endregion Declaration Section

        #region Constructor

        /// <summary>report: 0 the mail report, 1 the SMS report, 2 the activity log.</summary>
        public frmReports(int report)
        {
            InitializeComponent();
            new RadioButton[] { rdbMailReport, rdbSmsReport, rdbLog }[report].Checked = true;
            cmbStatus.SelectedIndex = 0;
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpReports; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void btnView_Click(object sender, EventArgs e)
        {
            if (rdbLog.Checked)
                dgvLogDetails.DataSource = objLog.getlog();
            else if (rdbSmsReport.Checked)
                dgvLogDetails.DataSource = chkAllDates.Checked ? objAccounts.ReadReport("select DateTime,PortName,MobileNo,Message,Status from SMSReport Order by DateTime") : objAccounts.getSMSReport(FromDate, ToDate);
            else
                // The message and status columns are cut to 50 characters.
                dgvLogDetails.DataSource = objAccounts.SetReport(50, chkAllDates.Checked ? objAccounts.GetMailReport("select DateTime,FromEmailId,ToEmailId,Subject,MailMessage,Status from MailReport Order by DateTime") : objAccounts.getReport(FromDate, ToDate)).Tables[0];
        }

        /// <summary>From the mail report, only the rows of the chosen status.</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (rdbLog.Checked)
                objLog.deleteLog();
            else if (rdbSmsReport.Checked && chkAllDates.Checked)
                objAccounts.DeleteSMSReport();
            else if (rdbSmsReport.Checked)
                objAccounts.DeleteSMSReport(FromDate, ToDate);
            else if (chkAllDates.Checked)
                objAccounts.DeleteSendingReport(cmbStatus.Text);
            else
                objAccounts.DeleteSendingReport(cmbStatus.Text, FromDate, ToDate);
            btnView_Click(sender, e);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string caption = rdbLog.Checked ? rdbLog.Text : rdbSmsReport.Checked ? rdbSmsReport.Text : rdbMailReport.Text;
            if (objPrinter.SetupThePrinting(printDocument1, dgvLogDetails, new StringBuilder(caption), caption))
            {
                // Mono's PrintDialog leaves a controller on the document that prints to the printer,
                // and its preview would print through it instead of drawing the pages.
                printDocument1.PrintController = new PreviewPrintController();
                printPreviewDialog1.ShowDialog();
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            objPrinter.Print(e);
        }

        #endregion Events

        #region Methods

        private DateTime FromDate
        {
            get { return dtpFrom.Value.Date; }
        }

        /// <summary>The end of the chosen day: the range includes both ends.</summary>
        private DateTime ToDate
        {
            get { return dtpTo.Value.Date.AddDays(1).AddSeconds(-1); }
        }

        #endregion Methods
    }
}
