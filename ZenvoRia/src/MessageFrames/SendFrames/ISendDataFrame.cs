namespace ZenvoRia.MessageFrames.SendFrames
{
    /// <summary>
    /// A frame to be sent to the meter.
    /// </summary>
    internal interface ISendDataFrame
    {
        int Length { get; }
        byte[] Data { get; }
    }
}
