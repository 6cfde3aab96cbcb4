/*
 * Edits stored recipient groups: the combo lists group names, the grid shows one group's members,
 * and the name box is read both when a group is chosen and when Save runs. Save replaces a group:
 * every stored row for the typed name is deleted, then each grid row is inserted under it, and the
 * name list is refilled with the saved group chosen again. Delete acts on the combo's selection,
 * not on the name box.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The address book's groups (Groups: one row per member), through Cls_DbStroages. Choosing a
    /// group lists its members; Save writes the grid's members as the named group.
    /// </summary>
    public partial class frmGroups : Form, ICommonForm
    {
        #region Declaration Section

        /// <summary>
        /// Errors from Save are written to Log.txt beside the executable.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        Cls_DbStroages objDbStorages = new Cls_DbStroages();

        #endregion Declaration Section

        #region Constructor

        public frmGroups()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpGroups; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void frmGroups_Load(object sender, EventArgs e)
        {
            objDbStorages.FillGroupsName(cmbGroups);
        }

        /// <summary>Item 0 ("       ...") is no group: an empty grid for a new one.</summary>
        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtGroupName.Text = cmbGroups.SelectedIndex > 0 ? cmbGroups.Text : "";
            // The grid is cleared first so the chosen group's rows are not added below the
            // previous group's rows.
            objDbStorages.ClearGrid(dgvGroups);
            // Each ItemArray fills the cells in column order, so the rows must come back as name,
            // e-mail id, then mobile.
            foreach (DataRow dr in objDbStorages.ReadGroups(txtGroupName.Text).Rows)
                dgvGroups.Rows.Add(dr.ItemArray);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txtGroupName.Text.Trim();
                if (name == "")
                {
                    MessageBox.Show("Enter the group name.", clssoftwarename.softwarename);
                    return;
                }
                // Commits a cell that is still being edited, so its value reaches the table that
                // convertTable builds.
                dgvGroups.EndEdit();
                DataTable members = objDbStorages.convertTable(dgvGroups);
                // Only rows under the typed name are deleted, so typing a new name over a loaded
                // group saves a copy under the new name and keeps the old group.
                objDbStorages.DeleteGroups("Groups", "GroupName", name);
                foreach (DataRow dr in members.Rows)
                    objDbStorages.InsertGroups(name, dr[0].ToString(), dr[1].ToString(), dr[2].ToString());
                objDbStorages.FillGroupsName(cmbGroups);
                // If the refreshed list holds the name and the index changes, this raises
                // SelectedIndexChanged, which reloads the grid from storage.
                cmbGroups.SelectedItem = name;
                MessageBox.Show("The group " + name + " was saved.", clssoftwarename.softwarename);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder item and -1 means nothing is chosen.
            if (cmbGroups.SelectedIndex <= 0)
            {
                MessageBox.Show("Select the group to delete.", clssoftwarename.softwarename);
                return;
            }
            objDbStorages.DeleteGroups("Groups", "GroupName", cmbGroups.Text);
            objDbStorages.FillGroupsName(cmbGroups);
        }

        #endregion Events
    }
}
