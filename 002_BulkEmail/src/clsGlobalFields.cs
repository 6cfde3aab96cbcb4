/*
 * Static fields shared across the application, holding login details, mail-sending settings and
 * one shared frmemail form that is created when the class is first used.
 */
namespace BulkEmail
{
    class clsGlobalFields
    {
        public static object _LogSync_ = new object();
        public static string loginUserName = "";
        public static string loginPassword = "";
        public static int loginRole;
        public static string Body = "";
        public static int Delay;
        public static frmemail frmmail = new frmemail();
        public static int NoOfMails;
        public static string LoopSentOption = "";
        public static int LoopSentID = 8;


    }

}
