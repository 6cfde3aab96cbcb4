// Stand-in for ComponentFactory.Krypton.Toolkit (a third-party control suite that no registry serves).
// Only the three controls the project names (ClsAutoReplyUI, TextFileImporter), as plain subclasses
// of the standard Windows Forms controls.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonCheckBox : CheckBox
    {
    }

    public class KryptonDataGridView : DataGridView
    {
    }
}
