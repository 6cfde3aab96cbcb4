namespace BulkEmail
{
    /// <summary>
    /// The name the licence classes register and check the program under.
    /// </summary>
    public class clssoftwarename
    {
        public static string softwarename = "Email All XP";
    }
}
