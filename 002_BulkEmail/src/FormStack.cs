using System.Windows.Forms;

namespace BulkEmail
{
    /// <summary>
    /// The MDI main window, set by the window itself; the job forms are opened inside it.
    /// </summary>
    class FormStack
    {
        public static Form MdiForm;
    }
}
