using System;

namespace SMS_Library
{
    /// <summary>
    /// Base of the exceptions the library throws.
    /// </summary>
    public class SMSLibException : Exception
    {
        public SMSLibException()
        {
        }

        public SMSLibException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown by Connect when the service is already connected.
    /// </summary>
    public class AlreadyConnectedException : SMSLibException
    {
    }

    /// <summary>
    /// Thrown when the device asks for a SIM PIN and none is set.
    /// </summary>
    public class NoPinException : SMSLibException
    {
    }

    /// <summary>
    /// Thrown when the device refuses the SIM PIN.
    /// </summary>
    public class InvalidPinException : SMSLibException
    {
    }

    /// <summary>
    /// Thrown on an unexpected device state.
    /// </summary>
    public class OopsException : SMSLibException
    {
        public OopsException(string message) : base(message)
        {
        }
    }
}
