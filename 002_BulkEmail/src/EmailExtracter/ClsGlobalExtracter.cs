/*
 * Holds process-wide static flags, search settings and site and link lists shared by the e-mail
 * extractor code. Any code can read or reset them, and both lists stay null until something
 * assigns them.
 */
using System.Collections.Generic;

namespace BulkEmail.EmailExtracter
{
    public class ClsGlobalExtracter
    {
        public static bool IsStop = false;
        public static bool LoopStop = false;
        public static bool IsSearchComplete = false;
        public static bool IsIDSearchComplete = false;
        public static bool IsPendingSearch = false;
        public static bool IsSublinks = false;
        public static bool IsDeclare = false;
        public static string StrSearchURL;
        public static string StrSearchInfo;
        public static string StatusMessage;
        public static int NewMailCount;
        public static string SearchEngin = "";
        public static List<string> strSite;
        public static List<string> strLink;
    }
}
