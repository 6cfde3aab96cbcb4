using System;
using System.Windows.Forms;

namespace ImporterAndExporter
{
    /// <summary>
    /// The export wizard: the grid or list in GlobalClass.TargetControl is written by Exporter to the
    /// chosen Access (.mdb, into the named table), Excel (.xls) or text file.
    /// </summary>
    public partial class frmExportWizard : Form
    {
        BulkEmail.clsLog ObjLog = new BulkEmail.clsLog(Application.StartupPath + @"\Log.txt", 0);

        public frmExportWizard()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (sfdTarget.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = sfdTarget.FileName;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtFilePath.Text.Trim() == "" || (txtFilePath.Text.Contains(".mdb") && txtTableName.Text.Trim() == ""))
                {
                    MessageBox.Show("Give the file to export to, and a table name for an Access file.", Application.ProductName);
                    return;
                }
                new Exporter().Export(txtFilePath.Text.Trim(), txtTableName.Text.Trim());
                this.Visible = false;
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, Application.ProductName);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void frmExportWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Kept by GlobalClass for the next export, so only hidden.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }
    }
}
