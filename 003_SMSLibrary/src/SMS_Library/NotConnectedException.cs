namespace SMS_Library
{
    /// <summary>
    /// Represents a NotConnectedException exception.
    /// </summary>
    class NotConnectedException : SMSLibException
    {
        /// <summary>
        /// Thrown for operations that need an open device connection.
        /// </summary>
        public NotConnectedException()
        {
            
        }
    }
}
