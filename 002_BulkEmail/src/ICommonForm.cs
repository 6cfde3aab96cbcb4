/*
 * Lets callers reach a form and its primary control through one interface.
 */
using System.Windows.Forms;

namespace BulkEmail
{
    interface ICommonForm
    {
        Control getPrimaryControl { get;}
        Form getForm { get;}
    }
}
