namespace SMS_Library
{
    /// <summary>
    /// AT handler for the Siemens TC35; it takes the generic commands.
    /// </summary>
    internal class CATHandler_Siemens_TC35 : CATHandler
    {
        public CATHandler_Siemens_TC35(CSerialDriver serialDriver, CLogger log) : base(serialDriver, log)
        {
        }
    }
}
