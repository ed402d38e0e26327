using System;
using System.IO.Ports;
using ZenvoRia.MessageFrames;

namespace ZenvoRia.CommunicationHandlers.EventArgsHandlers
{
    /// <summary>
    /// Initializes a new instance of PATSerialPortFrameEventArgs class
    /// </summary>
    public class PATSerialPortFrameEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of PATSerialPortFrameEventArgs class
        /// </summary>
        internal PATSerialPortFrameEventArgs(byte[] data, FrameType type)
        {
            // The array is stored as given, not copied, so a change by the caller or a handler is
            // seen by every reader of Data.
            _data = data;
            _type = type;
        }

        #endregion Constructor

        #region Fields

        private byte[] _data;
        private FrameType _type;
 
        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets frame raw idata
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Gets frame type
        /// </summary>
        internal FrameType Type
        {
            get { return _type; }
            set { _type = value; }
        }
   

        #endregion Properties
    }
}
