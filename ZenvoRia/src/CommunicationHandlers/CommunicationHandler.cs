using System;
using System.IO;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.Procedures;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.MessageFrames.SendFrames;

namespace ZenvoRia.CommunicationHandlers
{
    /// <summary>
    /// The library's entry: opens the link to the meter and runs one procedure at a time on it,
    /// handing on the procedure's Completed, StatusUpdate and ProcedureError events (ProcedureError
    /// also carries NoErrors progress notices of the RCD test) and the link's errors.
    /// </summary>
    public class CommunicationHandler : IDisposable
    {
        private readonly ISerialPort _serialPort;
        private Procedure _procedure;

        /// <summary>
        /// Opens the serial port from the settings.
        /// </summary>
        public CommunicationHandler(DataLinkSettings settings) : this(new PATSerialPort(settings)) { }

        /// <summary>
        /// Runs the link over a byte stream instead of a serial port (the simulated meter).
        /// </summary>
        internal CommunicationHandler(Stream link) : this(new PATSerialPort(link)) { }

        internal CommunicationHandler(ISerialPort serialPort)
        {
            _serialPort = serialPort;
            _serialPort.ErrorOccurred += (sender, e) => ProcedureError?.Invoke(this, new ProcedureErrorEventArgs(e.ErrorType));
        }

        public event EventHandler<ResultEventArgs> Completed;
        public event EventHandler<ResultEventArgs> StatusUpdate;
        public event EventHandler<ProcedureErrorEventArgs> ProcedureError;

        public void ReadStatus()
        {
            Run(new StatusProcedure(_serialPort), null);
        }

        public void ReadVersion()
        {
            Run(new VersionProcedure(_serialPort), null);
        }

        public void ChangeMeterMode(MeterMode meterMode)
        {
            Run(new MeterModeProcedure(_serialPort, meterMode), null);
        }

        public void SetCalibrationDate(DateTime date)
        {
            Run(new SetCalibrationDateProcedure(_serialPort, date), null);
        }

        /// <summary>
        /// Sends the bytes as they are to the external adapter; its replies come as StatusUpdate.
        /// </summary>
        public void SendToExternalAdapter(byte[] data)
        {
            ExternalAdapterProcedure procedure = new ExternalAdapterProcedure(_serialPort);
            procedure.Frame = new CommandFrame(data);
            Run(procedure, null);
        }

        /// <summary>
        /// Runs the measurement the settings are for: RPESettings, ISUBSettings, ITSettings or RCDIECSettings.
        /// </summary>
        public void StartMeasurement(MeasurementSettings settings)
        {
            if (settings is RPESettings)
                Run(new RPEProcedure(_serialPort, (RPESettings)settings), null);
            else if (settings is ISUBSettings)
                Run(new ISUBProcedure(_serialPort, (ISUBSettings)settings), null);
            else if (settings is ITSettings)
                Run(new ITProcedure(_serialPort, (ITSettings)settings), null);
            else if (settings is RCDIECSettings)
                Run(new RCDIECProcedure(_serialPort, (RCDIECSettings)settings), settings);
            else
                throw new ArgumentException("No procedure for " + settings.MeasurementType);
        }

        public void AbortMeasurement()
        {
            if (_procedure != null)
                _procedure.Abort();
        }

        private void Run(Procedure procedure, MeasurementSettings settings)
        {
            if (_procedure != null)
                _procedure.Dispose();
            _procedure = procedure;
            _serialPort.TimeoutAction = null;
            _serialPort.CRCInvalidAction = null;
            procedure.Completed += (sender, e) => Completed?.Invoke(this, e);
            procedure.StatusUpdate += (sender, e) => StatusUpdate?.Invoke(this, e);
            procedure.ProcedureError += (sender, e) => ProcedureError?.Invoke(this, e);
            if (settings == null)
                procedure.Start();
            else
                procedure.Start(settings);
        }

        public void Dispose()
        {
            if (_procedure != null)
                _procedure.Dispose();
            _serialPort.Dispose();
        }

        /// <summary>
        /// Measurement types; the value is the code the meter uses in its frames.
        /// </summary>
        public enum MeasurementType
        {
            Unknown = 0, RPE = 1, RISO = 2, RLN = 3, ISUB = 4, IT = 5, RCD = 10, RCDIEC = 11,
            // the test types of the tester application's default settings
            VisualityTest, Idelta, IEC, IPE, Isub, It, RAE, Wat, IClamp, HV
        }

        public enum MeterMode
        {
            Default = 0,
            /// <summary>
            /// The mode in which the meter takes a new calibration date.
            /// </summary>
            Locked1 = 1
        }

        /// <summary>
        /// The status error number when it is not 15 (no error).
        /// </summary>
        public enum MeterInternalErrorType
        {
            VoltageOnTerminals = 0, Fuse200mAIsDamaged = 1, Fuse16AIsDamaged = 2, RPEIsOverheated = 3,
            RPEIsNotProperlyConnected = 4, PECurrentDetected = 5, E1CriticalError_ServiceRequired = 6, E2CriticalError_ServiceRequired = 7
        }

        /// <summary>
        /// The process status of an idle meter when it is below 14 (mains checked, ready).
        /// </summary>
        public enum MeterMonitorStatus
        {
            START_TEST_INVALID = 0, START_TEST_ULN_INVALID = 1, START_TEST_F_INVALID = 2,
            START_TEST_UNPE_INVALID = 3, START_TEST_IPE_INVALID = 4, START_TEST_COEFS_CRC_INVALID = 5
        }

        public enum ProcedureState
        {
            Unknown, Preparing, Starting
        }
    }
}
