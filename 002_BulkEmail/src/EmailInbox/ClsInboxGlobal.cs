using System.Data;

namespace BulkEmail.EmailInbox
{
    /// <summary>
    /// The inbox's shared state: the message count read last and the rows fetched so far.
    /// </summary>
    class ClsInboxGlobal
    {
        public static int MsgCnt;
        public static DataTable dtTemp = new DataTable();
    }
}
