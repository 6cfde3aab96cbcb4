namespace BulkEmail
{
    /// <summary>
    /// Which of the grid's Mobile1..Mobile4 columns the current SMS goes to.
    /// </summary>
    class GlobalSMSClass
    {
        public static int MobileId;
    }
}
