using System;
using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// Lists the scheduled tasks with the mail each one will queue, and deletes a task whole: its
    /// Task row, its recipients' table and its assembly information.
    /// </summary>
    public partial class frmTasks : Form, ICommonForm
    {
        #region Declaration Section

        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        Cls_DbStroages ObjDbStroages = new Cls_DbStroages();
        ClsAccounts ObjAccounts = new ClsAccounts();

        #endregion Declaration Section

        #region Constructor

        public frmTasks()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region ICommonForm

        public Control getPrimaryControl
        {
            get { return grpTasks; }
        }

        public Form getForm
        {
            get { return this; }
        }

        #endregion ICommonForm

        #region Events

        private void frmTasks_Load(object sender, EventArgs e)
        {
            dgvTasks.DataSource = ObjDbStroages.gettasks();
        }

        private void dgvTasks_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvTasks.CurrentRow != null)
                dgvTaskMails.DataSource = ObjAccounts.ReadTask(dgvTasks.CurrentRow.Cells["Taskname"].Value.ToString());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvTasks.CurrentRow == null)
                {
                    MessageBox.Show("Choose a task.", clssoftwarename.softwarename);
                    return;
                }
                string taskname = dgvTasks.CurrentRow.Cells["Taskname"].Value.ToString();
                // By name: the scheduler may have moved a repeating task's time since the list was read.
                ObjDbStroages.Deletetasks("Task", "Taskname", taskname);
                ObjAccounts.DropTable(taskname);
                ObjDbStroages.Deletetasks("Assemblyinformation", "Taskname", taskname);
                dgvTaskMails.DataSource = null;
                frmTasks_Load(sender, e);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
                MessageBox.Show(ex.Message, clssoftwarename.softwarename);
            }
        }

        #endregion Events
    }
}
