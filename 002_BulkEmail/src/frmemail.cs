using System.Collections.Generic;
using System.Windows.Forms;
using SMS_Library;

namespace BulkEmail
{
    /// <summary>
    /// The mail and SMS form; it holds the one connection to the GSM modem and the messages waiting for it.
    /// </summary>
    public partial class frmemail : Form
    {
        public static CService srv;
        public static List<COutgoingMessage> outmsg = new List<COutgoingMessage>();

        public frmemail()
        {
            InitializeComponent();
        }
    }
}
