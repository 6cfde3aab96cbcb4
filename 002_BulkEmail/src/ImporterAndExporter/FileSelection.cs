using System;
using System.IO;
using System.Windows.Forms;

namespace ImporterAndExporter
{
    /// <summary>
    /// First page of the import wizard: the source file is chosen here, then the page for its kind
    /// (an Access or Excel table, or a text file) takes over; their Back buttons show this page again.
    /// </summary>
    public partial class FileSelection : Form
    {
        BulkEmail.clsLog ObjLog = new BulkEmail.clsLog(Application.StartupPath + @"\Log.txt", 0);

        public FileSelection()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (ofdSource.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = ofdSource.FileName;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(txtFilePath.Text))
                {
                    MessageBox.Show("Select an existing file to import.", Application.ProductName);
                    return;
                }
                GlobalClass.FilePath = txtFilePath.Text;
                string strExtension = Path.GetExtension(txtFilePath.Text).ToLower();
                if (strExtension == ".mdb" || strExtension == ".xls" || strExtension == ".xlsx")
                {
                    GlobalClass.frmAccess.Visible = true;
                }
                else if (strExtension == ".xml")
                {
                    new Importer().ImportXML(txtFilePath.Text, (DataGridView)GlobalClass.TargetControl);
                }
                else
                {
                    GlobalClass.frmTextImport.Visible = true;
                }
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

        private void FileSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is kept by GlobalClass and shown again by the next import, so it is only hidden.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }
    }
}
