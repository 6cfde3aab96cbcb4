namespace BulkEmail
{
    /// <summary>
    /// Created by the licence classes beside their other storages; none of its members is used.
    /// </summary>
    public class xmlstorage
    {
    }
}
