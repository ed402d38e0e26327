namespace ZenvoRia.MessageFrames.SendFrames
{
    /// <summary>
    /// A request to send: its frame and the type that tells the serial port what reply to wait for.
    /// </summary>
    internal class SendFrameHandler
    {
        internal SendFrameHandler(FrameType frameType)
        {
            FrameType = frameType;
        }

        internal FrameType FrameType { get; private set; }

        internal ISendDataFrame DataFrame { get; set; }
    }
}
