namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Stages of a procedure, in their order: the status, prepare and polling stages come before
    /// StartingMeasurementInitiated, since RCDIECProcedure compares stages with "&lt;".
    /// </summary>
    internal enum ProcedureStage
    {
        Unknown = 0,
        BeginProcedureStatusCheckInitiated,
        BeginProcedureStatusCheckFinished,
        StatusCheckInitiated,
        StatusCheckFinished,
        ChangingMeterModeInitiated,
        PreparingMeasurementInitiated,
        PreparingMeasurementFinished,
        CheckingStatusPeriodically,
        RetrievingAdditionalErrorInformationInitiated,
        RetrievingAdditionalErrorInformationFinished,
        StartingMeasurementInitiated,
        StartingMeasurementFinished,
        ReceivingDataInitiated,
        LeavingMeasurementModeInitiated,
        LeavingMeasurementModeFinished,
        ReturnToMonitorModeRequired,
        ReturningToMonitorModeInitiated,
        ReturningToMonitorModeFinished
    }
}
