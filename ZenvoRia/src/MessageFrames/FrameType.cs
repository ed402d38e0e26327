namespace ZenvoRia.MessageFrames
{
    /// <summary>
    /// The kind of request sent; the serial port takes from it the length of the reply it waits for.
    /// </summary>
    internal enum FrameType
    {
        MeterModeChange,
        Version,
        Status,
        SetDateTime,
        PrepareMeasurement,
        StartMeasurement,
        StopMeasurement,
        ReadMeasurement,
        /// <summary>
        /// Raw bytes with no CRC and no known reply length (external adapter, RCD data stream).
        /// </summary>
        VariableLength
    }
}
