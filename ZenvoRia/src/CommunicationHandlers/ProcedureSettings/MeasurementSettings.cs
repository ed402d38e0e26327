namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    /// <summary>
    /// Base of the settings of each measurement; the type selects the procedure and the prepare frame.
    /// </summary>
    public class MeasurementSettings
    {
        public MeasurementSettings(CommunicationHandler.MeasurementType measurementType)
        {
            MeasurementType = measurementType;
        }

        public CommunicationHandler.MeasurementType MeasurementType { get; private set; }
    }
}
