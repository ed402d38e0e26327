namespace ZenvoRia.CycleRedundancyCheck
{
    /// <summary>
    /// CRC-16/CCITT-FALSE (polynomial 0x1021, start value 0xFFFF, no reflection, no final XOR).
    /// Every frame ends with the CRC of the bytes before it, high byte first, so the CRC over a
    /// whole frame, its CRC included, is 0.
    /// </summary>
    internal static class CRC
    {
        internal static ushort Compute(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        /// <summary>
        /// True when the last two bytes are the CRC of the bytes before them.
        /// </summary>
        internal static bool Check(byte[] frameWithCrc)
        {
            return frameWithCrc.Length > 2 && Compute(frameWithCrc, frameWithCrc.Length) == 0;
        }

        /// <summary>
        /// Returns the body followed by its CRC.
        /// </summary>
        internal static byte[] Append(byte[] body)
        {
            byte[] frame = new byte[body.Length + 2];
            body.CopyTo(frame, 0);
            ushort crc = Compute(body, body.Length);
            frame[body.Length] = (byte)(crc >> 8);
            frame[body.Length + 1] = (byte)crc;
            return frame;
        }
    }
}
