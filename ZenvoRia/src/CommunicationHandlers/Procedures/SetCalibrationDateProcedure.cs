/*
 * Runs the calibration-date exchange as a state machine driven by replies: Start sends the first
 * frame, OnSerialPortDataFrameReceived checks each reply and loads the next frame into
 * frameHandler, and TriggerProcedureStage sends that frame after a one-shot delay. _procedureStage
 * tells both the reply handler and the timer callback which step is pending, and
 * _isOperationInProgress blocks a second Start until the run ends.
 */
using System;
using ZenvoRia.MessageFrames.ReceivedFrames;
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.CommunicationHandlers.Exceptions;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Sets the calibration date in three steps, each waiting for the meter's reply: switch to
    /// Locked1 mode, send the date, then return to Default mode. A NOT_ACK at any step raises
    /// ProcedureError and stops the sequence, detaching the handler.
    /// </summary>
    internal class SetCalibrationDateProcedure : Procedure
    {
        /// <summary>
        /// Records which frame was last sent, and so how the next reply is read; the timer callback
        /// also checks it before sending.
        /// </summary>
        private ProcedureStage _procedureStage;
        private DateTime _calibrationDate;
        /// <summary>
        /// True from Start until completion or a NOT_ACK; while it is true, further Start calls do
        /// nothing.
        /// </summary>
        private bool _isOperationInProgress;
        TimerHandler _procedureStageDelay;

        #region Constructors
        internal SetCalibrationDateProcedure(ISerialPort serialPort, DateTime dateTime) : base(serialPort, CommunicationHandler.MeasurementType.Unknown)
        {
            _calibrationDate = dateTime;
            _isOperationInProgress = false;

            SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();
            frameHandler = new SendFrameHandler(MessageFrames.FrameType.SetDateTime);
            // Preloads the Locked1 mode frame for the first step.
            frameHandler.DataFrame = frameBuilder.ChangeMeterModeFrame(CommunicationHandler.MeterMode.Locked1);
        }
        #endregion

        #region Event Declarations
        public override event System.EventHandler<ResultEventArgs> Completed;
        public override event System.EventHandler<ProcedureErrorEventArgs> ProcedureError;
        #endregion

        #region Methods
        public override void Start()
        {
            if (_isOperationInProgress == false)
            {
                _isOperationInProgress = true;
                // Rebuilt on every start because an earlier run leaves the Default-mode frame in
                // frameHandler.
                frameHandler.DataFrame = new SendDataFrameBuilder().ChangeMeterModeFrame(CommunicationHandler.MeterMode.Locked1);
                // Removing before adding keeps a single subscription even if a previous run left
                // the handler attached; -= matches a delegate for the same instance and method.
                _serialPort.DataFrameReceived -= new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
                _procedureStage = ProcedureStage.ChangingMeterModeInitiated;
                _serialPort.DataFrameReceived += new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
                _serialPort.SendMessageFrame(frameHandler);
            }
        }

        /// <summary>
        /// Schedules sending of the frame already loaded into frameHandler; the caller must set
        /// _procedureStage and the frame first, since the callback reads both when it fires.
        /// </summary>
        private void TriggerProcedureStage(int delayInMiliseconds)
        {
            if (_procedureStageDelay != null)
            {
                // Resets the previous stage's timer before the field is replaced.
                _procedureStageDelay.Reset();
            }

            // Passing -1 to period as constructor parameter means the timer can only execute once.
            _procedureStageDelay = new TimerHandler(delayInMiliseconds, -1);
            _procedureStageDelay.TimerElapsed += new EventHandler(OnProcedureStageDelayTimerElapsed);
            _procedureStageDelay.Start();
        }

        /// <summary>
        /// Sends frameHandler only in the two stages reached through TriggerProcedureStage; in
        /// ChangingMeterModeInitiated the frame was already sent by Start, so nothing happens.
        /// </summary>
        private void OnProcedureStageDelayTimerElapsed(object sender, EventArgs e)
        {
            switch(_procedureStage)
            {
                case ProcedureStage.StartingMeasurementInitiated:
                    _serialPort.SendMessageFrame(frameHandler);
                    break;
                case ProcedureStage.ReturningToMonitorModeInitiated:
                    _serialPort.SendMessageFrame(frameHandler);
                    break;
            }
        }

        /// <summary>
        /// Each reply advances one stage. Example: an ACK to Locked1 loads the date frame and sends
        /// it about 1000 ms later; an ACK to that loads the Default-mode frame, again sent after
        /// 1000 ms; an ACK to that ends the run with Completed.
        /// </summary>
        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            switch(_procedureStage)
            {
                case ProcedureStage.ChangingMeterModeInitiated:
                    // A NOT_ACK to the Locked1 request resets the flag, so Start can be called
                    // again, and reports MeterModeCouldNotBeChanged.
                    if (_parser.IsNotAcknowledge(e.Data))
                    {
                        _isOperationInProgress = false;
                        _serialPort.DataFrameReceived -= new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
                        if (ProcedureError != null)
                            ProcedureError(this, new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.MeterModeCouldNotBeChanged));
                        return;
                    }

                    // The stage is set before the timer starts so that the callback sends the date
                    // frame when it fires.
                    _procedureStage = ProcedureStage.StartingMeasurementInitiated;
                    SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();
                    frameHandler.DataFrame = frameBuilder.SetCalibrationDateTimeFrame(_calibrationDate);
                    TriggerProcedureStage(1000);
                    break;
                case ProcedureStage.StartingMeasurementInitiated:
                    // A NOT_ACK to the date frame is reported as ProcedureInitializationError.
                    if (_parser.IsNotAcknowledge(e.Data))
                    {
                        _isOperationInProgress = false;
                        _serialPort.DataFrameReceived -= new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
                        if (ProcedureError != null)
                            ProcedureError(this, new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureInitializationError));
                        return;
                    }

                    _procedureStage = ProcedureStage.ReturningToMonitorModeInitiated;
                    SendDataFrameBuilder frameBuilder1 = new SendDataFrameBuilder();
                    frameHandler.DataFrame = frameBuilder1.ChangeMeterModeFrame(CommunicationHandler.MeterMode.Default);
                    TriggerProcedureStage(1000);
                    break;
                case ProcedureStage.ReturningToMonitorModeInitiated:
                    // A NOT_ACK to the return to Default mode uses the same error type as the
                    // first step.
                    if (_parser.IsNotAcknowledge(e.Data))
                    {
                        _isOperationInProgress = false;
                        _serialPort.DataFrameReceived -= new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
                        if (ProcedureError != null)
                            ProcedureError(this, new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.MeterModeCouldNotBeChanged));
                        return;
                    }

                    // The flag is cleared and the handler detached before Completed is raised, so
                    // a Completed handler can call Start again.
                    _isOperationInProgress = false;
                    _serialPort.DataFrameReceived -= new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
                    
                    // The result carries only the DateTime result type; no parameters are parsed
                    // from the final reply.
                    if (Completed != null)
                        Completed(this, new StaticResultEventArgs(StaticResultEventArgs.StaticResultType.DateTime));

                    break;
            }
        } 
        #endregion
    }
}
