namespace SMS_Library
{
    /// <summary>
    /// AT handler for Wavecom modems; they take the generic commands.
    /// </summary>
    internal class CATHandler_Wavecom : CATHandler
    {
        public CATHandler_Wavecom(CSerialDriver serialDriver, CLogger log) : base(serialDriver, log)
        {
        }
    }
}
