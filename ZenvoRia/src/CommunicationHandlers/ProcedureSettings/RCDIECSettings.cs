namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    /// <summary>
    /// Settings of the RCD test with IEC check.
    /// </summary>
    public class RCDIECSettings : MeasurementSettings
    {
        public RCDIECSettings() : base(CommunicationHandler.MeasurementType.RCDIEC) { }

        public RCDIECMode Mode { get; set; }

        /// <summary>
        /// Rated residual current IΔn in mA.
        /// </summary>
        public int RatedCurrent { get; set; }

        /// <summary>
        /// Start phase of the test current: 0 for 0°, 1 for 180°.
        /// </summary>
        public int Phase { get; set; }

        /// <summary>
        /// Normal gives the trip current and time; CleanUp only runs the test and returns no values.
        /// </summary>
        public enum RCDIECMode
        {
            Normal,
            CleanUp
        }
    }
}
