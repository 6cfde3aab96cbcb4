/*
 * Keeps the list box in step with the blocked addresses that ClsAccounts stores. After load, add,
 * delete and delete all, the list is cleared and refilled from the first column of
 * getBlokedMailIds. Each time the form is activated, ImporterAndExporter.GlobalClass.TargetControl
 * is pointed at the list box, so an import fills this list while this form is the active one.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The blocked addresses (BlockedList), through ClsAccounts. While the form is active, File >
    /// Import of a text file fills its list (ImporterAndExporter.GlobalClass.TargetControl).
    /// </summary>
    public partial class frmBlockedList : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// All reads and writes of the blocked addresses go through this instance.
        /// </summary>
        ClsAccounts objAccounts = new ClsAccounts();

        #endregion Declaration Section

        #region Constructor

        public frmBlockedList()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpBlockedList; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void frmBlockedList_Load(object sender, EventArgs e)
        {
            FillBlockedList();
        }

        private void frmBlockedList_Activated(object sender, EventArgs e)
        {
            // This is set on every activation, not once at load, so coming back to this form
            // points the import target at this list again.
            ImporterAndExporter.GlobalClass.TargetControl = lstMailids;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Blank or spaces-only input is refused. The trimmed text is what gets stored.
            if (txtEmailId.Text.Trim() == "")
            {
                MessageBox.Show("Enter the e-mail id to block.", clssoftwarename.softwarename);
                return;
            }
            objAccounts.insertBlockedList(txtEmailId.Text.Trim());
            txtEmailId.Clear();
            FillBlockedList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A selection is required, and the address is deleted by its displayed text.
            if (lstMailids.SelectedItem == null)
            {
                MessageBox.Show("Select the e-mail id to delete.", clssoftwarename.softwarename);
                return;
            }
            objAccounts.DeleteBlockedList(lstMailids.SelectedItem.ToString());
            FillBlockedList();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            objAccounts.DeleteAllBlockedList();
            FillBlockedList();
        }

        #endregion Events

        #region Methods

        private void FillBlockedList()
        {
            // The list is cleared first so that refilling does not double the rows.
            lstMailids.Items.Clear();
            foreach (DataRow dr in objAccounts.getBlokedMailIds().Rows)
                lstMailids.Items.Add(dr[0].ToString());
        }

        #endregion Methods
    }
}
