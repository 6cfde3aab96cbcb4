/*
 * Declares the callback signatures whose first argument is the CService sender, and the argument
 * classes that only store the values passed to their constructors in public fields.
 */
using System;

namespace SMS_Library
{
    /// <summary>
    /// The delegates and event arguments of CService's events.
    /// </summary>
    public delegate void ConnectedEventHandler(CService sender);
    public delegate void DisConnectedEventHandler(CService sender);
    public delegate void MessageProcessedEventHandler(CService sender, MessageProcessedEventArgs e);
    public delegate void MessageReceivedEventHandler(CService sender, MessageReceivedEventArgs e);
    public delegate void MissedCallEventHandler(CService sender, MissedCallEventArgs e);

    /// <summary>
    /// One outgoing message handled: Index=0, PortName=1, PersonName=2, MobileNo=3, Time=4, Status=5.
    /// </summary>
    public class MessageProcessedEventArgs : EventArgs
    {
        public int Index;
        public string PortName;
        public string PersonName;
        public string MobileNo;
        public DateTime Time;
        public bool Status;

        /// <summary>
        /// Assigns each parameter to the field of the same name, so callers must pass the arguments
        /// in the declared order.
        /// </summary>
        public MessageProcessedEventArgs(int index, string portName, string personName, string mobileNo, DateTime time, bool status)
        {
            Index = index;
            PortName = portName;
            PersonName = personName;
            MobileNo = mobileNo;
            Time = time;
            Status = status;
        }
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public CIncomingMessage Message;

        public MessageReceivedEventArgs(CIncomingMessage message)
        {
            Message = message;
        }
    }

    /// <summary>
    /// Carries the number of the call and its time, both taken as given by the caller.
    /// </summary>
    public class MissedCallEventArgs : EventArgs
    {
        public DateTime CallTime;
        public string Number;

        /// <summary>
        /// Neither value is checked, so the number may be empty or null.
        /// </summary>
        public MissedCallEventArgs(DateTime callTime, string number)
        {
            CallTime = callTime;
            Number = number;
        }
    }
}
