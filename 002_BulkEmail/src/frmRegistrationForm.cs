using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The licence gate and the application's main form. With a licence stored for the USB key that
    /// is plugged in, it starts the periodic USB-key check, hides itself (closing it would end the
    /// program) and shows the next form; otherwise it asks for the licence key and checks it.
    /// </summary>
    public partial class frmRegistrationForm : Form
    {
        #region Declaration Section

        private Form frmNext;
        private Clstimer objtimer;
        private string strSoftwareName = clssoftwarename.softwarename;
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);

        #endregion Declaration Section

        #region Constructor

        public frmRegistrationForm(Form next)
        {
            InitializeComponent();
            frmNext = next;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// True when the registry holds the licence, the key made again from the USB key whose serial
        /// was stored matches it, and the licence file holds it too. Any failure of the licence
        /// classes counts as no licence.
        /// </summary>
        private bool IsLicensed()
        {
            try
            {
                StorevaluesInRegistry objregistry = new StorevaluesInRegistry();
                if (!objregistry.checklicensekeyisavailable(strSoftwareName))
                    return false;
                string strKey = new clsUsbId(strSoftwareName).getkeys(strSoftwareName, objregistry.Getcharacter(strSoftwareName));
                return strKey != "" && objregistry.Checkbothlicensekey(strSoftwareName, strKey)
                    && new cls_xml_lisencekeyStorage().checkkeyisavailable(strSoftwareName, strKey);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                return false;
            }
        }

        private void StartProgram()
        {
            objtimer = new Clstimer();
            objtimer.timerstart();
            this.Hide();
            frmNext.Show();
        }

        #endregion Methods

        #region Events

        private void frmRegistrationForm_Shown(object sender, EventArgs e)
        {
            if (IsLicensed())
                StartProgram();
        }

        /// <summary>
        /// The key is made from a USB key's serial, so the USB keys are read first (the query that
        /// does not end the program); a key made from one of them is stored in the registry and
        /// the licence file.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            string strKey = txtLicenseKey.Text.Trim();
            if (strKey == "")
            {
                MessageBox.Show("Please enter the licence key.", strSoftwareName);
                return;
            }
            try
            {
                new clsUsbSerial().GetAllUsbSerials("");
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show("No USB key could be read, so the licence key cannot be checked. Insert the USB key the licence was issued for.", strSoftwareName);
                return;
            }
            try
            {
                if (new clsUsbId(strSoftwareName).getkeys(strSoftwareName, strKey[0], strKey) != strKey)
                {
                    MessageBox.Show("The licence key is not valid for this USB key.", strSoftwareName);
                    return;
                }
                StorevaluesInRegistry objregistry = new StorevaluesInRegistry();
                objregistry.Storelicensekey(strSoftwareName, strKey);
                objregistry.storecharacter(strSoftwareName, strKey[0]);
                new cls_xml_lisencekeyStorage().createlicencekey(strSoftwareName, strKey);
                if (IsLicensed())
                    StartProgram();
                else
                    MessageBox.Show("The licence could not be stored.", strSoftwareName);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show("The licence key could not be checked: " + ex.Message, strSoftwareName);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Events
    }
}
