using System;
using ZenvoRia.CycleRedundancyCheck;

namespace ZenvoRia.MessageFrames.ReceivedFrames
{
    /// <summary>
    /// Handles FixedLength Frames
    /// </summary>
    internal class FixedLengthFrame : IReceivedDataFrame
    {
        /// <summary>
        /// Holds exactly _length bytes. A byte added past the end throws IndexOutOfRangeException,
        /// because AddByte does not check bounds.
        /// </summary>
        private byte[] _dataBytes;
        private int _length;
        /// <summary>
        /// Starts at -1, so the first AddByte writes to index 0.
        /// </summary>
        private int _lastIndex;
        private bool _isNotAcknowledge;

        #region Properties
        /// <summary>
        /// Array containing the byte[] of data received.
        /// </summary>
        public byte[] Data { get { return _dataBytes; } }
        
        /// <summary>
        /// Length of the data.
        /// </summary>
        public int Length { get { return _length; } }

        /// <summary>
        /// Index of last byte received.
        /// </summary>
        public int LastIndex { get { return _lastIndex; } }

        /// <summary>
        /// Indicates whether the entire frame has been received.
        /// </summary>
        public bool IsDataFrameComplete
        {
            get { 
                // Example: with a length of 5, the frame is complete once _lastIndex reaches 4,
                // after five bytes.
                if (_lastIndex + 1 == _length)
                    return true;

                return false; 
            }
        }

        /// <summary>
        /// Indicates whether it is a NOT_ACK frame.
        /// </summary>
        public bool IsNotAcknowledge { get { return _isNotAcknowledge; } }

        /// <summary>
        /// Sets flag _isNotAcknowledge to true, if the data received is a NOT_ACK frame.
        /// </summary>
        private void DetectNotAcknowledgeFrame()
        {
            // A NOT_ACK is three bytes: a 0x21 marker followed by bytes that must pass the CRC.
            // Only those first three are checked, so the frame can be recognised before the full
            // expected length arrives.
            if (_dataBytes[0] == 0x21 && CRC.Check(new byte[3] { _dataBytes[0], _dataBytes[1], _dataBytes[2] }))
            { 
                _isNotAcknowledge = true; 
            }
        }

        /// <summary>
        /// Indicates whether the CRC on the frame is correct.
        /// </summary>
        public bool IsFrameCRCCorrect
        {
            get {
                // A NOT_ACK frame has already passed its three-byte CRC, so the whole buffer,
                // which is mostly unfilled, is not checked again.
                if (_isNotAcknowledge) { return true; }
                if (CRC.Check(_dataBytes)) { return true; }
                
                return false;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a data frame of desired length and waits for the data.
        /// </summary>
        /// <param name="length">Length of the data in the frame expected.</param>
        public FixedLengthFrame(int length)
        {
            _length = length;
            _lastIndex = -1;
            _dataBytes = new byte[_length];
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds a byte of information to the frame.
        /// Also performs a test for a NOT_ACK frame on the third byte.
        /// </summary>
        /// <param name="next">The byte of information to add.</param>
        public void AddByte(byte next)
        {
            _lastIndex++;
            _dataBytes[_lastIndex] = next;

            // The check runs once, at the third byte, so frames shorter than three bytes are never
            // flagged as NOT_ACK.
            if (_lastIndex == 2) // Detects and flags the data as a NOT_ACK frame
                DetectNotAcknowledgeFrame();
        } 
        #endregion
    }
}
