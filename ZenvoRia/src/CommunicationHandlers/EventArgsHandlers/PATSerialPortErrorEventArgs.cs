using System;

namespace ZenvoRia.CommunicationHandlers.EventArgsHandlers
{
    /// <summary>
    /// An error of the serial link, raised by the port when no procedure has taken it over.
    /// </summary>
    public class PATSerialPortErrorEventArgs : EventArgs
    {
        public PATSerialPortErrorEventArgs(PATSerialPortErrorType errorType)
        {
            ErrorType = errorType;
        }

        public PATSerialPortErrorType ErrorType { get; private set; }

        public enum PATSerialPortErrorType
        {
            CRCIsNotCorrect,
            MeterIsNotResponding,
            SerialPortError,
            SerialPortCouldNotBeOpened,
            SendingError
        }
    }
}
