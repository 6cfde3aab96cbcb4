using System.Data;
using System.Windows.Forms;

namespace BulkEmail.EmailExtracter
{
    /// <summary>
    /// Fills the e-mail extractor's controls from its tables.
    /// </summary>
    class ClsXtracterUI
    {
        /// <summary>
        /// Binds the combo box to the table, showing the column named by strDisplayMember.
        /// </summary>
        public void AssignDataSource(ComboBox cmbBox, string strDisplayMember, DataTable dtbl)
        {
            cmbBox.DataSource = dtbl;
            cmbBox.DisplayMember = strDisplayMember;
        }
    }
}
