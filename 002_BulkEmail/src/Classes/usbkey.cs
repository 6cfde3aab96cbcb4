/*
 * Declares an empty class with no members, fields or behavior.
 */
using System.Windows.Forms;
using System.Management;

namespace BulkEmail.Classes
{
    class usbkey
    {
     
    
    }
}
