namespace ZenvoRia.MessageFrames.SendFrames
{
    /// <summary>
    /// A dataframe representing a command, which is to be sent by a procedure
    /// </summary>
    internal class CommandFrame : ISendDataFrame
    {
        #region Data Members

        //The length of the command frame;
        private int _length;

        //The data to be sent
        byte[] _dataBytes;

        #endregion

        #region ISendDataFrame Members

        /// <summary>
        /// Returns the length of the command frame
        /// </summary>
        public int Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Returns the data of the command frame to be sent
        /// </summary>
        public byte[] Data
        {
            get { return _dataBytes; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CommandFrame class
        /// </summary>
        /// <param name="dataBytes">The data to be sent in acoording to the protcol</param>
        public CommandFrame(byte[] dataBytes)
        {
            // The length is taken once here; the array is kept by reference, so later changes to
            // the caller's array show up in Data but not in Length.
            _length = dataBytes.Length;
            // A null array throws NullReferenceException on the line above before anything is
            // stored.
            _dataBytes = dataBytes;
        }

        #endregion
    }
}
