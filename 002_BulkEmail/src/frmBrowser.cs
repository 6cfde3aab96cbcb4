using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// Read-only preview of a mail body: the HTML document it is opened with, shown in the editor
    /// control with editing off.
    /// </summary>
    public partial class frmBrowser : Form
    {
        public frmBrowser(string strDocument)
        {
            InitializeComponent();
            rtbpreview.LoadDocument(strDocument);
        }
    }
}
