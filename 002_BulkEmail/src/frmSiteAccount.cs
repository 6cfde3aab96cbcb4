using System;
using System.Windows.Forms;
using BulkEmail.SiteIntegration;

namespace BulkEmail
{
    /// <summary>
    /// The web SMS site account: activates it (the site checks the login) with its tracking options
    /// (unsubscribe link, auto-reply, read receipt) and with-name SMS sender id, updates, shows and
    /// deletes the stored accounts (table Smster), through ClsSiteUI.
    /// </summary>
    public partial class frmSiteAccount : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        ClsSiteUI ObjSiteUI = new ClsSiteUI();

        #endregion Declaration Section

        #region Constructor

        public frmSiteAccount()
        {
            InitializeComponent();
            ObjSiteUI.FillAccountInfo(CboxUserName);
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpAccount; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void CboxUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObjSiteUI.FillAccountInfo(CboxUserName.Text, txtPwd, cboxUnsubscripe, cboxAutoreply, cboxReadRecipt, cboxWithName, txtsenderId);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (SiteLogin())
            {
                ObjSiteUI.StoreAccountInfo(CboxUserName, txtPwd, cboxUnsubscripe, cboxAutoreply, cboxReadRecipt, cboxWithName, txtsenderId);
                ObjSiteUI.FillAccountInfo(CboxUserName);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (SiteLogin())
            {
                ObjSiteUI.UpdateAccountInfo(CboxUserName, txtPwd, cboxUnsubscripe, cboxAutoreply, cboxReadRecipt, cboxWithName, txtsenderId);
                ObjSiteUI.FillAccountInfo(CboxUserName);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ObjSiteUI.DeleteAccountInfo(CboxUserName);
            ObjSiteUI.FillAccountInfo(CboxUserName);
        }

        /// <summary>
        /// Ticking with-name SMS shows the sender id's points, or unticks it when there are none.
        /// </summary>
        private void cboxWithName_Click(object sender, EventArgs e)
        {
            if (cboxWithName.Checked)
                ObjSiteUI.CheckPoint(CboxUserName.Text.Trim(), txtPwd.Text.Trim(), txtsenderId.Text.Trim(), cboxWithName);
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// The site's login check; a refused login or an unreachable site is told to the user.
        /// </summary>
        private bool SiteLogin()
        {
            try
            {
                if (ObjSiteUI.Login(CboxUserName, txtPwd))
                    return true;
                if (CboxUserName.Text.Trim() != "" && txtPwd.Text.Trim() != "")
                    MessageBox.Show("Invalid site user name or password", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
            return false;
        }

        #endregion Methods
    }
}
