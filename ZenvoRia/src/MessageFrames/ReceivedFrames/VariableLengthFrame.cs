namespace ZenvoRia.MessageFrames.ReceivedFrames
{
    /// <summary>
    /// A message frame of variable length, i.e. one above 5 bytes
    /// </summary>
    internal class VariableLengthFrame : IReceivedDataFrame
    {
        #region Private Members

        //The bytes set as the data
        private byte[] _dataBytes;

        //The length of the dataframe
        private int _length;

        //The last index of the correctly received dataframe
        private int _lastIndex;

        //If if it is a negative acknowledge message
        private bool _isNotAcknowledge;

        #endregion        
        #region INTF_ReadFrame Members

        /// <summary>
        /// Returns the databytes
        /// </summary>
        public byte[] Data
        {
            get { return _dataBytes; }
        }

        /// <summary>
        /// Returns the total length of expected bytes
        /// </summary>
        public int Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Returns the last index at which the correctly functioning byte is 
        /// Will be one less than the total length of bytes when the data frame is correctly constructed
        /// </summary>
        public int LastIndex
        {
            get { return _lastIndex; }
        }

        /// <summary>
        /// Returns whether the datagram is complete
        /// </summary>
        public bool IsDataFrameComplete
        {
            get 
            {
                // Complete once exactly Length bytes have been added; with -1 as the start index,
                // a frame of length 0 reports complete straight away.
                if (_lastIndex + 1 == _length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns whether it is a not acknowledge (NA) dataframe 
        /// </summary>
        public bool IsNotAcknowledge
        {
            get { return _isNotAcknowledge; }
        }

        /// <summary>
        /// Returns whether the crc of the dataframe has teh correct value
        /// </summary>
        public bool IsFrameCRCCorrect
        {
            // Always reports a correct CRC; no check is made on the received bytes.
            get { return true; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the VariableLengthFrame class
        /// </summary>
        /// <param name="length"></param>
        public VariableLengthFrame(int length)
        {
            // Starts at -1 so the first AddByte writes index 0, e.g. after 3 bytes LastIndex is 2.
            _lastIndex = -1;
            _length = length;
            // The buffer is fixed at the expected length and never grows.
            _dataBytes = new byte[_length];
        }

        #endregion

        /// <summary>
        /// Adds the next byte to the correctly received dataframe
        /// </summary>
        /// <param name="next"></param>
        public void AddByte(byte next)
        {
            // Adding more than Length bytes throws IndexOutOfRangeException, and the index stays
            // advanced past the end.
            _lastIndex++;
            _dataBytes[_lastIndex] = next;
        }
    }
}
