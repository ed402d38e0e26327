namespace ZenvoRia.MessageFrames.ReceivedFrames
{
    /// <summary>
    /// A frame being received from the meter, byte by byte.
    /// </summary>
    internal interface IReceivedDataFrame
    {
        byte[] Data { get; }
        int Length { get; }
        int LastIndex { get; }
        bool IsDataFrameComplete { get; }
        bool IsNotAcknowledge { get; }
        bool IsFrameCRCCorrect { get; }
        void AddByte(byte next);
    }
}
