using System;
using System.Windows.Forms;
using BulkEmail.SiteIntegration;

namespace BulkEmail
{
    /// <summary>
    /// The web SMS site's reports of the stored account: the addresses that unsubscribed (blocked)
    /// and the read receipts of sent mail, all or by date, from address, both, or to address,
    /// through ClsSiteUI.ViewReport.
    /// </summary>
    public partial class frmSiteReports : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsSiteUI ObjSiteUI = new ClsSiteUI();

        #endregion Declaration Section

        #region Constructor

        public frmSiteReports()
        {
            InitializeComponent();
            ObjSiteUI.FillFromAddressInfo(CmbFrom);
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpReport; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void btnBlocked_Click(object sender, EventArgs e)
        {
            ShowReport("Block");
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ShowReport("Read");
        }

        #endregion Events

        #region Methods

        private void ShowReport(string StrKey)
        {
            try
            {
                ObjSiteUI.ViewReport(dgvReport, CmbFrom, txtToAddress, DtFrom, DtTo, rtbFrom, rtbdate, rtbBoth, rtbToAddress, StrKey);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        #endregion Methods
    }
}
