namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// The plain RCD (UbRe/IaTa) procedure is not in this code; only its meter error codes are, which
    /// ProcedureErrorEventArgs maps by name to the RCD_ error types.
    /// </summary>
    internal class RCDProcedure
    {
        internal enum UbReRCDError
        {
            E00_MeasurementError, E01_Aborted, E02_Overheated, E03_ServiceRequired, E04_ServiceRequired,
            E05_MeasurementErrorUbRe, E06_MeasurementErrorUbRe, E07_MeasurementErrorUbRe, E08_MeasurementErrorUbRe, E09_MeasurementErrorUbRe,
            E10_MeasurementError, E11_MeasurementError, E12_MeasurementError, E13_MeasurementError, E14_MeasurementError,
            NoErrors, Timeout = 0xFF
        }

        internal enum IaTaRCDError
        {
            E00_MeasurementError, E01_Aborted, E02_Overheated, E03_ServiceRequired, E04_ServiceRequired,
            E05_MeasurementErrorIaTa, E06_MeasurementErrorIaTa, E07_MeasurementErrorIaTa, E08_MeasurementErrorIaTa, E09_MeasurementErrorIaTa,
            E10_MeasurementError, E11_MeasurementError, E12_MeasurementError, E13_MeasurementError, E14_MeasurementError,
            NoErrors, Timeout = 0xFF
        }
    }
}
