namespace ZenvoRia.CommunicationHandlers.EventArgsHandlers
{
    /// <summary>
    /// Results of the procedures that read or set the meter rather than measure.
    /// </summary>
    public class StaticResultEventArgs : ResultEventArgs
    {
        public StaticResultEventArgs(StaticResultType type) : base(CommunicationHandler.MeasurementType.Unknown)
        {
            Type = type;
        }

        public StaticResultType Type { get; private set; }

        public enum StaticResultType
        {
            Status,
            Version,
            ExternalAdapter,
            MeterMode,
            DateTime
        }
    }
}
