/*
 * Holds what every procedure shares: the port, a Parser, the measurement type and four request
 * handlers whose frames are built once in the constructor and resent unchanged. A derived class
 * supplies Start, the events and the reply handler; its errors go out through the
 * SetProcedureError, SetInternalMeterError and SetMeterMonitorStatusError helpers, which each
 * build a ProcedureErrorEventArgs and pass it to TriggerErrorStatusUpdate.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.Parsers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.SendFrames;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Base of every procedure: the port, the reply parser, the status, start, stop and read
    /// requests, and the events a procedure reports through.
    /// </summary>
    internal abstract class Procedure : IDisposable
    {
        protected ISerialPort _serialPort;
        protected Parser _parser = new Parser();
        protected CommunicationHandler.MeasurementType _measurementType;

        /// <summary>
        /// Holds the request built per run, such as the prepare frame that
        /// ContinuousProcedure.Start sets.
        /// </summary>
        protected SendFrameHandler _frameHandler;
        protected SendFrameHandler frameHandler;
        /// <summary>
        /// Their DataFrame is filled in the constructor; each handler is sent again for every
        /// request of its kind, e.g. one read handler for every poll.
        /// </summary>
        protected SendFrameHandler _statusFrameHandler = new SendFrameHandler(FrameType.Status);
        protected SendFrameHandler _startMeasurementFrameHandler = new SendFrameHandler(FrameType.StartMeasurement);
        protected SendFrameHandler _stopMeasurementFrameHandler = new SendFrameHandler(FrameType.StopMeasurement);
        protected SendFrameHandler _readMeasurementFrameHandler = new SendFrameHandler(FrameType.ReadMeasurement);

        protected bool _isProcedureInProgress;
        protected bool _isAborting;
        protected bool _isProcedureStarted;
        protected bool _isDisposing;
        protected ManualResetEvent _disposedManualResetEvent = new ManualResetEvent(false);
        protected ProcedureErrorEventArgs.ProcedureErrorType _statusError;

        protected Procedure(ISerialPort serialPort, CommunicationHandler.MeasurementType measurementType)
        {
            _serialPort = serialPort;
            _measurementType = measurementType;

            // These four requests take no parameters, so one builder call each serves the whole
            // life of the procedure.
            SendDataFrameBuilder builder = new SendDataFrameBuilder();
            _statusFrameHandler.DataFrame = builder.StatusFrame();
            _startMeasurementFrameHandler.DataFrame = builder.StartMeasurementFrame();
            _stopMeasurementFrameHandler.DataFrame = builder.StopMeasurementFrame();
            _readMeasurementFrameHandler.DataFrame = builder.ReadMeasurementFrame();
        }

        public abstract event EventHandler<ResultEventArgs> Completed;
        public abstract event EventHandler<ProcedureErrorEventArgs> ProcedureError;
        public virtual event EventHandler<ResultEventArgs> StatusUpdate;

        public abstract void Start();

        /// <summary>
        /// By default the settings are ignored; ContinuousProcedure overrides this to store them
        /// first.
        /// </summary>
        public virtual void Start(MeasurementSettings settings)
        {
            Start();
        }

        public virtual void Prepare(MeasurementSettings settings) { }

        public virtual void Abort() { }

        /// <summary>
        /// Stops listening to the port.
        /// </summary>
        public virtual void Dispose()
        {
            // Removing a handler that is not subscribed does nothing, so Dispose may follow a run
            // that has already unsubscribed.
            _serialPort.DataFrameReceived -= OnSerialPortDataFrameReceived;
        }

        protected abstract void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e);

        /// <summary>
        /// Reports an error or progress notice; procedures that report through SetProcedureError override it.
        /// </summary>
        protected virtual void TriggerErrorStatusUpdate(ProcedureErrorEventArgs args) { }

        /// <summary>
        /// With the base no-op TriggerErrorStatusUpdate these reports go nowhere, so a derived
        /// class that raises ProcedureError must override it as ContinuousProcedure does.
        /// </summary>
        protected void SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType errorType)
        {
            TriggerErrorStatusUpdate(new ProcedureErrorEventArgs(errorType));
        }

        /// <summary>
        /// This overload also records in which procedure state the error arose.
        /// </summary>
        protected void SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType errorType, CommunicationHandler.ProcedureState state)
        {
            TriggerErrorStatusUpdate(new ProcedureErrorEventArgs(errorType) { ErrorProcedureState = state });
        }

        protected void SetInternalMeterError(CommunicationHandler.MeterInternalErrorType errorType)
        {
            TriggerErrorStatusUpdate(new ProcedureErrorEventArgs(errorType));
        }

        protected void SetMeterMonitorStatusError(CommunicationHandler.MeterMonitorStatus status, CommunicationHandler.ProcedureState state)
        {
            TriggerErrorStatusUpdate(new ProcedureErrorEventArgs(status) { ErrorProcedureState = state });
        }

        /// <summary>
        /// List.Find returns null when no result has the parameter, so callers must check before
        /// reading Value.
        /// </summary>
        protected static Result GetResult(List<Result> results, Parameter parameter)
        {
            return results.Find(result => result.Parameter == parameter);
        }
    }
}
