namespace BulkEmailService
{
    /// <summary>
    /// The service's accounts; ClsDbStroages creates one and calls none of its members.
    /// </summary>
    public class Cls_Accounts
    {
    }
}
