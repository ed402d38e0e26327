using System;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.MessageFrames.SendFrames;

namespace ZenvoRia.CommunicationHandlers
{
    /// <summary>
    /// The link to the meter as the procedures see it: send one request, get its reply as a frame.
    /// </summary>
    internal interface ISerialPort : IDisposable
    {
        event EventHandler<PATSerialPortFrameEventArgs> DataFrameReceived;

        /// <summary>
        /// Raised on a link error when no TimeoutAction or CRCInvalidAction takes it.
        /// </summary>
        event EventHandler<PATSerialPortErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Called when no reply came within PossibleTimeout; stays set until replaced.
        /// </summary>
        Action TimeoutAction { get; set; }

        /// <summary>
        /// Called when a reply's CRC is wrong; stays set until replaced.
        /// </summary>
        Action CRCInvalidAction { get; set; }

        /// <summary>
        /// Milliseconds to wait for a reply.
        /// </summary>
        int PossibleTimeout { get; set; }

        void SendMessageFrame(SendFrameHandler handler);

        void ClearQueues();
    }
}
