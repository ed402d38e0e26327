namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    /// <summary>
    /// Settings of the touch current (IT) measurement.
    /// </summary>
    public class ITSettings : MeasurementSettings
    {
        public ITSettings() : base(CommunicationHandler.MeasurementType.IT) { }

        /// <summary>
        /// Gets and sets measurement duration time in seconds
        /// </summary>
        public int Time { get; set; }
    }
}
