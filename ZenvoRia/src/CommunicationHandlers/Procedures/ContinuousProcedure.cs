/*
 * Runs one timed measurement as a request-reply chain over the serial port. Start builds the
 * prepare frame and subscribes to DataFrameReceived, and each reply then moves _procedureStage one
 * step and sends the next request: prepare, start, repeated reads spaced by a one-shot timer, then
 * stop. Only one request is outstanding at a time, so the stage alone tells which request a reply
 * answers. Finish unsubscribes before Completed or ProcedureError is raised, so replies after the
 * end no longer reach the handler.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.SendFrames;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// A measurement that runs for the set time (RPE, ISUB, IT): prepare, start, read every
    /// ReadPeriod ms (each value goes out as StatusUpdate) until the meter reports it has finished
    /// or an abort is asked for, then stop; Completed carries the last value. A NOT_ACK ends it with
    /// the error of the stage it came in.
    /// </summary>
    internal class ContinuousProcedure : Procedure
    {
        /// <summary>
        /// Counted from each read reply, not from the previous request, so read requests are at
        /// least this far apart.
        /// </summary>
        internal const int ReadPeriod = 200;

        protected MeasurementSettings _settings;
        private ProcedureStage _procedureStage;
        /// <summary>
        /// Values of the latest read reply; Completed hands them on after the stop reply, so they
        /// are those of the last read before stop.
        /// </summary>
        private List<Result> _lastResults = new List<Result>();
        /// <summary>
        /// Only the latest one-shot timer is kept; Dispose resets it so a read that is still
        /// pending is not sent.
        /// </summary>
        private TimerHandler _readDelay;

        internal ContinuousProcedure(ISerialPort serialPort, MeasurementSettings settings)
            : base(serialPort, settings.MeasurementType)
        {
            _settings = settings;
        }

        public override event EventHandler<ResultEventArgs> Completed;
        public override event EventHandler<ResultEventArgs> StatusUpdate;
        public override event EventHandler<ProcedureErrorEventArgs> ProcedureError;

        public override void Start()
        {
            SendDataFrameBuilder builder = new SendDataFrameBuilder();
            // The builder method is found by name, e.g. IT gives PrepareITMeasurementFrame; a type
            // with no such method makes GetMethod return null and the Invoke below throw, and the
            // settings must be of the type that method takes.
            MethodInfo method = builder.GetType().GetMethod("Prepare" + _settings.MeasurementType + "MeasurementFrame", BindingFlags.Instance | BindingFlags.Public);
            _frameHandler = new SendFrameHandler(FrameType.PrepareMeasurement);
            _frameHandler.DataFrame = (ISendDataFrame)method.Invoke(builder, new object[] { _settings });

            _isAborting = false;
            _isProcedureInProgress = true;
            _procedureStage = ProcedureStage.PreparingMeasurementInitiated;
            // Subscribing before sending makes sure the prepare reply is handled.
            _serialPort.DataFrameReceived += OnSerialPortDataFrameReceived;
            _serialPort.SendMessageFrame(_frameHandler);
        }

        public override void Start(MeasurementSettings settings)
        {
            _settings = settings;
            Start();
        }

        public override void Abort()
        {
            // Only a flag: it is acted on at the next read reply, which sends stop, and the stop
            // reply then ends with ProcedureAborted instead of Completed.
            _isAborting = true;
        }

        public override void Dispose()
        {
            base.Dispose();
            if (_readDelay != null)
                _readDelay.Reset();
        }

        protected override void TriggerErrorStatusUpdate(ProcedureErrorEventArgs args)
        {
            ProcedureError?.Invoke(this, args);
        }

        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            // A NOT_ACK in any stage ends the procedure; the stage tells which request failed.
            if (_parser.IsNotAcknowledge(e.Data))
            {
                Finish();
                switch (_procedureStage)
                {
                    case ProcedureStage.PreparingMeasurementInitiated: SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementParametersCouldNotBeSet); break;
                    case ProcedureStage.StartingMeasurementInitiated: SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementCouldNotBeStarted); break;
                    case ProcedureStage.ReceivingDataInitiated: SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoResultsAvailable); break;
                    default: SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementCouldNotBeProperlyFinsihed); break;
                }
                return;
            }

            switch (_procedureStage)
            {
                case ProcedureStage.PreparingMeasurementInitiated:
                    _procedureStage = ProcedureStage.StartingMeasurementInitiated;
                    _serialPort.SendMessageFrame(_startMeasurementFrameHandler);
                    break;

                case ProcedureStage.StartingMeasurementInitiated:
                    // Start acknowledged: the first read goes out after one ReadPeriod, not at
                    // once.
                    _isProcedureStarted = true;
                    _procedureStage = ProcedureStage.ReceivingDataInitiated;
                    ReadAfterDelay();
                    break;

                case ProcedureStage.ReceivingDataInitiated:
                    bool isFinished;
                    // The reply is [0x52 type state value(4) CRC]; e.g. an RPE value of 00 00 04
                    // D2 is 1234 mΩ and gives 1.234 Ω, and state 1 sets isFinished.
                    _lastResults = _parser.ParseMeasurement(e.Data, out isFinished);
                    ResultEventArgs update = new ResultEventArgs(_measurementType);
                    update.Parameters = _lastResults;
                    StatusUpdate?.Invoke(this, update);

                    // Every read value is published first, so the last StatusUpdate and Completed
                    // carry the same values.
                    if (isFinished || _isAborting)
                    {
                        _procedureStage = ProcedureStage.LeavingMeasurementModeInitiated;
                        _serialPort.SendMessageFrame(_stopMeasurementFrameHandler);
                        break;
                    }
                    ReadAfterDelay();
                    break;

                case ProcedureStage.LeavingMeasurementModeInitiated:
                    Finish();
                    if (_isAborting)
                    {
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureAborted);
                        break;
                    }
                    ResultEventArgs result = new ResultEventArgs(_measurementType);
                    result.Parameters = _lastResults;
                    Completed?.Invoke(this, result);
                    break;
            }
        }

        private void ReadAfterDelay()
        {
            _readDelay = new TimerHandler(ReadPeriod, -1);
            // The timer fires on a thread-pool thread, so the read request is sent from there, not
            // from the thread that handled the reply.
            _readDelay.TimerElapsed += (sender, e) => _serialPort.SendMessageFrame(_readMeasurementFrameHandler);
            _readDelay.Start();
        }

        private void Finish()
        {
            _isProcedureStarted = false;
            _isProcedureInProgress = false;
            _serialPort.DataFrameReceived -= OnSerialPortDataFrameReceived;
        }
    }
}
